/*
 * Starts client-side monster waves when the local player walks into a trigger area, and chains
 * them by death events. Each `WaveInfo` is one big wave whose strongholds are grouped by
 * small-wave number. Entering the area starts small wave 1 and reports the big wave start to the
 * battle. When a monster dies and its stronghold's wave is over, the next higher small wave
 * starts, or the big wave ends if none is left.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 客户端本地波数管理器，用于实现新手引导
/// </summary>
///
class WaveInfo
{
    public Bounds triggerBox;
    public bool isTriiger=false;
    public int waveId;
    public List<FTNPCStronghold> smallWave = new List<FTNPCStronghold>();

    //判断相对于哪个坐标在AABB内
    public bool isInBox(Vector3 pos)
    {
        // Only X and Z are compared; height is ignored.
        Vector2 diff = new Vector2(triggerBox.center.x - pos.x, triggerBox.center.z - pos.z);
        // Twice the extents is the full size, so a point counts as inside up to the full width
        // from the center; e.g. extents.x 5 accepts |dx| up to 10.
        Vector3 _extents = triggerBox.extents*2;
        if (Mathf.Abs(diff.x) > _extents.x) { return false; }
        if (Mathf.Abs(diff.y) > _extents.z) { return false; }
        return true;
    }
};

class LocalWaveManager
{
    public List<WaveInfo> loacalWaveInfo = new List<WaveInfo>();

    private LocalWaveManager()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleMove, onCharacterMove, FTPlayerLocal.Instance());
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);

        // A battle instance is required because wave start and end are reported to `BattleBase`.
        if (BattleBase.singleton() == null)
        {
            BattleBase.create(0, BATTLETYPE.BATTLE_NORNAL);
        }
    }

    static LocalWaveManager p_Singleton = null;
    public static LocalWaveManager singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new LocalWaveManager();
        }

        return p_Singleton;
    }


    private void onCharacterMove(EventId eveid,EventBase data)
    {
        Character ch = data.ch;
        if(ch != FTPlayerLocal.Instance())
        {
            return;
        }
        foreach(WaveInfo loacalInfo in loacalWaveInfo)
        {
            //已经触发过不在触发
            if(loacalInfo.isTriiger)
            {
                continue;
            }
            //判断是否到达指定坐标
            if(loacalInfo.isInBox(ch.pos))
            {
				// The wave counts as triggered only if some stronghold with small wave 1 actually
				// started; otherwise the check repeats on the next move.
				if(localWaveStart(loacalInfo.waveId, 1))
				{
					loacalInfo.isTriiger = true;
					//同步触发
					BattleBase.singleton().onBigWaveStart(loacalInfo.waveId);
				}
            }
            
        }
    }


    private bool localWaveStart(int bigWave,int smallWave)
    {
		bool b = false;
        foreach (WaveInfo loacalInfo in loacalWaveInfo)
        {
            if(loacalInfo.waveId != bigWave)
            {
                continue;
            }
            foreach(FTNPCStronghold stronghold in loacalInfo.smallWave)
            {
                // Every stronghold in the big wave with this small-wave number starts, and the
                // return value tells whether there was any.
                if(stronghold.attribute.boxWaveSmall != smallWave)
                {
                    continue;
                }
                stronghold.startWaveMonster();
				if(!b)
				{
					b = true;
				}
            }
			
        }
		
		return b;
    }

    private void onRoleDie(EventId eveid, EventBase data)
    {
        Character cd = data.ch;
        foreach (WaveInfo loacalInfo in loacalWaveInfo)
        {
            foreach(FTNPCStronghold stro in loacalInfo.smallWave)
            {
                // Each stronghold that holds the dead character and is now finished advances its
                // big wave.
                foreach(Character each in stro.monsters)
                {
                    if( cd == each)
                    {
                        if (stro.isWaveEnd())
                        {
                            localWaveEnd(loacalInfo.waveId, stro.attribute.boxWaveSmall);
                        }
                        
                    }
                }
            }
        }
    }


    private void localWaveEnd(int bigWave,int smallWave)
    {
        WaveInfo curWave = null;
        foreach (WaveInfo loacalInfo in loacalWaveInfo)
        {
            if (loacalInfo.waveId == bigWave)
            {
                curWave = loacalInfo;
                break;
            }
        }


        int nextWave = -1;
        bool isWaveEnd = true;
        // All strongholds of the current small wave must be done. The next wave is the smallest
        // higher number; e.g. small waves {1,1,2,4} after wave 1 gives 2.
        foreach (FTNPCStronghold stronghold in curWave.smallWave)
        {
            if(stronghold.attribute.boxWaveSmall == smallWave)
            {
                if(!stronghold.isWaveEnd())
                {
                    isWaveEnd = false;
                    break;
                }
                
            }

            if(nextWave == -1)
            {
                if(stronghold.attribute.boxWaveSmall > smallWave)
                {
                    nextWave = stronghold.attribute.boxWaveSmall;
                }
                continue;
            }

            if(stronghold.attribute.boxWaveSmall > smallWave && stronghold.attribute.boxWaveSmall < nextWave)
            {
                nextWave = stronghold.attribute.boxWaveSmall;
            }
        }

        if (isWaveEnd)
        {
            // With no higher small wave left, the whole big wave is reported finished.
            if (nextWave == -1)
            {
                BattleBase.singleton().onBigWaveEnd(bigWave);
            }
            else
            {
                localWaveStart(bigWave, nextWave);
            }
        }
    }
}
