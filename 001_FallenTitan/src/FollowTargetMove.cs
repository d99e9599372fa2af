/*
 * Keeps the child named "redlight" following a target each frame and, when isshowhide is set,
 * hides it while its local y lies outside Min_y..Max_y.
 */
using UnityEngine;

public class FollowTargetMove : MonoBehaviour
{
    public Transform TargetMove;
    public float Min_y;
    public float Max_y = 500;

    public bool isshowhide = false;

    Transform m_tran;
	// Use this for initialization
	void Start () 
    {
        m_tran = transform.Find("redlight");
	}
	
    // Update is called once per frame
    void Update()
    {
        if (m_tran != null)
        {
            if (TargetMove != null)
            {
                // Adds the local positions of the target, its parent and its grandparent, so the
                // target needs at least two ancestors; rotation and scale along that chain are not
                // applied.
                m_tran.localPosition = TargetMove.localPosition + TargetMove.parent.localPosition + TargetMove.parent.parent.localPosition;
            }
            if (isshowhide)
            {
                if (m_tran.localPosition.y < Min_y || m_tran.localPosition.y > Max_y)
                {
                    m_tran.gameObject.SetActive(false);
                }
                else
                {
                    m_tran.gameObject.SetActive(true);
                }
            }                       
        }
    }

    public void SetTarget(Transform tran)
    {
        TargetMove = tran;
    }
}
