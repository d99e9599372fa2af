/*
 * When OnInputChanged gets a non-null UIInput, it sends InputChange to the listener's GameObject
 * without requiring a receiver.
 */
using UnityEngine;

public class InputContentListener : MonoBehaviour
{
    public UIInputListener listener;

    private void OnInputChanged(UIInput input)
    {
        if (input == null)
        {
            return; 
        }

        if (listener != null)
        {
            listener.gameObject.SendMessage("InputChange",SendMessageOptions.DontRequireReceiver);
        }
    }
}
