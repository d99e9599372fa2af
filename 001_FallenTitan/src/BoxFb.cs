/*
 * Treasure-box battle (BATTLE_TREASURE). onLoadUI hides HUD parts and hooks DamageRelocate on the
 * local player. It also registers ProcessAddGoodsinBoxfb for bag notices, resets the static goods
 * tally and opens the Boxfb_battle window. The bag handler adds up gains for five consumable types
 * in m_goodslist, which other code reads through getgoodslist. DamageRelocate, and DamageAtSummon
 * on the local player's summons, clear block and dodge on every hit. They also set baseDamage to
 * -1 on the character with typeId 1200002 when the VIP level is 0 or below. destory removes the
 * player hook.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class BoxFb : BattleBase
{
    private bag_info_model bagmodel;

   

    // 构造函数
    public BoxFb(int fBId)
        : base(0, BATTLETYPE.BATTLE_TREASURE)
    {
       
    }
    void Start()
    {
        
    }

    void Awake()
    {
      
    }
    /// <summary>
    /// Static, so the tally is shared across instances and is null until the first onLoadUI.
    /// </summary>
    private static Dictionary<int, simple_goods> m_goodslist;
    public static Dictionary<int, simple_goods> getgoodslist
    {
        get { return m_goodslist; }
    }

    void Update()
    {
        
    }
    protected override void destory()
    {
        FTPlayerLocal.Instance().removeDamageAdditionalFunc(DamageRelocate);
        base.destory();
    }
    public override void onLoadUI(UnityEngine.GameObject obj)
    {
        base.onLoadUI(obj);
        UnityEngine.GameObject directione = obj.transform.Find("Camera/Panel/Anchor TopRight").gameObject;
        directione.SetActive(false);
        UnityEngine.GameObject lefttop = obj.transform.Find("Camera/Panel/fight/topLeft").gameObject;
        lefttop.SetActive(false);
        
        // The damage hook and bag notice are added on each UI load; destory removes the hook.
        FTPlayerLocal.Instance().addDamageAdditionalFunc(DamageRelocate);
        bag_info_model.RegisterNotifyBoxfbmdal(ProcessAddGoodsinBoxfb);
        // Replaced on every UI load, so each run's totals start from an empty dictionary.
        m_goodslist = new Dictionary<int, simple_goods>();
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(
          scene,
          "ui/scene_fb_battle/Boxfb_battle",
          GTWindow.WindowLayer.SubWindow,
          typeof(FTWindowNPCShop),null,false,false
          );
    
    }
    void ProcessAddGoodsinBoxfb(GMObject changeobj)
    {
        // Only changes in the consumable bag are counted, and only for the five listed type ids.
        if (changeobj.m_PackID == Convert.ToInt32(BagType.BT_Consumable))
        {
            if (changeobj.m_TypeID == Convert.ToInt32(StableGoodsId.BindGold)
                || changeobj.m_TypeID == Convert.ToInt32(StableGoodsId.Lower_Energy_Stone)
                || changeobj.m_TypeID == Convert.ToInt32(StableGoodsId.Upper_Energy_Stone)
                || changeobj.m_TypeID == Convert.ToInt32(StableGoodsId.Silver)
                || changeobj.m_TypeID == Convert.ToInt32(StableGoodsId.ReinforceStone)
                )
            {
                if (m_goodslist == null)
                {
                    m_goodslist = new Dictionary<int, simple_goods>();
                }
               
                if (m_goodslist != null)
                {
                    // The gain added is m_Count minus this bag count. For example, a notice with
                    // m_Count 150 and a bag count of 100 adds 50.
                    int bagCount = (int)(PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)changeobj.m_TypeID,BagType.BT_Consumable));
                    if (m_goodslist.ContainsKey(changeobj.m_TypeID))
                    {
                        simple_goods changeone = new simple_goods();
                        // An existing entry has its count raised by the same difference.
                        if(m_goodslist.TryGetValue(changeobj.m_TypeID,out changeone))
                        {
                            if (changeone != null)
                                changeone.count += (changeobj.m_Count - bagCount);
                        }
                    }
                    else
                    {
                        // A new type gets an entry whose count starts at that difference.
                        simple_goods changeone = new simple_goods();
                        changeone.count += (changeobj.m_Count - bagCount);
                        changeone.typeid = changeobj.m_TypeID;
                        m_goodslist.Add(changeobj.m_TypeID, changeone);
                    }
                }
            }
        }
    }

    void DamageRelocate(Character attacker, Character beAttack, ref postAttack attackInfo)
    {
        if (beAttack != null)
        {
            // Block and dodge are cleared for every target, not only for the box.
            attackInfo.postBlock = false;
            attackInfo.postDodge = false;
            if (beAttack.type == CharacterType.CT_NoobstacleMonster && beAttack.typeId == 1200002)
            {
                if(attacker != null)
                {
                    // Only the local VIP level is checked, not the attacker's.
                    PlayerVip playervip = PlayerVipMessage.getInterface().getVip();
                    if(playervip.m_viplv <= 0)
                    {
                        attackInfo.baseDamage = -1;
                    }
                }
            }
        }
    }

    public override void onRoleCreate(Character ch)
    {
        if (ch.typeId == 1200002)
        {
            // The instance is built from the character's transform and is not stored by BoxFb.
            VipBoxtopshow boxscore = new VipBoxtopshow(ch.obj.transform);
        }
        else if (ch.type == CharacterType.CT_Summoning)
        {
            // Only summons whose summoner is the local player get the damage hook.
            Summoning summon = (Summoning)ch;
            if (summon.summoner == FTPlayerLocal.Instance())
            {
                summon.addDamageAdditionalFunc(DamageAtSummon);
            }
        }
    }

    void DamageAtSummon(Character attacker, Character beAttack, ref postAttack attackInfo)
    {
        if (beAttack != null)
        {
            attackInfo.postBlock = false;
            attackInfo.postDodge = false;
            if (beAttack.type == CharacterType.CT_NoobstacleMonster && beAttack.typeId == 1200002)
            {
                // Applies the VIP rule only when the attacker is a summon that belongs to the
                // local player.
                if (attacker != null && attacker.type == CharacterType.CT_Summoning)
                {
                    if ((attacker as Summoning).summoner == FTPlayerLocal.Instance())
                    {
                        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
                        if(vip.m_viplv <= 0)
                            attackInfo.baseDamage = -1;
                    }
                }
            }
        }
    }

}
