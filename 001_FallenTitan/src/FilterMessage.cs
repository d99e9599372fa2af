/*
 * Snapshots the local role's money, gold, profession and score at construction and answers whether
 * a given requirement is met against that snapshot.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class FilterMessage{
	public int money;
	public long gold;
	public uint ProfessionID;
	public int score;
	public FilterMessage(){
		this.money		  = (int)FallenTitan.FTPlayerLocal.roleInfo.m_money;
		this.gold		  = (long)FallenTitan.FTPlayerLocal.roleInfo.m_gold;
		this.ProfessionID = (uint)FallenTitan.FTPlayerLocal.roleInfo.m_profession;
		this.score		  = (int)FallenTitan.FTPlayerLocal.roleInfo.m_score;
	}
	
	/**
	 * 检查条件
	 * 
	 */
	 
	 public bool filterMoney(int money)
	 {
	 	if(money <= this.money)
	 	{
	 		return true;
	 	}
	 	return false;
	 }
	 public bool filterGold(int gold){
	 	if(gold <= this.gold)
	 	{
	 		return true;
	 	}
	 	return false;
	 }
	  public bool filterScore(int score){
	 	if(score <= this.score)
	 	{
	 		return true;
	 	}
	 	return false;
	 }
	  /// <summary>
	  /// -1 is accepted as matching every profession.
	  /// </summary>
	  public bool filterProfession(int proId){
	 	if(proId == (int)ProfessionID || proId == -1)
	 	{
	 		return true;
	 	}
	 	return false;
	 } 
	  
}
