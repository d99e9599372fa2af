/*
 * Handles the box-open animation event by playing a UI sound and starting the effect coroutine on
 * the DrawCard_Listen found among this object's parents in Start.
 */
using UnityEngine;

public class BoxAnimationEvent : MonoBehaviour {
    DrawCard_Listen drawCart_listen;
	void Start () {
        drawCart_listen = NGUITools.FindInParents<DrawCard_Listen>(gameObject);
	}

    /// <summary>
    /// 美术需求
    /// 开盒效果加音效
    /// </summary>
    void OpenBoxEvent()
    {
        StartCoroutine( AudioManager.singleton().playEff("uieffect/10082.mp3"));
        StartCoroutine(drawCart_listen.loadEffect());
    }
}
