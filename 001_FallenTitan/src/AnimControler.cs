/*
 * Builds one motion state machine per equipment group from XML and routes commands, queries and
 * animation events to whichever machine is currently active. The main constructor first parses the
 * `motionInfo` block once into a dictionary of clip settings keyed by clip name. It then builds
 * one `MotionMachine` per `motionGroups` entry, all sharing that dictionary, and activates the
 * requested group through `changeEquip`. `onCommand` asks the active machine's current
 * `RoleMotion` for the next motion and switches the machine into it. Event registration can target
 * one group or every group, while the per-motion getters and setters only see the active machine
 * and return a neutral value when it is missing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class AnimControler
{
    /// <summary>
    /// One machine per equipment group; when the XML lists a group type twice, only the first is
    /// kept.
    /// </summary>
    private Dictionary<EquipMotionType, MotionMachine> m_MotionMachines;
    /// <summary>
    /// Active machine. It stays null if the requested group was never built, and then every
    /// per-motion call below returns `RMT_None`, null, false or zero.
    /// </summary>
    private MotionMachine m_Motions;

    /// <summary>
    /// `setupMotions` must run before `changeEquip`, because `changeEquip` looks the type up in
    /// `m_MotionMachines`. The body animation is then stopped and every clip state is rewound to
    /// time 0, so no clip resumes from a stale position.
    /// </summary>
    public AnimControler(Character charcter,XmlElement xmlData, EquipMotionType type)
    {
        m_MotionMachines = new Dictionary<EquipMotionType, MotionMachine>();
        setupMotions(charcter, xmlData);
        changeEquip(type);

        if (charcter.bodyObj.animation != null)
        {
            charcter.bodyObj.animation.Stop();
            foreach (AnimationState tmp in charcter.bodyObj.animation)
            {
                tmp.time = 0;
            }
        }
    }

    /// <summary>
    /// Wraps an already built machine as the only group and makes it active, starting from its
    /// default state.
    /// </summary>
    public AnimControler(EquipMotionType type, MotionMachine machine)
    {
        m_MotionMachines = new Dictionary<EquipMotionType, MotionMachine>();
        m_MotionMachines.Add(type, machine);
        m_Motions = machine;
        toIdle();
    }

    /// <summary>
    /// Returns the motion that was entered, or `RMT_None` in four cases: there is no active
    /// machine, the current state is not a `RoleMotion`, the command maps to no motion, or
    /// `gotoState` refuses the transition. `suc` keeps whatever `commandToNextMotion` wrote, so it
    /// can be true even when the result is `RMT_None` because `gotoState` failed.
    /// </summary>
    public RoleMotionType onCommand(CharacterCommand command, out bool suc)
    {
        suc = false;
        if (m_Motions == null)
        {
            return RoleMotionType.RMT_None;
        }

        RoleMotion current = null;
        if (m_Motions.getCurrentState() != null)
        {
            current = m_Motions.getCurrentState() as RoleMotion;
        }

        if (current == null)
        {
            return RoleMotionType.RMT_None;
        }

        RoleMotionType nextMotion = current.commandToNextMotion(command, out suc);
        if (nextMotion == RoleMotionType.RMT_None)
        {
            return RoleMotionType.RMT_None;
        }

        // `RoleMotionType` values double as state ids in the machine; `getMotion` and the setters
        // below use the same int cast.
        if (!m_Motions.gotoState((int)nextMotion))
        {
            return RoleMotionType.RMT_None;
        }

        return nextMotion;
    }

    public void update()
    {
        if (m_Motions != null)
        {
            m_Motions.update();
        }
    }

    public RoleMotion getMotion(RoleMotionType type)
    {
        if (m_Motions == null)
        {
            return null;
        }

        return m_Motions.getState((int)type) as RoleMotion;
    }

    /// <summary>
    /// Makes two passes over the children. Only the first `motionInfo` element is parsed; without
    /// one, the method returns false and builds no machines, so the constructor leaves `m_Motions`
    /// null. Only the first `motionGroups` element is read, because of the break after its loop.
    /// </summary>
    private bool setupMotions(Character charcter, XmlElement xmlData)
    {
        bool bInfoCorrect = false;
        Dictionary<string, MotionInfo> infos = null;

        MotionMoveSaver[] saves = null;
        if (charcter.bodyObj != null) 
        {
            saves = charcter.bodyObj.GetComponents<MotionMoveSaver>();
        }

        foreach (XmlNode node in xmlData.ChildNodes)
        {
            if (node.Name == "motionInfo")
            {
                bInfoCorrect = true;
                XmlElement info = node as XmlElement;

                parseMotionInfo(info, saves, out infos);
                break;
            }
        }

        if (!bInfoCorrect)
        {
            return false;
        }

        foreach (XmlNode node in xmlData.ChildNodes)
        {
            if (node.Name != "motionGroups")
            {
                continue;
            }

            XmlElement group = node as XmlElement;
            foreach (XmlNode groupInfo in group.ChildNodes)
            {
                XmlElement info = groupInfo as XmlElement;
                // Text and comment nodes inside the group list are skipped.
                if (info == null)
                {
                    continue;
                }

                // Enum.Parse throws when groupType is missing or not an EquipMotionType name.
                EquipMotionType type = (EquipMotionType)System.Enum.Parse(typeof(EquipMotionType), info.GetAttribute("groupType"));
                if (m_MotionMachines.ContainsKey(type))
                {
                    continue;
                }

                // Every machine receives the same `infos` dictionary, so clip settings are defined
                // once and shared across groups.
                MotionMachine motion = new MotionMachine(charcter, info, infos, type);
                m_MotionMachines.Add(type, motion);
            }
            break;
        }

        return true;
    }

    /// <summary>
    /// With `MGT_All`, the event is registered on every group that has this motion. Groups without
    /// it are skipped, and the method returns true regardless of what `registerEvent` reports. With
    /// a specific group, it returns false if the group is unknown, logs and returns false if the
    /// motion is missing, and otherwise passes on `registerEvent`'s result.
    /// </summary>
    public bool addAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func, EquipMotionType type)
    {
        if (type == EquipMotionType.MGT_All)
        {
            foreach (MotionMachine machine in m_MotionMachines.Values)
            {
                RoleMotion motion = machine.getState((int)motionType) as RoleMotion;
                if (motion != null)
                {
                    motion.registerEvent(time, func);
                }
            }
            return true;
        }

        MotionMachine realMachien = null;
        if (!m_MotionMachines.TryGetValue(type, out realMachien))
        {
            return false;
        }

        RoleMotion real = realMachien.getState((int)motionType) as RoleMotion;
        if (real == null)
        {
            Helper.LogError("MotionMachine::addAnimEvent motion not exist,func name:" + func);
            return false;
        }

        return real.registerEvent(time, func);
    }

    public bool addAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func)
    {
        return addAnimEvent(motionType, time, func, EquipMotionType.MGT_All);
    }

    /// <summary>
    /// Mirrors `addAnimEvent`, with the same `MGT_All` behaviour and the same return rules, but
    /// unregisters instead.
    /// </summary>
    public bool removeAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func, EquipMotionType type)
    {
        if (type == EquipMotionType.MGT_All)
        {
            foreach (MotionMachine machine in m_MotionMachines.Values)
            {
                RoleMotion motion = machine.getState((int)motionType) as RoleMotion;
                if (motion != null)
                {
                    motion.unregisterEvent(time, func);
                }
            }
            return true;
        }

        MotionMachine realMachien = null;
        if (!m_MotionMachines.TryGetValue(type, out realMachien))
        {
            return false;
        }

        RoleMotion real = realMachien.getState((int)motionType) as RoleMotion;
        if (real == null)
        {
            Helper.LogError("MotionMachine::removeAnimEvent motion not exist,func name:" + func);
            return false;
        }

        return real.unregisterEvent(time, func);
    }

    public bool removeAnimEvent(RoleMotionType motionType, float time, MotionEventDelegate func)
    {
        return removeAnimEvent(motionType, time, func, EquipMotionType.MGT_All);
    }

    public RoleMotionType currentMotionType()
    {
        if (m_Motions == null)
        {
            return RoleMotionType.RMT_None;
        }

        return (RoleMotionType)m_Motions.getCurrentStateType();
    }

    public RoleMotion currentMotion()
    {
        if (m_Motions == null)
        {
            return null;
        }

        return m_Motions.getCurrentState() as RoleMotion;
    }

    /// <summary>
    /// Turns each child element into a `MotionInfo` keyed by `clipName`; on a duplicate name the
    /// first entry stays and the later one is logged and dropped. `isLoop`, `moveEndTime` and
    /// `moveStartTime` are read unconditionally, and `Convert` throws `FormatException` when one of
    /// them is absent. The other attributes are optional and leave the field unchanged when
    /// missing.
    /// </summary>
    private void parseMotionInfo(XmlElement xml, MotionMoveSaver[] moveInfo, out Dictionary<string, MotionInfo> outData)
    {
        outData = new Dictionary<string, MotionInfo>();
        foreach (XmlNode node in xml.ChildNodes)
        {
            XmlElement xmlMotion = node as XmlElement;
            if (xmlMotion == null)
            {
                continue;
            }
            MotionInfo info = new MotionInfo();
            info.name = xmlMotion.GetAttribute("clipName");
            if (outData.ContainsKey(info.name))
            {
                Helper.LogError("motion info set error!there are same motion name!name=" + info.name);
                continue;
            }

            string loop = xmlMotion.GetAttribute("isLoop");
            info.loop = System.Convert.ToBoolean(loop);

            if (xmlMotion.HasAttribute("turnAbel"))
            {
                info.turnAbel = System.Convert.ToBoolean(xmlMotion.GetAttribute("turnAbel"));
            }

            info.endMoveTime = System.Convert.ToSingle(xmlMotion.GetAttribute("moveEndTime"));
            info.startMoveTime = System.Convert.ToSingle(xmlMotion.GetAttribute("moveStartTime"));
            info.speed.Set(0, 0, 0);
            info.acceleration = Vector3.zero;
            if (xmlMotion.HasAttribute("autoAimed"))
            {
                info.autoAimed = System.Convert.ToBoolean(xmlMotion.GetAttribute("autoAimed"));
            }
            if (xmlMotion.HasAttribute("aimedTime"))
            {
                info.aimedTime = System.Convert.ToSingle(xmlMotion.GetAttribute("aimedTime"));
            }
            // Speed and acceleration are read only when the motion has a nonzero move end time. A
            // full `speed` vector takes precedence over `moveX`/`moveZ`, which leave y at 0.
            // Example: `moveEndTime="0.5" moveX="2"` with no `speed` attribute gives a speed of
            // (2,0,0).
            if (info.endMoveTime != 0)
            {
                if (!xmlMotion.HasAttribute("speed"))
                {
                    if (xmlMotion.HasAttribute("moveX"))
                    {
                        float x = System.Convert.ToSingle(xmlMotion.GetAttribute("moveX"));
                        info.speed.x = x;
                    }
                    if (xmlMotion.HasAttribute("moveZ"))
                    {
                        float z = System.Convert.ToSingle(xmlMotion.GetAttribute("moveZ"));
                        info.speed.z = z;
                    }
                }
                else
                {
                    info.speed = Helper.stringToVector3(xmlMotion.GetAttribute("speed"));
                }

                if (xmlMotion.HasAttribute("acceleration"))
                {
                    info.acceleration = Helper.stringToVector3(xmlMotion.GetAttribute("acceleration"));
                }
            }

            if (xmlMotion.HasAttribute("audio"))
            {
                info.audio = xmlMotion.GetAttribute("audio");
            }

            if (xmlMotion.HasAttribute("isAnimClip"))
            {
                info.isAnimClip = System.Convert.ToBoolean(xmlMotion.GetAttribute("isAnimClip"));
            }

            // `animTime` is read only when `isAnimClip` ends up false after the optional attribute
            // has been applied.
            if (!info.isAnimClip)
            {
                if (xmlMotion.HasAttribute("animTime"))
                {
                    info.viturlTime = System.Convert.ToSingle(xmlMotion.GetAttribute("animTime"));
                }
            }

            if (xmlMotion.HasAttribute("crossTime"))
            {
                info.crossTime = System.Convert.ToSingle(xmlMotion.GetAttribute("crossTime"));
            }

            if (xmlMotion.HasAttribute("hideWeapon"))
            {
                info.hideWeapon = System.Convert.ToBoolean(xmlMotion.GetAttribute("hideWeapon"));
            }     

            // Per-frame movement samples come from `MotionMoveSaver` components whose `motionName`
            // matches this clip. Times and speeds are paired by index and stop at the shorter
            // list, so 3 times with 2 speeds give 2 entries. Several matching savers append to the
            // same list.
            foreach (MotionMoveSaver save in moveInfo)
            {
                if (save.motionName != info.name)
                {
                    continue;
                }
                for (int i = 0; i != save.times.Count && i != save.speeds.Count; i++)
                {
                    info.animMoveInfo.Add(new RoleMotion.FrameOffsetInfo(save.times[i], save.speeds[i]));
                }
            }

            outData.Add(info.name, info);
        }
    }

    /// <summary>
    /// For an unknown type, returns false and keeps the current machine. Otherwise it swaps
    /// machines and sends the new one to its default state, whatever motion the old machine was in.
    /// </summary>
    public bool changeEquip(EquipMotionType type)
    {
        MotionMachine temp = null;
        if (!m_MotionMachines.TryGetValue(type, out temp))
        {
            return false;
        }

        m_Motions = temp;
        toIdle();

        return true;
    }

    /// <summary>
    /// This and the following speed accessors act only on the active machine's state of that type,
    /// not on other groups.
    /// </summary>
    public bool isMotionMoveAlways(RoleMotionType type)
    {
        if (m_Motions == null)
        {
            return false;
        }

        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if (motion == null)
        {
            return false;
        }
        return motion.isMoveAlways();
    }

    public Vector3 motionSpeed(RoleMotionType type)
    {
        if (m_Motions == null)
        {
            return Vector3.zero;
        }

        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if (motion == null)
        {
            return Vector3.zero;
        }
        return motion.moveSpeed();
    }

    public bool setMotionSpeed(RoleMotionType type, float speed)
    {
        if (m_Motions == null)
        {
            return false;
        }

        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if (motion == null)
        {
            return false;
        }
        motion.setSpeed(speed);

        return true;
    }

    public bool setMotionTempSpeed(RoleMotionType type, Vector3 initSpeed, Vector3 acceleration)
    {
        if (m_Motions == null)
        {
            return false;
        }

        RoleMotion motion = m_Motions.getState((int)type) as RoleMotion;
        if (motion == null)
        {
            return false;
        }
        motion.setTempSpeed(initSpeed, acceleration);

        return true;
    }

    public bool toIdle()
    {
        if (m_Motions == null)
        {
            return false;
        }

        return m_Motions.gotoDefualt();
    }

    /// <summary>
    /// Unlike `toIdle`, this logs when there is no active machine.
    /// </summary>
    public bool gotoMotion(RoleMotionType motion)
    {
        if (m_Motions == null)
        {
            Helper.Log("false1");
            return false;
        }
        return m_Motions.gotoState((int)motion);
    }

    /// <summary>
    /// Visits the motions of all groups, not only the active one.
    /// </summary>
    public void foreachMotion(MotionDelegate del)
    {
        foreach (MotionMachine machine in m_MotionMachines.Values)
        {
            machine.foreachMotion(del);
        }
    }

    /// <summary>
    /// Reports `MGT_All` when no machine is active, so that value also means "no group".
    /// </summary>
    public EquipMotionType currentMotionGroup
    {
        get 
        {
            if (m_Motions == null)
            {
                return EquipMotionType.MGT_All;
            }
            return m_Motions.groupType; 
        }
    }
}
