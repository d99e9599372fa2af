using UnityEngine;

/// <summary>
/// Right panel of the mall; m_rightType marks which content it holds.
/// </summary>
public class ShopMallRightPanel : MonoBehaviour {

    public int m_rightType;     // 0：左下角仓库 武器 
          

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void setLabelDisplay(bool is_)
    {
        // Throws if there is no "explain" child.
        transform.Find("explain").gameObject.SetActive(is_);
    }

}
