/*
 * Runs a three-second countdown. startMining shows the object, stores the completion delegate and
 * resets the timer. Update drains the MiningCooling sprite's fill, e.g. 1.5 s left gives 0.5. At
 * zero, Update hides the object, which stops further Updates, and calls the delegate. stopMining
 * hides the object without calling the delegate.
 */
using UnityEngine;
public class MiningUiListener : MonoBehaviour {
	
	private UISprite m_CoolingSprite;
	
	public delegate void MiningCompete();

	private MiningCompete m_CompleteDel;
	
	private float m_CurrentTime;
	private readonly float m_MiningTime = 3;
	void Start () {
		UnityEngine.Transform cooling = transform.Find("MiningCooling");
		if (cooling != null)
		{
			m_CoolingSprite = cooling.GetComponent<UISprite>();
		}
	}
	
	public void startMining(MiningCompete del)
	{
		gameObject.SetActive(true);
		m_CompleteDel = del;
		m_CurrentTime = m_MiningTime;
	}
	
	public void stopMining()
	{
		gameObject.SetActive(false);
	}
	void Update () {
		
		m_CurrentTime -= Time.deltaTime;
		if (m_CurrentTime <= 0)
		{
			gameObject.SetActive(false);
			if (m_CompleteDel != null)
			{
				m_CompleteDel();
			}
		}
		else
		{
			if (m_CoolingSprite != null)
			{
				m_CoolingSprite.fillAmount = m_CurrentTime/m_MiningTime;
			}
		}
	}
}
