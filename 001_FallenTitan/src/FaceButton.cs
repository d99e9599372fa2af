/*
 * Appends a face to the chat input when a face button is clicked. The button's object name becomes
 * the face markup, and names starting with "vip" need a VIP level above zero.
 */
using UnityEngine;
using FallenTitan;
public class FaceButton : MonoBehaviour {

    Chat_Listen chat_listen;

    void OnClick() {
        if (chat_listen == null) {
            chat_listen = NGUITools.FindInParents<Chat_Listen>(gameObject);
        }
        string name = transform.name;
        // The object name needs at least three characters for this prefix check.
        string realName = name.Substring(0, 3);
        bool vip = PlayerVipMessage.getInterface().getVip().m_viplv > 0 ? true : false;
        if (realName.Equals("vip") && !vip) {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip face 0"));
            return;
        }
        string face = "img" + name;
        chat_listen.AddOneFace(face);
    }
}
