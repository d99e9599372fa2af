/*
 * When it starts, it points the combo label sprite, its background sprite and its number display
 * at the shared damage atlas from DamageViewer, giving the first two their fixed sprite names.
 */
using UnityEngine;

public class ComboReady : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		Transform t = transform.Find("Label");
		UISprite us = t.GetComponent<UISprite>();
		us.atlas = DamageViewer.getAtlas();
		us.spriteName = "combo";
		
		Transform bg = transform.Find("Bg");
		UISprite bgus = bg.GetComponent<UISprite>();
		bgus.atlas = DamageViewer.getAtlas();
		bgus.spriteName = "combo_bg";
		
		Transform ix = transform.Find("ImageNum");
		ImageNum im = ix.GetComponent<ImageNum>();
		im.atlas = DamageViewer.getAtlas();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
