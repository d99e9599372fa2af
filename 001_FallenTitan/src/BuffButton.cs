/*
 * Plays the open-window sound on click and passes buffId to the nearest parent Buffs_Listen, which
 * it finds once and then keeps in listen.
 */
using UnityEngine;

public class BuffButton:MonoBehaviour
{
	public int buffId;
	
	private Buffs_Listen listen;
	
	private void OnClick(){
		PlayAudio (true);
		if(listen == null){
			listen = NGUITools.FindInParents<Buffs_Listen>(this.gameObject);
		}
		listen.OnClickBuff (buffId);
	}

	private void PlayAudio(bool isOpen) {
		if (isOpen) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		} else {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}
}
