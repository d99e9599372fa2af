/*
 * AquireGoodsDialog is a timed popup. Start records its birth time. Update drains a progress bar
 * from full to empty over duration seconds, then fades the object out over one second. When the
 * fade ends, it reports its name through deleteDialog and destroys itself; the click handlers take
 * that same close path at once. AquireGoodsMessage is a lazily created singleton that passes
 * notifications to the delegates set on it and does nothing when none is set.
 */
using UnityEngine;

public class AquireGoodsDialog : MonoBehaviour 
{

	public delegate void DeleteDialog(string name);
	private bool is_show = true;
	public float duration = 3.0f;
	private float birth_time;
	public int type;
	public long gmId;
	public int Id;
	public int packId;
	public DeleteDialog deleteDialog;
	
	/// <summary>
	/// Keyframe takes time, value, in-tangent and out-tangent, so the fade starts steeply (slope 3)
	/// and flattens to zero slope at the end.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	
	void Start () 
	{
		birth_time = Time.time;
	}
	
	void Update () 
	{
		if(!is_show)
		{
			return;
		}
		float living_time = Time.time - birth_time;
		// The fraction used is elapsed over duration, e.g. with duration 3 and 1.5 s elapsed it is
		// 0.5, so the slider shows 1 - 0.5 = 0.5.
		ReaderTheProgressBar( living_time / duration);
		
		if( living_time >= duration)
		{
			// Cleared before the fade starts so that Update returns early from now on and the fade
			// is set up only once.
			is_show = false;
			HiddenNow_Dialog();
		}
	}
	
	#region add_HUD button event
	private void	ClickWearEquip(GameObject obj)
	{
        BagObject itemobj = PlayerBagManager.getInstance().GetObjectByGmid(gmId);             
        PlayerBagManager.getInstance().DressEquip(itemobj);

		CloseFinished(null);
		bool m_hasGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_DressEquip);
		if(m_hasGuide)
		{
			m_hasGuide = false;
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_DressEquip);
		}
	}
	
	private void	ClickSelectSuccess()
	{
		AchievementManager.GetInstance().OpenAchievementUI( type );
		CloseFinished(null);
	}
	
	#endregion
	
	private void ReaderTheProgressBar(float value)
	{
		UnityEngine.Transform progressBar = transform.Find("Progress Bar");
		if(progressBar != null)
		{
			UISlider slider = progressBar.GetComponent<UISlider>();
			if(slider != null)
			{
				slider.sliderValue = 1 - value;
			}
		}
	}
	
	private void HiddenNow_Dialog()
	{
		// Any existing TweenAlpha is removed first so that only the fade set up below drives the
		// alpha.
		TweenAlpha tween = gameObject.transform.gameObject.GetComponent<TweenAlpha>();
		if(tween != null)
			GameObject.Destroy(tween);
		
		tween = transform.gameObject.AddComponent<TweenAlpha>();
		tween.from = 1.0f;
		tween.to = 0.0f;
		tween.duration = 1.0f;
		tween.animationCurve = mTweenCurve;
		tween.onFinished = CloseFinished;
	}
	
	private void CloseFinished(UITweener tween)
	{
		// The owner gets the object's name before the object is destroyed; deleteDialog has to be
		// assigned by then because it is called without a check.
		deleteDialog( transform.gameObject.name );
		GameObject.Destroy(transform.gameObject);
	}
}

public class AquireGoodsMessage
{
	public AddOneDialog oneDialog;
	public AddSuccessDialog successDialog;
	public 	static AquireGoodsMessage GetInterface()
	{
		if(aquireGoods == null)
		{
			aquireGoods = new AquireGoodsMessage();
		}
		return aquireGoods;
	}
	
	public void RegisterOneMessage(AddOneDialog one)
	{
		// Registering replaces any earlier delegate instead of adding to it, so only the latest
		// registration receives notifications.
		if(oneDialog != null)
			oneDialog = null;
		oneDialog += one;
	}
	
	public void notifyOneMessage(int type,long gmId, int packId)
	{
		if(oneDialog == null)
		{
			return;
		}
		oneDialog(type,gmId,packId);
	}
	
	/// <summary>
	/// This overload goes to successDialog, which has no register method here and is set as a
	/// public field.
	/// </summary>
	public void notifyOneMessage(Achievement_Detail m_detail)
	{
		if(successDialog == null)
		{
			return;
		}
		successDialog(m_detail);
	}
	
	private static AquireGoodsMessage aquireGoods;
	
}
