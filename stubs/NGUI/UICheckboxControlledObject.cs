// Stand-in for NGUI 2.x UICheckboxControlledObject: shows target while the checkbox on the same
// object is checked (hides it, if inverse) by answering the checkbox's OnActivate message.
using UnityEngine;

public class UICheckboxControlledObject : MonoBehaviour
{
    public GameObject target;
    public bool inverse = false;

    void OnActivate(bool isActive)
    {
        if (target != null) target.SetActive(inverse ? !isActive : isActive);
    }
}
