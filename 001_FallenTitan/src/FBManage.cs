/*
 * Holds the dungeon hierarchy as a singleton tree of cities, each with chapters, each with dungeon
 * entries, plus two shared numbers read by the fatigue purchase panel. Lookups walk the tree to
 * the dungeon list of one city and chapter, and the update methods write server unlock states and
 * rank records into those entries. ClearDetail empties the list and drops the singleton, so the
 * next getInitialize builds a fresh, empty instance.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PBMessage;

public class CityDetail
{
    public int Id;
    public string name;
    public int min_lv;
    public int max_lv;
    public string sceneId;
    public string description;

    public List<ChapterDetail> chapterDetail;
}
public class ChapterDetail
{
    public int Id;
    public string name;

    public List<FBDetail> fbDetail;
}

public class FBDetail
{
    public int Id;
    public string name;
    public int min_lv;
    public int max_lv;
    public int fatigue;
    public int x;
    public int y;
    public string sceneId;
    public string bossName;
    public string description;

    public int copytype;

    public int copygroup;

    public int copyrank;

    public uint unlockstate;

    public List<int> rankcord;

}

public class FBManage
{


    private static FBManage fbManage;


    /// <summary>
    /// Every lookup scans this list in order and returns the first match.
    /// </summary>
    public List<CityDetail> city_list;

    /// <summary>
    /// now_num and now_diamond are shown by the fatigue panel as the bought count and the price.
    /// </summary>
    public int  now_num;

    public int now_diamond;
    public FBManage()
    {
        city_list = new List<CityDetail>();
    }



    public static FBManage getInitialize()
    {
        if (fbManage == null)
        {

            fbManage = new FBManage();


        }

        return fbManage;
    }

    public void ClearDetail()
    {

        city_list.Clear();


        // Holders of the old instance keep an emptied object; new callers get a new one.
        fbManage = null;
    }

    public List<FBDetail> getNowSceneDetail(int sceneId, int chapterId)
    {


        // Returns the live dungeon list of the first city and chapter whose ids both match, or
        // null when none do; callers edit entries through it.
        foreach (CityDetail tmp_cd in city_list)
        {

            foreach (ChapterDetail tmp_cd2 in tmp_cd.chapterDetail)
            {
                if(tmp_cd.Id == sceneId && tmp_cd2.Id == chapterId){
					return tmp_cd2.fbDetail;
				}
				
							
            }



        }

        return null;


    }
	
	/// <summary>
	/// 将副本开启状态更新到副本详细列表里，并进一步更新到地图副本坐标点上。
	/// </summary>
	/// <returns><c>true</c>, if shows副本 detail was updated, <c>false</c> otherwise.</returns>
	/// <param name="sceneId">Scene identifier.</param>
	/// <param name="chapterId">Chapter identifier.</param>
	/// <param name="state_list">State list.</param>
	public bool UpdateFBDetail(int sceneId, int chapterId, List<GM_UnlockState> state_list)
    {

							
							List<FBDetail> fb_detail_list = this.getNowSceneDetail(sceneId, chapterId);
							if(fb_detail_list == null || fb_detail_list.Count <= 0 || state_list == null || state_list.Count <= 0){
									
									return false;
							}

							// Type ids already applied, so a repeated fbtypeid in state_list takes
							// effect only the first time.
							List<uint> temp_list = new List<uint>();

							foreach(GM_UnlockState gm_state in state_list){

										foreach(FBDetail fb_detail in fb_detail_list){
												/// 1-9 是枢纽站和军，所以直接开启
												if(fb_detail.Id < 10){

															fb_detail.unlockstate = (uint)UnLockState.Open;
													continue;
												}
												
												/// 用于 防止相同的副本副本多次改变，即一旦改变了，则就不会再修改了....
												bool is_modify = false;

												foreach(uint typeid in temp_list){

																if(typeid == gm_state.fbtypeid){
																	
																		is_modify = true;
																		break;
																}
												}
								

												if(fb_detail.Id == gm_state.fbtypeid && !is_modify){

													// States above 4 are clamped, e.g. 6 becomes 4; the
													// clamped value is also written back into the server
													// state object.
													gm_state.unlockstate = (gm_state.unlockstate > 4)? 4 : gm_state.unlockstate ;
													fb_detail.unlockstate = gm_state.unlockstate;

														fb_detail.rankcord = gm_state.rankrecord;

												/// 用于记录  已经百分比百修改了的副本
													temp_list.Add(gm_state.fbtypeid);

												}
										}
							}
							
							// Returns true once both lists are non-empty, whether or not any id
							// matched.
							return true;
	}





	
	/// <summary>
	/// 更新单个副本的详细加载地图
	/// </summary>
	/// <returns><c>true</c>, if one副本 detail was updated, <c>false</c> otherwise.</returns>
	/// <param name="sceneId">Scene identifier.</param>
	/// <param name="chapterId">Chapter identifier.</param>
	/// <param name="state">State.</param>
	public bool UpdateOneFBDetail(int sceneId, int chapterId, GM_UnlockState state)
	{
		
		List<FBDetail> fb_detail_list = this.getNowSceneDetail (sceneId, chapterId);
		if (fb_detail_list == null || fb_detail_list.Count <= 0)
		{
			
			return false;
		}
		
		
		/// 遍历，找到多匹配的副本，进行修改
		for(int i = 0 ; i < fb_detail_list.Count; i ++){
				FBDetail fb_detail = fb_detail_list[i];
				
				// Only the first entry with a matching id is updated, and ids below 10 get no
				// special handling here. True is returned for any non-empty list, even when
				// nothing matched.
				if(  fb_detail.Id == state.fbtypeid){
						
						fb_detail.unlockstate = (state.unlockstate > 4)? 4 : state.unlockstate ;
						fb_detail.rankcord = state.rankrecord;
						break;
				}
		}
		
		return true;
	}
	
	/// <summary>
	/// 通过 fbId 来得到具体的fb信息
	/// </summary>
	/// <returns>The now choose FB detail.</returns>
	/// <param name="sceneId">Scene identifier.</param>
	/// <param name="chapterId">Chapter identifier.</param>
	/// <param name="fbId">FB identifier.</param>
	public FBDetail getNowChooseFBDetail(int sceneId, int chapterId  , int fbId){
			
			
			// Returns null when the city and chapter pair is missing or no dungeon has that id.
			List<FBDetail> fb_list =  this.getNowSceneDetail(sceneId ,chapterId );
			if(fb_list == null || fb_list.Count <= 0 ){
					
					return null;
			}
			

			foreach(FBDetail fb_detail in fb_list){
						if(fb_detail.Id == fbId){

									return fb_detail;
						}
			}


			return null;
	}

}
