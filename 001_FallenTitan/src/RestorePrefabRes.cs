using UnityEngine;

public class RestorePrefabRes : MonoBehaviour {
	
	public RestorePrefabRes()
	{
	}
	
	// Use this for initialization
	void Start () {
		
		UILabel[] labels = gameObject.transform.GetComponentsInChildren<UILabel>(true);
		// The true argument includes inactive children, so labels hidden at start also get fonts;
		// the dynamic font is reassigned on every label even when a font was already set.
		foreach(UILabel label in labels)
		{
			if(label.font == null)
			{
				label.font = Resources.Load ("font/size20", typeof(UIFont)) as UIFont;
			}
			label.font.dynamicFont = Resources.Load ("font/msyh", typeof(Font)) as Font;
			
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
