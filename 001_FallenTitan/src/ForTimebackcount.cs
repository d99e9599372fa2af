/*
 * Shows a countdown on three digit sprites. Start draws the starting value of 300, and Update then
 * takes one step off every second until the count reaches 0. UpDateSprite rewrites only the digits
 * that changed, keeping the current digit in each sprite's ChangeSprirte component.
 */
using UnityEngine;
using System;
public class ForTimebackcount : MonoBehaviour
{
    private int first;
    private int second;
    private int third;
    private int four;
    private float m_change_time = 1f;
    private bool now_start;
    private int  count;
    private int maxcount;
    private float m_current_time;
    private string TimeString;

    private void SetTimeString()
    {
    }

    void Awake()
    {
    }
	// Use this for initialization
	void Start () 
    {

        count = 0;
        maxcount = 300;
        Transform children_1 = this.gameObject.transform.Find("Sprite 1");
        UISprite sprite_1 = children_1.GetComponent<UISprite>();
        Transform children_2 = this.gameObject.transform.Find("Sprite 2");
        UISprite sprite_2 = children_2.GetComponent<UISprite>();
        Transform children_3 = this.gameObject.transform.Find("Sprite 3");
        UISprite sprite_3 = children_3.GetComponent<UISprite>();
        TimeString = maxcount.ToString();
        // Splitting the text of maxcount into three characters needs at least three digits; 300
        // gives 3, 0 and 0.
        first = Convert.ToInt32(TimeString.Substring(0,1));
        second = Convert.ToInt32(TimeString.Substring(1,1));
        third = Convert.ToInt32(TimeString.Substring(2,1));
        sprite_1.spriteName = first.ToString();
        sprite_2.spriteName = second.ToString();
        sprite_3.spriteName = third.ToString();
        now_start = true;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Counting stops once count reaches maxcount, which leaves 000 on screen.
        if (now_start&&count<maxcount)
        {
            // Time accumulates until it passes m_change_time, then the counter resets to 0, so any
            // overshoot past one second is not carried over.
            m_current_time += Time.deltaTime;
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0;
                count++;
                UpDateSprite();
            }
        }
        
	}
    void UpDateSprite()
    {
        // Pads the remaining time to the width of the start value, so after 295 steps 300 - 295 =
        // 5 becomes "005"; digit i goes to the child named Sprite i+1.
        string aa = (maxcount - count).ToString().PadLeft(TimeString.Length, '0');
        for (int i = 0; i < aa.Length; i++)
        {
            int aa1  = Convert.ToInt32(aa.Substring(i, 1));
            Transform position = this.gameObject.transform.Find(@"Sprite " + (i + 1));
            ChangeSprirte sprite = position.GetComponent<ChangeSprirte>();
            // The sprite name is reassigned only when the stored digit differs.
            if (aa1!=sprite.Data)
            {
                sprite.Data = aa1;
                UISprite m_sprite = position.GetComponent<UISprite>();
                m_sprite.spriteName = sprite.Data.ToString();
            }
        }
    }
}
