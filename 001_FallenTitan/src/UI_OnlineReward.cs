/// <summary>
/// Runs an online-reward slot machine: up to three reels of cloned reward items scroll downward
/// while a border of lamps blinks. Start builds the reels and subscribes to the model's countdown
/// text, which decides whether the lever may be pulled. A press sends a request, and the result
/// gives each reel its item and end row and starts the lever animation, which switches everything
/// to fast. After three seconds the reels brake with a computed deceleration so each stops with its
/// item on the -93 row. When the last reel stops, the items are handed to Utility.MoveToBag and a
/// reset to normal follows five seconds later.
/// </summary>
public class UI_OnlineReward : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// 摇杆状态
    /// </summary>
    enum JoystickState
    {
        /// <summary>
        /// Lever moving down; JoystickArriveMiddle carries it on to the lowest pose.
        /// </summary>
        down,
        /// <summary>
        /// Lever at rest; only in this state does a press send a reward request.
        /// </summary>
        stop,
        /// <summary>
        /// Lever returning; JoystickArriveMiddle then sends it back to its resting position.
        /// </summary>
        up
    }

    /// <summary>
    /// 特效速度
    /// </summary>
    public enum EffectSpeed
    {
        /// <summary>
        /// Braking toward the result; lamps refresh every 0.3 s.
        /// </summary>
        slow,
        /// <summary>
        /// Idle scrolling at 80 units per second; lamps refresh every second.
        /// </summary>
        normal,
        /// <summary>
        /// Spinning at 800 units per second; lamps refresh every 0.1 s, and after fastTime seconds
        /// the window switches to slow.
        /// </summary>
        fast,
        /// <summary>
        /// At window level, MoveRewardGood does nothing in this state; for a reel, it marks that
        /// reel as halted.
        /// </summary>
        stop
    }

    /// <summary>
    /// 摇杆状态
    /// </summary>
    JoystickState joystickState;

    /// <summary>
    /// 灯阴影
    /// </summary>
    bool showOddLamp;

    /// <summary>
    /// 灯变量
    /// </summary>
    UnityEngine.Transform lampTrans;

    /// <summary>
    /// 摇杆变量
    /// </summary>
    UnityEngine.Transform joystickTrans;

    /// <summary>
    /// 摇杆启动位置
    /// </summary>
    UnityEngine.Vector3 joystickStartPos;

    /// <summary>
    /// 移动包
    /// </summary>
    System.Collections.Generic.List<MoveRewardGroup> mrpList;

    /// <summary>
    /// 灯颜色字典
    /// </summary>
    System.Collections.Generic.Dictionary<int, UISprite> lampSprteDic;

    /// <summary>
    /// 加速持续时间
    /// </summary>
    float fastTime;

    /// <summary>
    /// 最大灯数量
    /// </summary>
    public int maxLampNum = 58;

    /// <summary>
    /// 状态切换时间
    /// </summary>
    float switchStateTime;

    /// <summary>
    /// 特效速度
    /// </summary>
    public EffectSpeed eSpeed = EffectSpeed.normal;

    /// <summary>
    /// 灯光间隔
    /// </summary>
    float totalTime;

    /// <summary>
    /// Ready or countdown text beside the lever, found lazily by ShowCurrentTime.
    /// </summary>
    UILabel timeLabel;

    /// <summary>
    /// Shown only while a countdown longer than two characters is displayed.
    /// </summary>
    UnityEngine.Transform timeSprite1;

    /// <summary>
    /// Shown only when the time text is neither one character nor longer than two.
    /// </summary>
    UnityEngine.Transform timeSprite2;

    /// <summary>
    /// Fetched again in OnDestroy and PressJoystick if Start did not obtain it.
    /// </summary>
    ActiveModel localModel;

    ActiveManager aManager;

    /// <summary>
    /// True only while the time text signals a ready reward; PressJoystick clears it, so each ready
    /// signal allows one request.
    /// </summary>
    bool pullJoystick;

    /// <summary>
    /// Bag-full message stored for result code 3 and shown once by FlyToBag.
    /// </summary>
    string resultStr;

    /// <summary>
    /// Localized ready text, cached after its first lookup.
    /// </summary>
    string receiveStr;

    /// <summary>
    /// Spin sound found under "rotateEffect" on first use; played when spinning starts and paused
    /// when a reel stops.
    /// </summary>
    UnityEngine.AudioSource fastAudio;

    /// <summary>
    /// Icon cache keyed by type id, used only while the reels are built and cleared afterward.
    /// </summary>
    System.Collections.Generic.Dictionary<uint, UnityEngine.Texture2D> goodsDic;

    /// <summary>
    /// 移动奖励组
    /// </summary>
    class MoveRewardGroup
    {
        /// <summary>
        /// Reel root whose children, named "1" to n, are the cloned items.
        /// </summary>
        UnityEngine.Transform target;

        /// <summary>
        /// 当前速度状态
        /// </summary>
        public EffectSpeed eSpeed;

        /// <summary>
        /// 移动队列
        /// </summary>
        public System.Collections.Generic.List<UnityEngine.Transform> moveList;

        /// <summary>
        /// 速度
        /// </summary>
        public float speed;

        /// <summary>
        /// 加速度
        /// </summary>
        public float aSpeed;

        /// <summary>
        /// 设置减速状态的时间
        /// </summary>
        public float time;

        /// <summary>
        /// 距离
        /// </summary>
        public float lastDistance;

        /// <summary>
        /// 结束点
        /// </summary>
        public int end;

        /// <summary>
        /// 获得的物品ID
        /// </summary>
        public int typeId;

        /// <summary>
        /// Item whose highlight was last toggled; cached by ShowHighlight and cleared only by
        /// Reset.
        /// </summary>
        UnityEngine.Transform endTrans;

        /// <summary>
        /// Reset runs here before any items exist, giving the reel normal speed and end 0.
        /// </summary>
        public MoveRewardGroup(UnityEngine.Transform target)
        {
            this.target = target;
            moveList = new System.Collections.Generic.List<UnityEngine.Transform>();
            Reset();
        }

        public UnityEngine.Transform Target
        {
            get { return target; }
        }

        /// <summary>
        /// 重设数据
        /// </summary>
        public void Reset()
        {
            eSpeed = EffectSpeed.normal;
            speed = 80f;
            aSpeed = 0;
            lastDistance = 0;
            ResetEndPos();
            // Runs after end is already 0, so it hides the highlight through the endTrans cached
            // at the last stop; clearing endTrans comes only afterward.
            ShowHighlight(false);
            endTrans = null;
            typeId = 0;
        }

        /// <summary>
        /// 重置终止位置
        /// </summary>
        public void ResetEndPos()
        {
            // An end of 0 marks a reel whose reward has been delivered; OnDestroy checks the first
            // reel for this.
            end = 0;
        }

        /// <summary>
        /// 设置快速状态
        /// </summary>
        public void SetFastState()
        {
            eSpeed = EffectSpeed.fast;
            // Ten times the idle speed; braking starts from this value.
            speed = 800f;
        }

        /// <summary>
        /// 设置减速状态
        /// </summary>
        /// <param name="stopY">停止Y坐标</param>
        /// <param name="paddingY">间隔</param>
        /// <param name="posY"></param>
        public void SetSlowState(float stopY, float paddingY, float posY)
        {
            // One full loop of the reel: with 6 items and padding 93 it is 558.
            float total = paddingY * moveList.Count;
            UnityEngine.Transform endTrans = target.Find(end.ToString());
            // This shifts every item so the target row sits relative to posY before braking
            // starts. A non-positive gap is pushed forward by whole loops so the shift always
            // moves the items down.
            float distanceY = endTrans.localPosition.y - posY;
            while (distanceY <= 0)
            {
                distanceY += total;
            }
            // Every item moves by the same amount, so the spacing holds; an item at or below -279
            // is moved up one loop, once.
            for (int i = 0; i < moveList.Count; i++)
            {
                UnityEngine.Transform moveTrans = moveList[i];
                moveTrans.localPosition -= distanceY * UnityEngine.Vector3.up;
                if (moveTrans.localPosition.y <= -279f)
                {
                    moveTrans.localPosition += total * UnityEngine.Vector3.up;
                }
            }
            // Worked case with 6 items, reel 0 (posY 279) and its end item at -93: the gap -372
            // becomes 186, the end item drops to -279 and wraps to 279, and braking then covers
            // 279 - (-93) = 372 units.
            SetSlowStateAndDistance(stopY, paddingY, 0);
        }

        public void SetSlowStateAndDistance(float stopY, float paddingY, float rate)
        {
            // Start of braking on the real-time clock; GetMoveSpeed measures elapsed time against
            // the same clock.
            time = UnityEngine.Time.realtimeSinceStartup;
            UnityEngine.Transform moveTrans = target.Find(end.ToString());
            // If the end item is above stopY it travels down that gap; otherwise it goes round,
            // one loop minus the gap. With 6 items, an end item at -186 gives a gap of 93 and
            // travel of 558 - 93 = 465.
            float distanceY = stopY - moveTrans.localPosition.y;
            if (distanceY < 0)
            {
                //若距离负数，不能使用UnityEngine.Mathf.Abs求绝对值，这种计算有误差，加速度会有不同
                distanceY = -distanceY;
            }
            else
            {
                distanceY = paddingY * moveList.Count - distanceY;
            }
            // rate adds whole loops of extra travel; SetSlowState passes 0.
            distanceY += rate * paddingY * moveList.Count;
            // From v² = v0² + 2ad with final speed 0, a = -v0²/(2d). At 800 and 372 units this is
            // about -860.2, and the reel stops after 2d/v0 ≈ 0.93 s.
            aSpeed = -UnityEngine.Mathf.Pow(speed, 2) / 2 / distanceY;
            eSpeed = EffectSpeed.slow;
        }

        /// <summary>
        /// 设置刹车状态
        /// </summary>
        public void SetStopState()
        {
            eSpeed = EffectSpeed.stop;
            // Speed 0 makes GetMoveSpeed return 0, and MoveRewardGood skips reels in this state.
            speed = 0f;
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10092.mp3", 1));
        }

        /// <summary>
        /// Toggles the "Sprite (goodsFrame)" child of the end item and returns it, or returns null
        /// when the reel, item or child is missing. A TweenAlpha ping-pong from 0.01 to 1 is added
        /// the first time the child is shown and reused afterward.
        /// </summary>
        public UnityEngine.Transform ShowHighlight(bool show)
        {
            if (target == null)
            {
                return null;
            }
            if (endTrans == null)
            {
                endTrans = target.Find(end.ToString());
            }
            if (endTrans == null)
            {
                return null;
            }
            UnityEngine.Transform effectTrans = endTrans.Find("Sprite (goodsFrame)");
            if (effectTrans == null)
            {
                return null;
            }
            if (show)
            {
                TweenAlpha ta = effectTrans.GetComponent<TweenAlpha>();
                if (ta == null)
                {
                    ta = effectTrans.gameObject.AddComponent<TweenAlpha>();
                    ta.method = UITweener.Method.EaseOut;
                    ta.style = UITweener.Style.PingPong;
                    ta.from = 0.01f;
                    ta.to = 1f;
                }
            }
            effectTrans.gameObject.SetActive(show);
            return effectTrans;
        }
    }

    void Awake()
    {
        //这一行必须加上，不然新手引导会挡上页面
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_LINGBAG);
        // Enables the script 0.6 s after Awake, after which Update starts running.
        Invoke("EnabelScript", 0.6f);
    }

    void EnabelScript()
    {
        // Closes the "send" wait indicator at the same moment the script is enabled.
        Wait.stopWait("send");
        this.enabled = true;
    }

    void Start()
    {
        // Lamp children are named by index, 1 to maxLampNum, and are looked up lazily by
        // ChangeLampColor.
        lampTrans = this.transform.Find("Camera/Panel/bk/Panel/top/lamp");
        joystickTrans = this.transform.Find("Camera/Panel/center/Panel/joystick1");
        lampSprteDic = new System.Collections.Generic.Dictionary<int, UISprite>();
        showOddLamp = true;
        fastTime = 3f;
        // Start of the current lamp interval checked by RefreshView.
        totalTime = UnityEngine.Time.time;
        aManager = ActiveManager.GetInstance();

        // Captures the lever's resting position and hooks the press handler before any tween moves
        // it.
        ResetJoystick();

        goodsDic = new System.Collections.Generic.Dictionary<uint, UnityEngine.Texture2D>();
        // Builds the reels once from the manager's reward list.
        CloneRewardGoods(aManager.OnlineRewardList);

        localModel = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        if (localModel != null)
        {
            // Shows the current text at once and again on each RockonTime event; OnDestroy removes
            // the handler.
            localModel.RegisterViewObject("OnlineRewardReturn", this.gameObject);
            ShowCurrentTime(localModel.OnlineTimeStr);
            localModel.RockonTime += ShowCurrentTime;
        }
    }

    void OnDestroy()
    {
        Wait.stopWait("send");
        UtilityDialogFactory.CloswAllDialog();
        if (localModel == null)
        {
            localModel = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        }
        // Unsubscribes so the destroyed window no longer receives countdown text.
        localModel.RockonTime -= ShowCurrentTime;
        if (aManager == null)
        {
            aManager = ActiveManager.GetInstance();
        }
        // Shows the guidance effect hidden in Awake again once no online time remains.
        if (aManager.OnlineTime <= 0)
        {
            NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_LINGBAG, true);
        }
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }
        // end is non-zero only if a result arrived but FlyToBag has not yet delivered it, so the
        // reward list goes to SetFlyGoods instead.
        if (mrpList[0].end > 0)
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10011.mp3", 1));
            localModel.SetFlyGoods(GetRewardGoods());
        }
    }

    void Update()
    {
        // Lamps change whenever the interval for the current speed has passed, while the reels
        // move on every frame.
        if (RefreshView())
        {
            CreateRandom();
            totalTime = UnityEngine.Time.time;
        }
        MoveRewardGood();
    }

    /// <summary>
    /// 刷新视图
    /// </summary>
    /// <returns>返回是否成功刷新</returns>
    bool RefreshView()
    {
        float time = UnityEngine.Time.time - totalTime;
        switch (eSpeed)
        {
            case UI_OnlineReward.EffectSpeed.normal:
            case UI_OnlineReward.EffectSpeed.stop:
                if (time > 1)
                {
                    return true;
                }
                break;
            case UI_OnlineReward.EffectSpeed.slow:
                if (time > 0.3f)
                {
                    return true;
                }
                break;
            case UI_OnlineReward.EffectSpeed.fast:
                // Runs every frame while fast: the first call records the start, and about
                // fastTime (3 s) later the window switches to slow and starts braking.
                PrepareSwitchState(fastTime, UI_OnlineReward.EffectSpeed.slow);
                if (time > 0.1f)
                {
                    return true;
                }
                break;
        }
        return false;
    }

    /// <summary>
    /// 准备切换状态
    /// </summary>
    /// <param name="time">预期时间</param>
    /// <param name="speed">切换速度</param>
    void PrepareSwitchState(float time, UI_OnlineReward.EffectSpeed speed)
    {
        // 0 marks a timer that has not started, so the first call only records the time.
        if (switchStateTime == 0)
        {
            switchStateTime = UnityEngine.Time.time;
            return;
        }
        if (UnityEngine.Time.time - switchStateTime > time)
        {
            ChangeSpeed(speed);
            // Cleared so the next fast phase starts a fresh timer.
            switchStateTime = 0;
        }
    }

    /// <summary>
    /// 改变速度
    /// </summary>
    /// <param name="speed">速度</param>
    void ChangeSpeed(UI_OnlineReward.EffectSpeed speed)
    {
        eSpeed = speed;
        // Only the switch to slow needs work for each reel; the other states change only the
        // window's speed.
        if (eSpeed == UI_OnlineReward.EffectSpeed.slow)
        {
            SetGroupSlow();
        }
    }

    /// <summary>
    /// 设置切换慢速状态
    /// </summary>
    void SetGroupSlow()
    {
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < mrpList.Count; i++)
        {
            MoveRewardGroup mrg = mrpList[i];
            // Reel i is lined up against (3i + 3) rows of 93, that is 279, 558 and 837 for the
            // three reels, before braking toward the -93 row.
            mrg.SetSlowState(-93, 93, (3 * i + 3) * 93);
        }
    }

    void CreateRandom()
    {
        // Lamps alternate on each call: while showOddLamp is true, even lamps get colour 1 and odd
        // lamps a random colour from 2 to 5 (Range excludes 6); the next call swaps the roles.
        for (int i = 1; i <= maxLampNum; i++)
        {
            if (showOddLamp)
            {
                if (i % 2 == 0)
                {
                    ChangeLampColor(i, 1);
                    continue;
                }
            }
            else
            {
                if ((i % 2) != 0)
                {
                    ChangeLampColor(i, 1);
                    continue;
                }
            }
            ChangeLampColor(i, UnityEngine.Random.Range(2, 6));
        }
        showOddLamp = !showOddLamp;
    }

    /// <summary>
    /// 直接修改已经获取到灯的颜色
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="color"></param>
    /// <returns></returns>
    bool ChangeLampColor(UISprite sprite, int color)
    {
        if (sprite == null)
        {
            return false;
        }
        // Colour 3 gives the sprite name "lamp3".
        sprite.spriteName = color.ToString().Insert(0, "lamp");
        return true;
    }

    /// <summary>
    /// 改变灯颜色
    /// </summary>
    /// <param name="index">改变灯位置</param>
    /// <param name="color">颜色</param>
    void ChangeLampColor(int index, int color)
    {
        UISprite sprite = null;
        // A cached sprite is tried first; if it is null, a fresh lookup follows and replaces the
        // cache entry.
        if (lampSprteDic.ContainsKey(index))
        {
            sprite = lampSprteDic[index];
            if (ChangeLampColor(sprite, color))
            {
                return;
            }
        }

        UnityEngine.Transform lamp = lampTrans.Find(index.ToString());
        if (lamp == null)
        {
            return;
        }
        sprite = lamp.GetComponent<UISprite>();//查找路径超过三层性能有损耗
        if (sprite == null)
        {
            return;
        }

        // Replaces a stale entry or adds a new one.
        if (lampSprteDic.ContainsKey(index))
        {
            lampSprteDic[index] = sprite;
        }
        else
        {
            lampSprteDic.Add(index, sprite);
        }
        ChangeLampColor(lampSprteDic[index], color);
    }

    void PressJoystick(UnityEngine.GameObject go, bool pressed)
    {
        // Needs a press, the lever at rest and a ready reward; clearing pullJoystick blocks
        // repeated requests until the countdown text signals ready again.
        if (pressed && joystickState == JoystickState.stop && pullJoystick)
        {
            pullJoystick = false;
            if (localModel == null)
            {
                localModel = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
            }
            localModel.notifyfunction("ReceiveOnlineReward", null);
        }
    }

    /// <summary>
    /// 奖励返回
    /// </summary>
    /// <param name="pdata">数据</param>
    void OnlineRewardReturn(PBMessage.GM_GetOnlineResult pdata)
    {
        if (pdata == null)
        {
            return;
        }
        // Codes 0 and 3 both spin the reels, and 3 also stores the bag-full message for FlyToBag.
        // Any other code only shows a localized message keyed by that code.
        if (pdata.m_result == 0 || pdata.m_result == 3)
        {
            if (pdata.m_result == 3)
            {
                resultStr = Localization.Localize("bag full receive error 2");
            }
            System.Collections.Generic.List<PBMessage.GM_RewardObject> list = pdata.randobjects;
            if (list == null || list.Count == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, pdata.m_result + Localization.Localize("server exception"));
                return;
            }

            // Cancels a pending reset from the previous spin so it cannot reset the reels during
            // this one.
            CancelInvoke("ResetNormal");
            if (mrpList != null)
            {
                // Reel i takes result i; extra results are ignored, and reels without a result
                // keep their previous values.
                for (int i = 1; i <= list.Count; i++)
                {
                    if (i > mrpList.Count)
                    {
                        break;
                    }
                    mrpList[i - 1].typeId = list[i - 1].objectid;
                    // end is used by Find as an item name and by GetRewardGoods as end - 1, so it
                    // is expected to be 1-based.
                    mrpList[i - 1].end = aManager.FindIndexOnlineReward(mrpList[i - 1].typeId);
                }
            }
            // Starts the lever animation and the fast spin together.
            JoystickDown();
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, Localization.Localize("online reward result " + pdata.m_result));
        }
    }

    /// <summary>
    /// 摇杆到达中间
    /// </summary>
    /// <param name="tween">TweenPosition</param>
    void JoystickArriveMiddle(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }
        UnityEngine.Transform tweenTrans = tween.transform;

        UISprite sprite = tweenTrans.Find("Sprite (handleBar)").GetComponent<UISprite>();
        if (sprite != null)
        {
            tweenTrans.localEulerAngles = UnityEngine.Vector3.zero;//这里必须归0，不然摇摆摇杆变形
            sprite.spriteName = "handleBar2";
            sprite.MakePixelPerfect();
        }
        // On the way down the lever moves 20 more units over 0.1 s, then JoystickArriveDown takes
        // over.
        if (joystickState == JoystickState.down)
        {
            TweenPosition tp = tween as TweenPosition;
            tp.from = tweenTrans.localPosition;
            tp.to = tp.from - 20 * UnityEngine.Vector3.up;
            tp.duration = 0.1f;
            tp.Reset();
            tp.onFinished = JoystickArriveDown;
            tp.Play(true);
        }
        else if (joystickState == JoystickState.up)
        {
            TweenPosition tp1 = tween as TweenPosition;
            tp1.from = tweenTrans.parent.Find("joystick2").localPosition;
            tp1.to = tp1.from + 20 * UnityEngine.Vector3.up;
            tp1.duration = 0.1f;
            tp1.Reset();
            tp1.onFinished = ResetJoystick;
            tp1.Play(true);
        }
    }

    /// <summary>
    /// 摇杆到达下面
    /// </summary>
    /// <param name="tween">TweenPosition</param>
    void JoystickArriveDown(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }
        UnityEngine.Transform tweenTrans = tween.transform;

        UnityEngine.Transform transform = tweenTrans.parent.Find("joystick3");
        UISprite sprite = tweenTrans.Find("Sprite (handleBar)").GetComponent<UISprite>();
        if (sprite != null)
        {
            // Snaps to the joystick3 pose; the lever starts back up 0.2 s later.
            tweenTrans.localPosition = transform.localPosition;
            tweenTrans.localEulerAngles = transform.localEulerAngles;
            sprite.spriteName = "handleBar1";
            sprite.MakePixelPerfect();
        }
        Invoke("JoystickUp", 0.2f);
    }

    void ChangeJoystickState(JoystickState state)
    {
        joystickState = state;
    }

    /// <summary>
    /// 摇杆往下动
    /// </summary>
    void JoystickDown()
    {
        // The lever first drops 15 units from its resting position over 0.2 s.
        ChangeJoystickState(JoystickState.down);
        if (joystickTrans != null)
        {
            TweenPosition tp = joystickTrans.GetComponent<TweenPosition>();
            tp.from = joystickStartPos;
            tp.to = tp.from - 15 * UnityEngine.Vector3.up;
            tp.duration = 0.2f;
            tp.Reset();
            tp.onFinished = JoystickArriveMiddle;
            tp.Play(true);
        }
        // The window and every reel switch to fast together, which starts the 3 s fast timer in
        // RefreshView.
        ChangeSpeed(EffectSpeed.fast);
        ChangeAllGroupToFast();
    }

    /// <summary>
    /// 摇杆往上动
    /// </summary>
    void JoystickUp()
    {
        // Rises 20 units from where it stopped, and JoystickArriveMiddle then runs its up branch.
        ChangeJoystickState(JoystickState.up);
        if (joystickTrans != null)
        {
            TweenPosition tp = joystickTrans.GetComponent<TweenPosition>();
            tp.from = joystickTrans.localPosition;
            tp.to = tp.from + 20 * UnityEngine.Vector3.up;
            tp.duration = 0.1f;
            tp.onFinished = JoystickArriveMiddle;
            tp.Reset();
            tp.Play(true);
        }
    }

    void ResetJoystick(UITweener tween)
    {
        if (tween == null)
        {
            return;
        }
        UISprite sprite = joystickTrans.Find("Sprite (handleBar)").GetComponent<UISprite>();
        if (sprite != null)
        {
            // Restores the resting position before ResetJoystick reads it back as
            // joystickStartPos.
            joystickTrans.localPosition = joystickStartPos;
            sprite.spriteName = "handleBar1";
            sprite.MakePixelPerfect();
        }

        ResetJoystick();
    }

    void ResetJoystick()
    {
        // Reading the current position as the start is correct only while the lever is at rest, as
        // in Start and after the return tween.
        joystickStartPos = joystickTrans.localPosition;
        UIEventListener lis = joystickTrans.GetComponent<UIEventListener>();
        if (lis != null)
        {
            lis.onPress = PressJoystick;
        }
        // Back to stop so the next press is accepted.
        joystickState = JoystickState.stop;
    }

    /// <summary>
    /// 显示信息
    /// </summary>
    /// <param name="timeStr">显示时间</param>
    void ShowCurrentTime(string timeStr)
    {
        if (timeLabel == null)
        {
            UnityEngine.Transform lt = joystickTrans.parent.Find("Label");
            if (lt != null)
            {
                timeLabel = lt.GetComponent<UILabel>();
            }
        }
        if (timeSprite1 == null)
        {
            timeSprite1 = joystickTrans.parent.Find("Sprite (text1)");
        }
        if (timeSprite2 == null)
        {
            timeSprite2 = joystickTrans.parent.Find("Sprite (text2)");
        }
        // A one-character text means the reward is ready; longer than two characters is a
        // countdown shown with text1; two or zero characters show only text2. Only the ready case
        // enables the lever.
        if (timeStr.Length == 1 || timeStr.Length > 2)
        {
            timeLabel.gameObject.SetActive(false);
            if (timeStr.Length == 1)
            {
                timeSprite2.gameObject.SetActive(false);
                timeSprite1.gameObject.SetActive(false);
                if (timeLabel.transform.localPosition.x != -130f)
                {
                    // Moves the label so its x becomes exactly -130; from 43, for example, it
                    // shifts by 173.
                    timeLabel.transform.localPosition -= (timeLabel.transform.localPosition.x + 130f) * UnityEngine.Vector3.right;
                }
                if (string.IsNullOrEmpty(receiveStr))
                {
                    receiveStr = Localization.Localize("now receive reward");
                }
                timeLabel.text = receiveStr;
                pullJoystick = true;
            }
            else
            {
                if (timeLabel.transform.localPosition.x != 43f)
                {
                    // Moves the label so its x becomes exactly 43.
                    timeLabel.transform.localPosition -= (timeLabel.transform.localPosition.x - 43f) * UnityEngine.Vector3.right;
                }
                timeLabel.text = timeStr;
                pullJoystick = false;
                timeSprite2.gameObject.SetActive(false);
                timeSprite1.gameObject.SetActive(true);
            }
            timeLabel.gameObject.SetActive(true);
        }
        else
        {
            timeSprite1.gameObject.SetActive(false);
            timeLabel.gameObject.SetActive(false);
            timeSprite2.gameObject.SetActive(true);
            pullJoystick = false;
        }
    }

    /// <summary>
    /// 克隆奖励组
    /// </summary>
    void CloneRewardGoods(System.Collections.Generic.List<RewardObj> roList)
    {
        if (roList == null || roList.Count == 0)
        {
            return;
        }
        // The reels are built only once; later calls return here.
        if (mrpList != null)
        {
            return;
        }
        UnityEngine.Transform centerTrans = this.transform.Find("Camera/Panel/center");
        UnityEngine.Transform scrollTrans = centerTrans.Find("Panel (goods)/scroll");
        UnityEngine.Transform goodTrans = scrollTrans.Find("rewardGood");
        int roCount = roList.Count;
        mrpList = new System.Collections.Generic.List<MoveRewardGroup>();
        // Reels are the children "1" to "3" of the scroll; a missing one is skipped, so mrpList
        // may hold fewer.
        for (int r = 1; r <= 3; r++)
        {
            UnityEngine.Transform rewardGroup = scrollTrans.Find(r.ToString());
            if (rewardGroup == null)
            {
                continue;
            }
            MoveRewardGroup mrp = new MoveRewardGroup(rewardGroup);
            // Random starting item from 1 to roCount, because Range excludes its upper bound.
            int end = UnityEngine.Random.Range(1, roCount + 1);
            for (int s = 1; s <= roCount; s++)
            {
                UnityEngine.Transform rewardGood = MathOperation.Clone(goodTrans, mrp.Target).transform;
                rewardGood.name = s.ToString();
                // RandomY puts this random item on the -93 row and the other items on the rows
                // around it.
                rewardGood.localPosition = RandomY(roCount, s, end) * UnityEngine.Vector3.up;
                mrp.moveList.Add(rewardGood);

                RewardObj ro = roList[s - 1];
                // A null reward still keeps its cloned and positioned item; only its icon, frame
                // and label stay as cloned.
                if (ro == null)
                {
                    continue;
                }
                uint typeId = (uint)ro.TypeId;
                Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
                UnityEngine.Transform iconTrans = rewardGood.Find("Texture");
                if (iconTrans != null)
                {
                    UITexture sprite = iconTrans.GetComponent<UITexture>();
                    if (goodsDic.ContainsKey(typeId))
                    {
                        sprite.mainTexture = goodsDic[typeId];
                    }
                    else
                    {
                        // Types with no entry fall back to the "titu.png" icon.
                        string iconName = to != null ? to.m_objecticon : "titu.png";
                        UnityEngine.Texture2D iconTexture = PakFileManager.getInstance().getTextureFromPak(string.Join("/", new string[] { "icon", iconName }));
                        goodsDic.Add(typeId, iconTexture);
                        sprite.mainTexture = iconTexture;
                    }
                }
                UnityEngine.Transform frameTrans = rewardGood.Find("Sprite (kuang)");
                if (frameTrans == null)
                {
                    continue;
                }
                UISprite frameSprite = frameTrans.GetComponent<UISprite>();
                if (frameSprite == null)
                {
                    continue;
                }
                string frameName = "kuang-1";
                if (to != null)
                {
                    // Only kinds 10 and 12 use a colour frame such as "kuang-3"; all others keep
                    // "kuang-1".
                    if (to.m_kind == 10 || to.m_kind == 12)
                    {
                        frameName = to.m_color.ToString().Insert(0, "kuang-");
                    }
                }
                frameSprite.spriteName = frameName;
                UILabel label = rewardGood.Find("Label").GetComponent<UILabel>();
                if (label != null)
                {
                    // A count of 1 or less shows no number.
                    label.text = ro.Count > 1 ? ro.Count.ToString() : string.Empty;
                }
            }

            mrpList.Add(mrp);
        }

        // The icon cache lives only while the reels are being built.
        goodsDic.Clear();
        Wait.stopWait("send");
        // The reel area is shown only after the reels are built; an empty reward list leaves it as
        // it was.
        centerTrans.gameObject.SetActive(true);
    }

    /// <summary>
    /// 随机Y轴坐标
    /// </summary>
    /// <param name="rewardGoodsNum">奖励物品数量</param>
    /// <param name="index">当前下标</param>
    /// <param name="end">终点下标</param>
    /// <returns>Y轴坐标值</returns>
    float RandomY(int rewardGoodsNum, int index, int end)
    {
        // The end item goes on the -93 row, the others are spaced 93 apart around it, and any item
        // at or below -279 moves up one loop, so the n items fill the rows from -186 up to (n - 3)
        // × 93. With 6 items and end 3, items 1 to 6 land at 93, 0, -93, -186, 279 and 186.
        float y = -93f;
        int v = end - index;
        if (v < 0)
        {
            y = (v - 1) * 93;
        }
        else if (v > 0)
        {
            y = (v - rewardGoodsNum - 1) * 93;
        }
        if (y <= -279f)//-93 * 2 - 93 = -279
        {
            y += rewardGoodsNum * 93;
        }
        return y;
    }

    /// <summary>
    /// 移动奖励物品
    /// </summary>
    void MoveRewardGood()
    {
        // A stopped window freezes every reel.
        if (eSpeed == UI_OnlineReward.EffectSpeed.stop)
        {
            return;
        }
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }

        for (int s = mrpList.Count, r = 0; r < s; r++)
        {
            MoveRewardGroup mrg = mrpList[r];
            if (mrg.eSpeed == UI_OnlineReward.EffectSpeed.stop)
            {
                continue;
            }

            System.Collections.Generic.List<UnityEngine.Transform> tranList = mrg.moveList;
            if (tranList == null || tranList.Count == 0)
            {
                continue;
            }

            int w = mrg.moveList.Count;
            float tranSpeed = GetMoveSpeed(mrg);
            float movedDist;
            if (mrg.eSpeed == UI_OnlineReward.EffectSpeed.slow)
            {
                // Distance since braking began, d = (v² - v0²) / (2a); this frame's step is how
                // much d has grown since the last frame. Once v is clamped at 0, d stays at its
                // full value, so the next step is exactly 0 and the reel stops.
                float marchL = (UnityEngine.Mathf.Pow(tranSpeed, 2) - UnityEngine.Mathf.Pow(mrg.speed, 2)) / 2 / mrg.aSpeed;
                movedDist = marchL - mrg.lastDistance;
                mrg.lastDistance = marchL;
                if (movedDist == 0)
                {
                    if (fastAudio != null && fastAudio.isPlaying)
                    {
                        fastAudio.Pause();
                    }
                    mrg.SetStopState();
                    // Snaps every item to its final row so the end item sits exactly on -93, and
                    // shows its highlight.
                    MoveToEnd(mrg.Target);
                    continue;
                }
            }
            else
            {
                // Outside braking the step is in whole units: at 80 per second and 60 frames per
                // second it is floor(1.33) = 1.
                movedDist = UnityEngine.Mathf.Floor(tranSpeed * UnityEngine.Time.deltaTime);
            }
            for (int q = 0; q < w; q++)
            {
                UnityEngine.Transform mt = tranList[q];
                mt.localPosition -= movedDist * UnityEngine.Vector3.up;
                // An item at or below -279 wraps up one loop of w rows of 93.
                if (mt.localPosition.y <= -279f)
                {
                    mt.localPosition += (w * 93) * UnityEngine.Vector3.up;
                }
            }
        }
    }

    /// <summary>
    /// 移动到终点
    /// </summary>
    /// <param name="group">奖励组</param>
    void MoveToEnd(UnityEngine.Transform group)
    {
        if (group == null)
        {
            return;
        }
        int index;
        // The reel's name, "1" to "3", indexes mrpList, so this relies on the reels having been
        // added in name order.
        if (int.TryParse(group.name, out index))
        {
            MoveRewardGroup mrg = mrpList[index - 1];
            System.Collections.Generic.List<UnityEngine.Transform> tranList = mrg.moveList;
            if (tranList == null || tranList.Count == 0)
            {
                return;
            }
            for (int q = 1; q <= tranList.Count; q++)
            {
                UnityEngine.Transform tran = tranList[q - 1];
                // Same placement as at build time, now using the result's end row.
                float y = RandomY(tranList.Count, q, mrg.end);
                tran.localPosition = new UnityEngine.Vector3(tran.localPosition.x, y, tran.localPosition.z);
            }
            mrg.ShowHighlight(true);
            //减速的最后一组，减速完毕后
            if (index == mrpList.Count)
            {
                // The last reel in the list ends the spin: the window stops, the items are
                // delivered, and the reels return to normal after 5 s.
                ChangeSpeed(EffectSpeed.stop);
                FlyToBag();
                Invoke("ResetNormal", 5);
            }
        }
    }

    /// <summary>
    /// 重置到正常状态
    /// </summary>
    void ResetNormal()
    {
        ResetAllGroup();
    }

    /// <summary>
    /// 改变所有组的速度到快速
    /// </summary>
    void ChangeAllGroupToFast()
    {
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }
        foreach (MoveRewardGroup mrg in mrpList)
        {
            // Every reel goes to 800 units per second at once.
            mrg.SetFastState();
        }
        if (fastAudio == null)
        {
            UnityEngine.Transform audioTrans = this.transform.Find("rotateEffect");
            if (audioTrans != null)
            {
                fastAudio = audioTrans.GetComponent<UnityEngine.AudioSource>();
            }
        }
        // The sound is looked up once and then played again on each spin.
        if (fastAudio != null)
        {
            fastAudio.Play();
        }
    }

    /// <summary>
    /// 重设所有组
    /// </summary>
    void ResetAllGroup()
    {
        // Speed goes back to normal first, so the lamps and reels resume idling even when there
        // are no reels.
        ChangeSpeed(UI_OnlineReward.EffectSpeed.normal);
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }
        foreach (MoveRewardGroup mrg in mrpList)
        {
            mrg.Reset();
        }
    }

    float GetMoveSpeed(MoveRewardGroup mrp)
    {
        float speed;
        if (mrp.eSpeed == EffectSpeed.slow)
        {
            // v = v0 + a·t on the real-time clock set in SetSlowStateAndDistance; at 800 and
            // -860.2, speed reaches 0 after about 0.93 s and then stays clamped at 0.
            speed = mrp.speed + (UnityEngine.Time.realtimeSinceStartup - mrp.time) * mrp.aSpeed;
        }
        else
        {
            speed = mrp.speed;
        }
        if (speed <= 0)
        {
            speed = 0;
        }
        return speed;
    }

    /// <summary>
    /// 点击某个具体奖励
    /// </summary>
    /// <param name="go"></param>
    void ClickRewardGoods(UnityEngine.GameObject go)
    {
        int goodsId;
        // The clicked object's name is read as a 1-based position in the reward list.
        if (int.TryParse(go.name, out goodsId) && goodsId >= 0 && goodsId <= aManager.OnlineRewardList.Count)
        {
            RewardObj refObj = aManager.OnlineRewardList[goodsId - 1];
            if (refObj == null)
            {
                return;
            }
            UtilityDialogFactory.pos = UnityEngine.Vector3.zero;
            // Shows the item dialog at the screen origin with no function buttons.
            UtilityDialogFactory.ShowGoodsDialog((uint)refObj.TypeId, refObj.Count, null as System.Collections.Generic.Dictionary<FunctionButton, EventHandler>, false);
        }
    }

    /// <summary>
    /// 关闭页面
    /// </summary>
    void CloseWindow(UnityEngine.GameObject go)
    {
        if (localModel != null)
        {
            // Asks the model for the receivable count of NPG_LINGBAG before the window closes.
            localModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_LINGBAG);
        }
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }

    void FlyToBag()
    {
        // The bag-full message is shown once, then cleared.
        if (!string.IsNullOrEmpty(resultStr))
        {
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector2.zero, resultStr);
            resultStr = null;
        }
        if (mrpList == null || mrpList.Count == 0)
        {
            return;
        }
        // Collected before the loop, because ResetEndPos below clears each end that this list
        // reads.
        System.Collections.Generic.List<RewardObj> rewardList = GetRewardGoods();
        for (int q = 1; q <= mrpList.Count; q++)
        {
            MoveRewardGroup mrg = mrpList[q - 1];
            if (mrg == null || mrg.Target == null)
            {
                // A missing reel ends the loop early, so the reels after it keep their end.
                return;
            }
            UnityEngine.Transform endTrans = mrg.Target.Find(mrg.end.ToString());
            // Only the last reel passes the full reward list; the others pass null.
            if (q == mrpList.Count)
            {
                FlyToBag(endTrans, rewardList);
            }
            else
            {
                FlyToBag(endTrans);
            }
            // end 0 marks the reward as delivered for OnDestroy.
            mrg.ResetEndPos();
        }
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10011.mp3", 1, 1));
    }

    /// <summary>
    /// 飞行到进包奖励
    /// </summary>
    /// <param name="target"></param>
    void FlyToBag(UnityEngine.Transform target)
    {
        // Passes no reward list.
        FlyToBag(target, null as System.Collections.Generic.List<RewardObj>);
    }

    void FlyToBag(UnityEngine.Transform target, System.Collections.Generic.List<RewardObj> list)
    {
        if (target != null)
        {
            UnityEngine.Transform icon = target.Find("Texture");
            UnityEngine.Transform num = target.Find("Label");
            UnityEngine.Transform frame = target.Find("Sprite (kuang)");
            // Hands over the item's icon, count label and frame children.
            Utility.MoveToBag(icon, num, frame, 0, list);
        }
    }

    System.Collections.Generic.List<RewardObj> GetRewardGoods()
    {
        System.Collections.Generic.List<RewardObj> list = new System.Collections.Generic.List<RewardObj>();

        for (int i = 1; i <= mrpList.Count; i++)
        {
            MoveRewardGroup mrg = mrpList[i - 1];
            if (mrg == null)
            {
                continue;
            }
            // One entry per reel, holding that reel's item type and the count found at index end -
            // 1.
            RewardObj ro = new RewardObj(mrg.typeId, ActiveManager.GetInstance().FindOnlineRewardCountByIndex(mrg.end - 1));
            list.Add(ro);
        }
        return list;
    }
}
