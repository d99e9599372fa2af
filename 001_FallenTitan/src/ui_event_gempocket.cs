/*
 * Runs a timed gem-pocket opening window driven by a shared use count. Gempocketmanager is a
 * lazily created singleton that holds the goods record to use and how many times to use it.
 * ui_event_gempocket reads that count once in Start, so the count must be set before the window
 * starts. Each round fills the progress bar, then sends "SendGemPocketUseRequest" with the shared
 * goods record through the goods-use model. When updategiftboxgoods receives a reward list, it
 * stops the box spin, plays an effect and shows the rewards, then starts the next round or closes
 * the window once the count reaches zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
public class Gempocketmanager
{
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    private int m_usetimes = 1;
    public Gempocketmanager()
    {
		
	}
    private static Gempocketmanager m_instance = null; 
       
    public static Gempocketmanager GetInstance()
    {
		if(m_instance == null)
		{
        	m_instance = new Gempocketmanager();
		}
        return m_instance;
	}
    /// <summary>
    /// Zero or negative counts become 1, so the window runs at least one round. For example,
    /// SetGoodsUseTimes(3) gives three requests.
    /// </summary>
    public void SetGoodsUseTimes(int m_times)
    {
        if(m_times<=0)
        {
            m_times=1;
        }
        m_usetimes=m_times;
    }
    public int GetGoodsUseTimes()
    {
        return m_usetimes;
    }
    
}
public class ui_event_gempocket : MonoBehaviour 
{
    /// <summary>
    /// True while the progress coroutine should keep ticking. It is cleared once the bar is full,
    /// so each round sends one request.
    /// </summary>
    bool conect;
    /// <summary>
    /// The bar length, in the same units as starttime. Each tick adds 0.1 to starttime, and
    /// StartReadingLine resets both values.
    /// </summary>
    float opentime;
    float starttime;
    GameObject slider;
    GameObject m_Achor;
    BaseModel bagmodel;
    public GoodsInfo m_goodsinfo = new GoodsInfo ();
    /// <summary>
    /// Rounds left, copied from Gempocketmanager in Start and decremented after each reward list.
    /// </summary>
    int m_times=1;
	// Use this for initialization
	void Start () 
    {
        GameObject bj = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
        GameObject ok = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Btn_cancel").gameObject;
        Transform tip = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/tips");
        Transform pro = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar Count");
        m_Achor = transform.Find("Camera/Anchor").gameObject;
		pro.gameObject.SetActive(false);
        tip.gameObject.SetActive(false);
        
        ok.SetActive(true);//开始要显示取消按钮
        bj.SetActive(true);
        conect = true;//用来判断进度是否满


        slider = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar").gameObject;
        slider.GetComponent<UISlider>().sliderValue=0;
        bagmodel=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if(bagmodel!=null)
        {
            // Registers this object with the goods-use model under the names of its
            // CloseWishGiftBoxWindow and updategiftboxgoods methods.
            bagmodel.RegisterViewObject("CloseWishGiftBoxWindow", this.gameObject);
            bagmodel.RegisterViewObject("updategiftboxgoods", this.gameObject);
        }
        UI_tween_style.GetInstance().Dialog_TweenStyle(m_Achor);
        m_times = Gempocketmanager.GetInstance().GetGoodsUseTimes();
        openextractUI();
        StartReadingLine();
	}
	
	// Update is called once per frame
    private void Update()
    {

    }

    /// <summary>
    /// 开始滑动获取
    /// </summary>
    private void StartReadingLine()
    {
        // Resetting the flag is needed for later rounds, because the previous ReadingSilderLine
        // run left it false and a new loop would exit at once.
        conect = true;
        opentime = 6;//打开的时间
        starttime = 0;//开始时间
        PlayGiftboxAnimation(true);
        StartCoroutine(ReadingSilderLine());
    }

 
    /// <summary>
    /// Each tick waits at least 0.01 s (and at least one frame) and adds 0.1 to starttime. At
    /// starttime 6.0 the value is still 1.0, so the bar passes opentime after about 61 ticks. Then
    /// it sends the use request once and the loop ends.
    /// </summary>
    IEnumerator ReadingSilderLine()//进度条
    {
        while (conect)
        {
            yield return new WaitForSeconds(0.01f);
            if (starttime <=opentime)
            {
                slider.GetComponent<UISlider>().sliderValue = starttime / opentime;
                starttime += 0.1f;
            }
            else
            {
                slider.GetComponent<UISlider>().sliderValue = 1;
                sendUsewishboxmsg();
                conect = false;
            }
        }

    }
    void Btn_ExitOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(gameObject);
    }
    void Btn_opengiftboxCancel()
    {
        // Deactivating the object also stops its running coroutines, so a hidden window sends no
        // request.
        gameObject.SetActive(false);
    }
    void Btn_opengiftboxSure()
    {
        
        gameObject.SetActive(false);
        slider.GetComponent<UISlider>().sliderValue = 0;
    }
 /// <summary>
 /// Waits 1.5 s so the effect from start_play_animation can play before the reward dialog opens. A
 /// null list shows nothing, leaves m_times unchanged and starts no new round, so the window stays
 /// open with the box still.
 /// </summary>
 IEnumerator updategiftboxgoods(List<PBMessage.GM_Object> infolist)
 {
     
     PlayGiftboxAnimation(false);
     start_play_animation();
     yield return new WaitForSeconds(1.5f);
     if (infolist != null)
     {
         GoodsRecieveManager.GetManager().DialogPosition = 210;
         GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(infolist);
         // With m_times at 3, this opens three reward dialogs across three rounds and closes the
         // window after the third.
         m_times--;
         if (m_times > 0)
         {
             StartReadingLine();
         }
         else
         {
             GTWindowManager.closeWindow(gameObject);
         }
     }
 } 
 #region UI 方法

 void openextractUI()
 {
     GameObject windows = transform.Find("Camera/Anchor/Panel wishbox").gameObject;
     GameObject windowbox = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
     windows.SetActive(true);
     windowbox.SetActive(true);
 }

 #endregion

 #region send message

 void sendUsewishboxmsg()
 {
     // The record comes from the shared manager, not from m_goodsinfo, so the request uses
     // whatever was stored there before the window opened.
     GoodsInfo info = Gempocketmanager.GetInstance().m_ObjInfo;
     if (info == null)
     {
         return;
     }
     BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
     if (model != null)
     {
     
         model.notifyfunction("SendGemPocketUseRequest", info);
     }

 }

 #endregion

 private void start_play_animation()
 {

     Transform tempObj = transform.Find("effectCamera/effectAnchor/26_02");
     if (tempObj != null)
     {
         // The template is cloned rather than activated, so it stays hidden and can be cloned
         // again each round. The clone takes the template's parent, local position and scale.
         GameObject effobj = GameObject.Instantiate(tempObj.gameObject) as GameObject;
         effobj.transform.parent = tempObj.parent;
         effobj.transform.localPosition = tempObj.localPosition;
         effobj.transform.localScale = tempObj.localScale;
         effobj.SetActive(true);
     
     }

 }
 private void PlayGiftboxAnimation(bool flag)
 {
     Transform picture = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/giftboxpicture");
     if (picture != null)
     {
         TweenRotation tweenrot = picture.GetComponent<TweenRotation>();
         if (tweenrot != null)
         {
             tweenrot.enabled = flag;
         }
         // Disabling the tween leaves the box at whatever angle it reached, so it is reset to
         // upright.
         if (flag==false)
         {
             picture.localEulerAngles = Vector3.zero;
         }
     
     }
 }
 void CloseWishGiftBoxWindow()
 {
     GTWindowManager.closeWindow(gameObject);
 }
}
