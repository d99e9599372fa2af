/*
 * Spins the object about Y once every during seconds; 3 gives 120° per second.
 */
using UnityEngine;

public class RoundRotation : MonoBehaviour
{
    public float during = 3;

    void Start()
    {

    }

    void Update()
    {
        gameObject.transform.Rotate(new Vector3(0,Time.deltaTime / during * 360,0));
    }
}
