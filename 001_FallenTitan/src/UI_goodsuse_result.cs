using UnityEngine;
/// <summary>
/// Placeholder component with no behavior.
/// </summary>
public class UI_goodsuse_result : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    //测试脚本
    void testscript(GoodsInfo info)
    {

    }
}
