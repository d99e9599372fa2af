/*
 * Shows a tip label that stays still for two seconds, then drifts up 100 units, scales to normal
 * size and fades out over one second. Two seconds after that, the enclosing window closes.
 * SetTipText sets the label's text.
 */
using UnityEngine;
using System.Collections;

public class TipText : MonoBehaviour 
{
	void Start()
	{
		StartCoroutine(SetStartStateInfo());
	}
	
	public void SetTipText(string tip_text)
	{
		string path 	= "Camera/Panel/Anchor/tip_text/Label";
		UILabel lable   = transform.Find(path).GetComponent<UILabel>();
		lable.text      = tip_text;
	}
	
	//  特效开始状态，进入场景即显示的那部分特效内容
	IEnumerator SetStartStateInfo()
	{
		yield return new WaitForSeconds(2);

		SetFinishStateInfo();

		yield return new WaitForSeconds(2);

		// CloseWindow searches upward for the enclosing window and does nothing if there is none.
		CloseWindow();
	}
	
	//  结束状态
	private void SetFinishStateInfo()
	{
		string path = "Camera/Panel/Anchor/tip_text";
		
		// 由开始状态向结束状态变换时，颜色渐变的部分
		Transform trans = transform.Find(path);
		// Each tween starts from the label's current position and scale. Enabling a tween and
		// calling Reset restarts it from its start values.
		TweenPosition pos_finish = transform.Find(path).GetComponent<TweenPosition>();
		pos_finish.from = trans.localPosition;
		pos_finish.to = new Vector3(trans.localPosition.x, trans.localPosition.y + 100, trans.localPosition.z);
		
		TweenScale scale_finish = transform.Find(path).GetComponent<TweenScale>();
		scale_finish.from = trans.localScale;
		scale_finish.to = new Vector3(1.0f,1.0f,1.0f);
		
		TweenAlpha alpha_finish = transform.Find(path).GetComponent<TweenAlpha>();
		alpha_finish.from = 1.0f;
		alpha_finish.to = 0.0f;
		alpha_finish.duration = 1;
		
		pos_finish.enabled = true;
		pos_finish.Reset();

		scale_finish.enabled = true;
		scale_finish.Reset();

		alpha_finish.enabled = true;
		alpha_finish.Reset();
	}
	
	public void CloseWindow()
	{
		GTWindow window = (GTWindow)NGUITools.FindInParents<GTWindow>(gameObject);
		if (window != null)
			GTWindowManager.CloseWindow(ref window);	
	}
}
