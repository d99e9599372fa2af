using UnityEngine;

public class Active_Btn : MonoBehaviour
{
    //活动类型
    public ActivityEnum activeName;
    //本按钮是否初始为开
    public bool initEnable = false;

    // Use this for initialization
    void Start()
    {
        // The button is renamed to its numeric activity value, so other code can find it by that
        // number under the grid.
        name = ( (int)activeName ).ToString();
        gameObject.SetActive( initEnable );
    }
}
