/*
 * Window that passes each button click to whatever handler is assigned to m_click_event.
 */
using UnityEngine;
using ZalveFen;

public class LoginWindow : GTWindow
{
	public ButtonClickEvent m_click_event;

	public LoginWindow()
	{
	}

	// Use this for initialization
	void Start()
	{
	}
	
	/// <summary>
	/// 按钮点击事件委托
	/// </summary>
	public void OnButtonClick(GameObject obj)
	{
		// Clicks are ignored while no handler is set.
		if (m_click_event != null)
		{
			m_click_event(obj);
		}
	}

    void OnDisable()
    {
    }

    public delegate void ButtonClickEvent(GameObject obj);
	

}
