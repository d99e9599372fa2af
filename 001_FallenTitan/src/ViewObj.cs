using UnityEngine;

/// <summary>
/// One place a guide points at: the button, the panel it sits in, the side the hint shows on and
/// its text, and its position among the total places of the guide.
/// </summary>
public class ViewObj
{
    public Transform button;
    public Transform parent;
    public DirecTion direction;
    public string show;
    public int posi;
    public int total;
}
