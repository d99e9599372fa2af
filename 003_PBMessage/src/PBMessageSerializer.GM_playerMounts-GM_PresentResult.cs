/*
 * Converts several game message types between their object form and the protobuf wire format,
 * inside a serializer that derives from the protobuf-net TypeModel. Each Write method checks the
 * exact runtime type, writes each field as a numbered header followed by its value in ascending
 * field order, and finishes by writing back any unknown fields kept on the object. Each Read
 * method loops over field headers until the reader reports the end of the current message. It
 * creates its target object on the first header, registers it with the reader, and stores field
 * numbers it does not recognise as extension data. List elements are passed to the matching
 * per-type method inside a length-prefixed sub-item, so writer and reader must pair StartSubItem
 * and EndSubItem around each element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Rebuilds a mounts message from the reader. Field 1 goes to mountId and field 2 to
    /// createTime, both as 32-bit varints, and any other field is kept as extension data. The obj
    /// argument must be null or already this type, because each branch casts it to that type.
    /// </summary>
    private static object ReadGM_playerMounts(object obj, ProtoReader source)
    {
        int i;
        // ReadFieldHeader returns the next field number, or zero once the message or current
        // sub-item is used up. The loop therefore stops at the boundary the caller set, not at the
        // end of the whole stream.
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                // The object is created only when the first field arrives, so a caller that passes
                // an existing instance has its fields updated in place rather than replaced.
                if (obj == null)
                {
                    obj = new PBMessage.GM_playerMounts();
                    // Registers the new instance with the reader as soon as it exists, before any
                    // of its fields are filled in.
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_playerMounts).mountId = source.ReadInt32();
                // If field 1 appears again, the new value overwrites mountId, so the last
                // occurrence on the wire wins.
                continue;
            }
            else if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_playerMounts();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_playerMounts).createTime = source.ReadInt32();
                continue;
            }
            // Reached only for field numbers other than 1 and 2. The object still has to exist so
            // the unread field has somewhere to be stored.
            if (obj == null)
            {
                obj = new PBMessage.GM_playerMounts();
                ProtoReader.NoteObject(obj, source);
            }
            // Reads the unrecognised field and keeps it in the object's extension store, so a
            // later write can emit it again unchanged.
            source.AppendExtensionData((PBMessage.GM_playerMounts)obj);
        }
        // An empty payload, with no fields at all, still yields a new default instance rather than
        // null.
        if (obj == null)
        {
            obj = new PBMessage.GM_playerMounts();
            ProtoReader.NoteObject(obj, source);
        }
        // The result is never null, whichever path was taken.
        return obj;
    }

    /// <summary>
    /// Writes the quit-ready message as a single field: quitplayer as an unsigned varint under
    /// field 1. For example, quitplayer = 300 is written as the tag byte 0x08 followed by 0xAC
    /// 0x02.
    /// </summary>
    private static void WriteGM_PlayerQuitReady(object obj, ProtoWriter dest)
    {
        // The exact-type comparison rejects subclasses as well as unrelated types, and
        // ThrowUnexpectedSubtype raises the error. obj must not be null, since GetType is called
        // on it directly.
        if (obj.GetType() != typeof(PBMessage.GM_PlayerQuitReady))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerQuitReady), obj.GetType());
        }
        uint val = ((PBMessage.GM_PlayerQuitReady)obj).quitplayer;
        // Field 1 is written even when quitplayer is zero, so a zero value still takes two bytes
        // on the wire: 0x08 then 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val, dest);
        // Written last, so any fields the reader kept as unknown follow the known ones in the
        // output.
        ProtoWriter.AppendExtensionData((PBMessage.GM_PlayerQuitReady)obj, dest);
    }

    /// <summary>
    /// Reads the quit-ready message. Only field 1 is known and is read as an unsigned 32-bit value;
    /// every other field is kept as extension data.
    /// </summary>
    private static object ReadGM_PlayerQuitReady(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                // Same lazy creation as in the other readers: an instance passed in by the caller
                // is reused.
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerQuitReady();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PlayerQuitReady).quitplayer = source.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                obj = new PBMessage.GM_PlayerQuitReady();
                ProtoReader.NoteObject(obj, source);
            }
            // Any field number other than 1, such as a field added on the sending side, is stored
            // here instead of being dropped.
            source.AppendExtensionData((PBMessage.GM_PlayerQuitReady)obj);
        }
        // Covers an empty payload, which returns a default instance.
        if (obj == null)
        {
            obj = new PBMessage.GM_PlayerQuitReady();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes three fields in order: roleID as an unsigned varint under 1, name as a
    /// length-prefixed UTF-8 string under 2 when it is set, and ganggmid as a 64-bit varint under
    /// 3.
    /// </summary>
    private static void WriteGM_PlayerReady(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PlayerReady))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerReady), obj.GetType());
        }
        uint val = ((PBMessage.GM_PlayerReady)obj).roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val, dest);
        string val2 = ((PBMessage.GM_PlayerReady)obj).name;
        // A null name writes nothing for field 2, while an empty string is still written, as tag
        // 0x12 followed by length 0. After a round trip, null and empty can therefore come back
        // differently.
        if (val2 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(val2, dest);
        }
        // ganggmid is a long, so a negative value is encoded as a ten-byte varint. Zero is still
        // written.
        long val3 = ((PBMessage.GM_PlayerReady)obj).ganggmid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt64(val3, dest);
        ProtoWriter.AppendExtensionData((PBMessage.GM_PlayerReady)obj, dest);
    }

    /// <summary>
    /// Reads roleID, name and ganggmid from fields 1 to 3 in whatever order they appear. When a
    /// number repeats, the last occurrence wins.
    /// </summary>
    private static object ReadGM_PlayerReady(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerReady();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PlayerReady).roleID = source.ReadUInt32();
                continue;
            }
            else if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerReady();
                    ProtoReader.NoteObject(obj, source);
                }
                var val = (PBMessage.GM_PlayerReady)obj;
                var text = source.ReadString();
                // Only a non-null string replaces name, so a null from the reader leaves any
                // earlier value in place.
                if (text != null)
                {
                    val.name = text;
                }
                continue;
            }
            else if (i == 3)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerReady();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PlayerReady).ganggmid = source.ReadInt64();
                continue;
            }
            if (obj == null)
            {
                obj = new PBMessage.GM_PlayerReady();
                ProtoReader.NoteObject(obj, source);
            }
            // Unknown numbers, for example field 4, are kept here.
            source.AppendExtensionData((PBMessage.GM_PlayerReady)obj);
        }
        if (obj == null)
        {
            obj = new PBMessage.GM_PlayerReady();
            ProtoReader.NoteObject(obj, source);
        }
        // Returns the filled or newly created instance.
        return obj;
    }

    /// <summary>
    /// Writes roleID under field 1, then each task list entry as its own field 2 record holding a
    /// nested message.
    /// </summary>
    private static void WriteGM_PlayerTaskList(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PlayerTaskList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PlayerTaskList), obj.GetType());
        }
        uint val = ((PBMessage.GM_PlayerTaskList)obj).roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val, dest);
        var val2 = ((PBMessage.GM_PlayerTaskList)obj).taskList;
        // A null list and an empty list produce the same bytes, with no field 2 at all, so the
        // reader cannot tell them apart.
        if (val2 != null)
        {
            foreach (PBMessage.GM_TaskList current in val2)
            {
                // Field 2 uses the String wire type because each nested message is
                // length-delimited, the same wire type that text uses.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem opens a length-prefixed section and returns a token. EndSubItem
                // closes that section with the same token, so these three calls must stay together
                // and in this order for every element.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                WriteGM_TaskList(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_PlayerTaskList)obj, dest);
    }

    /// <summary>
    /// Reads roleID from field 1 and collects field 2 entries, decoding each one as a nested task
    /// list message.
    /// </summary>
    private static object ReadGM_PlayerTaskList(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerTaskList();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PlayerTaskList).roleID = source.ReadUInt32();
                continue;
            }
            else if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PlayerTaskList();
                    ProtoReader.NoteObject(obj, source);
                }
                // Starts from the object's existing list when there is one, so entries read into
                // an existing instance are added after those already present.
                var val = ((PBMessage.GM_PlayerTaskList)obj).taskList;
                if (val == null)
                {
                    val = new List<PBMessage.GM_TaskList>();
                }
                // Saves the current field number so the inner loop can keep reading back-to-back
                // field 2 headers without returning to the outer dispatch each time.
                var fieldNumber = source.FieldNumber;
                // A do-while is used because the outer loop has already read the header for the
                // first element. TryReadFieldHeader consumes the next header only if it matches;
                // any other field is left for the outer loop. For example, fields 2, 2, 1, 2 run
                // this loop twice, then read roleID, then run it once more.
                do
                {
                    var val2 = val;
                    // StartSubItem reads the element's length prefix and limits the reader to it,
                    // so ReadGM_TaskList's own header loop sees zero where the element ends.
                    // EndSubItem then restores the outer limit.
                    var token = ProtoReader.StartSubItem(source);
                    // Passes null as the target, so each element is decoded without an existing
                    // instance to fill.
                    PBMessage.GM_TaskList item = (PBMessage.GM_TaskList)ReadGM_TaskList(null, source);
                    ProtoReader.EndSubItem(token, source);
                    val2.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Any field number other than 1 and 2 ends up here.
            if (obj == null)
            {
                obj = new PBMessage.GM_PlayerTaskList();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((PBMessage.GM_PlayerTaskList)obj);
        }
        if (obj == null)
        {
            obj = new PBMessage.GM_PlayerTaskList();
            ProtoReader.NoteObject(obj, source);
        }
        // Returns the message instance; an empty payload yields a new default one.
        return obj;
    }

    /// <summary>
    /// Writes posx under field 2 and posy under field 3. No field 1 is written, and a field 1 on
    /// input is kept as extension data by the reader.
    /// </summary>
    private static void WriteGM_PositionCalibration(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PositionCalibration))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PositionCalibration), obj.GetType());
        }
        int val = ((PBMessage.GM_PositionCalibration)obj).posx;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // A negative coordinate takes ten bytes, because protobuf extends int32 to 64 bits on the
        // wire. For example, -1 becomes nine 0xFF bytes followed by 0x01.
        ProtoWriter.WriteInt32(val, dest);
        int val2 = ((PBMessage.GM_PositionCalibration)obj).posy;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val2, dest);
        ProtoWriter.AppendExtensionData((PBMessage.GM_PositionCalibration)obj, dest);
    }

    /// <summary>
    /// Reads posx and posy from fields 2 and 3 in either order.
    /// </summary>
    private static object ReadGM_PositionCalibration(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PositionCalibration();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PositionCalibration).posx = source.ReadInt32();
                continue;
            }
            else if (i == 3)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PositionCalibration();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PositionCalibration).posy = source.ReadInt32();
                continue;
            }
            // This path also takes field 1, since the known numbers here start at 2.
            if (obj == null)
            {
                obj = new PBMessage.GM_PositionCalibration();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((PBMessage.GM_PositionCalibration)obj);
        }
        if (obj == null)
        {
            obj = new PBMessage.GM_PositionCalibration();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes four unsigned fields under the non-contiguous numbers 2, 5, 7 and 8. The numbers in
    /// between carry no data from this writer.
    /// </summary>
    private static void WriteGM_PostExtendResult(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PostExtendResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PostExtendResult), obj.GetType());
        }
        uint val = ((PBMessage.GM_PostExtendResult)obj).vipexp;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        // Every field is written even when zero, so the smallest output is four two-byte pairs,
        // eight bytes, plus any extension data.
        ProtoWriter.WriteUInt32(val, dest);
        uint val2 = ((PBMessage.GM_PostExtendResult)obj).expcard;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val2, dest);
        uint val3 = ((PBMessage.GM_PostExtendResult)obj).activeexp;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val3, dest);
        uint val4 = ((PBMessage.GM_PostExtendResult)obj).assignexp;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val4, dest);
        ProtoWriter.AppendExtensionData((PBMessage.GM_PostExtendResult)obj, dest);
    }

    /// <summary>
    /// Reads the four numbered fields. Numbers in the gaps, such as 1, 3, 4 and 6, go to extension
    /// data, so they survive a read-then-write round trip.
    /// </summary>
    private static object ReadGM_PostExtendResult(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostExtendResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostExtendResult).vipexp = source.ReadUInt32();
                continue;
            }
            else if (i == 5)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostExtendResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostExtendResult).expcard = source.ReadUInt32();
                continue;
            }
            else if (i == 7)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostExtendResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostExtendResult).activeexp = source.ReadUInt32();
                continue;
            }
            else if (i == 8)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostExtendResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostExtendResult).assignexp = source.ReadUInt32();
                continue;
            }
            // Gap numbers and anything above 8 land here.
            if (obj == null)
            {
                obj = new PBMessage.GM_PostExtendResult();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((PBMessage.GM_PostExtendResult)obj);
        }
        if (obj == null)
        {
            obj = new PBMessage.GM_PostExtendResult();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes sixteen fields numbered 1 to 16 in order. All are varints except mvpname, a string
    /// under field 8 that is skipped when null. ranklevel, under 13, is signed and therefore takes
    /// ten bytes when negative.
    /// </summary>
    private static void WriteGM_PostResult(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PostResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PostResult), obj.GetType());
        }
        uint val = ((PBMessage.GM_PostResult)obj).totalrank;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val, dest);
        uint val2 = ((PBMessage.GM_PostResult)obj).timerank;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val2, dest);
        uint val3 = ((PBMessage.GM_PostResult)obj).beattackrank;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val3, dest);
        uint val4 = ((PBMessage.GM_PostResult)obj).comborank;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val4, dest);
        uint val5 = ((PBMessage.GM_PostResult)obj).hurtrank;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val5, dest);
        uint val6 = ((PBMessage.GM_PostResult)obj).goldgot;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val6, dest);
        uint val7 = ((PBMessage.GM_PostResult)obj).expgot;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val7, dest);
        // mvpname is the only field in this message that can be missing from the output; every
        // numeric field is written even when zero.
        string val8 = ((PBMessage.GM_PostResult)obj).mvpname;
        if (val8 != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(val8, dest);
        }
        uint val9 = ((PBMessage.GM_PostResult)obj).mvphurt;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val9, dest);
        uint val10 = ((PBMessage.GM_PostResult)obj).mvproleID;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val10, dest);
        uint val11 = ((PBMessage.GM_PostResult)obj).teamexp;
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val11, dest);
        uint val12 = ((PBMessage.GM_PostResult)obj).mvpprofessionid;
        ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val12, dest);
        // ranklevel is the one signed field here; every other numeric field is read and written as
        // uint.
        int val13 = ((PBMessage.GM_PostResult)obj).ranklevel;
        ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val13, dest);
        uint val14 = ((PBMessage.GM_PostResult)obj).mvplevel;
        ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val14, dest);
        uint val15 = ((PBMessage.GM_PostResult)obj).mvpexpadd;
        ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val15, dest);
        uint val16 = ((PBMessage.GM_PostResult)obj).scoreexp;
        ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(val16, dest);
        ProtoWriter.AppendExtensionData((PBMessage.GM_PostResult)obj, dest);
    }

    /// <summary>
    /// Reads the sixteen fields in any order, with one branch per field number. A field that never
    /// appears keeps the value the object already had, or for a new object, its initial value.
    /// </summary>
    private static object ReadGM_PostResult(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).totalrank = source.ReadUInt32();
                continue;
            }
            else if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).timerank = source.ReadUInt32();
                continue;
            }
            else if (i == 3)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).beattackrank = source.ReadUInt32();
                continue;
            }
            else if (i == 4)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).comborank = source.ReadUInt32();
                continue;
            }
            else if (i == 5)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).hurtrank = source.ReadUInt32();
                continue;
            }
            else if (i == 6)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).goldgot = source.ReadUInt32();
                continue;
            }
            else if (i == 7)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).expgot = source.ReadUInt32();
                continue;
            }
            else if (i == 8)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                var val = (PBMessage.GM_PostResult)obj;
                var text = source.ReadString();
                // A null string leaves mvpname untouched.
                if (text != null)
                {
                    val.mvpname = text;
                }
                continue;
            }
            else if (i == 9)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).mvphurt = source.ReadUInt32();
                continue;
            }
            else if (i == 10)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).mvproleID = source.ReadUInt32();
                continue;
            }
            else if (i == 11)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).teamexp = source.ReadUInt32();
                continue;
            }
            else if (i == 12)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).mvpprofessionid = source.ReadUInt32();
                continue;
            }
            else if (i == 13)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).ranklevel = source.ReadInt32();
                continue;
            }
            else if (i == 14)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).mvplevel = source.ReadUInt32();
                continue;
            }
            else if (i == 15)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).mvpexpadd = source.ReadUInt32();
                continue;
            }
            else if (i == 16)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PostResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PostResult).scoreexp = source.ReadUInt32();
                continue;
            }
            // Numbers above 16 land here and are kept as extension data.
            if (obj == null)
            {
                obj = new PBMessage.GM_PostResult();
                ProtoReader.NoteObject(obj, source);
            }
            source.AppendExtensionData((PBMessage.GM_PostResult)obj);
        }
        if (obj == null)
        {
            obj = new PBMessage.GM_PostResult();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }

    /// <summary>
    /// Writes result under field 1 every time, then present, hisPresent, gangLv, gangExp and
    /// maxMember under fields 2 to 6 only when they are non-zero.
    /// </summary>
    private static void WriteGM_PresentResult(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_PresentResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PresentResult), obj.GetType());
        }
        int val = ((PBMessage.GM_PresentResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
        int val2 = ((PBMessage.GM_PresentResult)obj).present;
        // Unlike the other writers in this class, this one omits zero values. A message with
        // result = 5 and every other field zero is just the two bytes 0x08 0x05.
        if (val2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val2, dest);
        }
        int val3 = ((PBMessage.GM_PresentResult)obj).hisPresent;
        if (val3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val3, dest);
        }
        int val4 = ((PBMessage.GM_PresentResult)obj).gangLv;
        if (val4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val4, dest);
        }
        int val5 = ((PBMessage.GM_PresentResult)obj).gangExp;
        if (val5 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val5, dest);
        }
        int val6 = ((PBMessage.GM_PresentResult)obj).maxMember;
        if (val6 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val6, dest);
        }
        // Extension data still goes last, after whichever of fields 1 to 6 were written.
        ProtoWriter.AppendExtensionData((PBMessage.GM_PresentResult)obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 6 in any order. Because the writer omits zero-valued fields 2 to 6, a new
    /// object leaves those fields at their initial values. An existing object passed in keeps its
    /// old values for them instead of being reset to zero.
    /// </summary>
    private static object ReadGM_PresentResult(object obj, ProtoReader source)
    {
        int i;
        while ((i = source.ReadFieldHeader()) > 0)
        {
            if (i == 1)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).result = source.ReadInt32();
                continue;
            }
            else if (i == 2)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).present = source.ReadInt32();
                continue;
            }
            else if (i == 3)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).hisPresent = source.ReadInt32();
                continue;
            }
            else if (i == 4)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).gangLv = source.ReadInt32();
                continue;
            }
            else if (i == 5)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).gangExp = source.ReadInt32();
                continue;
            }
            else if (i == 6)
            {
                if (obj == null)
                {
                    obj = new PBMessage.GM_PresentResult();
                    ProtoReader.NoteObject(obj, source);
                }
                (obj as PBMessage.GM_PresentResult).maxMember = source.ReadInt32();
                continue;
            }
            if (obj == null)
            {
                obj = new PBMessage.GM_PresentResult();
                ProtoReader.NoteObject(obj, source);
            }
            // Unknown numbers, such as 7 and above, are stored here.
            source.AppendExtensionData((PBMessage.GM_PresentResult)obj);
        }
        // Also covers an empty payload, which returns a default instance.
        if (obj == null)
        {
            obj = new PBMessage.GM_PresentResult();
            ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
