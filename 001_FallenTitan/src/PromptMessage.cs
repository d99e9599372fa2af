using UnityEngine;

/// <summary>
/// 提示信息: shows a short message on the prompt window ("prompt", opened by FTSceneMain) and
/// writes it to the log, so it is seen where no prompt window is open (login, console).
/// </summary>
public class PromptMessage
{
    private static PromptMessage m_instance = null;

    /// <summary>
    /// Name of the prompt window's object.
    /// </summary>
    public static readonly string m_prompt_name = "prompt";

    public static PromptMessage GetInterface()
    {
        if (m_instance == null)
        {
            m_instance = new PromptMessage();
        }
        return m_instance;
    }

    /// <summary>
    /// Shows text at offset pos from the prompt's place.
    /// </summary>
    public void notifyOneEvent(Vector3 pos, string text)
    {
        Show(pos, text);
    }

    /// <summary>
    /// The flag says whether the message comes with its sound and effect; this prompt shows every
    /// message the same way.
    /// </summary>
    public void notifyOneEvent(Vector3 pos, string text, bool with_effect)
    {
        Show(pos, text);
    }

    /// <summary>
    /// A message in the middle of the screen.
    /// </summary>
    public void NotifyCenterMessage(string text, bool with_effect)
    {
        Show(Vector3.zero, text);
    }

    /// <summary>
    /// A chat line's player: shows what can be done with that player (private chat).
    /// </summary>
    public void notifyPlayerFunction(string content, int role_id, int vip_lv)
    {
        Show(Vector3.zero, Localization.Localize("private chat") + " " + content + " (" + role_id + ", VIP " + vip_lv + ")");
    }

    private void Show(Vector3 pos, string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }
        Helper.Log("[prompt] " + text);
        GameObject win = GameObject.Find(m_prompt_name);
        if (win == null)
        {
            return;
        }
        UILabel label = win.GetComponentInChildren<UILabel>();
        if (label != null)
        {
            label.text = text;
            label.transform.localPosition = pos;
        }
    }
}
