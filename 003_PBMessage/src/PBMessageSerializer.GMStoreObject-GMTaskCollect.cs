/*
 * Converts four message types to and from the protobuf wire format, as static helpers on a
 * protobuf-net TypeModel: GMStoreObject (read only), GMStoreObjectResult, GMTask and
 * GMTaskCollect. Each writer checks the exact runtime type. It then emits a header and value for
 * each field in ascending field-number order and finishes by appending any retained extension
 * data. Each reader loops over field headers until the reader signals the end, creates its target
 * object on the first field it meets, assigns known fields, and keeps unknown ones as extension
 * data. GMTaskCollect nests GMTask items, and GMTask nests condition and finish-object items, each
 * framed by a StartSubItem/EndSubItem pair.
 */
using System;
using PBMessage;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GMStoreObject from the reader. When value is non-null, fields are merged into that
    /// existing object. When it is null, a new instance is created only once the first field
    /// arrives, or at the end if none does. The same object is returned, typed as object so it fits
    /// the serializer's generic read dispatch.
    /// </summary>
    private static object ReadGMStoreObject(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or zero or less at the end of the current
        // message or sub-item, which ends the loop. Fields may arrive in any order, and a repeated
        // scalar field simply overwrites the earlier value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // Lazy creation: each case repeats this null check so that whichever field
                    // comes first creates the object. Later fields then reuse it.
                    if (value == null)
                    {
                        GMStoreObject current_instance = new GMStoreObject();
                        // Registers the new instance with the reader before any field is assigned.
                        // protobuf-net uses this registration to track objects created during a
                        // read.
                        global::ProtoBuf.ProtoReader.NoteObject(current_instance, source);
                        value = current_instance;
                    }
                    ((GMStoreObject)value).gmid = source.ReadInt64();
                    // continue returns to the header loop. Only field numbers with no matching
                    // case fall through to the extension-data step below.
                    continue;

                case 2:
                    if (value == null)
                    {
                        GMStoreObject instance = new GMStoreObject();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMStoreObject)value).count = source.ReadInt32();
                    continue;
            }
            // Any field number other than 1 or 2 lands here. The object is created if this is the
            // first field, so unknown data has somewhere to go.
            if (value == null)
            {
                GMStoreObject instance = new GMStoreObject();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            // Stores the unread field's raw bytes on the object rather than discarding them. An
            // instance written back out can then carry them along.
            source.AppendExtensionData((GMStoreObject)value);
        }
        // An empty message, or one holding no fields at all, still returns a fresh default
        // GMStoreObject instead of null, unless the caller passed an object in.
        if (value == null)
        {
            GMStoreObject instance = new GMStoreObject();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes a GMStoreObjectResult as three varint fields followed by extension data. The three
    /// fields are always written, even when zero, so the output size does not depend on the values
    /// being default.
    /// </summary>
    private static void WriteGMStoreObjectResult(object value, global::ProtoBuf.ProtoWriter dest)
    {
        // The comparison is exact, so a derived type fails it just like an unrelated one. The
        // mismatch is passed to ThrowUnexpectedSubtype with both types.
        if (value.GetType() != typeof(GMStoreObjectResult))
        {
            ThrowUnexpectedSubtype(typeof(GMStoreObjectResult), value.GetType());
        }
        int result = ((GMStoreObjectResult)value).result;
        // The header packs field number and wire type as (field << 3) | type. Field 1 with Variant
        // (0) gives key 8, a single byte 0x08.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // In standard protobuf varint encoding a negative int32 is sign-extended to 64 bits. A
        // result of -1 therefore takes ten bytes on the wire, while 1 takes one.
        global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        long gmid = ((GMStoreObjectResult)value).gmid;
        // Field 2, Variant: key (2 << 3) | 0 = 16, byte 0x10, followed by gmid as a 64-bit varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(gmid, dest);
        int count = ((GMStoreObjectResult)value).count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
        // Runs after all known fields, so unknown fields retained from an earlier read are
        // re-emitted at the end of the message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((GMStoreObjectResult)value, dest);
    }

    /// <summary>
    /// Mirror of WriteGMStoreObjectResult: field 1 goes to result, 2 to gmid and 3 to count. The
    /// same lazy-creation and merge rules as ReadGMStoreObject apply.
    /// </summary>
    private static object ReadGMStoreObjectResult(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (value == null)
                    {
                        GMStoreObjectResult current_instance = new GMStoreObjectResult();
                        global::ProtoBuf.ProtoReader.NoteObject(current_instance, source);
                        value = current_instance;
                    }
                    ((GMStoreObjectResult)value).result = source.ReadInt32();
                    continue;

                case 2:
                    if (value == null)
                    {
                        GMStoreObjectResult instance = new GMStoreObjectResult();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMStoreObjectResult)value).gmid = source.ReadInt64();
                    continue;

                // Field 3 is read as int32. A value outside int32 range written by another sender
                // would be narrowed by the reader, not checked here.
                case 3:
                    if (value == null)
                    {
                        GMStoreObjectResult instance = new GMStoreObjectResult();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMStoreObjectResult)value).count = source.ReadInt32();
                    continue;
            }
            // Field numbers 4 and above, or any not matched by a case, are kept as extension data
            // on the result object.
            if (value == null)
            {
                GMStoreObjectResult instance = new GMStoreObjectResult();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            source.AppendExtensionData((GMStoreObjectResult)value);
        }
        // Returns a default-valued GMStoreObjectResult when the message has no fields, so callers
        // never receive null from a null input.
        if (value == null)
        {
            GMStoreObjectResult instance = new GMStoreObjectResult();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes a GMTask's scalar, string, repeated-message and integer fields in ascending
    /// field-number order from 1 to 35. The numbers 16, 19 and 20 are never emitted. Strings are
    /// skipped when null, three limits are skipped when zero, and nested lists are framed as
    /// length-delimited sub-messages.
    /// </summary>
    private static void WriteGMTask(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(GMTask))
        {
            ThrowUnexpectedSubtype(typeof(GMTask), value.GetType());
        }
        // Unsigned fields are written as plain varints. For example, m_PlayerID 300 becomes header
        // 0x08 followed by bytes 0xAC 0x02.
        uint m_PlayerID = ((GMTask)value).m_PlayerID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_PlayerID, dest);
        uint m_TaskID = ((GMTask)value).m_TaskID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_TaskID, dest);
        long m_GMID = ((GMTask)value).m_GMID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(m_GMID, dest);
        uint m_State = ((GMTask)value).m_State;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_State, dest);
        uint m_TaskArticle = ((GMTask)value).m_TaskArticle;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_TaskArticle, dest);
        string m_Name = ((GMTask)value).m_Name;
        // A null string is omitted entirely, while an empty string is still written as a header
        // plus a zero length. A reader therefore sees null and "" differently.
        if (m_Name != null)
        {
            // WireType.String is the length-delimited wire type. Field 6 gives key (6 << 3) | 2 =
            // 50, followed by the UTF-8 byte length and bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_Name, dest);
        }
        string m_Describle = ((GMTask)value).m_Describle;
        if (m_Describle != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_Describle, dest);
        }
        string m_TaskGoal = ((GMTask)value).m_TaskGoal;
        if (m_TaskGoal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_TaskGoal, dest);
        }
        string m_AcceptTaskDescribe = ((GMTask)value).m_AcceptTaskDescribe;
        if (m_AcceptTaskDescribe != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_AcceptTaskDescribe, dest);
        }
        string m_TaskDescribe = ((GMTask)value).m_TaskDescribe;
        if (m_TaskDescribe != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_TaskDescribe, dest);
        }
        uint m_Kind = ((GMTask)value).m_Kind;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_Kind, dest);
        string m_drama = ((GMTask)value).m_drama;
        // Unlike the other string fields, m_drama is skipped when it is empty as well as when it
        // is null. An empty m_drama written here therefore reads back as whatever the target
        // object already held.
        if (m_drama != null && m_drama != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_drama, dest);
        }
        uint m_Show = ((GMTask)value).m_Show;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_Show, dest);
        uint m_LVNeed = ((GMTask)value).m_LVNeed;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_LVNeed, dest);
        uint m_TimeLimitStart = ((GMTask)value).m_TimeLimitStart;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_TimeLimitStart, dest);
        uint m_Money = ((GMTask)value).m_Money;
        // Field 17 needs a two-byte key: (17 << 3) | 0 = 136, encoded as the varint bytes 0x88
        // 0x01.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_Money, dest);
        uint m_EXP = ((GMTask)value).m_EXP;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_EXP, dest);
        bool m_Choice = ((GMTask)value).m_Choice;
        // Field 21 key (21 << 3) | 0 = 168, bytes 0xA8 0x01. The boolean is then written as varint
        // 1 or 0, so false is still sent.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x15, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteBoolean(m_Choice, dest);
        System.Collections.Generic.List<GMTaskCondition> m_Condition = ((GMTask)value).m_Condition;
        // A null list writes nothing, and so does an empty one. Both read back the same way, so
        // the reader cannot tell them apart.
        if (m_Condition != null)
        {
            foreach (GMTaskCondition condition in m_Condition)
            {
                // Each list element is written as its own field-22 entry, so the header repeats
                // once per item rather than wrapping the whole list.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x16, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-prefixed region for one nested message. The token it
                // returns must be passed to the matching EndSubItem after WriteGMTaskCondition,
                // which closes that region with its final length.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(condition, dest);
                WriteGMTaskCondition(condition, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        System.Collections.Generic.List<GMTaskFinishObject> m_FinishObject = ((GMTask)value).m_FinishObject;
        if (m_FinishObject != null)
        {
            foreach (GMTaskFinishObject finishObject in m_FinishObject)
            {
                // Field 23 uses the same per-item framing as the condition list, with
                // WriteGMTaskFinishObject producing each nested body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(finishObject, dest);
                WriteGMTaskFinishObject(finishObject, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        uint m_AcceptNPC = ((GMTask)value).m_AcceptNPC;
        // Fields 24 to 27 are written unconditionally, so a zero NPC, scene or category still
        // costs a header and a one-byte value.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x18, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_AcceptNPC, dest);
        uint m_CommitNPC = ((GMTask)value).m_CommitNPC;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x19, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_CommitNPC, dest);
        uint m_TaskSceneID = ((GMTask)value).m_TaskSceneID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1a, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_TaskSceneID, dest);
        uint m_Category = ((GMTask)value).m_Category;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1b, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_Category, dest);
        string m_Describle2 = ((GMTask)value).m_Describle2;
        // Same null-only rule as the other strings: an empty m_Describle2 is still written.
        if (m_Describle2 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1c, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(m_Describle2, dest);
        }
        uint m_QP = ((GMTask)value).m_QP;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1d, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_QP, dest);
        uint m_HurtLimit = ((GMTask)value).m_HurtLimit;
        // Fields 30 to 32 are skipped when zero. A reader keeps its existing value, or the type's
        // default on a fresh object, for any of these that are absent.
        if (m_HurtLimit != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(m_HurtLimit, dest);
        }
        uint m_ComboTimeLimit = ((GMTask)value).m_ComboTimeLimit;
        if (m_ComboTimeLimit != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x1f, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(m_ComboTimeLimit, dest);
        }
        uint m_BeAttackLimit = ((GMTask)value).m_BeAttackLimit;
        if (m_BeAttackLimit != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x20, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(m_BeAttackLimit, dest);
        }
        // Fields 33 to 35 are signed ints written as varints. A negative guide value therefore
        // takes ten bytes, following the int32 rule shown for results.
        int m_guideid = ((GMTask)value).m_guideid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x21, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(m_guideid, dest);
        int m_guidetype = ((GMTask)value).m_guidetype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x22, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(m_guidetype, dest);
        int m_guidelevel = ((GMTask)value).m_guidelevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(0x23, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(m_guidelevel, dest);
        // Extension data kept from an earlier read, including fields 16, 19 and 20 if a sender
        // used them, is appended after field 35.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((GMTask)value, dest);
    }

    /// <summary>
    /// Fills a GMTask from the reader field by field, merging into value when one is passed. Scalar
    /// fields overwrite, string fields are assigned only when non-null, and fields 22 and 23 read
    /// runs of nested messages. Anything else becomes extension data.
    /// </summary>
    private static object ReadGMTask(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_PlayerID = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_TaskID = source.ReadUInt32();
                    continue;
                }
                case 3:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_GMID = source.ReadInt64();
                    continue;
                }
                case 4:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_State = source.ReadUInt32();
                    continue;
                }
                case 5:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_TaskArticle = source.ReadUInt32();
                    continue;
                }
                case 6:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    // Casting once into task keeps the string cases short. The null test means a
                    // field that yields no string leaves the earlier m_Name in place.
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_Name = text;
                    }
                    continue;
                }
                case 7:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_Describle = text;
                    }
                    continue;
                }
                case 8:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_TaskGoal = text;
                    }
                    continue;
                }
                case 9:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_AcceptTaskDescribe = text;
                    }
                    continue;
                }
                case 10:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_TaskDescribe = text;
                    }
                    continue;
                }
                case 11:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_Kind = source.ReadUInt32();
                    continue;
                }
                case 12:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    // m_drama is assigned whenever a string is read, including an empty one. Only
                    // the writer treats empty as absent.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_drama = text;
                    }
                    continue;
                }
                case 13:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_Show = source.ReadUInt32();
                    continue;
                }
                case 14:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_LVNeed = source.ReadUInt32();
                    continue;
                }
                case 15:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_TimeLimitStart = source.ReadUInt32();
                    continue;
                }
                // The numbering jumps from 15 to 17 (0x11). Field 16 has no case and falls to the
                // extension-data path.
                case 0x11:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_Money = source.ReadUInt32();
                    continue;
                }
                case 0x12:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_EXP = source.ReadUInt32();
                    continue;
                }
                // Fields 19 and 20 have no case either, so after field 18 the next handled number
                // is 21 (0x15), the boolean m_Choice.
                case 0x15:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_Choice = source.ReadBoolean();
                    continue;
                }
                case 0x16:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    // Starts from the task's current list, or a new empty one when that is null,
                    // so entries read here add to any items already present.
                    System.Collections.Generic.List<GMTaskCondition> m_Condition = task.m_Condition;
                    if (m_Condition == null)
                    {
                        m_Condition = new System.Collections.Generic.List<GMTaskCondition>();
                    }
                    // Saves the current field number, 22, so the loop below can keep consuming
                    // entries as long as the next header has that same number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Opens the nested message so that ReadGMTaskCondition stops at its end.
                        // EndSubItem must be given this token afterwards to move the reader past
                        // the sub-message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes ReadGMTaskCondition build a fresh object for each
                        // entry, rather than merging consecutive entries into one.
                        GMTaskCondition condition = (GMTaskCondition) ReadGMTaskCondition(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        // Items are appended in wire order, so the list order matches the order in
                        // which the writer emitted them.
                        m_Condition.Add(condition);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 0x17:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    System.Collections.Generic.List<GMTaskFinishObject> m_FinishObject = task.m_FinishObject;
                    if (m_FinishObject == null)
                    {
                        m_FinishObject = new System.Collections.Generic.List<GMTaskFinishObject>();
                    }
                    // Same run-reading pattern as field 22: consecutive field-23 headers are
                    // consumed here in one pass through this case.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each finish object is read into a new instance because null is passed.
                        // The cast expects ReadGMTaskFinishObject to return that type.
                        GMTaskFinishObject finishObject = (GMTaskFinishObject) ReadGMTaskFinishObject(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        m_FinishObject.Add(finishObject);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 0x18:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_AcceptNPC = source.ReadUInt32();
                    continue;
                }
                case 0x19:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_CommitNPC = source.ReadUInt32();
                    continue;
                }
                case 0x1a:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_TaskSceneID = source.ReadUInt32();
                    continue;
                }
                case 0x1b:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_Category = source.ReadUInt32();
                    continue;
                }
                case 0x1c:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTask task = (GMTask)value;
                    string text = source.ReadString();
                    if (text != null)
                    {
                        task.m_Describle2 = text;
                    }
                    continue;
                }
                case 0x1d:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_QP = source.ReadUInt32();
                    continue;
                }
                // Fields 30 to 32 are read like any other uint field. Their absence, which the
                // writer uses for zero, simply leaves the current value.
                case 30:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_HurtLimit = source.ReadUInt32();
                    continue;
                }
                case 0x1f:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_ComboTimeLimit = source.ReadUInt32();
                    continue;
                }
                case 0x20:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_BeAttackLimit = source.ReadUInt32();
                    continue;
                }
                case 0x21:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_guideid = source.ReadInt32();
                    continue;
                }
                case 0x22:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_guidetype = source.ReadInt32();
                    continue;
                }
                case 0x23:
                {
                    if (value == null)
                    {
                        GMTask instance = new GMTask();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTask)value).m_guidelevel = source.ReadInt32();
                    continue;
                }
            }
            // Reached for fields 16, 19, 20, anything above 35, or any other number without a
            // case. The raw field is kept on the task instead of being dropped.
            if (value == null)
            {
                GMTask instance = new GMTask();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            source.AppendExtensionData((GMTask)value);
        }
        // A sub-message with no fields still yields a default GMTask. This is what
        // ReadGMTaskCollect receives for an empty nested entry.
        if (value == null)
        {
            GMTask instance = new GMTask();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }

    /// <summary>
    /// Writes a GMTaskCollect as its m_Count varint followed by one length-delimited field-2 entry
    /// per task. m_Count is written as stored, and nothing here ties it to the number of entries in
    /// m_Tasks.
    /// </summary>
    private static void WriteGMTaskCollect(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(GMTaskCollect))
        {
            ThrowUnexpectedSubtype(typeof(GMTaskCollect), value.GetType());
        }
        uint m_Count = ((GMTaskCollect)value).m_Count;
        // Field 1 key is 0x08. m_Count is always written, so a collection of zero tasks still
        // produces the two bytes 0x08 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(m_Count, dest);
        System.Collections.Generic.List<GMTask> m_Tasks = ((GMTaskCollect)value).m_Tasks;
        if (m_Tasks != null)
        {
            foreach (GMTask task in m_Tasks)
            {
                // Field 2 with the length-delimited type gives key (2 << 3) | 2 = 18, byte 0x12,
                // before each task's length and body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(task, dest);
                // WriteGMTask runs inside the sub-item, and its own nested conditions and finish
                // objects open further sub-items within this one.
                WriteGMTask(task, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Retained unknown fields for the collection itself are written after all tasks.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((GMTaskCollect)value, dest);
    }

    /// <summary>
    /// Fills a GMTaskCollect. Field 1 sets m_Count, field 2 reads runs of nested GMTask messages,
    /// and all other fields are kept as extension data.
    /// </summary>
    private static object ReadGMTaskCollect(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (value == null)
                    {
                        GMTaskCollect instance = new GMTaskCollect();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    ((GMTaskCollect)value).m_Count = source.ReadUInt32();
                    continue;
                }
                case 2:
                {
                    if (value == null)
                    {
                        GMTaskCollect instance = new GMTaskCollect();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        value = instance;
                    }
                    GMTaskCollect collect = (GMTaskCollect)value;
                    // Starts from any list already on the collection, or a new empty list, and
                    // appends tasks to it in wire order.
                    System.Collections.Generic.List<GMTask> m_Tasks = collect.m_Tasks;
                    if (m_Tasks == null)
                    {
                        m_Tasks = new System.Collections.Generic.List<GMTask>();
                    }
                    // With fieldNumber 2, TryReadFieldHeader advances only while the next header
                    // is also field 2. Interleaved fields end the run and go back to the outer
                    // switch.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each task is framed by its own sub-item token and read into a new
                        // GMTask. Its nested lists are handled by the field 22 and 23 cases of
                        // ReadGMTask.
                        GMTask task = (GMTask) ReadGMTask(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        m_Tasks.Add(task);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
            }
            // Any field other than 1 or 2 is preserved as extension data on the collection.
            if (value == null)
            {
                GMTaskCollect instance = new GMTaskCollect();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                value = instance;
            }
            source.AppendExtensionData((GMTaskCollect)value);
        }
        // An empty message returns a default GMTaskCollect rather than null when no object was
        // passed in.
        if (value == null)
        {
            GMTaskCollect instance = new GMTaskCollect();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            value = instance;
        }
        return value;
    }
}
