using UnityEngine;

public class PetInfoSave : MonoBehaviour
{
	private PetInfo m_petinfo; 

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void SetPetInfo(PetInfo info)
	{
		m_petinfo = info;
	}

	public PetInfo SavePetInfo
	{
		get{ return m_petinfo; }
	}
}
