/*
 * Animates a goods icon into a target list. Start shrinks the icon to 0.01 scale and calls
 * reposition_panel, which sets the list's parent panel to y 90, turns on clipping repositioning,
 * pushes every current list child down 95 units, and parents the icon at the list origin.
 * tween_scale then grows it to full size. The position tweens and their finish callbacks are
 * triggered by name through eventReceiver and callWhenFinished.
 */
using UnityEngine;

/*
 * Class goods_tweenstyle
 * Desc
 *      物品图标飞入效果
 */

public class goods_tweenstyle : MonoBehaviour {

	/// <summary>
	/// Must be set before Start, and its parent must carry a UIDraggablePanel, because
	/// reposition_panel reads both without checks.
	/// </summary>
	public Transform m_target;

	// Use this for initialization
	void Start () {
		//前期先将它的size设置为0，再执行tween，tween结束时在将size重新放回原状
		transform.localScale = new Vector3(0.01f,0.01f,1);
		//防止物品icon还没执行tween飞进背包，背包的列表已经刷新
		//所以直接循环列表刷新背包位置，并消除剪切，防止显示出错
		reposition_panel();
		//先执行icon的tween
		tween_scale();
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// After 0.8 s, bounces the icon over 0.3 s to (0,170,-1), then calls tp_whenfinish.
	/// </summary>
	void tween_position()
	{
		TweenPosition tween = gameObject.AddComponent<TweenPosition>();
		tween.from = transform.localPosition;
		tween.to = new Vector3(0,170,-1);
		tween.duration = 0.3f;
		tween.method = UITweener.Method.BounceIn;
		tween.delay = 0.8f;
		tween.eventReceiver = this.gameObject;
		tween.callWhenFinished = "tp_whenfinish";
	}

	void tween_scale()
	{
		TweenScale tween = gameObject.AddComponent<TweenScale>();
		tween.from = new Vector3(0.01f,0.01f,1);
		tween.to = Vector3.one;
		tween.duration = 0.2f;
		tween.delay = 0.2f;
		tween.method = UITweener.Method.EaseIn;
		tween.eventReceiver = this.gameObject;
	}

	void tp_whenfinish()
	{
		if(m_target != null)
		{
			transform.parent = m_target.transform;
			transform.localPosition = new Vector3(0,0,-1);
			transform.localScale = Vector3.one;
			BroadcastMessage("CheckParent",SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Reuses the panel's TweenPosition and replays it if present, otherwise adds one; either way
	/// the panel eases to y 90 over 1 s and then calls reposition_panel.
	/// </summary>
	void ts_whenfinish()
	{
		if (m_target != null)
		{
			
			Transform index = m_target.transform.parent;

			TweenPosition tweenpos = index.gameObject.GetComponent<TweenPosition>();

			Vector3 currentpos = index.transform.localPosition;

			if (tweenpos != null)
			{
				tweenpos.from = currentpos;
				tweenpos.to = new Vector3(0,90,-1);
				tweenpos.duration = 1.0f;
				tweenpos.method = UITweener.Method.EaseIn;

				tweenpos.Play(true);
			}
			else
			{
				tweenpos = index.gameObject.AddComponent<TweenPosition>();
				tweenpos.from = currentpos;
			
				tweenpos.to = new Vector3(0,90,-1);
				tweenpos.duration = 1.0f;
				tweenpos.method = UITweener.Method.EaseIn;
			}
			
			tweenpos.eventReceiver = this.gameObject;
			
			tweenpos.callWhenFinished = "reposition_panel";
		}
	}

	void reposition_panel()
	{
		Transform index =  m_target.transform.parent;
		index.transform.localPosition = new Vector3(0,90,-1);
		index.GetComponent<UIDraggablePanel>().repositionClipping = true;
		// The shift runs before the icon joins m_target, so only the old items move down and the
		// icon takes the freed top slot.
		for (int i = 0; i < m_target.childCount; ++i)
		{
			GameObject listitem = m_target.GetChild(i).gameObject;
			if ( listitem != null)
			{
				Itemlistchildmove(listitem);
			}
		}

		transform.parent = m_target;
		transform.localPosition = new Vector3(0,0,-1);
		BroadcastMessage("CheckParent",SendMessageOptions.DontRequireReceiver);

	}

	void Itemlistchildmove(GameObject item)
	{
		Vector3 currentpos = item.transform.localPosition;

		// For example, a child at y 0 moves to y -95; x is reset to 0 and z to -1.
		item.transform.localPosition = new Vector3(0,currentpos.y-95,-1);
	}


}
