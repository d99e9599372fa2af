/*
 * Counts down 60 seconds on two digit sprites and, when the count ends, sends ChangePage to the
 * Boxfb_result found among its parents. Start shows the starting number, Update advances the count
 * once per second, and UpDateSprite redraws only the digits that changed.
 */
using UnityEngine;
using System;

public class Littletimecount : MonoBehaviour {
	
	private int first;
	private int second;
	private bool now_start;
	private int count;
	private int maxcount;
	float m_current_time=0;
	private float m_change_time = 1f;
	string TimeString;
	
	private void SetTimeString()
	{
	}
	
	void Awake()
	{
	}
	
	void Start () {
		
		count = 0;
		
		maxcount = 60;
		
		Transform Time_gameObject =  gameObject.transform.Find("Sprite 1");
		UISprite spr = Time_gameObject.GetComponent<UISprite>();
		
		Transform Time_gameObject1 =  gameObject.transform.Find("Sprite 2");
		UISprite spr1 = Time_gameObject1.GetComponent<UISprite>();
		
		TimeString = maxcount.ToString();
	
		// Splitting the text into two characters needs maxcount to have exactly two digits; one
		// digit would make Substring(1,1) throw.
		first = Convert.ToInt32(TimeString.Substring(0,1));
		
		second = Convert.ToInt32(TimeString.Substring(1,1));
		
		spr.spriteName = first.ToString();
		
		spr1.spriteName = second.ToString();
		
		now_start = true;
	}
	
	// Update is called once per frame
	void Update () {
		// The end check sits inside this block, so ChangePage is sent on the frame count reaches
		// maxcount and never again, because the outer condition then fails.
		if(now_start&&count<maxcount)
		{
			m_current_time+=Time.deltaTime;
			if(m_current_time>=m_change_time)
			{
				// Resetting to zero rather than subtracting drops any time beyond one second, so
				// each tick takes at least a full second.
				m_current_time=0;
				count++;
				UpDateSprite();
			}
			if(count==maxcount)
			{
				Boxfb_result boxresult = NGUITools.FindInParents<Boxfb_result>(this.gameObject);
				if(boxresult!=null)
				{
					boxresult.gameObject.SendMessage("ChangePage");
				}
			}
		}
	}
	
	void UpDateSprite()
	{
		// At count 51 the text is "9": Sprite 1 is hidden and Sprite 2 shows 9. At count 5 the
		// text is "55", and each character goes to Sprite 1 and Sprite 2 in turn.
		string number = (maxcount-count).ToString();
		for(int i = 0;i<number.Length;i++)
		{
			int a = Convert.ToInt32(number.Substring(i,1));
			if(number.Length==1)
			{
				
				Transform spriteone = gameObject.transform.Find("Sprite 1");
				spriteone.gameObject.SetActive(false);
				
				Transform sprite = gameObject.transform.Find("Sprite 2");
				ChangeSprirte sprchan = sprite.GetComponent<ChangeSprirte>();
				// ChangeSprirte.Data holds the digit on screen, so the sprite name is only set
				// when the digit changes.
				if(a!=sprchan.Data)
				{
					sprchan.Data = a;
					UISprite spr = sprite.GetComponent<UISprite>();
					spr.spriteName = sprchan.Data.ToString();
				}
			}
			else
			{
				Transform spritetwo = gameObject.transform.Find("Sprite "+(i+1));
				ChangeSprirte sprchan = spritetwo.GetComponent<ChangeSprirte>();
				if(a!=sprchan.Data)
				{
					sprchan.Data = a;
					UISprite spr = spritetwo.GetComponent<UISprite>();
					spr.spriteName = sprchan.Data.ToString();
				}
			}
			
		}
	}
}
