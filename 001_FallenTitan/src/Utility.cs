/*
 * Static helpers for the UI layer: reflection access to non-public members, NGUI texture, label
 * and collider tweaks, equipment color tags, profession grouping and hex color parsing. MoveToBag
 * builds a temporary copy of an item's visuals under the scene's prompt anchor and runs position,
 * alpha and scale tweens toward a main-view icon using the shared curve mTweenCurve. The copy is
 * destroyed when the position tween finishes. GetyClipboard relies on GetInstance to create the
 * GUIUtility object it reflects over.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Utility {

	/// <summary>
	/// 动画曲线.
	/// </summary>
	public static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

	/// <summary>
	/// 获取一个GUIUtility实例.
	/// </summary>
	/// <returns>The instance.</returns>
	private static GUIUtility guiUtilityInstance;
	/// <summary>
	/// Creates one GUIUtility on the first call and reuses it afterwards.
	/// </summary>
	public static GUIUtility GetInstance() {
		if (guiUtilityInstance == null) {
			guiUtilityInstance = new GUIUtility();
		}
		return guiUtilityInstance;
	}

	/// <summary>
	/// 获取剪切板内容.
	/// </summary>
	/// <returns>The yclipboard.</returns>
	public static string GetyClipboard() {
		// Looks up the non-public static property systemCopyBuffer on GUIUtility; GetInstance is
		// called first so guiUtilityInstance has a value to take the type from. If the property is
		// not found, propertyInfo is null and the call throws.
		System.Reflection.BindingFlags searchStaticMember = System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic;
		GetInstance();
		Type guiUtiltyType = guiUtilityInstance.GetType();
		System.Reflection.PropertyInfo propertyInfo = guiUtiltyType.GetProperty("systemCopyBuffer", searchStaticMember);
		return (string)propertyInfo.GetValue(guiUtilityInstance, null);
	}

	/// <summary>
	/// 反射 传入获取对象 方法名 参数
	/// </summary>
	/// <param name="instance"></param>
	/// <param name="methodName"></param>
	/// <param name="paramters"></param>
	public static void InvokePrivateMethod(object instance, string methodName, params object[] paramters) {
		// Only non-public instance methods are searched, so a public or static method is not
		// found, m is null and Invoke throws. A name shared by several overloads makes GetMethod
		// throw AmbiguousMatchException.
		System.Reflection.MethodInfo m = instance.GetType().GetMethod(methodName,
			System.Reflection.BindingFlags.Instance | 
			System.Reflection.BindingFlags.NonPublic);
		m.Invoke(instance, paramters);
	}

	/// <summary>
	/// 设置物品飞入背包3D层
	/// </summary>
	/// <param name="ui"></param>
	public static Transform SetLayer(GTWindow ui) {
		if (ui == null)
			return null;
		
		// Requires a GTUIEffectCameraAdapter somewhere under the window. The adapter and every
		// descendant, including inactive ones because of the true argument, are moved to layer 16.
		GTUIEffectCameraAdapter cameraAdaper = ui.transform.GetComponentInChildren<GTUIEffectCameraAdapter>();
		cameraAdaper.gameObject.layer = 16;
		//修改层级
		Transform[] transformArray = cameraAdaper.transform.GetComponentsInChildren<Transform>(true);
		foreach (Transform transform in transformArray) {
			transform.gameObject.layer = 16;//直接写UI层的值
		}
		return cameraAdaper.transform;
	}
	
	/// <summary>
	/// 贴图置空
	/// </summary>
	/// <param name="texture"></param>
	public static void EmptyTexture(UITexture texture) {
		if (texture != null) {
			texture.mainTexture = null;
			texture.material = null;
		}
	}
	
	/// <summary>
	/// 计算label具体长度
	/// </summary>
	/// <param name="label"></param>
	/// <returns></returns>
	public static Vector2 ComputeLabelSize(UILabel label) {
		if (label == null) {
			return Vector2.zero;
		}
		
		// relativeSize is multiplied by the label's local scale; for example, (4, 1) with scale
		// (20, 20) gives (80, 20).
		Vector2 v = label.relativeSize;
		v.x *= label.transform.localScale.x;
		v.y *= label.transform.localScale.y;
		return v;
	}

	/// <summary>
	/// 开启、关闭BoxCollider
	/// </summary>
	/// <param name="open"></param>
	/// <param name="bcArray"></param>
	public static void SetBoxCollider(bool open, params BoxCollider[] bcArray) {
		// A null or empty array does nothing; every element must be non-null.
		if (bcArray != null && bcArray.Length > 0) {
			foreach (BoxCollider bc in bcArray) {
				bc.enabled = open;
			}
		}
	}
	
	/// <summary>
	/// 装备名称颜色
	/// </summary>
	/// <param name="to"></param>
	/// <returns></returns>
	public static string GetEquipColor(Type_Object to) {
		if (to == null) {
			return string.Empty;
		}
		// A null object gives an empty string instead of a color tag.
		return GetEquipColor(to.m_color);
	}

	/// <summary>
	/// 装备名称颜色
	/// </summary>
	/// <param name="color"></param>
	/// <returns></returns>
	public static string GetEquipColor(int color) {
		string colorStr = string.Empty;
		// Colors 2 to 5 each get their own tag. Any other value, including 0 and 1, falls back to
		// "[FFFFFF]".
		switch (color) {
		case 2:
			colorStr = "[00FFFF]";
			break;
		case 3:
			colorStr = "[C832FF]";
			break;
		case 4:
			colorStr = "[FF57AE]";
			break;
		case 5:
			colorStr = "[EF7139]";			
			break;
		default:
			colorStr = "[FFFFFF]";			
			break;
		}
		return colorStr;
	}

	public static void MoveToBag(Transform textureTrans, Transform labelTrans, Transform spriteTrans, uint typeId) {
		// Runs the same animation without a reward list, so no GoodsFly component is added.
		MoveToBag(textureTrans, labelTrans, spriteTrans, typeId, null);
	}

	/// <summary>
	/// 左下角物品飞入背包
	/// </summary>
	/// <param name="textureTrans"></param>
	/// <param name="typeId"></param>
	public static void MoveToBag(Transform textureTrans, Transform labelTrans, Transform spriteTrans, uint typeId, List<RewardObj> list) {
		// Returns silently when the main scene, the target icon or the prompt anchor is missing,
		// before anything is created.
		GTScene scene = (FTSceneManager.GetManager().getMainScene() as GTScene);
		if (scene == null) {
			return;
		}
		
		GameObject flyToTarget = Main_Listen.GetMainViewIcon(scene, 4);
		if (flyToTarget == null) {
			return;
		}

		//为了挂载背包，层级为圣光之幕层，不能取3D层
		Transform anchorTransform = scene.transform.Find("prompt/Camera/Panel/Anchor");
		if (anchorTransform == null) {
			return;
		}
		
		// The start point is the first one available of the texture position, the label position
		// or the sprite's parent position. With none given, the copy starts at the world origin.
		Vector3 v = Vector3.zero;
		if (textureTrans != null) {
			v = textureTrans.position;
		}
		else if (labelTrans != null) {
			v = labelTrans.position;
		}
		else if (spriteTrans != null) {
			v = spriteTrans.parent.position;
		}
		
		//创建物品条目
		GameObject go = NGUITools.AddChild(anchorTransform.gameObject);
		go.layer = anchorTransform.gameObject.layer;
		
		Transform item = go.transform;
		item.position = v;
		
		//保证物品条目的z<-10					
		Vector3 tv = item.localPosition;
		// Local z is capped at -10: a z of -3 becomes -10, while -15 stays as it is.
		if (tv.z > -10f) {
			tv.z = -10f;
			item.localPosition = tv;
		}
		
		// The copy gets its own UIPanel, so the widgets added under it are drawn by that panel.
		item.gameObject.AddComponent<UIPanel>();
		
		if (textureTrans != null) {
			//添加皮肤
			GameObject tgo = NGUITools.AddChild(go);
			tgo.layer = go.layer;
			tgo.transform.localPosition = textureTrans.localPosition;
			tgo.transform.localScale = textureTrans.localScale;
			
			UITexture skin = tgo.AddComponent<UITexture>();
			// A positive typeId loads the texture through UI_Smithy_Common.SetTexture. Otherwise,
			// textureTrans must carry a UITexture whose mainTexture is reused.
			if (typeId > 0) {
				UI_Smithy_Common.SetTexture(typeId, skin);
			}
			else {
				UITexture copy = textureTrans.GetComponent<UITexture>();
				skin.mainTexture = copy.mainTexture;
			}
			skin.shader = Shader.Find("Unlit/Transparent Colored");
		}
		
		//添加label、sprite
		if (labelTrans != null) {
			MathOperation.Clone(labelTrans, item);
		}
		
		if (spriteTrans != null) {
			MathOperation.Clone(spriteTrans, item);					
		}

		// GoodsFly is attached only when the reward list is non-empty.
		if (list != null && list.Count > 0) {
			GoodsFly gf = go.AddComponent<GoodsFly>();
			gf.list = list;
		}
		
		TweenPosition tp = go.AddComponent<TweenPosition>();
		TweenAlpha ta = go.AddComponent<TweenAlpha>();
		TweenScale ts = go.AddComponent<TweenScale>();
		
		tp.animationCurve = mTweenCurve;
		tp.method = UITweener.Method.EaseInOut;
		tp.duration = 2f;
		tp.from = item.localPosition;
		Vector3 wv = flyToTarget.transform.position;
		// The target's world position is converted into the copy's parent space and raised by 15
		// units. The copy's own z is kept, so the cap above still holds.
		Vector3 sv = item.parent.InverseTransformPoint(wv) + 15f * Vector3.up;
		tp.to = new Vector3(sv.x, sv.y, item.localPosition.z);
		
		//设置alpha		
		ta.animationCurve = mTweenCurve;
		ta.method = UITweener.Method.EaseOut;
		
		//延迟时间
		ta.delay = 1f;
		//渐出时间
		ta.duration = 6f;
		
		//第一起始渐出值
		ta.from = 1f;
		//第二渐出值
		ta.to = 0f;
		
		
		//设置缩放比例
		//延迟时间
		ts.delay = 1f;
		
		//第一缩放比
		ts.from = Vector3.one;
		//第二缩放比
		ts.to =  0.2f * Vector3.one;
		//持续时间
		ts.duration = 1f;
		
		// onFinished is assigned in the same call, so it is in place before the 2-second move
		// ends.
		tp.Play(true);
		
		tp.onFinished  = MoveToBagFinish;
	}
	
	/// <summary>
	/// 移入背包动动画完成后，释放资源
	/// </summary>
	/// <param name="tween"></param>
	private static void MoveToBagFinish(UITweener tween) {
		// Destroys the whole flying copy, which also removes its alpha and scale tweens.
		GameObject.Destroy(tween.gameObject);
	}

	/// <summary>
	/// 获取角色职业
	/// </summary>
	/// <returns></returns>
	public static int GetProfession() {
		// The twelve listed professions collapse into groups 0 to 3. Any other value is returned
		// unchanged as the raw profession number.
		int profession = FallenTitan.FTPlayerLocal.roleInfo.m_profession;
		switch ((Profession)profession) {
		//战士
		case Profession.P_WARRIOR:
		case Profession.P_FIGHTGOD:
		case Profession.P_MADWARRIOR:
			profession = 0;
			break;
			//法师
		case Profession.P_MAGE:
		case Profession.P_ICEMAGE:
		case Profession.P_FIREMAGE:
			profession = 1;
			break;
			//弓手
		case Profession.P_ARCHER:
		case Profession.P_MAGICMAN:
		case Profession.P_RANGER:
			profession = 2;
			break;
			//牧师
		case Profession.P_SAINTS:
		case Profession.P_LIGHTKNIGHTS:
		case Profession.P_DARKKNIGHTS:
			profession = 3;
			break;
		}
		return profession;
	}

	public static bool IsFbByGuide(GuideEnum guide) {
		// Returns true only for findFb, eliteFb and devilFb.
		if (guide == GuideEnum.findFb || guide == GuideEnum.eliteFb || guide == GuideEnum.devilFb) {
			return true;
		}
		return false;
	}

	/// <summary>
	/// 转换成色子
	/// </summary>
	/// <param name="str"></param>
	/// <returns></returns>
	public static Color StringToColor(string str) {
		// Only 8-character strings are parsed; any other length gives white. Characters 1-2, 3-4
		// and 5-6 are read as hex pairs for red, green and blue, so the first and last characters
		// are ignored and alpha stays 1; for example, a pair "80" gives 128/255, about 0.502.
		// Non-hex pairs make Convert.ToInt32 throw, and a null str throws on Length.
		if (str.Length != 8) {
			return Color.white;
		}
		Color color = Color.white;
		color.r =  Convert.ToInt32(str.Substring(1, 2), 16) / 255f;
		color.g =  Convert.ToInt32(str.Substring(3, 2), 16) / 255f;
		color.b =  Convert.ToInt32(str.Substring(5, 2), 16) / 255f;
		return color;
	}
}
