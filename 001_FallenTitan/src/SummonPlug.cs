/*
 * Plug that summons a character of typeId next to its owner and ends at once. On begin, if the
 * owner is controling, it first enforces maxCount by killing one living summon of the same owner
 * and type. It then fills a GM_RoleEntryInfo with a ground-checked position. In a local battle it
 * adds the character directly; otherwise it sends the request to the server.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using FallenTitan;
using UnityEngine;

public class SummonPlug : SkillPlug
{
    private int m_TypeId;
    private uint m_ExistTime;
    private uint m_MaxCount;
    private Vector3 m_Offset = new Vector3(0,0,2);
    private Vector3 m_AdjustDir = new Vector3(0,0,-1);
    
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }
        m_TypeId = Convert.ToInt32(xmlData.GetAttribute("typeId"));
        if (xmlData.HasAttribute("existTime"))
        {
            m_ExistTime = Convert.ToUInt32(xmlData.GetAttribute("existTime"));
        }
        if (xmlData.HasAttribute("maxCount"))
        {
            m_MaxCount = Convert.ToUInt32(xmlData.GetAttribute("maxCount"));
        }
        if (xmlData.HasAttribute("offset"))
        {
            m_Offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("adjustDir"))
        {
            m_AdjustDir = Helper.stringToVector3(xmlData.GetAttribute("adjustDir"));
        }
        return true;
    }

    /// <summary>
    /// Callback for foreachCharacter; data must be the List&lt;Summoning&gt; being filled. It
    /// collects living summons of this owner that share m_TypeId.
    /// </summary>
    private void getAllSummon(Character ch,object data)
    {
        List<Summoning> retData = data as List<Summoning>;
        if(ch.type!=CharacterType.CT_Summoning)
        {
            return;
        }
        Summoning sum = ch as Summoning;
        if (sum.summoner!=owner)
        {
            return;
        }
        if(sum.typeId!=m_TypeId )
        {
            return;
        }
        if(sum.hasBodyState(BodyState.BS_Die))
        {
            return;
        }
        retData.Add(sum);
    }

    public override bool onlySelfControl
    {
        get { return true; }
    }

    public override void begin()
    {
        base.begin();
        // When the owner isn't controling, begin returns after base.begin, so the plug stays
        // SPS_Active instead of ending here.
        if (!owner.controling)
        {
            return;
        }
        // A maxCount of 0 means no limit.
        if (m_MaxCount!=0)
        {
            List<Summoning> list = new List<Summoning>();
            FTCharacterManager.GetManager().foreachCharacter(getAllSummon,list);
            // Example: with maxCount 3 and 3 living summons, one is killed before the new request.
            // The one with the largest existTime is picked; on a tie the later one in the list
            // wins, because of >=.
            if (list.Count>=m_MaxCount)
            {
                Summoning delCh = null;
                foreach (Summoning ch in list)
                {
                    if (delCh == null)
                    {
                        delCh = ch;
                    }
                    else if (ch.existTime >= delCh.existTime)
                    {
                        delCh = ch;
                    }
                }
                if (delCh != null)
                {
                    delCh.gotoDie(true);
                }
            }
            
        }
        
        PBMessage.GM_RoleEntryInfo info = new PBMessage.GM_RoleEntryInfo();
        PBMessage.GM_BattleRoleInfo roleInfo = null;
        info.id = 0; //角色id服务器给,此时应该传0
        info.moveSpeed = 10000;
        Vector3 summonPos = getSummonPos();
        Vector2 serverVector =  FTCharacterManager.GetManager().PosWorldToServer(summonPos);
        
        info.posX =serverVector.x;
        info.posy = serverVector.y;
        info.sceneID = FTSceneManager.GetManager().getMainScene().id;//场景id为路径id
        info.standPoint = owner.standPoint;

        info.type = Convert.ToInt32(CharacterType.CT_Summoning);
        info.typeId = m_TypeId;
        info.summonerType = Convert.ToInt32(owner.type);
        info.summonerId = owner.id;
        info.name = string.Empty;
        info.id = 0;
        // Convert.ToInt32 throws OverflowException if existTime is above int.MaxValue.
        info.existsTime = Convert.ToInt32(m_ExistTime);

        if(BattleBase.localBattle())
        {
            // 单机战斗
            Character.getLocalMonsterDetails(m_TypeId, out roleInfo);
            // Name and details are filled only when local monster data exists for typeId; camps
            // takes the owner's standPoint.
            if (roleInfo != null)
        	{
        	    info.name = roleInfo.name;
                roleInfo.camps = owner.standPoint;
        	    info.fullInfo.Add(roleInfo);
        	}
            FTSceneManager.GetManager().StartCoroutine(FTCharacterManager.GetManager().addCharacter(info));
        }
        else
        {
            //发送到服务器
            FTClientManager.GetManager().SendProtoBuf(GameMessage.GM_CLIENT_NOTIFY_BATTLE_NEW_CHARACTER, info);
        }
        end();
    }

    private Vector3 getSummonPos()
    {
        // Starts from m_Offset turned into world space by the owner's facing, with height reset to
        // 0 before the ground lookup.
        Vector3 pos = owner.pos + owner.tran.TransformDirection(m_Offset);
        Vector3 adjustOff = owner.tran.TransformDirection(m_AdjustDir);
        bool isFindPos = false;
        int count = 0;
        pos.y = 0;
        // Makes up to 10 tries, each stepping by adjustDir in owner space; with the defaults, the
        // tries run at local z 2, 1, 0, -1 and on. A returned y of exactly 0 counts as no ground
        // found, and after 10 misses the owner's own position is used.
        while(!isFindPos && count<10)
        {
            pos = FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
            if (pos.y!=0)
            {
                isFindPos = true;
                break;
            }
            pos += adjustOff;
            ++count;
        }
        if (count>=10)
        {
            return owner.pos;
        }
        return pos;
    }

    protected override void end()
    {
        base.end();        
    }
};
