/*
 * Static helpers for NGUI-based screens: axis-angle rotations and position tweens, creating and
 * parenting objects, labels, sprites and buttons, finding children by name, dictionary lookup,
 * viewport-to-world conversion, opening follow-up windows after battles, fly-in text and clock
 * formatting. The methods are independent and keep no state of their own. LoadBossFB and
 * LoadPvpFriend read the shared state in AnInstancePublic, and AddFlySpriteAndLabel feeds the
 * FlyWordCache singleton. Deriving from MonoBehaviour gives the static methods direct access to
 * Instantiate and Destroy.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class PublicFunc : MonoBehaviour
{
    //计算之后的方向
    public static Quaternion ChangeRotation(GameObject parnetQuate, float angleX, float angleY, float angleZ, float angle, bool IsAnimation, float duration)
    {
        //计算出来的方向
        Quaternion _Quaternion = Quaternion.identity;
        // Builds a quaternion rotating by angle about axis (angleX, angleY, angleZ) and, when
        // IsAnimation is set, tweens parnetQuate to it over duration; a null object returns
        // identity with no tween.
        if (parnetQuate == null)
        {
            return _Quaternion;
        }
        angle *= 0.017444445f;
        // The result starts with all four components zero, which is what a zero-length axis
        // returns, tweened to as well when IsAnimation is set.
        _Quaternion.w = _Quaternion.x = _Quaternion.y = _Quaternion.z = 0;
        float axisRange = angleX * angleX + angleY * angleY + angleZ * angleZ;
        if (axisRange <= 0)
        {
            if (IsAnimation)
            {
                TweenRotation.Begin(parnetQuate, duration, _Quaternion);
            }
            return _Quaternion;
        }
        // The inverse length normalises the axis; e.g. (3, 0, 4) has squared length 25, factor
        // 0.2, unit axis (0.6, 0, 0.8).
        axisRange = 1 / Mathf.Sqrt(axisRange);
        angleX *= axisRange;
        angleY *= axisRange;
        angleZ *= axisRange;
        float cos = Mathf.Cos(0.5f * angle);
        float sin = Mathf.Sin(0.5f * angle);
        // Axis-angle form: w is the cosine of half the angle, the vector part is its sine times
        // the unit axis, which keeps the quaternion unit length.
        _Quaternion.w = cos;
        _Quaternion.x = sin * angleX;
        _Quaternion.y = sin * angleY;
        _Quaternion.z = sin * angleZ;

        if (IsAnimation)
        {
            TweenRotation.Begin(parnetQuate, duration, _Quaternion);
        }
        return _Quaternion;
    }

    /// <summary>
    /// The target is a new root GameObject placed at tranPos; with no parent its localPosition is
    /// also its world position.
    /// </summary>
    public static void TranslatePos(GameObject parentObject, Vector3 tranPos, float duration)
    {
        if (parentObject == null)
        {
            return;
        }
        GameObject temp = new GameObject();
        temp.transform.localPosition = tranPos;
        TweenTransform.Begin(parentObject, duration, parentObject.transform, temp.transform);
        // The target is destroyed only after duration so it outlives the tween that reads it.
        Destroy(temp, duration);
    }

    public static void TranslatePos(GameObject parentObject, GameObject tran, float duration)
    {
        if (parentObject == null || tran == null)
        {
            return;
        }

        // This overload tweens toward an existing object's transform, which is left in place
        // afterwards.
        TweenTransform.Begin(parentObject, duration, parentObject.transform, tran.transform);
    }

    #region 预设实例化

    /// <summary>
    /// 在某一个GameObject对象下面创造一个新的对象
    /// </summary>
    /// <param name="parentObject"></param>
    /// <param name="ObjectName"></param>
    /// <returns></returns>
    public static GameObject InstanceGameObject(GameObject parentObject, string ObjectName)
    {
        if (parentObject == null)
        {
            return null;
        }
        // The initializer sets the parent first, then resets local position, scale and rotation
        // relative to it, then names the object.
        return new GameObject() { transform = { parent = parentObject.transform, localPosition = new Vector3(0, 0, 0), localScale = new Vector3(1, 1, 1), localRotation = Quaternion.identity }, name = ObjectName };
    }

    /// <summary>
    /// 在某一个GameObject对象下面进行克隆
    /// </summary>
    /// <param name="parentObject">父亲对象</param>
    /// <param name="cloneObj">需要克隆的对象</param>
    /// <param name="ObjectName">克隆之后的名称</param>
    /// <returns></returns>
    public static GameObject CloneGameObject(GameObject parentObject, GameObject cloneObj, string ObjectName)
    {
        if (parentObject == null)
        {
            return null;
        }
        GameObject _GameObject = Instantiate(cloneObj) as GameObject;
        // Parenting happens before the local resets, so the clone ends up at the parent's origin
        // with unit scale and no rotation.
        _GameObject.transform.parent = parentObject.transform;
        _GameObject.transform.localPosition = new Vector3(0, 0, 0);
        _GameObject.transform.localScale = new Vector3(1, 1, 1);
        _GameObject.transform.localRotation = Quaternion.identity;
        _GameObject.name = ObjectName;

        return _GameObject;
    }

    public static GameObject InstancePrefabGameObject(GameObject parentObject, GameObject prefab, string ObjectNameAndIndex, Vector3 pos, Vector3 scale)
    {
        if (parentObject == null || prefab == null)
        {
            return null;
        }
        GameObject clone = Instantiate(prefab) as GameObject;
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localScale = Vector3.one;
        clone.transform.localRotation = Quaternion.identity;
        // The reset values above are overwritten after parenting: pos and scale are applied last,
        // so they are relative to parentObject whatever reparenting changed.
        clone.transform.parent = parentObject.transform;
        clone.name = ObjectNameAndIndex;
        clone.transform.localPosition = pos;
        clone.transform.localScale = scale;

        return clone;
    }

    public static UILabel InstanceLabel(GameObject parentObject, string ObjectNameAndIndex, UIFont tempFont, string text, Vector3 pos, Vector3 scale, int LineCount, int LineWidth, UIWidget.Pivot tempPivot, int tempDepth)
    {
        if (parentObject == null)
        {
            return null;
        }

        // AddWidget creates a new child of parentObject carrying a UILabel; the caller's values
        // then replace its defaults.
        UILabel InstancedLabel = NGUITools.AddWidget<UILabel>(parentObject);
        InstancedLabel.transform.localPosition = pos;
        InstancedLabel.transform.localScale = scale;
        InstancedLabel.font = tempFont;
        InstancedLabel.text = text;
        InstancedLabel.maxLineCount = LineCount;
        InstancedLabel.lineWidth = LineWidth;
        InstancedLabel.pivot = tempPivot;
        InstancedLabel.depth = tempDepth;
        InstancedLabel.name = ObjectNameAndIndex;
        return InstancedLabel;
    }

    /// <summary>
    /// 动态生成一个UISprite对象
    /// </summary>
    /// <param name="parentObject"></param>
    /// <param name="ObjectNameAndIndex"></param>
    /// <param name="Atlas"></param>
    /// <param name="background"></param>
    /// <param name="pos"></param>
    /// <param name="scale"></param>
    /// <returns></returns>
    public static UISprite InstanceSprite(GameObject parentObject, string ObjectNameAndIndex, UIAtlas tempAtlas, string background, Vector3 pos, Vector3 scale, UIWidget.Pivot tempPivot, UISprite.Type TempType, int tempDepth, bool IsBoxAndDrag)
    {
        if (parentObject == null) return null;
        UISprite InstancedSprite = NGUITools.AddWidget<UISprite>(parentObject);
        InstancedSprite.spriteName = background;
        InstancedSprite.atlas = tempAtlas;
        InstancedSprite.type = TempType;
        InstancedSprite.transform.localPosition = pos;
        InstancedSprite.transform.localScale = scale;
        InstancedSprite.pivot = tempPivot;
        InstancedSprite.depth = tempDepth;
        InstancedSprite.name = ObjectNameAndIndex;
        // Dragging adds UIDragPanelContents and a BoxCollider to the sprite's own GameObject
        // through AddDraggablePanel.
        if (IsBoxAndDrag)
        {
            //增加托拉拽的功能
            AddDraggablePanel(InstancedSprite.gameObject);
        }
        return InstancedSprite;
    }

    /// <summary>
    /// 创建一个按钮对象
    /// </summary>
    /// <param name="parentObject"></param>
    /// <param name="ObjectNameAndIndex"></param>
    /// <param name="tempAtlas"></param>
    /// <param name="pos"></param>
    /// <param name="background">按钮背景</param>
    /// <param name="func">注册按钮按下时候的函数方法</param>
    /// <returns></returns>
    public static UIButton InstanceButton(GameObject parentObject, string ObjectNameAndIndex, UIAtlas tempAtlas, Vector3 pos, Vector3 scale, string background, UIEventListener.BoolDelegate func, bool IsBoxAndDrag)
    {
        if (parentObject == null) return null;
        // The button is a container with a trigger BoxCollider sized to scale, holding the visible
        // sliced sprite as a centred child named Sprite at the same scale, so the hit area matches
        // the drawn area.
        GameObject def = new GameObject();
        def.transform.parent = parentObject.transform;
        def.transform.localPosition = pos;
        def.transform.rotation = Quaternion.identity;
        def.transform.localScale = new Vector3(1, 1, 1);
        BoxCollider temp = def.AddComponent<BoxCollider>();
        temp.isTrigger = true;
        temp.size = scale;
        //创建具有实际显示的对象
        UISprite tempInstanceSpirte = PublicFunc.InstanceSprite(def, "Sprite", tempAtlas, background, Vector3.zero, scale, UIWidget.Pivot.Center, UISprite.Type.Sliced, 0, false);
        UIButton tempButton = def.AddComponent<UIButton>();
        // UIButton's hover and press tint is applied to the child sprite rather than the
        // container.
        tempButton.tweenTarget = tempInstanceSpirte.gameObject;

        def.AddComponent<UIEventListener>();
        def.name = ObjectNameAndIndex;
        // NGUI calls onPress with true on press and false on release, so func runs for both.
        UIEventListener.Get(def).onPress += func;
        // The container already has a collider, so only UIDragPanelContents is added.
        if (IsBoxAndDrag)
        {
            //增加托拉拽的功能
            def.gameObject.AddComponent<UIDragPanelContents>();
        }
        return tempButton;
    }


    public static void AddDraggablePanel(GameObject parentObject)
    {
        if (parentObject == null)
        {
            return;
        }
        // NGUI sends input only to objects with a collider, so a BoxCollider goes alongside the
        // component that forwards drags to the enclosing draggable panel.
        parentObject.gameObject.AddComponent<UIDragPanelContents>();
        BoxCollider temp = parentObject.gameObject.AddComponent<BoxCollider>();
    }

    /// <summary>
    /// 通过名称查找小孩
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static GameObject FindParentChildByName(GameObject parentObject, string IndexByName, string FindName, string splitName, out int index)
    {
        GameObject _GameObject = null;
        // IndexByName is split on every character of splitName and its second piece is the index
        // text. Example: IndexByName "Item_3", splitName "_", FindName "Slot" sets index to 3 and
        // returns the first object named "Slot_3"; fewer than two pieces or a non-numeric piece
        // gives index -1 and null.
        string[] indexNames = IndexByName.Split(splitName.ToCharArray());
        //判断传递进来的名称是否符合规则
        if (indexNames.Length < 2)
        {
            index = -1;
            return _GameObject;
        }
        //获取下标
        short parsedIndex;
        if (!short.TryParse(indexNames[1], out parsedIndex))
        {
            index = -1;
            return _GameObject;
        }
        index = parsedIndex;
        //获取所有的小孩
        Transform[] objects = parentObject.GetComponentsInChildren<Transform>();
        foreach (Transform temp in objects)
        {
            if (temp.name.Equals(FindName + splitName + indexNames[1]))
            {
                _GameObject = temp.gameObject;
                break;
            }
        }
        return _GameObject;
    }


    public static GameObject FindParentChildByName(GameObject parentObject, string FindName)
    {
        GameObject _GameObject = null;
        //获取所有的小孩
        Transform[] objects = parentObject.GetComponentsInChildren<Transform>();
        foreach (Transform temp in objects)
        {
            if (temp.name.Equals(FindName))
            {
                _GameObject = temp.gameObject;
                break;
            }
        }
        return _GameObject;
    }

    public static GameObject LoadPerfab(string Path, string PerfabName)
    {
        return null;
    }

    #endregion

    /// <summary>
    /// 获取字典中存储的对象
    /// </summary>
    /// <typeparam name="T">自定需要获取的对象</typeparam>
    /// <param name="tempDict">获取的字典对象</param>
    /// <param name="name">对象的Key值</param>
    /// <param name="tempObject">返回的对象引用</param>
    public static void GetDictionaryByKey<T>(Dictionary<string, T> tempDict, string name, out T tempObject) where T : class
    {
        if (tempDict == null)
        {
            tempObject = null;
            return;
        }
        // A missing key leaves tempObject null, the default for a class type.
        tempDict.TryGetValue(name, out tempObject);
    }

    /// <summary>
    /// 从瓦片空间转化到屏幕空间
    /// </summary>
    /// <param name="scene">瓦片平面的x,y坐标</param>
    /// <returns></returns>
    public static Vector3 SceneToWorld(Vector3 scene)
    {
        // Viewport coordinates run 0 to 1 across the screen and z is the distance in front of
        // Camera.main, which must exist.
        Vector3 world = Camera.main.ViewportToWorldPoint(scene);
        return world;
    }
    public static Vector3 SceneToWorld(Vector2 scene, int z)
    {
        Vector3 world = Camera.main.ViewportToWorldPoint(new Vector3(scene.x, scene.y, z));
        return world;
    }

    /// <summary>
    /// 瓦片在屏幕空间移动
    /// </summary>
    /// <param name="parentObj"></param>
    /// <param name="duration"></param>
    /// <param name="pos"></param>
    public static void ScenePosMove(GameObject parentObj, float duration, Vector3 pos)
    {
        // TweenPosition drives the local position, so pos is relative to the object's parent.
        TweenPosition.Begin(parentObj, duration, pos);
    }

    /// <summary>
    /// 判断是否需要打开BOSS副本
    /// </summary>
    public static void LoadBossFB()
    {
        //首先判断返回的是否需要调转到界面中（只有在战斗结束之后返回副本中退出）
        if (AnInstancePublic.Manager().IsBossFBExit == true)
        {
            // The flag is cleared before opening so the UI opens once per flag set.
            AnInstancePublic.Manager().IsBossFBExit = false;
            (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model).OpenBossFBUI();
        }
    }

    /// <summary>
    /// 判断更新缓存数据
    /// </summary>
    /// <returns></returns>
    public static bool LoadPvpFriend()
    {
        // The list is only read here, not cleared; true means the PVP add-friend window was
        // requested because at least one entry is cached, false means the list is null or empty.
        List<AnFriendInfo> PVPNMS = AnInstancePublic.Manager().GetFriendInfo();
        if (PVPNMS != null)
        {
            if (PVPNMS.Count >= 1)
            {
                GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene() as GTScene;
                // The opened window reaches OpenWindowCallback, which registers it with
                // FTTRiggerGroup when it is not null.
                ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_friend/PVPAddFriend", GTWindow.WindowLayer.Dialog, typeof(FTWindowFriend),
                        new ZalveFen.GTWindowManager.OpenWindowCallback(OpenWindowCallback));
                return true;
            }
        }
        return false;
    }

    private static void OpenWindowCallback(GTWindow win)
    {
        if (win != null)
        {
            FTTRiggerGroup.GetInstance().AddWindow(win);
        }
    }

    #region 类似于飞入效果用到的方法
    public static FlyWordCache AddFlySpriteAndLabel(string content, Transform Panel, Transform parent)
    {
        #region 获取缓存对象
        // The shared cache is returned even when Panel or parent is null, with nothing added.
        FlyWordCache tempFlyWord = FlyWordCache.GetInstance();
        if (Panel == null)
        {
            return tempFlyWord;
        }
        if (parent == null)
        {
            return tempFlyWord;
        }
        Transform clone = null;
        if (clone == null)
        {
            // The template is the child of Panel named fly_sprite_label_clone; its copy is made
            // under parent, gets content as the text of its Label child and is added to the cache.
            clone = Panel.Find("fly_sprite_label_clone");
        }
        GameObject cloneInstance = null;
        if (parent == null)
        {
            cloneInstance = MathOperation.Clone(clone, clone.name);
        }
        else
        {
            cloneInstance = MathOperation.Clone(clone, parent);
        }
        cloneInstance.transform.Find("Label").GetComponent<UILabel>().text = content;
        tempFlyWord.AddFlyWord(cloneInstance);
        #endregion
        return tempFlyWord;
    }
    #endregion

    #region 时间转换方法
    public static string SechondConverString(uint Sechond)
    {
        // Each field is padded to two digits, giving HH:MM:SS; e.g. a span of 1 h 2 min 5 s gives
        // 01:02:05. Hours is TimeSpan's hour component, 0 to 23, so whole days are not shown.
        TimeSpan temp = MathOperation.SecondToTime((int)Sechond);
        string times = string.Empty;
        if (temp.Hours < 10)
        {
            times = "0" + temp.Hours;
        }
        else
        {
            times = string.Empty + temp.Hours;
        }
        times = times + ":";
        if (temp.Minutes < 10)
        {
            times = times + "0" + temp.Minutes;
        }
        else
        {
            times = times + string.Empty + temp.Minutes;
        }
        times = times + ":";
        if (temp.Seconds < 10)
        {
            times = times + "0" + temp.Seconds;
        }
        else
        {
            times = times + string.Empty + temp.Seconds;
        }
        return times;
    }
    #endregion
}
