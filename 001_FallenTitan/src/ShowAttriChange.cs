/*
 * Queues attribute gains and losses and shows each one as a floating sprite readout above the
 * local player's character on a UI panel. Callers queue entries with showChange and must call
 * update every frame, which takes at most one entry from the front of the queue per 0.25 seconds.
 * Each entry becomes a child panel that fades in, rises and fades out, then destroys itself.
 * Camera-move and role-create events keep the root panel placed over the player's screen position,
 * and a flag delays that move while nothing is showing.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;
using Object = UnityEngine.Object;

class ShowAttriChange
{
    class ShowInfo
    {
        public string name;
        public string color;
        public string reduceColor;
        public ShowInfo(string c,string n)
        {
            color = c;
            name = n;
        }
        public ShowInfo(string n)
        {
            color = "[0000FF]";
            reduceColor = "[FF0000]";
            name = n;
        }

    }

    /// <summary>
    /// One queued change: the attribute id, which picks the sprite, and the signed amount, whose
    /// sign picks yellow or blue.
    /// </summary>
    class ShowBuff
    {
        public int type;
        public int val;


        public ShowBuff(int t,int v){
            type = t;
            val = v;
        }

    }
    private GameObject m_Object;
    private List<ShowBuff> m_ShowBuff;
    /// <summary>
    /// Throttle timer: -1 means another entry may be shown, and any other value is the time in
    /// seconds since the last entry was shown.
    /// </summary>
    private float m_ShowSpaceTime = -1;
    /// <summary>
    /// Set when the camera moved while nothing was queued or showing, so the next entry shown moves
    /// the root panel first.
    /// </summary>
    private bool m_CacheAdjust = false;

    public ShowAttriChange(GameObject parent)
    {
        m_Object = new GameObject("AttriChangeShow");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.AddComponent<UIPanel>();
        m_ShowBuff = new List<ShowBuff>();

        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onPlayerLocalCreate,FTPlayerLocal.Instance());      
        ClientEvent.singleton().registerEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);
    }

 
    
    void onCameraMove(EventId eveId, EventBase eveData)
    {
        if (m_ShowBuff == null)
        {
            return;
        }
        if (m_Object == null)
        {
            return;
        }
        // With nothing queued and no panels alive, the root is not moved now; m_CacheAdjust asks
        // update to move it before the next entry.
        if (m_ShowBuff.Count == 0 && m_Object.transform.childCount == 0)//播放完了,还移动缓存值
        {
            if (!m_CacheAdjust)
            {
                m_CacheAdjust = true;
            }

            return;
        }

        adjustParentPos();

    }

    void onPlayerLocalCreate(EventId eveId, EventBase eveData)
    {
        // RoleCreate can be raised for any character, so only the local player's creation moves
        // the panel.
        if (eveData.ch != (Character)FTPlayerLocal.Instance())
        {
            return;
        }

        if (m_Object == null)
        {
            return;
        }


        adjustParentPos();


    }

    /// <summary>
    /// Places the root panel over the local player: the world position goes to screen space through
    /// the scene camera, then back to world space through the UI camera. It leaves the panel in
    /// place if the main scene or either camera is null.
    /// </summary>
    private void adjustParentPos()
    {
        Character ch = FTPlayerLocal.Instance();
        FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
        if (mainScene == null)
        {
            return;
        }

        Camera sceneCamera = mainScene.getSceneCamera();

        if (sceneCamera == null)
        {
            return;
        }

        Camera uiCamera = mainScene.getUICamera();
        if (uiCamera == null)
        {
            return;
        }

        Vector3 worldPos = ch.pos;
        Vector3 screenPos = sceneCamera.WorldToScreenPoint(worldPos);

        // The depth from the scene camera is cleared so that the UI camera unprojects the point at
        // distance zero from itself.
        screenPos.z = 0;

        //转换到ui摄影机下
        screenPos = uiCamera.ScreenToWorldPoint(screenPos);

        this.m_Object.transform.position = screenPos;
    }

    public void showChange(int attri,int val)
    {
        this.m_ShowBuff.Add(new ShowBuff(attri,val));

    }



    public void destroy()
    {
        this.m_ShowBuff.Clear();
        Object.Destroy(m_Object);
      
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onPlayerLocalCreate);
    }

    private void registerShowInfo()
    {
      




    }

    public void update()
    {
        // Adds time only while the timer runs, and stops it after 0.25 seconds so the next entry
        // can be shown.
        if (m_ShowSpaceTime != -1)
        {
            m_ShowSpaceTime += Time.deltaTime;
            if (m_ShowSpaceTime >= 0.25f)
            {
                m_ShowSpaceTime = -1;
            }
        }


        if (m_ShowSpaceTime == -1 && this.m_ShowBuff.Count != 0)
        {
            if (m_CacheAdjust)
            {             
                 adjustParentPos();
                 m_CacheAdjust = false;             
            }


            ShowBuff showBuff = m_ShowBuff[0];
     

            GameObject panelShow = new GameObject("PanelShow");
            panelShow.transform.parent = m_Object.transform;
            panelShow.transform.localPosition = Vector3.zero;
            panelShow.transform.localRotation = Quaternion.identity;
            panelShow.transform.localScale = Vector3.one;

            string colorSp;
            string specialSp1;
            string specialSp2;
            // Zero counts as a gain. For example val = -37 gives "blue_attribute" + type, "blue_-"
            // and "blue_", with the digits "37".
            if (showBuff.val >= 0)
            {
                colorSp = "yellow_attribute" + showBuff.type;
                specialSp1 = "yellow_+";
                specialSp2 = "yellow_";

            }
            else
            {
                colorSp = "blue_attribute" + showBuff.type;
                specialSp1 = "blue_-";
                specialSp2 = "blue_";
            }
            string val = Math.Abs(showBuff.val).ToString();

            GTSceneManager.SetLayerRecursively(panelShow, m_Object.layer);
            // The order of these arguments differs from the parameter names: SP1 gets the
            // attribute sprite, SP2 gets the sign sprite, and each digit sprite is the colour
            // prefix plus the digit.
            ShowAttributeInfo(panelShow, specialSp2, colorSp, specialSp1, val);


            TweenAlpha fadeIn = panelShow.AddComponent<TweenAlpha>();
            fadeIn.style = UITweener.Style.Once;
            fadeIn.duration = 0.2f;
            fadeIn.from = 0f;
            fadeIn.to = 1;


            TweenPosition tweenPosition = panelShow.AddComponent<TweenPosition>();
            tweenPosition.style = UITweener.Style.Once;
            tweenPosition.duration = 1f;
            tweenPosition.from = panelShow.transform.localPosition;
            // Subtracting -150 on y makes the panel rise 150 units over one second.
            tweenPosition.to = panelShow.transform.localPosition - new Vector3(0, -150, 0);
            tweenPosition.method = UITweener.Method.Linear;
           

          
            TweenAlpha fadeOut = panelShow.AddComponent<TweenAlpha>();
            fadeOut.style = UITweener.Style.Once;
            fadeOut.duration = 0.3f;
            fadeOut.from = 1;
            fadeOut.to = 0;
            // The fade-out starts after 0.7 seconds and lasts 0.3, so it ends with the one-second
            // rise, and its onFinished callback destroys the panel.
            fadeOut.delay = 0.7f;
            fadeOut.onFinished = showFinish;


            // Removes the front entry that was just shown; m_ShowSpaceTime = 0 then starts the
            // 0.25 second gap.
            this.m_ShowBuff.Remove(showBuff);
            m_ShowSpaceTime = 0;
        }
    }

    /// <summary>
    /// Builds the readout from left to right out of one atlas: the sp1 sprite sits at the origin
    /// and the sp2 sprite sits to its right, then one sprite per character of val.
    /// </summary>
    private void ShowAttributeInfo(GameObject parent, string color, string sp1, string sp2, string val)
    {
        UIAtlas atlas = Resources.Load("ui/scene_main/attribute/attribute", typeof(UIAtlas)) as UIAtlas;
        GameObject sprit1 = new GameObject("SP1");
        sprit1.transform.parent = parent.transform;
        sprit1.transform.localPosition = Vector3.zero;
        sprit1.transform.localScale = Vector3.one;
        sprit1.transform.localRotation = Quaternion.identity;
        GTSceneManager.SetLayerRecursively(sprit1, sprit1.transform.parent.gameObject.layer);

        UISprite spr1 = sprit1.AddComponent<UISprite>();
        spr1.atlas = atlas;
        spr1.spriteName = sp1;
        spr1.MakePixelPerfect();
        

        GameObject sprit2 = new GameObject("SP2");
        sprit2.transform.parent = parent.transform;
        // localScale is Vector3.one, so this x is 1/2 + 20 = 20.5.
        sprit2.transform.localPosition = new Vector3(sprit1.transform.localScale.x / 2 + 20, 0, 0);
        sprit2.transform.localScale = Vector3.one;
        sprit2.transform.localRotation = Quaternion.identity;
        GTSceneManager.SetLayerRecursively(sprit2, sprit2.transform.parent.gameObject.layer);

        UISprite spr2 = sprit2.AddComponent<UISprite>();
        spr2.atlas = atlas;
        spr2.spriteName = sp2;
        spr2.MakePixelPerfect();
     

        for (int i = 0; i < val.Length; i++)
        {
            char num = val[i];
            GameObject numObject = new GameObject("num" + num);
            numObject.transform.parent = parent.transform;
            // Digit i goes at 20.5 + (i+1)*10. For "37", '3' sits at 30.5 and '7' at 40.5.
            numObject.transform.localPosition = new Vector3(sprit2.transform.localPosition.x+(i+1)*10,0,0);
            numObject.transform.localScale = Vector3.one;
            numObject.transform.localRotation = Quaternion.identity;
            GTSceneManager.SetLayerRecursively(numObject, numObject.transform.parent.gameObject.layer);

            UISprite numSprite = numObject.AddComponent<UISprite>();
            numSprite.atlas = atlas;
            numSprite.spriteName = color + num;
            numSprite.MakePixelPerfect();

        }
    }

    private void ShowChangeInfo(ShowBuff showBuff)
    {
        GameObject panelShow = new GameObject("PanelShow");
        panelShow.transform.parent = m_Object.transform;
        panelShow.transform.localPosition = Vector3.zero;
        panelShow.transform.localRotation = Quaternion.identity;
        panelShow.transform.localScale = Vector3.one;

        GameObject spriteShow = new GameObject("spriteshow");
        spriteShow.transform.parent = panelShow.transform;
        spriteShow.transform.localPosition = Vector3.zero;
        spriteShow.transform.localRotation = Quaternion.identity;
        spriteShow.transform.localScale = Vector3.one;

        GameObject attSprite = new GameObject("sprite_att");
        attSprite.transform.parent = spriteShow.transform;
    }


    /// <summary>
    /// Destroys the panel that carries the tween, so its sprites go with it.
    /// </summary>
    void showFinish(UITweener tween)
    {
        GameObject.Destroy(tween.gameObject);
    }

}
