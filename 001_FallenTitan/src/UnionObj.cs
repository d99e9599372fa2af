using UnityEngine;

/// <summary>
/// Pairs a GameObject with the role record whose fields the comparers read.
/// </summary>
public class UnionObj {
    public GameObject obj;
    public PBMessage.GM_GangRole role;
}
