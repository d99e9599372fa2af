/*
 * Serializes and deserializes six protobuf message types by hand through protobuf-net's
 * ProtoWriter and ProtoReader, as part of the PBMessageSerializer type model. Each Write method
 * checks the runtime type, writes each known field as a header plus value in ascending
 * field-number order, nests child messages as length-prefixed sub-items, and ends by appending
 * preserved unknown fields. Each Read method loops over field headers until the reader reports
 * zero, creates the target on the first field, dispatches by field number, and stores unknown
 * fields as extension data so a later Write can write them back. Nested messages are handled by
 * direct calls between these methods, such as WriteSM_RewardTask from WriteSM_PlayerAllRewardTask
 * and ReadSM_RewardTask from ReadSM_PlayerAllRewardTask.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes count unconditionally, even when it is zero, then each task as a nested field-2
    /// message. For example, a count of 300 becomes header byte 0x08, which is (1 &lt;&lt; 3) | 0
    /// for a varint, followed by the varint bytes 0xAC 0x02.
    /// </summary>
    private static void WriteSM_PlayerAllRewardTask(object value, ProtoWriter writer)
    {
        // Any runtime type other than SM_PlayerAllRewardTask is passed to ThrowUnexpectedSubtype
        // before the cast below.
        if (value.GetType() != typeof(SM_PlayerAllRewardTask))
        {
            ThrowUnexpectedSubtype(typeof(SM_PlayerAllRewardTask), value.GetType());
        }
        SM_PlayerAllRewardTask message = (SM_PlayerAllRewardTask)value;

        int count = message.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);

        List<SM_RewardTask> tasks = message.task;
        // A null list writes nothing for field 2, and so does an empty list, so a reader cannot
        // tell the two apart.
        if (tasks != null)
        {
            foreach (SM_RewardTask task in tasks)
            {
                // WireType.String is protobuf's length-delimited wire type, so this header is (2
                // << 3) | 2 = 0x12. StartSubItem and EndSubItem bracket the nested message so its
                // length prefix can be placed around the bytes that WriteSM_RewardTask produces.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(task, writer);
                WriteSM_RewardTask(task, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Writes the fields that ReadSM_PlayerAllRewardTask stored as extension data after the
        // known ones, so unknown fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    /// <summary>
    /// The value argument is either an existing instance to merge into or null. ReadFieldHeader
    /// returns zero at the end of the message or sub-item, and that ends the loop.
    /// </summary>
    private static object ReadSM_PlayerAllRewardTask(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created lazily on the first field and registered with the reader
            // through NoteObject before any field is assigned.
            if (value == null)
            {
                value = new SM_PlayerAllRewardTask();
                ProtoReader.NoteObject(value, reader);
            }
            SM_PlayerAllRewardTask message = (SM_PlayerAllRewardTask)value;

            switch (field)
            {
                case 1:
                    message.count = reader.ReadInt32();
                    break;
                case 2:
                    {
                        List<SM_RewardTask> tasks = message.task;
                        if (tasks == null)
                        {
                            tasks = new List<SM_RewardTask>();
                        }
                        // Entries of a repeated field usually arrive back to back.
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number, so a run of three task entries is read in one pass, and an
                        // entry that comes after some other field enters this case again.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // Each task is length-prefixed. StartSubItem limits the nested
                            // ReadSM_RewardTask to those bytes, so its loop stops at the end of
                            // the sub-item, and EndSubItem moves the reader past it. Passing null
                            // makes the nested read create a new SM_RewardTask.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            SM_RewardTask task = (SM_RewardTask)ReadSM_RewardTask(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            tasks.Add(task);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    // Unknown field numbers are kept as extension data on the message rather than
                    // rejected, so WriteSM_PlayerAllRewardTask can append them later.
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        // Input with no fields still produces a fresh instance, so a caller that passes null never
        // gets null back.
        if (value == null)
        {
            value = new SM_PlayerAllRewardTask();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as the reward-task list message. fbid is always written as a field-1
    /// unsigned varint, then each role is written as a nested field-2 message by
    /// WriteGM_RoleInfoTran.
    /// </summary>
    private static void WriteSM_PVEJoinDataTran(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SM_PVEJoinDataTran))
        {
            ThrowUnexpectedSubtype(typeof(SM_PVEJoinDataTran), value.GetType());
        }
        SM_PVEJoinDataTran message = (SM_PVEJoinDataTran)value;

        uint fbid = message.fbid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fbid, writer);

        List<GM_RoleInfoTran> roles = message.roleInfoTran;
        if (roles != null)
        {
            foreach (GM_RoleInfoTran role in roles)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(role, writer);
                WriteGM_RoleInfoTran(role, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    /// <summary>
    /// Mirrors ReadSM_PlayerAllRewardTask, except that fbid is read as an unsigned 32-bit varint
    /// and each role is read by ReadGM_RoleInfoTran inside its own sub-item.
    /// </summary>
    private static object ReadSM_PVEJoinDataTran(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SM_PVEJoinDataTran();
                ProtoReader.NoteObject(value, reader);
            }
            SM_PVEJoinDataTran message = (SM_PVEJoinDataTran)value;

            switch (field)
            {
                case 1:
                    message.fbid = reader.ReadUInt32();
                    break;
                case 2:
                    {
                        List<GM_RoleInfoTran> roles = message.roleInfoTran;
                        if (roles == null)
                        {
                            roles = new List<GM_RoleInfoTran>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            GM_RoleInfoTran role = (GM_RoleInfoTran)ReadGM_RoleInfoTran(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            roles.Add(role);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        if (value == null)
        {
            value = new SM_PVEJoinDataTran();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Unlike the other writers here, this one treats its scalar fields as optional. Zero integers,
    /// null byte arrays and null or empty strings are omitted, so on reading, a missing field
    /// leaves that member as the new instance holds it. Fields are written in order 1 through 8,
    /// with the repeated role list between targetinfo and searchTime.
    /// </summary>
    private static void WriteSM_requester(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SM_requester))
        {
            ThrowUnexpectedSubtype(typeof(SM_requester), value.GetType());
        }
        SM_requester message = (SM_requester)value;

        uint serverId = message.serverID;
        // A serverID of 0 and an absent field 1 read back the same way.
        if (serverId != 0u)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(serverId, writer);
        }

        uint requestTime = message.requesttime;
        if (requestTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(requestTime, writer);
        }

        byte[] targetInfo = message.targetinfo;
        // An empty array is still written, as header 0x1A, which is (3 << 3) | 2, followed by
        // length 0. serverName is handled differently: an empty string is skipped.
        if (targetInfo != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteBytes(targetInfo, writer);
        }

        List<GM_RoleInfoTran> roles = message.roleInfoTran;
        if (roles != null)
        {
            foreach (GM_RoleInfoTran role in roles)
            {
                // Each role gets its own field-4 header, (4 << 3) | 2 = 0x22, and its own length
                // prefix.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(role, writer);
                WriteGM_RoleInfoTran(role, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        uint searchTime = message.searchTime;
        if (searchTime != 0u)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(searchTime, writer);
        }

        uint delta = message.delta;
        if (delta != 0u)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(delta, writer);
        }

        string serverName = message.serverName;
        // Both null and the empty string are left out.
        if (serverName != null && serverName != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(serverName, writer);
        }

        byte[] logBase = message.logbase;
        if (logBase != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteBytes(logBase, writer);
        }

        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    /// <summary>
    /// Fields may arrive in any order. Each case assigns only its own member, and a field that
    /// appears twice overwrites the earlier scalar value.
    /// </summary>
    private static object ReadSM_requester(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SM_requester();
                ProtoReader.NoteObject(value, reader);
            }
            SM_requester message = (SM_requester)value;

            switch (field)
            {
                case 1:
                    message.serverID = reader.ReadUInt32();
                    break;
                case 2:
                    message.requesttime = reader.ReadUInt32();
                    break;
                case 3:
                    {
                        // AppendBytes concatenates onto the array already held in targetinfo, so
                        // if field 3 appears twice, the two payloads are joined instead of the
                        // second replacing the first. A null result leaves the member unchanged.
                        byte[] targetInfo = ProtoReader.AppendBytes(message.targetinfo, reader);
                        if (targetInfo != null)
                        {
                            message.targetinfo = targetInfo;
                        }
                        break;
                    }
                case 4:
                    {
                        List<GM_RoleInfoTran> roles = message.roleInfoTran;
                        if (roles == null)
                        {
                            roles = new List<GM_RoleInfoTran>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            GM_RoleInfoTran role = (GM_RoleInfoTran)ReadGM_RoleInfoTran(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            roles.Add(role);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 5:
                    message.searchTime = reader.ReadUInt32();
                    break;
                case 6:
                    message.delta = reader.ReadUInt32();
                    break;
                case 7:
                    {
                        string serverName = reader.ReadString();
                        // When the reader yields null, the existing serverName is kept.
                        if (serverName != null)
                        {
                            message.serverName = serverName;
                        }
                        break;
                    }
                case 8:
                    {
                        // Like targetinfo, repeated occurrences of field 8 are joined into one
                        // array.
                        byte[] logBase = ProtoReader.AppendBytes(message.logbase, reader);
                        if (logBase != null)
                        {
                            message.logbase = logBase;
                        }
                        break;
                    }
                default:
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        if (value == null)
        {
            value = new SM_requester();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes all six fields, even when they are zero, as signed 32-bit varints. A negative value
    /// such as -1 takes ten bytes, because protobuf sign-extends an int32 to 64 bits before varint
    /// encoding.
    /// </summary>
    private static void WriteSM_RewardTask(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SM_RewardTask))
        {
            ThrowUnexpectedSubtype(typeof(SM_RewardTask), value.GetType());
        }
        SM_RewardTask message = (SM_RewardTask)value;

        int roleId = message.roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);

        int taskId = message.taskid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(taskId, writer);

        int position = message.position;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(position, writer);

        int star = message.star;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(star, writer);

        int reward = message.reward;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(reward, writer);

        int endTime = message.endtime;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(endTime, writer);

        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    /// <summary>
    /// When called from ReadSM_PlayerAllRewardTask, this runs inside a sub-item, so ReadFieldHeader
    /// returns zero at the end of the nested message rather than at the end of the outer stream.
    /// </summary>
    private static object ReadSM_RewardTask(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SM_RewardTask();
                ProtoReader.NoteObject(value, reader);
            }
            SM_RewardTask message = (SM_RewardTask)value;

            switch (field)
            {
                case 1:
                    message.roleid = reader.ReadInt32();
                    break;
                case 2:
                    message.taskid = reader.ReadInt32();
                    break;
                case 3:
                    message.position = reader.ReadInt32();
                    break;
                case 4:
                    message.star = reader.ReadInt32();
                    break;
                case 5:
                    message.reward = reader.ReadInt32();
                    break;
                case 6:
                    message.endtime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        if (value == null)
        {
            value = new SM_RewardTask();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes each byte array in m_Task as its own field-1 entry, so a list of three arrays
    /// produces three 0x0A headers. m_RoleID follows as field 2, even when it is zero.
    /// </summary>
    private static void WriteSM_Task_Collect(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SM_Task_Collect))
        {
            ThrowUnexpectedSubtype(typeof(SM_Task_Collect), value.GetType());
        }
        SM_Task_Collect message = (SM_Task_Collect)value;

        List<byte[]> tasks = message.m_Task;
        if (tasks != null)
        {
            foreach (byte[] task in tasks)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteBytes(task, writer);
            }
        }

        uint roleId = message.m_RoleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(roleId, writer);

        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    private static object ReadSM_Task_Collect(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SM_Task_Collect();
                ProtoReader.NoteObject(value, reader);
            }
            SM_Task_Collect message = (SM_Task_Collect)value;

            switch (field)
            {
                case 1:
                    {
                        List<byte[]> tasks = message.m_Task;
                        if (tasks == null)
                        {
                            tasks = new List<byte[]>();
                        }
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            // AppendBytes with null starts a new array for each entry, so each
                            // repeated entry becomes a separate list element. This differs from
                            // the single-valued byte fields of SM_requester, where repeats are
                            // concatenated.
                            tasks.Add(ProtoReader.AppendBytes(null, reader));
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 2:
                    // Because field 2 is written after field 1, it normally arrives after the
                    // whole run of field-1 entries, but the switch accepts either order.
                    message.m_RoleID = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        if (value == null)
        {
            value = new SM_Task_Collect();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes eleven fields in number order, all unconditionally: fields 1 to 5 as signed 32-bit
    /// varints and fields 6 to 11 as signed 64-bit varints. Every header fits in one byte, since
    /// field numbers up to 15 do; the largest here is (11 &lt;&lt; 3) | 0 = 0x58.
    /// </summary>
    private static void WriteSM_TaskTempData(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SM_TaskTempData))
        {
            ThrowUnexpectedSubtype(typeof(SM_TaskTempData), value.GetType());
        }
        SM_TaskTempData message = (SM_TaskTempData)value;

        int taskId = message.taskID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(taskId, writer);

        int acceptedLevel = message.acceptedLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(acceptedLevel, writer);

        int acceptingTime = message.acceptingTime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(acceptingTime, writer);

        int acceptedTime = message.acceptedTime;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(acceptedTime, writer);

        int completingTime = message.completingTime;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(completingTime, writer);

        long acceptingSilver = message.acceptingSilver;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt64(acceptingSilver, writer);

        long acceptedSilver = message.acceptedSilver;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(acceptedSilver, writer);

        long completingSilver = message.completingSilver;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt64(completingSilver, writer);

        long acceptingExp = message.acceptingExp;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt64(acceptingExp, writer);

        long acceptedExp = message.acceptedExp;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt64(acceptedExp, writer);

        long completingExp = message.completingExp;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt64(completingExp, writer);

        ProtoWriter.AppendExtensionData((IExtensible)message, writer);
    }

    /// <summary>
    /// Each case must use the same width as the writer: ReadInt32 for fields 1 to 5 and ReadInt64
    /// for fields 6 to 11. Any other field number goes to extension data.
    /// </summary>
    private static object ReadSM_TaskTempData(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SM_TaskTempData();
                ProtoReader.NoteObject(value, reader);
            }
            SM_TaskTempData message = (SM_TaskTempData)value;

            switch (field)
            {
                case 1:
                    message.taskID = reader.ReadInt32();
                    break;
                case 2:
                    message.acceptedLevel = reader.ReadInt32();
                    break;
                case 3:
                    message.acceptingTime = reader.ReadInt32();
                    break;
                case 4:
                    message.acceptedTime = reader.ReadInt32();
                    break;
                case 5:
                    message.completingTime = reader.ReadInt32();
                    break;
                case 6:
                    message.acceptingSilver = reader.ReadInt64();
                    break;
                case 7:
                    message.acceptedSilver = reader.ReadInt64();
                    break;
                case 8:
                    message.completingSilver = reader.ReadInt64();
                    break;
                case 9:
                    message.acceptingExp = reader.ReadInt64();
                    break;
                case 10:
                    message.acceptedExp = reader.ReadInt64();
                    break;
                case 11:
                    message.completingExp = reader.ReadInt64();
                    break;
                default:
                    // Unknown fields are kept here so that WriteSM_TaskTempData can append them
                    // after field 11.
                    reader.AppendExtensionData((IExtensible)message);
                    break;
            }
        }

        // A message with no fields at all still produces a new SM_TaskTempData.
        if (value == null)
        {
            value = new SM_TaskTempData();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
}
