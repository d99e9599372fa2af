using UnityEngine;
using System;

/// <summary>
/// Eases a transform toward target on unscaled time and calls onFinished once when close enough.
/// </summary>
public class zSpringPanel :IgnoreTimeScale{
	public Vector3 target = Vector3.zero;

	/// <summary>
	/// Strength of the spring.
	/// </summary>
	public float strength = 10f;

	/// <summary>
	/// Delegate that will be called when the interpolation finishes.
	/// </summary>
    public delegate void OnFinished ();
    public OnFinished onFinished;
	float mThreshold;
	Transform mTrans;
	
	/// <summary>
	/// Cache the transform.
	/// </summary>
	 void Start () { mTrans = transform; }
	
	/// <summary>
	/// Advance toward the target position.
	/// </summary>
	
	void Update ()
	{

		float delta = UpdateRealTimeDelta();

		// The stop distance is 0.5% of the starting distance, taken on the first frame after Begin
		// resets it; if it starts at the target it stays 0 and is recomputed each frame until the
		// lerp lands exactly.
		if (mThreshold == 0f) mThreshold = (target - mTrans.localPosition).magnitude * 0.005f;

		bool finish = false;
		Vector3 pos = NGUIMath.SpringLerp(mTrans.localPosition, target, strength, delta);
		if (mThreshold >= (Vector3.Magnitude(pos - target)))
		{
			pos = target;
			// Disabling stops Update until Begin enables it again.
			enabled = false;
			finish = true;
		}
		mTrans.localPosition = pos;
		
		if (finish && onFinished != null) 
			onFinished();
	}
	
	/// <summary>
	/// Start the tweening operation.
	/// </summary>
	
	public static zSpringPanel Begin (GameObject go, Vector3 pos, float strength,OnFinished finishFun)
	{
        zSpringPanel sp = go.GetComponent<zSpringPanel>();
		if (sp == null) sp = go.AddComponent<zSpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = finishFun;
		if (!sp.enabled)
		{
			sp.mThreshold = 0f;
			sp.enabled = true;
		}
		return sp;
	}
}
