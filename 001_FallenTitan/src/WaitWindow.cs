/*
 * Wait window and its animated label. WaitWindow.init shows or hides the background and places the
 * spinner. setLabel passes text to every WaitLabelShow below it, which types the text out one
 * character at a time.
 */
using UnityEngine;
using ZalveFen;

public class WaitLabelShow : MonoBehaviour {

	int m_ShowLength;
	
	UILabel m_Label;
	
	string m_ShowString = "重连中...";

	readonly float m_ShowSpace = 0.15f;
	
	float m_ShowTime;
	
	void Start () 
    {
		m_Label = gameObject.GetComponentInChildren<UILabel>();
	}
	
	/// <summary>
	/// Every 0.15 s shows one more character, then an empty string, then starts over. Example:
	/// "Wait..." (7 characters) cycles through 8 states, about 1.2 s per loop.
	/// </summary>
	void Update () 
	{
		if(string.IsNullOrEmpty(m_ShowString))
			return;	
		
		if(m_Label == null)
			return;
		
		m_ShowTime += Time.deltaTime;
		if (m_ShowTime < m_ShowSpace)
			return;		
		m_ShowTime = 0f;
		
		m_ShowLength ++;
		if (m_ShowLength > m_ShowString.Length)
			m_ShowLength = 0;
		string str = m_ShowString.Substring(0, m_ShowLength);
		
		m_Label.text = str;
	}

	public void setShowStr(string str)
	{
		m_ShowString = str + "...";
		m_ShowLength = 0;
		m_ShowTime = 0f;

		// Puts the full text in the label to measure it, sizes the background to that width plus
		// 90, then empties the label for Update to refill.
		UILabel label = gameObject.GetComponentInChildren<UILabel>();
		label.text = m_ShowString;
		Vector2 size = Helper.ComputeLabelSize(label.gameObject);
		label.text = string.Empty;

		//调整背景长度
		UISprite bg = gameObject.GetComponentInChildren<UISprite>();
		bg.transform.localScale = new Vector3(size.x + 90f, bg.transform.localScale.y, bg.transform.localScale.z);
	}
}

public class WaitWindow : GTWindow {

    public WaitWindow()
    {
    }
	
	public void init(bool hasBg, Vector2 chryPos)
	{
		transform.Find("Camera/Anchor/Panel/bg").gameObject.SetActive(hasBg);
		Transform chryShow = transform.Find("Camera/Anchor/Panel/chrysanthemumShow");
		if (chryShow != null)
		{
			// A zero position centres the spinner; any other position is read as screen pixels and
			// shifted so the screen centre is the origin.
			if (chryPos == Vector2.zero)
				chryShow.localPosition = Vector3.zero;
			else
				chryShow.localPosition = new Vector3(chryPos.x - Screen.width / 2f, 
                                                     chryPos.y - Screen.height / 2f, 0);
		}
	}
	
	void Update () 
	{
        
	}
	
	public void setLabel(string str)
	{
		if (string.IsNullOrEmpty(str))
			return;
		
		// Passing true includes inactive children, which are then switched on.
		WaitLabelShow[] labelShows = gameObject.GetComponentsInChildren<WaitLabelShow>(true);
		
		foreach (WaitLabelShow labelShow in labelShows)
		{
			labelShow.gameObject.SetActive(true);
			labelShow.setShowStr(str);
		}
	}
}
