/*
 * Protocol Buffers encoding and decoding for several message types in the PBMessage namespace,
 * kept as static methods of a TypeModel subclass. Each Write method checks the exact runtime type,
 * writes the known fields in ascending field-number order, then appends any stored unknown-field
 * data. Each Read method loops over field headers until the current message or sub-item ends. It
 * creates the target object lazily on the first field it sees, or at the end if there were none,
 * and returns it. Nested messages (team list, then team info, then team player info) are written
 * and read as length-delimited sub-items bracketed by matching Start/End token calls.
 */
using System;

#pragma warning disable 1591        // Disable missing documentation warnings
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    #region Serializer methods
    /// <summary>
    /// Writes m_byte as field 1 and m_gmid as field 2, both as varints, followed by any extension
    /// data captured when the object was read.
    /// </summary>
    private static void WriteGM_TaskResult(object obj,ProtoBuf.ProtoWriter writer)
    {
        // Compares Type references for exact equality, so a subclass of GM_TaskResult is rejected
        // with an exception rather than serialized as its base type.
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TaskResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TaskResult), obj.GetType());
        uint mByte = ((PBMessage.GM_TaskResult)obj).m_byte;
        // Field 1 is written even when it is zero, so a zero m_byte still appears on the wire as a
        // header plus a single 0x00 byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(mByte, writer);
        long gmId = ((PBMessage.GM_TaskResult)obj).m_gmid;
        // A zero gmid is omitted entirely; a reader then never sees field 2 and leaves m_gmid at
        // whatever the new instance starts with.
        if(gmId != default(long))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(gmId, writer);
        }
        // Unknown fields preserved by the default branch of the Read method are re-emitted here
        // after the known fields, so a read-then-write round trip keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TaskResult)obj, writer);
    }
    /// <summary>
    /// Fills obj (or a new instance when obj is null) from the reader. A repeated field number
    /// overwrites the earlier value, as protobuf requires for scalar fields.
    /// </summary>
    private static object ReadGM_TaskResult(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the message or enclosing sub-item, which ends the
        // loop; continue returns to the header read.
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                // Every branch repeats this lazy creation, so the instance exists and is noted
                // with the reader before its first field is assigned.
                if(obj == null)
                {
                    PBMessage.GM_TaskResult newP = new PBMessage.GM_TaskResult();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TaskResult)obj).m_byte = reader.ReadUInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TaskResult newP0 = new PBMessage.GM_TaskResult();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TaskResult)obj).m_gmid = reader.ReadInt64();
                continue;
            // Field numbers this method does not know are stored on the object as extension data
            // instead of being dropped or causing an error.
            default:
                if(obj == null)
                {
                    PBMessage.GM_TaskResult newP1 = new PBMessage.GM_TaskResult();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TaskResult)obj);
                continue;
        }
        // An input with no fields at all still yields a fresh, empty GM_TaskResult rather than
        // null.
        if(obj == null)
        {
            PBMessage.GM_TaskResult newP2 = new PBMessage.GM_TaskResult();
            ProtoBuf.ProtoReader.NoteObject(newP2, reader);
            obj = newP2;
        }
        return obj;
    }
    /// <summary>
    /// Writes fbtypeID (1), hardlevel (2), each player as a length-delimited field 3, teamID (4),
    /// then extension data.
    /// </summary>
    private static void WriteGM_TeamInfo(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TeamInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TeamInfo), obj.GetType());
        uint fbTypeId = ((PBMessage.GM_TeamInfo)obj).fbtypeID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(fbTypeId, writer);
        uint hardLevel = ((PBMessage.GM_TeamInfo)obj).hardlevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(hardLevel, writer);
        // A null players list writes nothing for field 3, which is the same encoding as an empty
        // list; the reader cannot tell the two apart.
        if(((PBMessage.GM_TeamInfo)obj).players != null) foreach(PBMessage.GM_TeamPlayerInfo player in ((PBMessage.GM_TeamInfo)obj).players)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            // The token returned by StartSubItem must be passed to the matching EndSubItem after
            // the nested write, which lets the writer put a length prefix in front of the nested
            // bytes.
            ProtoBuf.SubItemToken playerToken = ProtoBuf.ProtoWriter.StartSubItem(player, writer);
            WriteGM_TeamPlayerInfo(player, writer);
            ProtoBuf.ProtoWriter.EndSubItem(playerToken, writer);
        }
        // teamID is written after the repeated players so that fields appear in ascending number
        // order (1, 2, 3, 4).
        uint teamId = ((PBMessage.GM_TeamInfo)obj).teamID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(teamId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamInfo)obj, writer);
    }
    /// <summary>
    /// Reads GM_TeamInfo; field 3 repeats, and each occurrence is a nested GM_TeamPlayerInfo
    /// decoded through its own sub-item.
    /// </summary>
    private static object ReadGM_TeamInfo(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TeamInfo newP = new PBMessage.GM_TeamInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TeamInfo)obj).fbtypeID = reader.ReadUInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TeamInfo newP0 = new PBMessage.GM_TeamInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TeamInfo)obj).hardlevel = reader.ReadUInt32();
                continue;
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_TeamInfo newP1 = new PBMessage.GM_TeamInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                // Player elements decoded below are added to this list variable.
                System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> list = ((PBMessage.GM_TeamInfo)obj).players;
                if(list == null) list = new System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo>();
                {
                    // The current field number is saved so the loop below can keep consuming
                    // consecutive field-3 headers without returning to the outer switch.
                    int num = reader.FieldNumber;
                    // Repeated fields written one after another, for example three players, are
                    // decoded here in a single pass: one element per iteration while
                    // TryReadFieldHeader matches field 3.
                    do
                    {
                        System.Collections.Generic.List<PBMessage.GM_TeamPlayerInfo> list0 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader create a fresh player for each
                        // element instead of reusing an existing one.
                        PBMessage.GM_TeamPlayerInfo newItem = (PBMessage.GM_TeamPlayerInfo)ReadGM_TeamPlayerInfo(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list0.Add(newItem);
                    } while(reader.TryReadFieldHeader(num));
                }
                continue;
            case 4:
                if(obj == null)
                {
                    PBMessage.GM_TeamInfo newP2 = new PBMessage.GM_TeamInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP2, reader);
                    obj = newP2;
                }
                ((PBMessage.GM_TeamInfo)obj).teamID = reader.ReadUInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TeamInfo newP3 = new PBMessage.GM_TeamInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP3, reader);
                    obj = newP3;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamInfo)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TeamInfo newP4 = new PBMessage.GM_TeamInfo();
            ProtoBuf.ProtoReader.NoteObject(newP4, reader);
            obj = newP4;
        }
        return obj;
    }
    /// <summary>
    /// Writes each team as a length-delimited field 1 (delegating to WriteGM_TeamInfo), then count
    /// as varint field 2, then extension data.
    /// </summary>
    private static void WriteGM_TeamList(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TeamList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TeamList), obj.GetType());
        // Teams are written in list order; a null list writes no field-1 entries.
        if(((PBMessage.GM_TeamList)obj).teaminfo != null) foreach(PBMessage.GM_TeamInfo team in ((PBMessage.GM_TeamList)obj).teaminfo)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken teamToken = ProtoBuf.ProtoWriter.StartSubItem(team, writer);
            WriteGM_TeamInfo(team, writer);
            ProtoBuf.ProtoWriter.EndSubItem(teamToken, writer);
        }
        // count is written as stored; nothing here compares it with the number of teams written
        // above.
        uint count = ((PBMessage.GM_TeamList)obj).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(count, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamList)obj, writer);
    }
    /// <summary>
    /// Reads GM_TeamList; field 1 repeats and each element is a nested GM_TeamInfo, which in turn
    /// reads its own nested players.
    /// </summary>
    private static object ReadGM_TeamList(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TeamList newP = new PBMessage.GM_TeamList();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                System.Collections.Generic.List<PBMessage.GM_TeamInfo> list = ((PBMessage.GM_TeamList)obj).teaminfo;
                if(list == null) list = new System.Collections.Generic.List<PBMessage.GM_TeamInfo>();
                {
                    int num = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<PBMessage.GM_TeamInfo> list0 = list;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Nesting depth follows the message structure: team list, then team info,
                        // then team player info, each bracketed by its own token.
                        PBMessage.GM_TeamInfo newItem = (PBMessage.GM_TeamInfo)ReadGM_TeamInfo(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list0.Add(newItem);
                    } while(reader.TryReadFieldHeader(num));
                }
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TeamList newP0 = new PBMessage.GM_TeamList();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TeamList)obj).count = reader.ReadUInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TeamList newP1 = new PBMessage.GM_TeamList();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamList)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TeamList newP2 = new PBMessage.GM_TeamList();
            ProtoBuf.ProtoReader.NoteObject(newP2, reader);
            obj = newP2;
        }
        return obj;
    }
    /// <summary>
    /// Writes the seven player fields in number order; name is skipped when null and fashionInfo is
    /// written unpacked, one header per element.
    /// </summary>
    private static void WriteGM_TeamPlayerInfo(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TeamPlayerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TeamPlayerInfo), obj.GetType());
        uint roleId = ((PBMessage.GM_TeamPlayerInfo)obj).roleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
        uint level = ((PBMessage.GM_TeamPlayerInfo)obj).level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
        uint professionId = ((PBMessage.GM_TeamPlayerInfo)obj).professionid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(professionId, writer);
        string name = ((PBMessage.GM_TeamPlayerInfo)obj).name;
        // A null name writes no field 4, so a reader leaves name unchanged; an empty string is
        // still written, as a zero-length field.
        if(name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        uint tiredValue = ((PBMessage.GM_TeamPlayerInfo)obj).tiredvalue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(tiredValue, writer);
        // WriteInt32 on a varint field sign-extends negative values to 64 bits, so a negative
        // equipId takes 10 bytes on the wire.
        int equipId = ((PBMessage.GM_TeamPlayerInfo)obj).equipId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        // Example: fashionInfo [5, 300] becomes 0x38 0x05 then 0x38 0xAC 0x02, where 0x38 is field
        // 7 with varint wire type and 300 splits into 7-bit groups 0x2C (with continuation bit)
        // and 0x02.
        if(((PBMessage.GM_TeamPlayerInfo)obj).fashionInfo != null) foreach(int fashionId in ((PBMessage.GM_TeamPlayerInfo)obj).fashionInfo)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(fashionId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamPlayerInfo)obj, writer);
    }
    /// <summary>
    /// Reads GM_TeamPlayerInfo; field 7 accepts both the unpacked form this file writes and the
    /// packed length-delimited form.
    /// </summary>
    private static object ReadGM_TeamPlayerInfo(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TeamPlayerInfo)obj).roleID = reader.ReadUInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP0 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TeamPlayerInfo)obj).level = reader.ReadUInt32();
                continue;
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP1 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                ((PBMessage.GM_TeamPlayerInfo)obj).professionid = reader.ReadUInt32();
                continue;
            case 4:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP2 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP2, reader);
                    obj = newP2;
                }
                {
                    PBMessage.GM_TeamPlayerInfo playerInfo = (PBMessage.GM_TeamPlayerInfo)obj;
                    string name = reader.ReadString();
                    // name is only assigned when ReadString returns a non-null value.
                    if(name != null) playerInfo.name = name;
                }
                continue;
            case 5:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP3 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP3, reader);
                    obj = newP3;
                }
                ((PBMessage.GM_TeamPlayerInfo)obj).tiredvalue = reader.ReadUInt32();
                continue;
            case 6:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP4 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP4, reader);
                    obj = newP4;
                }
                ((PBMessage.GM_TeamPlayerInfo)obj).equipId = reader.ReadInt32();
                continue;
            // Values for field 7 are added to this list variable.
            case 7:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP5 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP5, reader);
                    obj = newP5;
                }
                System.Collections.Generic.List<int> list = ((PBMessage.GM_TeamPlayerInfo)obj).fashionInfo;
                if(list == null) list = new System.Collections.Generic.List<int>();
                // A length-delimited wire type on a repeated int field means packed encoding; any
                // other wire type means one varint per header.
                if(reader.WireType != ProtoBuf.WireType.String)
                {
                    int num = reader.FieldNumber;
                    do
                        list.Add(reader.ReadInt32());
                    while(reader.TryReadFieldHeader(num));
                }
                else
                {
                    // Packed example: 0x3A 0x03 0x05 0xAC 0x02 opens a 3-byte sub-item, and
                    // HasSubValue allows two reads, 5 and 300, before the sub-item is exhausted.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) list.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TeamPlayerInfo newP6 = new PBMessage.GM_TeamPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP6, reader);
                    obj = newP6;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamPlayerInfo)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TeamPlayerInfo newP7 = new PBMessage.GM_TeamPlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(newP7, reader);
            obj = newP7;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single chapterid field as varint field 1, always, even when zero, then extension
    /// data.
    /// </summary>
    private static void WriteGM_TeamRequest(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TeamRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TeamRequest), obj.GetType());
        uint chapterId = ((PBMessage.GM_TeamRequest)obj).chapterid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(chapterId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamRequest)obj, writer);
    }
    /// <summary>
    /// Reads GM_TeamRequest; apart from field 1 all fields go to extension data.
    /// </summary>
    private static object ReadGM_TeamRequest(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TeamRequest newP = new PBMessage.GM_TeamRequest();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TeamRequest)obj).chapterid = reader.ReadUInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TeamRequest newP0 = new PBMessage.GM_TeamRequest();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamRequest)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TeamRequest newP1 = new PBMessage.GM_TeamRequest();
            ProtoBuf.ProtoReader.NoteObject(newP1, reader);
            obj = newP1;
        }
        return obj;
    }
    /// <summary>
    /// Writes result as varint field 1 unconditionally, followed by extension data.
    /// </summary>
    private static void WriteGM_TeamResult(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TeamResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TeamResult), obj.GetType());
        uint result = ((PBMessage.GM_TeamResult)obj).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamResult)obj, writer);
    }
    /// <summary>
    /// Reads GM_TeamResult; a missing field 1 leaves result at the new instance's starting value.
    /// </summary>
    private static object ReadGM_TeamResult(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TeamResult newP = new PBMessage.GM_TeamResult();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TeamResult)obj).result = reader.ReadUInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TeamResult newP0 = new PBMessage.GM_TeamResult();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TeamResult)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TeamResult newP1 = new PBMessage.GM_TeamResult();
            ProtoBuf.ProtoReader.NoteObject(newP1, reader);
            obj = newP1;
        }
        return obj;
    }
    /// <summary>
    /// Writes starttime (1) and endtime (2) as signed varints; nothing here checks that the end
    /// comes after the start.
    /// </summary>
    private static void WriteGM_TimeLimit(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TimeLimit)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TimeLimit), obj.GetType());
        int startTime = ((PBMessage.GM_TimeLimit)obj).starttime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(startTime, writer);
        int endTime = ((PBMessage.GM_TimeLimit)obj).endtime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(endTime, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TimeLimit)obj, writer);
    }
    /// <summary>
    /// Reads GM_TimeLimit; either field can be absent, and if one appears twice the later value
    /// wins.
    /// </summary>
    private static object ReadGM_TimeLimit(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TimeLimit newP = new PBMessage.GM_TimeLimit();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TimeLimit)obj).starttime = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TimeLimit newP0 = new PBMessage.GM_TimeLimit();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TimeLimit)obj).endtime = reader.ReadInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TimeLimit newP1 = new PBMessage.GM_TimeLimit();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TimeLimit)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TimeLimit newP2 = new PBMessage.GM_TimeLimit();
            ProtoBuf.ProtoReader.NoteObject(newP2, reader);
            obj = newP2;
        }
        return obj;
    }
    /// <summary>
    /// Writes tiredvaluemax (1) and tiredvalue (2) as signed varints with no range or ordering
    /// check between them.
    /// </summary>
    private static void WriteGM_TiredValueInfo(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TiredValueInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TiredValueInfo), obj.GetType());
        int tiredValueMax = ((PBMessage.GM_TiredValueInfo)obj).tiredvaluemax;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tiredValueMax, writer);
        int tiredValue = ((PBMessage.GM_TiredValueInfo)obj).tiredvalue;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(tiredValue, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TiredValueInfo)obj, writer);
    }
    /// <summary>
    /// Reads GM_TiredValueInfo the same way as the other two-field messages, with unknown fields
    /// kept as extension data.
    /// </summary>
    private static object ReadGM_TiredValueInfo(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TiredValueInfo newP = new PBMessage.GM_TiredValueInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TiredValueInfo)obj).tiredvaluemax = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TiredValueInfo newP0 = new PBMessage.GM_TiredValueInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TiredValueInfo)obj).tiredvalue = reader.ReadInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TiredValueInfo newP1 = new PBMessage.GM_TiredValueInfo();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TiredValueInfo)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TiredValueInfo newP2 = new PBMessage.GM_TiredValueInfo();
            ProtoBuf.ProtoReader.NoteObject(newP2, reader);
            obj = newP2;
        }
        return obj;
    }
    /// <summary>
    /// Writes roleId (1) and equipId (2), then each titleId element as its own varint field 3, then
    /// extension data.
    /// </summary>
    private static void WriteGM_TitleInfoPack(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_TitleInfoPack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TitleInfoPack), obj.GetType());
        int roleId = ((PBMessage.GM_TitleInfoPack)obj).roleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
        int equipId = ((PBMessage.GM_TitleInfoPack)obj).equipId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        // Titles are written unpacked in list order; a null list writes no field 3.
        if(((PBMessage.GM_TitleInfoPack)obj).titleId != null) foreach(int titleId in ((PBMessage.GM_TitleInfoPack)obj).titleId)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(titleId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TitleInfoPack)obj, writer);
    }
    /// <summary>
    /// Reads GM_TitleInfoPack; field 3 follows the same packed or unpacked handling as fashionInfo
    /// in ReadGM_TeamPlayerInfo.
    /// </summary>
    private static object ReadGM_TitleInfoPack(object obj,ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0) switch(fieldNumber)
        {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_TitleInfoPack newP = new PBMessage.GM_TitleInfoPack();
                    ProtoBuf.ProtoReader.NoteObject(newP, reader);
                    obj = newP;
                }
                ((PBMessage.GM_TitleInfoPack)obj).roleId = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_TitleInfoPack newP0 = new PBMessage.GM_TitleInfoPack();
                    ProtoBuf.ProtoReader.NoteObject(newP0, reader);
                    obj = newP0;
                }
                ((PBMessage.GM_TitleInfoPack)obj).equipId = reader.ReadInt32();
                continue;
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_TitleInfoPack newP1 = new PBMessage.GM_TitleInfoPack();
                    ProtoBuf.ProtoReader.NoteObject(newP1, reader);
                    obj = newP1;
                }
                System.Collections.Generic.List<int> list = ((PBMessage.GM_TitleInfoPack)obj).titleId;
                if(list == null) list = new System.Collections.Generic.List<int>();
                // An unpacked run such as three consecutive field-3 varints is consumed in one
                // do/while; a packed field-3 blob goes through the sub-item branch.
                if(reader.WireType != ProtoBuf.WireType.String)
                {
                    int num = reader.FieldNumber;
                    do
                        list.Add(reader.ReadInt32());
                    while(reader.TryReadFieldHeader(num));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) list.Add(reader.ReadInt32());
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_TitleInfoPack newP2 = new PBMessage.GM_TitleInfoPack();
                    ProtoBuf.ProtoReader.NoteObject(newP2, reader);
                    obj = newP2;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_TitleInfoPack)obj);
                continue;
        }
        if(obj == null)
        {
            PBMessage.GM_TitleInfoPack newP3 = new PBMessage.GM_TitleInfoPack();
            ProtoBuf.ProtoReader.NoteObject(newP3, reader);
            obj = newP3;
        }
        return obj;
    }
    /// <summary>
    /// Writes audioStart (1) and audioEnd (2) as signed varints, both always present, then
    /// extension data.
    /// </summary>
    private static void WriteGM_ToolAudios(object obj,ProtoBuf.ProtoWriter writer)
    {
        if((object)obj.GetType() != (object)typeof(PBMessage.GM_ToolAudios)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ToolAudios), obj.GetType());
        int audioStart = ((PBMessage.GM_ToolAudios)obj).audioStart;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(audioStart, writer);
        int audioEnd = ((PBMessage.GM_ToolAudios)obj).audioEnd;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(audioEnd, writer);
        // As in every Write method here, extension data is appended last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_ToolAudios)obj, writer);
    }
    #endregion
}
#pragma warning restore 1591        // Restore missing documentation warnings
