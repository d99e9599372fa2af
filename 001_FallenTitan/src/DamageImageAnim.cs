/*
 * Attaches NGUI tween components to a GameObject to build one of three damage-popup animations.
 * The static addAnim picks the builder for the given AnimType. Each builder adds several tweens
 * whose delays chain them into a timeline. The caller's endDel is attached only to the last alpha
 * fade, so it runs when the whole popup has faded out. The constructors do nothing, and only the
 * static methods are used.
 */
using UnityEngine;

class DamageImageAnim 
{
	public delegate void AnimEndDelegate(UITweener tween);
	
    public enum AnimType
	{
		AT_UpAlpha,
        AT_Power, 
        AT_MorePower
	}

	protected DamageImageAnim()
	{
	}
	
	/// <summary>
	/// Returns false only for a type with no builder; the object is then left unchanged.
	/// </summary>
	public static bool addAnim(AnimType type, GameObject obj, UITweener.OnFinished endDel)
	{
		switch(type)
		{
		case AnimType.AT_UpAlpha:
			DamageAnimUpAlpha.addAnimation(obj, endDel);
			return true;
        case AnimType.AT_Power:
            PowerAnim.addAnimation(obj, endDel);
            return true;
        case AnimType.AT_MorePower:
            MorePowerAnim.addAnimation(obj, endDel);
            return true;
		default:
			return false;
		}
	}
}

class DamageAnimUpAlpha : DamageImageAnim
{
	public DamageAnimUpAlpha(GameObject obj, UITweener.OnFinished endDel)
	{
		
	}
	
	public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
	{
		TweenPosition posTween = obj.AddComponent<TweenPosition>();
		posTween.style = UITweener.Style.Once;
		posTween.duration = 0.6f;
		posTween.from = obj.transform.localPosition;
		// Subtracting (0, -80, 0) raises the object 80 units over 0.6 s.
		posTween.to = obj.transform.localPosition - new Vector3(0, -80, 0);
		posTween.method = UITweener.Method.EaseIn;
		
		TweenAlpha alphaTween = obj.AddComponent<TweenAlpha>();
		alphaTween.style = UITweener.Style.Once;
		alphaTween.duration = 0.25f;
		alphaTween.from = 1;
		alphaTween.to = 0;
		// The fade runs from 0.35 s to 0.6 s, ending together with the rise, and then endDel
		// fires.
		alphaTween.delay = 0.35f;
		alphaTween.onFinished = endDel;
	}
}

class PowerAnim : DamageImageAnim
{
    public PowerAnim(GameObject obj, UITweener.OnFinished endDel)
    {

    }

    public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
    {
        TweenScale scaleTween = obj.AddComponent<TweenScale>();
        scaleTween.style = UITweener.Style.Once;
        scaleTween.duration = 0.1f;
        // The image starts at 2.5 times size with z scale 0 and shrinks to its current scale in
        // 0.1 s.
        scaleTween.from = new Vector3(2.5f, 2.5f, 0);
        scaleTween.to = obj.transform.localScale;
        scaleTween.method = UITweener.Method.EaseIn;

        TweenPosition PosTween = obj.AddComponent<TweenPosition>();
        // Starting at 0.05 s, the image swings 13 units left and right of its start every 0.06 s.
        PosTween.style = UITweener.Style.PingPong;
        PosTween.duration = 0.06f;
        PosTween.delay = 0.05f;
        PosTween.from = new Vector3(obj.transform.localPosition.x - 13, obj.transform.localPosition.y, obj.transform.localPosition.z);
        PosTween.to = new Vector3(obj.transform.localPosition.x + 13, obj.transform.localPosition.y, obj.transform.localPosition.z);
        PosTween.method = UITweener.Method.Linear;

        //用与描述停顿效果
        TweenPosition noPosTween = obj.AddComponent<TweenPosition>();
        noPosTween.style = UITweener.Style.Once;
        noPosTween.duration = 0.3f;
        // Because from and to are equal, the image holds its starting position from 0.22 s to 0.52
        // s.
        noPosTween.delay = 0.22f;
        noPosTween.from = obj.transform.localPosition;
        noPosTween.to = obj.transform.localPosition;
        noPosTween.method = UITweener.Method.Linear;

        TweenPosition posTween = obj.AddComponent<TweenPosition>();
        posTween.style = UITweener.Style.Once;
        posTween.duration = 0.25f;
        // Rises 60 units from 0.4 s to 0.65 s.
        posTween.delay = 0.4f;
        posTween.from = obj.transform.localPosition;
        posTween.to = obj.transform.localPosition - new Vector3(0, -60, 0);
        posTween.method = UITweener.Method.EaseIn;

        TweenAlpha alphaTween = obj.AddComponent<TweenAlpha>();
        alphaTween.style = UITweener.Style.Once;
        alphaTween.duration = 0.1f;
        alphaTween.from = 1;
        alphaTween.to = 0;
        // The fade runs from 0.55 s to 0.65 s; endDel fires at 0.65 s.
        alphaTween.delay = 0.55f;
        alphaTween.onFinished = endDel;
    }
}


