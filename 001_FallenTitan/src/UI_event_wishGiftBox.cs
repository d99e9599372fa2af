/*
 * Runs a wish gift box opening loop. wishboxmanager is a lazily created singleton that holds the
 * box goods and how many times to open it. On Start the window asks the goods-use model for the
 * box's use times. The reply, updateusetimes, shows the count bar and starts a progress bar, and
 * when that bar fills the use request is sent. The reward reply, updatewishboxgoods, shows the
 * goods and then either requests the next round or closes the window once m_times reaches zero.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;

public class wishboxmanager
{
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    int m_usetimes = 1;
    static wishboxmanager m_instance = null;
    public static wishboxmanager GetInstance()
    {
        if(m_instance == null)
        {
            m_instance = new wishboxmanager();
        }
        return m_instance;
    }

    /// <summary>
    /// Zero or negative counts become 1, so -2 stores 1 and a window reading this value runs at
    /// least one round.
    /// </summary>
    public void SetGoodsUseTimes(int m_times)
    {
        if(m_times <= 0)
        {
            m_times = 1;
        }
        m_usetimes = m_times;
    }

    public int GetGoodsUseTimes()
    {
        return m_usetimes;
    }
}

public class wish_giftbox : MonoBehaviour
{

    BaseModel bagmodel = null;
    /// <summary>
    /// Keeps ReadingSilderLine looping; it is cleared once the use request has been sent.
    /// </summary>
    bool conect;
    float opentime;
    float starttime;
    GameObject slider;

    public GoodsInfo m_goodsinfo = new GoodsInfo();
    GameObject m_Achor;

    /// <summary>
    /// Rounds left in this window. Copied from wishboxmanager in Start and decremented after each
    /// reward.
    /// </summary>
    int m_times = 1;

    bool m_isdouble = false;
    // Use this for initialization
    void Start()
    {
        GameObject OpenExtractWindow = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
        GameObject CloseExtractWindow = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Btn_cancel").gameObject;
        Transform tips = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/tips");
        Transform countrate = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar Count");
        m_Achor = transform.Find("Camera/Anchor").gameObject;

        countrate.gameObject.SetActive(false);
        tips.gameObject.SetActive(false);

        CloseExtractWindow.SetActive(true);
        OpenExtractWindow.SetActive(true);

        slider = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar").gameObject;
        if(slider != null)
        {
            slider.GetComponent<UISlider>().sliderValue = 0f;
        }
        bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (bagmodel != null)
        {
            bagmodel.RegisterViewObject("updateusetimes", this.gameObject);
            bagmodel.RegisterViewObject("updatewishboxgoods", this.gameObject);
            bagmodel.RegisterViewObject("CloseWishGiftBoxWindow", this.gameObject);
            // This first request starts the loop; its reply arrives as updateusetimes.
            bagmodel.notifyfunction("SendUseWishBoxTimesMsg", wishboxmanager.GetInstance().m_ObjInfo);
        }
        m_times = wishboxmanager.GetInstance().GetGoodsUseTimes();
        UI_tween_style.GetInstance().Dialog_TweenStyle(m_Achor);
    }
    // Update is called once per frame
    void Update()
    {

    }

    void StartReadingLine()
    {
        conect = true;
        opentime = 6f;
        starttime = 0f;
        PlayGiftboxAnimation(true);
        StartCoroutine(ReadingSilderLine());
    }

    /// <summary>
    /// Each step waits at least 0.01 s and at least one frame, then adds 0.1, so the bar fills over
    /// about 60 steps rather than over 6 seconds. The first step past opentime sets the bar full,
    /// sends the use request once and ends the loop.
    /// </summary>
    IEnumerator ReadingSilderLine()
    {
        while (conect)
        {
            yield return new WaitForSeconds(0.01f);
            if (starttime <= opentime)
            {
                slider.GetComponent<UISlider>().sliderValue = starttime / opentime;
                starttime += 0.1f;
            }
            else
            {
                slider.GetComponent<UISlider>().sliderValue = 1;
                sendUsewishboxmsg(wishboxmanager.GetInstance().m_ObjInfo);
                conect = false;
            }
        }
    }

    /// <summary>
    /// Both buttons only deactivate this GameObject; Sure also empties the progress bar.
    /// </summary>
    void Btn_opengiftboxCancel()
    {
        this.gameObject.SetActive(false);
    }

    void Btn_opengiftboxSure()
    {
        this.gameObject.SetActive(false);
        slider.GetComponent<UISlider>().sliderValue = 0;
    }
    /// <summary>
    /// When display is 1, the count bar shows use_times modulo 5, so 7 gives 0.4. A nonzero
    /// multiple of 5 such as 10 fills the bar, shows the tips and sets m_isdouble, while 0 shows an
    /// empty bar. Any other display value hides both. In every case the extract panel opens and a
    /// new progress run starts.
    /// </summary>
    void updateusetimes(GM_UseTimeReturn acr)
    {
        Transform countrate = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar Count");
        Transform tips = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/tips");
        m_isdouble = false;
        if(acr.display == 1)
        {
            if (acr.use_times % 5 == 0 && acr.use_times != 0)
            {
                countrate.GetComponent<UISlider>().sliderValue = 1;
                tips.gameObject.SetActive(true);
                // Holds for this opening only; each new reply clears it first.
                m_isdouble = true;
                
            }
            else
            {
                countrate.GetComponent<UISlider>().sliderValue = (acr.use_times % 5) / 5.0f;

                tips.gameObject.SetActive(false);

            }

            countrate.gameObject.SetActive(true);
        }
        else
        {
            countrate.gameObject.SetActive(false);
            tips.gameObject.SetActive(false);
        }
        openextractUI();
        StartReadingLine();
    }

    /// <summary>
    /// As an IEnumerator, its body runs only when started as a coroutine. It stops the rotation,
    /// plays the effect, then waits 1.5 seconds before showing the rewards with m_isdouble. With
    /// m_times 3, the window asks twice more and closes after the third reward. A null list skips
    /// all of this, leaving m_times unchanged and sending no further request.
    /// </summary>
    IEnumerator updatewishboxgoods(List<GM_Object> infolist)
    {
        PlayGiftboxAnimation(false);
        start_play_animation();
        yield return new WaitForSeconds(1.5f);
        if (infolist != null)
        {
            GoodsRecieveManager.GetManager().DialogPosition = 210f;
            GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(infolist, m_isdouble);
            m_times--;
            if (m_times > 0)
            {
                if (bagmodel != null)
                {
                    bagmodel.notifyfunction("SendUseWishBoxTimesMsg", wishboxmanager.GetInstance().m_ObjInfo);
                }
            }
            else
            {
                GTWindowManager.closeWindow(this.gameObject);
            }
        }
    }

    void openextractUI()
    {
        GameObject BaseWindow = transform.Find("Camera/Anchor/Panel wishbox").gameObject;
        GameObject OpenExtractWindow = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
        BaseWindow.SetActive(true);
        OpenExtractWindow.SetActive(true);
    }

    /// <summary>
    /// Looks up the goods-use model again instead of using bagmodel, and sends the box goods stored
    /// in wishboxmanager.
    /// </summary>
    void sendUsewishboxmsg(GoodsInfo objinfo)
    {
        BaseModel bagmodule = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (bagmodule != null)
        {
            bagmodule.notifyfunction("SendUseWishBoxMSG", objinfo);
        }
    }

    /// <summary>
    /// Clones the effect node under the same parent with the same local position and scale, then
    /// activates the clone. The source node is left untouched, so each call adds a new instance.
    /// </summary>
    void start_play_animation()
    {
        Transform animation = transform.Find("effectCamera/effectAnchor/26_02");
        if(animation != null)
        {
            GameObject animationobj = (GameObject)GameObject.Instantiate(animation.gameObject);
            animationobj.transform.parent = animation.parent;
            animationobj.transform.localPosition = animation.localPosition;
            animationobj.transform.localScale = animation.localScale;

            animationobj.SetActive(true);
        }
    }

    /// <summary>
    /// true enables the rotation tween and plays the opening sound; false disables the tween and
    /// resets the angles to zero. Nothing happens if the picture node is missing.
    /// </summary>
    void PlayGiftboxAnimation(bool flag)
    {
        Transform giftpicture = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/giftboxpicture");
        if(giftpicture != null)
        {
            TweenRotation comp = giftpicture.GetComponent<TweenRotation>();
            if(comp != null)
            {
                comp.enabled = flag;
            }

            if (!flag)
            {
                giftpicture.localEulerAngles = Vector3.zero;
            }
            else
            {
                StartCoroutine(AudioManager.singleton().playEff("uieffect/10093.mp3"));
            }
        }
    }
    void Btn_EixtOnClicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseWishGiftBoxWindow();
    }
    void CloseWishGiftBoxWindow()
    {
        GTWindowManager.closeWindow(this.gameObject);
    }
}
