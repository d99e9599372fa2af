using UnityEngine;

/// <summary>
/// Rotates a button visibly when it gets clicked and forwards the click to a target.
/// </summary>

public class GTUIButtonRotation : MonoBehaviour {
	/// <summary>
	/// The object that will be tweened. Can be set from the outside to point to a custom object.
	/// </summary>
    public Transform tweenTarget;

	/// <summary>
	/// Vector3 rot to use when the mouse hovers over the collider.
	/// </summary>

	private Vector3 hover = Vector3.zero;

	/// <summary>
	/// Vector3 rot to use as the target when the button gets pressed.
	/// </summary>

	public Vector3 pressed = Vector3.zero;

	/// <summary>
	/// Duration of the rotation effect.
	/// </summary>

	public float duration = 0.2f;

	private Quaternion		mRot;
	private bool			mStarted = false;

	//点击
	public GameObject target;
	public string function_name;

	public bool IsPressed
	{
		get
		{
			return isPressed;
		}
	}

	//触发
	private bool isPressed = true;


	void Start ()
	{
		// The TweenRotation is looked up on the tween target, or on this object when no target is
		// set.
		Transform t = (tweenTarget != null) ? tweenTarget : transform;
		if(t != null)
			rotation = t.GetComponent<TweenRotation>();
		if ( !mStarted )
		{
			mStarted = true;
			// The start rotation is captured once and is the base for every later rotation and for
			// the reset on disable.
			if ( tweenTarget == null ) tweenTarget = transform;
			mRot = tweenTarget.localRotation;
		}
	}

	TweenRotation rotation;

	void OnDisable ()
	{
		if ( mStarted && tweenTarget != null )
		{
			TweenRotation tc = tweenTarget.GetComponent<TweenRotation>();
			if ( tc != null )
			{
				// On disable the tween is put back to the captured start rotation, so a
				// half-finished spin does not stay.
				tc.rotation = mRot;
				tc.enabled = false;
			}
		}
	}

	void OnClick ()
	{		
		if ( enabled )
		{
			// A click can arrive before Start, so initialisation is run on demand.
			if ( !mStarted ) Start();
            // Clicks alternate: pressed rotates by pressed; the next click goes back to mRot, or
            // to the hover rotation while highlighted.
            TweenRotation.Begin (tweenTarget.gameObject, duration, (isPressed ? mRot * Quaternion.Euler(pressed) : UICamera.IsHighlighted(gameObject) ?  mRot * Quaternion.Euler(hover) : mRot )).method = UITweener.Method.EaseInOut;
            isPressed = !isPressed;

			//添加点击事件
			if( target != null && !string.IsNullOrEmpty(function_name)){
				// The clicked object is forwarded, and a target without the method is ignored.
				target.SendMessage(function_name, gameObject, SendMessageOptions.DontRequireReceiver);
			}		
		}
	}

	/// <summary>
	/// Play the tween animation.
	/// </summary>
	public void Play (bool forward)
	{
		if(rotation != null)
			rotation.Play(forward);
	}
}
