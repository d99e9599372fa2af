/*
 * Connects game code to the main screen's effect objects through a lazily created MainEffectManage
 * singleton. MainEffect_Listen fills its two delegates in Start and clears them in OnDestroy.
 * Callers name a child object, which is shown or hidden, and for the new-skill effect it is also
 * moved to a position. With no listener set, the notify calls do nothing.
 */
using UnityEngine;
/*
 * 主界面的特效，使用HUD控制所有的事件
 * */
public class MainEffectManage  {
	public DisplayMainEffect displayEffect; 
	public DisPlayNewSkill displayNewSkill; 
	//===============事件分发
	private static MainEffectManage mainEffect = null;
	/// <summary>
	/// Created on first call and shared from then on; it is not a MonoBehaviour, so it outlives
	/// scene objects.
	/// </summary>
	public static MainEffectManage GetInstantiation() {
		if( mainEffect == null ) {
			mainEffect = new MainEffectManage();
		}

		return mainEffect;
	}
	/*
	 * 告知主界面分发事件，隐藏和显示，可以生成特效
	 * */
	public void notifyDisplayMainEffect(string name, bool is_show) {
		if( displayEffect == null ) {
			return ;
		}
		displayEffect(name,is_show);
	}

	/*
	 * 对等级改变发出一个特效
	 * */
	public void notifyDisplayNewSkill(string name,bool is_show, Vector3 vec ) {
		if( displayNewSkill == null ) {
			return ;
		}
		displayNewSkill(name,is_show,vec);
	}
	
}

/*
 * 主界面特效
 * */
public class MainEffect_Listen : MonoBehaviour {

	void Start () {
		// Only one listener at a time is kept: a later Start replaces these delegates, and any
		// OnDestroy clears them.
		MainEffectManage.GetInstantiation().displayEffect = DisplayEffect;
		MainEffectManage.GetInstantiation().displayNewSkill = DisPlayNewSkill;
	}

	void OnDestroy() {
		MainEffectManage.GetInstantiation().displayEffect = null;
		MainEffectManage.GetInstantiation().displayNewSkill = null;
	}

	/*
	 * 分发事件主界面特效
	 * */
	private void DisplayEffect(string name, bool is_show) {
		Transform effect_trans = transform.Find(name);
		GameObject effect = effect_trans != null ? effect_trans.gameObject : null;
		if (effect == null) {
			Helper.LogError("MainEffect_Listen.cs obj is null....");
			return;
		}
		//对象隐藏和显示
		effect.SetActive(is_show);

	}


	/*
	 * 分发事件主界面特效
	 * */
	private void DisPlayNewSkill(string name, bool is_show, Vector3 vec) {
		Transform effect_trans = transform.Find(name);
		GameObject effect = effect_trans != null ? effect_trans.gameObject : null;
		if (effect == null) {
			Helper.LogError("MainEffect_Listen.cs obj is null....");
			return;
		}
		// vec is a world position; the local position is read back afterwards so that z can be set
		// to -5 while the computed local x and y are kept.
		effect.transform.position = vec;
		vec = effect.transform.localPosition;
		vec.z = -5;
		effect.transform.localPosition = vec;
		//对象隐藏和显示
		effect.SetActive(is_show);
		
	}
}
