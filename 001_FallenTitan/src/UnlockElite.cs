/*
 * Shows an unlock banner. For chapter 3 it fills and shows the Elite panel with the given name;
 * any other chapter uses the Boss panel. The other panel is hidden, and a coroutine closes the
 * window afterwards.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

public class UnlockElite : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	public void ShowUnlock(int chapter, string name)
	{
		Transform t_t = gameObject.transform.Find("Camera/Anchor/Panel");
		Transform t_elite = t_t.transform.Find("Elite");
		Transform t_boss = t_t.transform.Find("Boss");
		if(chapter == 3)
		{
			UILabel t_label = t_elite.transform.Find("Label name").GetComponent<UILabel>();
			t_label.text = name;
			t_elite.gameObject.SetActive(true);
			t_boss.gameObject.SetActive(false);
		}
		else
		{
			UILabel t_label2 = t_boss.transform.Find("Label name").GetComponent<UILabel>();
			t_label2.text = name;
			t_boss.gameObject.SetActive(true);
			t_elite.gameObject.SetActive(false);
		}
		StartCoroutine(CloseWindow());
	}
	IEnumerator CloseWindow()
	{
		// Waits 1.5 seconds, then closes the nearest GTWindow ancestor if one exists.
		yield return new WaitForSeconds(1.5f);
		GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
		if (win != null)
			GTWindowManager.CloseWindow(ref win);
	}
}