class MorePowerAnim : DamageImageAnim
{
    public MorePowerAnim(GameObject obj, UITweener.OnFinished endDel)
    {

    }

    public static void addAnimation(GameObject obj, UITweener.OnFinished endDel)
    {
        TweenScale scaleTween = obj.AddComponent<TweenScale>();
        scaleTween.style = UITweener.Style.Once;
        scaleTween.duration = 0.05f;
        // Two chained scale steps: the image grows from 2.5 to 4 in 0.05 s, then from 4 to 1.5
        // times its setup scale in the next 0.05 s.
        scaleTween.from = new Vector3(2.5f, 2.5f, 2.5f);
        scaleTween.to = new Vector3(4, 4, 4);
        scaleTween.method = UITweener.Method.EaseIn;

        TweenScale scaleTween2 = obj.AddComponent<TweenScale>();
        scaleTween2.style = UITweener.Style.Once;
        scaleTween2.duration = 0.05f;
        scaleTween2.from = new Vector3(4, 4, 4);
        // The current scale is read here at setup, not when the tween runs.
        scaleTween2.to = obj.transform.localScale * 1.5f;
        scaleTween2.method = UITweener.Method.EaseIn;
        scaleTween2.delay = 0.05f;

        TweenPosition PosTween = obj.AddComponent<TweenPosition>();
        PosTween.style = UITweener.Style.PingPong;
        PosTween.duration = 0.05f;
        // A wider shake of 18 units begins at 0.1 s.
        PosTween.delay = 0.1f;
        PosTween.from = new Vector3(obj.transform.localPosition.x - 18, obj.transform.localPosition.y, obj.transform.localPosition.z);
        PosTween.to = new Vector3(obj.transform.localPosition.x + 18, obj.transform.localPosition.y, obj.transform.localPosition.z);
        PosTween.method = UITweener.Method.Linear;

        //用与描述停顿效果
        TweenPosition noPosTween = obj.AddComponent<TweenPosition>();
        noPosTween.style = UITweener.Style.Once;
        noPosTween.duration = 0.3f;
        // Holds still from 0.35 s to 0.65 s.
        noPosTween.delay = 0.35f;
        noPosTween.from = obj.transform.localPosition;
        noPosTween.to = obj.transform.localPosition;
        noPosTween.method = UITweener.Method.Linear;

        TweenPosition posTween = obj.AddComponent<TweenPosition>();
        posTween.style = UITweener.Style.Once;
        posTween.duration = 0.25f;
        // Rises 60 units from 0.65 s to 0.9 s.
        posTween.delay = 0.65f;
        posTween.from = obj.transform.localPosition;
        posTween.to = obj.transform.localPosition - new Vector3(0, -60, 0);
        posTween.method = UITweener.Method.EaseIn;

        TweenAlpha alphaTween = obj.AddComponent<TweenAlpha>();
        alphaTween.style = UITweener.Style.Once;
        alphaTween.duration = 0.1f;
        alphaTween.from = 1;
        alphaTween.to = 0;
        // The fade runs from 0.8 s to 0.9 s; endDel fires at 0.9 s, the end of the longest of the
        // three timelines.
        alphaTween.delay = 0.8f;
        alphaTween.onFinished = endDel;
    }
}
