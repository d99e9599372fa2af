/*
 * Shows one faded text dialog at a time on the content child. OpenDialog fades the content in and,
 * for the Temporary state, Update fades it out after the given number of seconds. If a dialog is
 * already showing, the new request is saved in dialogStr and the old one fades out over 0.2 s, and
 * CloseFinished then calls replaceDialog to show the saved request. Every fade builds a fresh
 * TweenAlpha, destroying any earlier one.
 */
using UnityEngine;
/*
 * 弹出对话框的状态
 * */
public class DialogStruct {
	public string text;
	public DisPlayType state;
	public float time;
}

public class MainDialog : MonoBehaviour {
	//对话框的时间
	private float time = 6;
	//start time
	private float now_time;
	//对话框状态
	private DisPlayType display_state;
	//穿插
	private bool is_up;

	private GameObject dialog_obj;
	//交叉的状态
	private DialogStruct dialogStr;
	//穿插使用的动画的结果是
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	private void Start () {
		display_state = DisPlayType.None;
		dialog_obj = transform.Find("content").gameObject;
	}
	private void Update () {
		if( display_state == DisPlayType.Temporary ) {
			//对话暂时出现，到时间后消失
			float t_time = Time.time - now_time;
			// Elapsed time is measured from the now_time set when the dialog opened; the state is
			// reset at once, while the one-second fade-out runs on.
			if(t_time >= time ) {
				CloseDialog(1);
				display_state = DisPlayType.None;
			}
		}
	}

	/*
	 * 隐藏对话框
	 * */
	public void CloseDialog(float duration) {
		// Only an active dialog fades; when it is hidden, no tween runs and CloseFinished is not
		// called.
		if(  dialog_obj.activeSelf ) {
			TweenAlpha alpha = dialog_obj.GetComponent<TweenAlpha>();
			if( alpha != null )  {
				UnityEngine.Object.Destroy(alpha);
			}
			alpha = dialog_obj.AddComponent<TweenAlpha>();
			alpha.from = 1;
			alpha.to = 0;
			alpha.duration = duration;
			// mTweenCurve rises steeply at the start (out tangent 3) and flattens as it reaches 1,
			// so the fades are fast at first and ease out.
			alpha.animationCurve = mTweenCurve;
			alpha.onFinished = this.CloseFinished;
		}
	}

	/*
	 * 展示对话相
	 * */
	public void OpenDialog(string text,DisPlayType state,float time ) {
		dialogStr = new DialogStruct();
		dialogStr.state = state;
		dialogStr.text = text;
		dialogStr.time = time;
		// Any state other than None means a dialog is up, so is_up marks the next fade end as a
		// swap instead of a close.
		if(display_state != DisPlayType.None ) {
			//关闭对话框
			is_up = true;
			CloseDialog(0.20f);
			return ;
		}
		////时间开始
		now_time = Time.time;
		this.time = time;
		display_state = state;
		dialog_obj.SetActive(true);
		TweenAlpha alpha = dialog_obj.GetComponent<TweenAlpha>();
		if( alpha != null )  {
			UnityEngine.Object.Destroy(alpha);
		}
		alpha = dialog_obj.AddComponent<TweenAlpha>();
		alpha.from = 0;
		alpha.to = 1;
		alpha.duration = 0.2f;
		alpha.animationCurve = mTweenCurve;
		//内容
		UILabel label = dialog_obj.transform.Find("text").GetComponent<UILabel>();
		label.text = text;
	}

	/*
	 * 分发对话框
	 * */
	private void CloseFinished(UITweener tween) {
		//当不是穿插时，关闭对话框
		if(!is_up) {
			// A plain close hides the content; a swap shows the saved dialog, and is_up is reset
			// in both cases.
			display_state =  DisPlayType.None;
			dialog_obj.SetActive(false);
		} else {
			replaceDialog();
		}
		is_up = false;
	}



	/*
	 * 穿插新的对话框
	 * */
	private void replaceDialog() {
		//打开新的对象
		now_time = Time.time;
		// Restarts the timer and state from the saved request and then fades it in exactly as
		// OpenDialog does.
		display_state = dialogStr.state;
		time = dialogStr.time;
		
		dialog_obj.SetActive(true);
		TweenAlpha alpha = dialog_obj.GetComponent<TweenAlpha>();
		if( alpha != null )  {
			UnityEngine.Object.Destroy(alpha);
		}
		alpha = dialog_obj.AddComponent<TweenAlpha>();
		alpha.from = 0;
		alpha.to = 1;
		alpha.duration = 0.2f;
		alpha.animationCurve = mTweenCurve;
		//内容
		UILabel label = dialog_obj.transform.Find("text").GetComponent<UILabel>();
		label.text = dialogStr.text;
	}
}
