using UnityEngine;

/// <summary>
/// Fades its object out once each time it is enabled, then removes the added panel and tween and
/// deactivates itself.
/// </summary>
public class CollingEndEffect : MonoBehaviour {

	public float durationTime = 1.5f;
		
	// Use this for initialization
	void Start () {
	
	}
	
	void OnEnable(){
		ShowEffect ();
	}
	
	/// <summary>
	/// A leftover panel or tween from the last run is destroyed and a new one is added in its place,
	/// so each enable starts a fresh fade.
	/// </summary>
	private void ShowEffect(){
		UIPanel panel;
		panel = gameObject.GetComponent<UIPanel>();
		if(panel != null)
		{
			DestroyImmediate(panel);
			panel = gameObject.AddComponent<UIPanel>();
		}
		else
		{
			panel = gameObject.AddComponent<UIPanel>();
		}
		panel.alpha = 1;
		
		
		TweenAlpha tweenAlpha;
		tweenAlpha = gameObject.GetComponent<TweenAlpha>();
		if(tweenAlpha != null) {
			DestroyImmediate(tweenAlpha);
			tweenAlpha = gameObject.AddComponent<TweenAlpha>();
		}
		else
		{
			tweenAlpha = gameObject.AddComponent<TweenAlpha>();
		}
		tweenAlpha.method = UITweener.Method.Linear;
		tweenAlpha.style = UITweener.Style.Once;
		// This curve shapes the fade from alpha 1 to 0: slow for the first 80 percent of
		// durationTime, then quick to the end.
		tweenAlpha.animationCurve = new AnimationCurve (new Keyframe (0, 0.0f), new Keyframe (0.8f, 0.3f), new Keyframe (1, 1));
		tweenAlpha.duration = durationTime;
		tweenAlpha.from = 1;
		tweenAlpha.to = 0;
		tweenAlpha.eventReceiver = gameObject;
		tweenAlpha.callWhenFinished = "DestroyComCallFinished";	
	}
	
	void DestroyComCallFinished(){
		UIPanel panel;
		panel = gameObject.GetComponent<UIPanel>();
		if(panel != null)
		{
			Destroy (panel);
		}
		TweenAlpha tweenAlpha;
		tweenAlpha = gameObject.GetComponent<TweenAlpha>();
		if(tweenAlpha != null) {
			Destroy(tweenAlpha);
		}
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
