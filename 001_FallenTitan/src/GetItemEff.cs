/*
 * Moves a pickup effect from its start point to the position given in init using the child
 * TweenPosition; when the tween ends it destroys its object and sends an experience event.
 */
using UnityEngine;

public class GetItemEff : MonoBehaviour
{
	private Vector3 m_TargetPos = Vector3.zero;
	
	// Use this for initialization
	void Start ()
	{
		TweenPosition pos = this.GetComponentInChildren<TweenPosition>();
		if (pos == null)
			return;
		
		// The player's screen position is computed here, but the tween still runs from zero to
		// m_TargetPos.
		Vector3 playerPos = FTPlayerLocal.Instance().pos;	
		Camera cam = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		Vector3 r = cam.WorldToScreenPoint(playerPos);
		r.z = 0;
		
		pos.from = Vector3.zero;
		pos.to = m_TargetPos;		
		pos.onFinished = moveFinishDel;
		pos.enabled = true;
	}
	
	void moveFinishDel (UITweener tweenr)
    {
        // Destroy takes effect at the end of the frame, so the event below is still sent.
        Destroy(this.gameObject);
		ClientEvent.singleton().sendEvent(EventId.AddExpEvent, new CharacterExpType(2));
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void init(Vector2 targetPos)
	{
		// Only x and y are set; z stays 0.
		m_TargetPos.x = targetPos.x ;
		m_TargetPos.y = targetPos.y ;
	}	
}
