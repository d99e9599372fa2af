using UnityEngine;
using PBMessage;
using FallenTitan;
/// <summary>
/// When any collider enters this trigger, it asks the server to start a big wave for the current
/// battle.
/// </summary>
public class MonsterTrigger : MonoBehaviour
{
	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

    public int waveId { get; set; }
    void OnTriggerEnter(Collider other)
    {

        if (BattleBase.singleton() == null) 
            return;

        GM_ActiveBigWav gm_ActiveBigWav = new GM_ActiveBigWav();

        gm_ActiveBigWav.m_fbid = BattleBase.singleton().fbId;

        gm_ActiveBigWav.m_BigWav = waveId;
        // The request is sent on every entry while a battle exists. This code does no check for
        // repeats.
        FTClientManager.GetManager().SendProtoBuf<GM_ActiveBigWav>(GameMessage.GM_ACTIVEBIGWAV, gm_ActiveBigWav);
    }
}
