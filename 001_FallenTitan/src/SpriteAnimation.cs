/*
 * Steps a UISprite through the frames named key1 to key3, moving on one frame each time more than
 * 0.33 s has passed. Once the frame number passes 3, it restarts at 1 when is_loop is set and
 * stops otherwise.
 */
using UnityEngine;

public class SpriteAnimation : MonoBehaviour {
	
	private int frameRate = 3;
	private int now_frame = 1;
	private bool is_play = false;
	private float now_time;
	private UISprite sprite;
	private float speed = 0.33f;
	public string key=string.Empty;
	public bool is_loop = false;
	void Start () {
		sprite = transform.GetComponent<UISprite>();
		now_time = Time.time;
		is_play = true;
	}
	
	void Update () {
	
		if(sprite!= null && is_play)
		{
			float subTime =  (Time.time - now_time);
			
			if(subTime > speed)
			{
				now_frame = now_frame + 1;
				now_time = Time.time;
			}
			string mValue = key + now_frame.ToString();
			sprite.spriteName = mValue;
			sprite.MakePixelPerfect();
			if(now_frame>frameRate && is_loop)
			{
				now_frame = 1;
			}	
			else if(now_frame > frameRate)
			{
				is_play = false;
			}
		}
		
	}
}
