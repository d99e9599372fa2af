/*
 * MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class xSceneManager : MonoBehaviour{
    private void Start() { }
    private void Update() { }
}
