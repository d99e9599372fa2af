/*
 * Finds and keeps the parent Main_Listen on start; the press and drag handlers do nothing.
 */
using UnityEngine;

public class ChatMoveEvent:MonoBehaviour{
	private Main_Listen main_listen;

	void Start () {
		if(main_listen == null){
			main_listen = NGUITools.FindInParents<Main_Listen>(this.gameObject);
		}
	}
	
	void Update () {
	
	}

	void OnPress(bool is_){
		if(!is_){
		}
	}
	
	void OnDrag ()
	{
	}
}
