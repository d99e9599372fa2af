/*
 * Scrolls one queued system message leftward across a clipped panel, then hands off to a new copy
 * of itself. Start removes message 0 from SystemMessage and peeks the next; when done, an instance
 * destroys itself and, if messages remain, clones the sibling "Label" with a new Marquee whose
 * Start takes the next one. The static lastMoveFinish, shared by all instances, turns true only
 * once the queue is empty.
 */
using UnityEngine;
using System.Collections;
using PBMessage;

public class Marquee : MonoBehaviour {

    Transform cloneObj;
    public static bool lastMoveFinish = true;
    float speed = 128f;

	SystemMessage message;
	SystemMessage nextMessage;

	bool nextAppear;

	public UILabel label;

	bool move;

	public float scrollStartPos;
	public float scrollDistance;

	Transform scrollSprite;

	float now;

	// Use this for initialization
	void Start () {
	
		lastMoveFinish = false;

		cloneObj = transform.parent.Find("Label");

		label = GetComponent<UILabel>();

		message = SystemMessage.GetMessageByIndex(0);

		if(message != null){
			SystemMessage.Delete(0);
            nextMessage = SystemMessage.GetMessageByIndex(0);
            
			label.text = message.GetText();

			float center = NGUITools.FindInParents<UIPanel>(gameObject).clipRange.z;

			scrollStartPos = transform.localPosition.x;

			float size = Utility.ComputeLabelSize(label).x;
			
			// Stop point where the label has fully passed the clip width: start x 300, clip width
			// 600, label width 400 gives -700.
			scrollDistance = scrollStartPos - center - size;
			
			now = Time.time;

			ToggleBackground(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(move)
			Move();

	}
	
	IEnumerator StartTimer(){
		yield return new WaitForSeconds(message.GetIntervalTime());
		if(!nextAppear)
			NewMarquee();
	}

	void Move(){

		transform.localPosition -= speed * Time.deltaTime * Vector3.right;
		
		// Past the stop point, waits out the rest of the message interval with the background
		// hidden, or finishes at once if scrolling took longer.
		if(transform.localPosition.x < scrollDistance - 3){
			move = false;

			float pass = Time.time - now;
	
			uint intervalTime = message.GetIntervalTime();

			if(pass < intervalTime){
				StartCoroutine(HaveRest(intervalTime-pass));
			}else{
				Destroy();
			}
		}
	}

	void NewMarquee(){
        if(SystemMessage.GetMessageLength() == 0){
            return;
        }
        
        lastMoveFinish = false;
        // Blocks Destroy from cloning a second successor.
        nextAppear = true;
        
        GameObject go = MathOperation.Clone(cloneObj, "scroll label");
        
        go.AddComponent<Marquee>();
	}

	IEnumerator  HaveRest(float time){
		ToggleBackground(false);
		yield return new WaitForSeconds(time);
		Destroy();
	}

	void Destroy(){

		if(SystemMessage.GetMessageLength() == 0 && nextMessage == null){
			ToggleBackground(false);
			lastMoveFinish = true;
		}else if(!nextAppear){//防止跑完了，再开一次监听事件
			NewMarquee();
		}

		GameObject.Destroy(gameObject);
	}

	void ToggleBackground(bool enable){
		if(scrollSprite == null){
			scrollSprite = transform.parent.parent.Find("Sprite (scroll)");
		}

		scrollSprite.gameObject.SetActive(enable);

		// Hiding the background also halts Move, since Update scrolls only while move is true.
		move = enable;
	}
}
