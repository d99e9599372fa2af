/*
 * Forwards each press and drag event this object receives to the assigned ChooseDifficulty_listen,
 * so input here moves that difficulty strip.
 */
using UnityEngine;

public class ChooseButton_Drag : MonoBehaviour {
	public ChooseDifficulty_listen chooseDifficulty_listen;
	
	void Start () {
		if(chooseDifficulty_listen == null)
		{
			Helper.LogError("ChooseButton_Drag.cs chooseDifficulty_listen is null..");
			return ;
		}
	}
	
	void Update () {
	
	}
	
	private void OnPress(bool press) {
		chooseDifficulty_listen.OnPress(press);
	}
	private void OnDrag(Vector2 vec) {
		chooseDifficulty_listen.OnDrag(vec);
	}
}
