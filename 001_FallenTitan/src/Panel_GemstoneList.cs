/*
 * Holds several independent helpers. TweenAlphaList keeps one shared group of alpha tweens so
 * tweens added later fade in step with those already playing. GoodsInfo and the other small
 * classes are plain field holders. revise runs a rename dialog that sends the new name through the
 * goods-use model and closes itself about two seconds after the model answers, and
 * GoodsUseTimesManager holds a use count that a single read consumes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


public class TweenAlphaList
{
	private static TweenAlphaList _instencePlus;

	protected List<FTTweenAlpha> listArr = new List<FTTweenAlpha>();
	
	/// <summary>
	/// Lazily creates one shared instance on the first call.
	/// </summary>
	public static TweenAlphaList PlusBtnInstence()
	{
		if (_instencePlus == null) {
			_instencePlus = new TweenAlphaList();
		}
		return _instencePlus;
	}
	public void AddNeedControllObj(FTTweenAlpha obj)
	{
		if (!listArr.Contains(obj)) {
			listArr.Add(obj);
		}
	}
	public void PlayAllAddedObj()
	{
		for (int i = 0; i < listArr.Count; i++) {
			FTTweenAlpha curObj = listArr[i];
			curObj.Reset();
			curObj.Play(true);
		}
	}
	/// <summary>
	/// A new tween copies the direction, alpha and factor of the first listed tween so it joins the
	/// fade at the same point; when the list is empty it is just enabled, and tweens already listed
	/// are left untouched.
	/// </summary>
	public void PlayOneObjAndAddIt(FTTweenAlpha obj)
	{
		if (listArr.Contains (obj)) {
		} else {
			bool bForward = true;
			if (listArr.Count > 0) {
				FTTweenAlpha curObj = listArr[0];
				bForward = (curObj.direction == AnimationOrTween.Direction.Forward) ? true : false;
				obj.Play(bForward);
				obj.alpha = curObj.alpha;
				obj.mFactor = curObj.mFactor;
			} else {
				obj.enabled = true;
			}
			listArr.Add (obj);
		}
	}

	/// <summary>
	/// The tween is disabled even when it was never in the list.
	/// </summary>
	public void RemoveOneObj(FTTweenAlpha obj)
	{
		obj.enabled = false;
		if (listArr.Contains (obj)) {
			listArr.Remove(obj);
		}
	}
}



public class GoodsInfo
{
    public long Gmid;                            //物品唯一编号
    public int typeid;		                      //类型
    public int grid;								//位置
    public int packid;                            //背包类型
    public string second_result;                  //回复的信息
    public int m_result;                           //回复的结果
}
public class forceticketinfo
{
   public int tickpackid;
   public int tickgrid;
   public int equippackid;
   public int equipgrid;
}
public class adresscomposeinfo
{
    public long cardobjectid;                        			//合成卡GM编号
    public long object1;                       		                 	//物品GM编号 
    public long object2;                    				           //合并物品GM编号
}
public class GemComposeInfo
{
   public int left_id;
   public int right_id;
   public int toolsid;                	//合成药水id 
   public int Newgem;  				    //合成石头id
}
public class sealEquipinfo
{
   public long gmid;                    //宝石GM编号
   public int sealtypeid;				//封印类型
}

public class revise : MonoBehaviour
{
	private string m_Newname;// 存储玩家用户的

    private GameObject m_panel;
    private Transform m_windows;
    private Transform m_pointOut;

    private BaseModel m_BaseModel;

    int timespace = 2;

    void Start()
    {
        m_pointOut = transform.Find("Camera/Anchor/Panel/pointOut");
        m_panel = transform.Find("Camera/Anchor/Panel").gameObject;
        m_windows = transform.Find("Camera/Anchor/Panel/windows");

        UILabel label = m_windows.Find("name").GetComponent<UILabel>();
        label.text = FallenTitan.FTPlayerLocal.roleInfo.m_Name;

        m_BaseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (m_BaseModel != null)
        {
            m_BaseModel.RegisterViewObject("updatenewname", gameObject);
        }

        //弹出动画
        UI_tween_style.GetInstance().Dialog_TweenStyle(m_panel);

    }


    // 重命名 Yes
    void reviseYes(GameObject go)
    {
		StartCoroutine (AudioManager.singleton ().playEff("uieffect/OpenWindow.mp3"));
        UIInput input = m_windows.Find("Input").GetComponent<UIInput>();
        // An empty input does nothing; a name is sent only when its GetStringLength fits within
        // the input's maxBytes, otherwise a too-long message is shown.
        if (input.text != string.Empty)
        {
            m_Newname = input.text;
            int Lenth = input.maxBytes;
            int Strlenth = FallenTitan.FTFunctionClass.GetStringLength(m_Newname);
            if(Strlenth<=Lenth)
            {
                if (m_BaseModel != null)
                {
                    m_BaseModel.notifyfunction("SendUseRoleNameCard", m_Newname);
                }
            }
            else
            {
                string message = Localization.Localize("change_name_istoolong");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, message);
            }
        }
    }

    // 重命名 No
    void Btn_ExitOnclicked()
    {
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        //关闭当前窗口
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }

    /// <summary>
    /// Registered with the model as "updatenewname"; swaps the input window for the result view
    /// showing the name kept by reviseYes, then starts the timed close.
    /// </summary>
    void updatenewname()
    {
        NGUITools.SetActive(m_windows.gameObject, false);
        NGUITools.SetActive(m_pointOut.gameObject, true);

        UILabel label = m_pointOut.Find("newName").GetComponent<UILabel>();
        label.text = m_Newname;

        StartCoroutine("WaitForSecondsCloseWindow");
    }

    IEnumerator WaitForSecondsCloseWindow()
    {
        int starttime = 0;

        // Waits one second per loop, so with timespace 2 the window closes after about two
        // seconds.
        while (starttime < timespace)
        {
            yield return new WaitForSeconds(1);
            starttime = starttime + 1;
        }

        if (starttime == timespace)
        {
            //关闭当前窗口
            GTWindow wind = GetComponent<GTWindow>();
            ZalveFen.GTWindowManager.CloseWindow(ref wind);
        }
    }


}

public class GoodsUseTimesManager
{
	static GoodsUseTimesManager m_instance;
	int m_usetimes = 1;
	
	public static GoodsUseTimesManager GetInstance()
	{
		if (m_instance == null) {
			m_instance = new GoodsUseTimesManager();
		}
		return m_instance;
	}
	
	public void SetGoodsUseTimes(int m_times) {
		// Zero or negative counts are stored as 1.
		if (m_times <= 0) {
			m_times = 1;
		}
		m_usetimes = m_times;
	}
	
	/// <summary>
	/// Returns the stored count and resets it to 1, so SetGoodsUseTimes(5) followed by two reads
	/// gives 5, then 1.
	/// </summary>
	public int GetGoodsUseTimes() {
		int temptime = m_usetimes;
		m_usetimes = 1;
		return temptime;
	}
	
}
