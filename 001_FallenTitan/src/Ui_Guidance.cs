/*
 * MonoBehaviour with empty lifecycle methods, and setstart takes a flag and a transform but
 * changes nothing.
 */
using UnityEngine;

public class Ui_Guidance : MonoBehaviour {
    public Ui_Guidance() 
    { 
        
    }
    void Start () {
    }
	
	void Update () {
	}
    public void setstart(bool start,Transform registered)
    {
            if (start)
            {
            }
    }
}
