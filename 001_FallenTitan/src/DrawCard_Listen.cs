/*
 * Drives the chest screen shown after a dungeon. Start finds the scene nodes and registers this
 * object with the FbCard model under "returnFBReward". It clamps the account rank level into a
 * chest grade from 0 to 4, sets the rank icon and the 3D camera size, and then sends
 * "requestOpenBox". When returnFBReward gets a reward list, it loads the chest prefab for that
 * grade, clones the hidden template once for each non-empty reward into list_obj, and schedules
 * exitFb to return to town after four seconds. loadEffect tweens those clones out and attaches an
 * effect prefab under box, so LoadObject must have set box first.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class DrawCard_Listen : MonoBehaviour
{
	private BaseModel model;
	/// <summary>
	/// Easing curve that starts at 0 with a slope of 3 and reaches 1 flat, so tweens move fast at
	/// first and settle at the end.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	private GameObject template;
	private List<GameObject> list_obj;
	private bool is_open = false;
	private GameObject box=null;
	Animation show_animation=null;
	private AnimationClip clip=null;
	private Transform parent=null;
	private GTResourceManager.GameObjectHolder box_obj= new GTResourceManager.GameObjectHolder();
	private GameObject describe_obj;
	private int grade;
	/// <summary>
	/// Prefab keys indexed by grade; Start clamps grade to 0 to 4 so every index is valid.
	/// </summary>
	private string[] grade_str = new string[]{ "bxD", "bxC", "bxB", "bxA", "bxS" };
	void Start ()
	{
		list_obj = new List<GameObject> ();
		// Without this node Start returns before registering with the model, so no reward request
		// is ever sent.
		parent = transform.Find("Camera3d/offset");
		if(parent == null)
		{
			return;
		}

		// Registration under "returnFBReward" comes before "requestOpenBox" is sent at the end of
		// Start; keep this order.
		model = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_FbCard );
		model.RegisterViewObject ("returnFBReward", gameObject);

		describe_obj = transform.Find ("Camera/Panel/Bottom/offset/describe").gameObject;
		
		template = transform.Find ("Camera/Panel/top/offset/template").gameObject;
		if (template == null) {
			Helper.LogError("DrawCard_Listen.cs template is null");
			return;
		}

		// Grade is the rank level minus 2, clamped. Rank level 5 gives grade 3, so the "bxA" chest
		// and sprite "rank_3"; rank level 1 gives 0 and rank level 8 gives 4.
		grade=AccountManager.getintance().ranklevel-2;
		if(grade < 0)
		{
			grade = 0;
		}
		else if(grade>4)
		{
			grade=4;
		}
		UISprite rank = transform.Find ("Camera/Panel/Bottom/offset/rank/icon").GetComponent<UISprite> ();
		rank.transform.localScale=new Vector3(80,80,1);
		rank.spriteName = "rank_"+grade;

		Camera cam=transform.Find("Camera3d").GetComponent<Camera>();
		cam.orthographicSize=1.0f/FTSceneManager.screenScale;
		template.SetActive (false);
		
		// Sent last, once grade is set, because LoadObject reads grade when the reward arrives.
		model.notifyfunction ("requestOpenBox", null);
	}

	/// <summary>
	/// A finalizer runs when the garbage collector reclaims this object, not when Unity destroys
	/// the component, so this reset comes at no fixed time. exitFb clears the same flag on the
	/// normal path.
	/// </summary>
	~DrawCard_Listen()
	{
		ChannelManage.GetInterface().is_endFb = false;
	}
	/// <summary>
	/// Loads the chest for the current grade, places it under parent with a fixed pose and scale,
	/// and adds an OpenBoxEvent event to its "Take 001" clip. For example, grade 3 loads
	/// "anim/uimodel/bxA/bxA.prefab".
	/// </summary>
	private IEnumerator LoadObject()
	{
		string key = grade_str[grade];
		string path = "anim/uimodel/" + key + "/" + key + ".prefab";
		
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(box_obj, path, false));
		box = box_obj.obj;
		if (box == null) 
		{
			Helper.LogError("DrawCard_Listen.cs is box null");
			yield break;
		}
		
		box.SetActive (true);
		box.name = "bxA";
		box.transform.parent=parent;
		box.transform.localPosition= new Vector3(0f, 0f, 0f);
		box.transform.localEulerAngles= new Vector3(27f, 226f, 22f);
		box.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
		// Unity sends animation events to scripts on the same GameObject as the Animation, so
		// BoxAnimationEvent has to sit on box itself.
		box.AddComponent<BoxAnimationEvent>();
		show_animation=box.GetComponent<Animation>();
		clip=show_animation.GetClip("Take 001");
		AnimationEvent aevent = new AnimationEvent();
		aevent.functionName = "OpenBoxEvent";
		// Frame 15 converted to seconds: at 30 frames per second the event fires 0.5 s into the
		// clip.
		float time=15/clip.frameRate;
		aevent.time = time;
		clip.AddEvent(aevent);
		LoopChild (box);

		if (show_animation == null || clip == null)
		{
            Helper.LogError("DrawCard_Listen.cs show_animation is null");
			yield break;
		}
		StartCoroutine (AudioManager.singleton().playEff("motion/baoxiang.mp3"));
		StartCoroutine(AudioManager.singleton().playEff("uieffect/10082.mp3"));
	}
	/// <summary>
	/// Starts the reward tweens, then loads the effect prefab and parents it to box, which
	/// LoadObject must already have set.
	/// </summary>
	public IEnumerator loadEffect()
	{
		StarMoveing ();
		string path = "anim/uimodel/baoxiang_efc/baoxiang_efc.prefab";
		
		GTResourceManager.GameObjectHolder effect_obj = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(effect_obj, path, false));
		GameObject effect = effect_obj.obj;
		if (effect == null) 
		{
			Helper.LogError("DrawCard_Listen.cs is box null");
			yield break;
		}
		
		effect.SetActive (true);
		effect.name = "effect_1";
		effect.transform.parent=box.transform;
		effect.transform.localPosition= new Vector3(0.05f, 0f, 0f);
		effect.transform.localEulerAngles= new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
		LoopChild (effect);
	}

	void Update ()
	{

	}

	void returnFBReward (PBMessage.GM_FBNotifyFinishReward reward)
	{
		// An empty or missing reward list shows no chest, but still starts exitFb so the
		// automatic return to town happens.
		if (reward == null || reward.rewards.Count <= 0) 
		{
            Helper.LogError("FBReward count is 0");
            StartCoroutine(exitFb());
            return;
		}
		// The chest loads in parallel with the cloning below; the clones do not wait for it.
		StartCoroutine (LoadObject ());
		describe_obj.SetActive (false);
        // Clones are named after the reward index i, not their place in list_obj, so a skipped
        // entry changes which clone is "goods_1".
        for (int i = 0; i < reward.rewards.Count; i++)
        {
            PBMessage.GM_FBFinishReward_Single fbReward_single = reward.rewards[i];
			if(fbReward_single.objectid == 0 && fbReward_single.objectCount == 0)
			{
				continue;
			}
            GameObject new_obj = Instantiate(template) as GameObject;
            new_obj.SetActive(true);
            new_obj.name = "goods_" + i;
			new_obj.transform.parent=template.transform.parent;
            new_obj.transform.localScale = template.transform.localScale;
            new_obj.transform.position = Vector3.zero;
            UILabel label_num = new_obj.transform.Find("Label").GetComponent<UILabel>();
            UISprite color = new_obj.transform.Find("color").GetComponent<UISprite>();
            UITexture texture = new_obj.transform.Find("icon").GetComponent<UITexture>();
            UILabel label_name = new_obj.transform.Find("name").GetComponent<UILabel>();
            // An id and a count that are both positive mean an item looked up in game.db. Id 0
            // with a positive count is shown as gold with the yinbi icon. Any other combination
            // keeps the template's texts.
            if (fbReward_single.objectid > 0 && fbReward_single.objectCount > 0)
            {
                Type_Object type_Object = Local_Type_Object.getInstance().GetObj((uint)fbReward_single.objectid);
                if (type_Object == null)
                {
                    Helper.LogError("returnFBReward single game.db is null !!");
                    // If the item row is missing, the clone stays in the scene but is not added to
                    // list_obj, so StarMoveing never moves it.
                    continue;
                }
                label_name.text = type_Object.s_color+type_Object.m_name + "X" + fbReward_single.objectCount;
                label_num.text = "X" + fbReward_single.objectCount.ToString();
                color.spriteName = "kuang-" + type_Object.m_color.ToString();
                StartCoroutine(setTexture("icon/" + type_Object.m_objecticon , texture));

            }
            else if (fbReward_single.objectid == 0 && fbReward_single.objectCount > 0)
            {
                label_name.text = fbReward_single.objectCount + Localization.Localize("one") + Localization.Localize("gold");

                color.spriteName = "kuang-1";

                StartCoroutine(setTexture("icon/yinbi.png" , texture));
            }
			list_obj.Add(new_obj);
        }
		StartCoroutine(exitFb());
	}
	IEnumerator exitFb()
	{
		
		yield return new WaitForSeconds(4);
		FTCharacterManager.GetManager().ReturnCity(false);
		ChannelManage.GetInterface().is_endFb = false;
	}
	/// <summary>
	/// GetComponentsInChildren includes obj itself but skips inactive children.
	/// </summary>
	private void LoopChild(GameObject obj)
	{
		Transform[] tf= obj.transform.GetComponentsInChildren<Transform> ();
		foreach( Transform temp in tf)
		{
			temp.gameObject.layer= LayerMask.NameToLayer("UI");
		}
	}
	/// <summary>
	/// Lays out only one or two rewards: one goes to (0, 190); two go to (-150, 190) and (150,
	/// 190). With any other count no tween is added.
	/// </summary>
	private void StarMoveing()
	{
		int space = 150;
		int h = 190;
		if (list_obj.Count == 1)
		{
			AddMoveComponent (list_obj [0], new Vector3 (0, h, 0));	
			AddSizeComponent (list_obj [0]);
			
		}
		else if (list_obj.Count == 2)
		{
			AddMoveComponent (list_obj [0], new Vector3 (-space, h, 0));	
			AddSizeComponent (list_obj [0]);
			AddMoveComponent (list_obj [1], new Vector3 (space, h, 0));	
			AddSizeComponent (list_obj [1]);
		}
	}
	/// <summary>
	/// Any old TweenPosition is destroyed before the new one is added. Only the clone named
	/// "goods_1" reports to moveEnd, which then shows its "vip" child.
	/// </summary>
	private void AddMoveComponent(GameObject obj ,Vector3 pos)
	{
		TweenPosition t_position = obj.GetComponent<TweenPosition>();
		if( t_position != null )
		{
			GameObject.Destroy( t_position );
		}
		t_position = obj.AddComponent<TweenPosition>();
		t_position.duration = 1.5f;
		t_position.from = Vector3.zero;
		t_position.to = pos;
		t_position.style = UITweener.Style.Once;
		t_position.method = UITweener.Method.EaseIn;
		t_position.animationCurve = mTweenCurve;

		if (obj.name.Equals ("goods_1")) 
		{
			t_position.onFinished=moveEnd;
			t_position.eventReceiver=obj;
		}
	}
	private void AddSizeComponent(GameObject obj)
	{
		TweenScale t_scale = obj.GetComponent<TweenScale>();
		if( t_scale != null )
		{
			GameObject.Destroy( t_scale );
		}
		t_scale = obj.AddComponent<TweenScale>();
		t_scale.duration = 1.5f;
		t_scale.from = new Vector3(0.0001f,0.0001f,0.0001f );
		t_scale.to = Vector3.one;
		t_scale.style = UITweener.Style.Once;
		t_scale.method = UITweener.Method.EaseIn;
		t_scale.animationCurve = mTweenCurve;
	}
	void moveEnd(UITweener tweener)
	{
		if (tweener.eventReceiver != null) 
		{
			GameObject count_obj =  tweener.eventReceiver.transform.Find("vip").gameObject;
			count_obj.SetActive(true);
		}
	}

	/// <summary>
	/// Loads the texture from the pak file into a TextureHolder, then assigns it and switches the
	/// widget to the Unlit/Transparent Colored shader.
	/// </summary>
	public IEnumerator setTexture( string texturename, UITexture texture )
	{
		PakFileManager pFileManger = PakFileManager.getInstance();
		if (pFileManger == null ) 
		{
			yield return 0; 
		}
		TextureHolder holder = new TextureHolder();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder) );
		texture.mainTexture=holder.m_Texture;
		
		texture.shader= Shader.Find("Unlit/Transparent Colored");
	}
}
