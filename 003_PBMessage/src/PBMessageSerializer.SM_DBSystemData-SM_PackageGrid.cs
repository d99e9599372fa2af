/*
 * Hand-written protobuf-net read and write routines for several message types in the PBMessage
 * namespace, one pair per type on a partial TypeModel class. Each Write method checks the exact
 * runtime type and writes every scalar field with its field number and wire type. It skips null
 * strings and null lists, writes each list element as a length-prefixed nested message through
 * that element's own Write method, and then re-emits any unknown fields kept on the object. Each
 * Read method loops over field headers, creates its target lazily, dispatches by field number and
 * hands nested messages to the element readers between StartSubItem and EndSubItem. Unknown field
 * numbers are kept as extension data, and an empty message still reads back as a new default
 * instance rather than null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::PBMessage;
public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads one SM_DBSystemData. If the caller passes an existing object, fields are merged into
    /// it; otherwise a new instance is built. Fields may arrive in any order, and a scalar that
    /// appears twice keeps the last value read.
    /// </summary>
    private static object ReadSM_DBSystemData(object obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current sub-item or of the stream, which
        // ends the loop. A positive value is the field number, used by the switch.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The object is created only once the first field arrives, and NoteObject
                    // registers it with the reader before any nested read. Every case repeats this
                    // block because any field may come first. This case stores field 1 as count.
                    if (obj == null)
                    {
                        global::PBMessage.SM_DBSystemData obj2 = new global::PBMessage.SM_DBSystemData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_DBSystemData)obj).count = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_DBSystemData obj2 = new global::PBMessage.SM_DBSystemData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Field 2 is a repeated nested message, so each entry on the wire is one
                    // length-delimited SM_DBSystem.
                    List<global::PBMessage.SM_DBSystem> list = ((global::PBMessage.SM_DBSystemData)obj).systems;
                    if (list == null)
                    {
                        list = new List<global::PBMessage.SM_DBSystem>();
                    }
                    // Records the number of the header just consumed, so the loop below continues
                    // only while the next header carries that same number.
                    int fieldNumber = ((ProtoReader)(object)source).FieldNumber;
                    // A do/while is used because the header for the first element has already been
                    // read. TryReadFieldHeader consumes the next header only when it matches
                    // fieldNumber. For example, three consecutive field-2 entries take three
                    // passes here. A field-2 entry that comes after some other field re-enters
                    // this case and is read there.
                    do
                    {
                        List<global::PBMessage.SM_DBSystem> list2 = list;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. EndSubItem returns the reader to the outer message, so the
                        // element reader cannot run on into the parent's later fields.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passes null rather than an existing element.
                        global::PBMessage.SM_DBSystem item = (global::PBMessage.SM_DBSystem)ReadSM_DBSystem(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // Any field number without a case is kept on the object as extension data, which
                // needs the message type to implement IExtensible. The matching Write method
                // appends those bytes again, so a read followed by a write keeps fields this code
                // does not know.
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_DBSystemData obj2 = new global::PBMessage.SM_DBSystemData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_DBSystemData)obj);
                    break;
                }
            }
        }
        // Reached when the input has no fields at all, for example a zero-length sub-item. A
        // default instance is returned instead of null.
        if (obj == null)
        {
            global::PBMessage.SM_DBSystemData obj2 = new global::PBMessage.SM_DBSystemData();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes SM_DynamicPlayerBuff as field 1 roleid, field 2 count, and field 3 as a repeated
    /// nested SM_Buff, followed by any kept unknown fields.
    /// </summary>
    private static void WriteSM_DynamicPlayerBuff(object obj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived type throws through ThrowUnexpectedSubtype,
        // because only this class's fields would otherwise be written.
        if (obj.GetType() != typeof(global::PBMessage.SM_DynamicPlayerBuff))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_DynamicPlayerBuff), obj.GetType());
        }
        global::PBMessage.SM_DynamicPlayerBuff sM_DynamicPlayerBuff = (global::PBMessage.SM_DynamicPlayerBuff)obj;
        int roleid = sM_DynamicPlayerBuff.roleid;
        // Scalars are written even when zero. With WireType.Variant, field 1 gets the header byte
        // 0x08, and a roleid of 300 follows as the bytes 0xAC 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleid, dest);
        // count is unsigned, so it is written as a plain varint with no sign extension. For
        // example, 150 becomes 0x96 0x01, and the largest uint takes five bytes.
        uint count = sM_DynamicPlayerBuff.count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(count, dest);
        // A null list writes nothing, and so does an empty list. The reader therefore cannot tell
        // the two apart.
        List<global::PBMessage.SM_Buff> buff = sM_DynamicPlayerBuff.buff;
        if (buff != null)
        {
            List<global::PBMessage.SM_Buff>.Enumerator enumerator = buff.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::PBMessage.SM_Buff current = enumerator.Current;
                // The header uses WireType.String, the length-delimited type, for a nested
                // message. Field 3 gives the header byte (3 << 3) | 2 = 0x1A.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem opens a length-prefixed region for the element. EndSubItem closes
                // it once WriteSM_Buff has written the element's fields, so the reader can find
                // where the element ends.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                WriteSM_Buff(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Re-emits unknown fields that were captured when the object was read, after all known
        // fields.
        ProtoWriter.AppendExtensionData(sM_DynamicPlayerBuff, dest);
    }
    /// <summary>
    /// Reads SM_DynamicPlayerBuff with the same lazy creation, field dispatch and extension
    /// handling as the other readers in this class.
    /// </summary>
    private static object ReadSM_DynamicPlayerBuff(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as roleid. WriteInt32 sign-extends negative values to 64
                    // bits, so -1 arrives as nine 0xFF bytes and then 0x01, and ReadInt32 narrows
                    // it back to -1.
                    if (obj == null)
                    {
                        global::PBMessage.SM_DynamicPlayerBuff obj2 = new global::PBMessage.SM_DynamicPlayerBuff();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_DynamicPlayerBuff)obj).roleid = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    // Stores field 2 as count through ReadUInt32, matching the unsigned write. The
                    // bytes 0x96 0x01 give 0x16 + 1 × 128 = 150.
                    if (obj == null)
                    {
                        global::PBMessage.SM_DynamicPlayerBuff obj2 = new global::PBMessage.SM_DynamicPlayerBuff();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_DynamicPlayerBuff)obj).count = source.ReadUInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_DynamicPlayerBuff obj2 = new global::PBMessage.SM_DynamicPlayerBuff();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Field 3 entries are SM_Buff messages, read one sub-item at a time.
                    List<global::PBMessage.SM_Buff> list = ((global::PBMessage.SM_DynamicPlayerBuff)obj).buff;
                    if (list == null)
                    {
                        list = new List<global::PBMessage.SM_Buff>();
                    }
                    // Captures field number 3, so that only an unbroken run of field-3 headers is
                    // consumed by the loop.
                    int fieldNumber = ((ProtoReader)(object)source).FieldNumber;
                    do
                    {
                        List<global::PBMessage.SM_Buff> list2 = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each element is read with null as its target, so it is read on its own
                        // rather than merged into an existing SM_Buff.
                        global::PBMessage.SM_Buff item = (global::PBMessage.SM_Buff)ReadSM_Buff(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    // Unknown fields on a player-buff message are stored as extension data rather
                    // than dropped.
                    if (obj == null)
                    {
                        global::PBMessage.SM_DynamicPlayerBuff obj2 = new global::PBMessage.SM_DynamicPlayerBuff();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_DynamicPlayerBuff)obj);
                    break;
                }
            }
        }
        // An empty input still yields a default SM_DynamicPlayerBuff, never null.
        if (obj == null)
        {
            global::PBMessage.SM_DynamicPlayerBuff obj2 = new global::PBMessage.SM_DynamicPlayerBuff();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes SM_IntensifyAttribute_AllRecord as field 1 count and field 2 as repeated
    /// SM_IntensifyAttribute_PerRecord messages.
    /// </summary>
    private static void WriteSM_IntensifyAttribute_AllRecord(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_IntensifyAttribute_AllRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_IntensifyAttribute_AllRecord), obj.GetType());
        }
        global::PBMessage.SM_IntensifyAttribute_AllRecord sM_IntensifyAttribute_AllRecord = (global::PBMessage.SM_IntensifyAttribute_AllRecord)obj;
        int count = sM_IntensifyAttribute_AllRecord.count;
        // count is written even when it is 0, which encodes as 0x08 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);
        List<global::PBMessage.SM_IntensifyAttribute_PerRecord> allRecord = sM_IntensifyAttribute_AllRecord.allRecord;
        // Elements are written in list order, and the reader appends them in the same order.
        if (allRecord != null)
        {
            List<global::PBMessage.SM_IntensifyAttribute_PerRecord>.Enumerator enumerator = allRecord.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::PBMessage.SM_IntensifyAttribute_PerRecord current = enumerator.Current;
                // Field 2 with the length-delimited type gives the header byte 0x12. With an index
                // of 5 and a curLevel of 3, the element encodes as 0x12 0x04 0x08 0x05 0x10 0x03.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // The nested writer fills the region opened by StartSubItem with index and
                // curLevel. The length prefix comes from what it writes.
                WriteSM_IntensifyAttribute_PerRecord(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(sM_IntensifyAttribute_AllRecord, dest);
    }
    /// <summary>
    /// Reads SM_IntensifyAttribute_AllRecord. Scalars are overwritten, and the entries of field 2
    /// are read as SM_IntensifyAttribute_PerRecord sub-items.
    /// </summary>
    private static object ReadSM_IntensifyAttribute_AllRecord(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as count, a signed 32-bit value matching WriteInt32.
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_AllRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_AllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_IntensifyAttribute_AllRecord)obj).count = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_AllRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_AllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Field 2 entries are appended as they are read. Consecutive entries are
                    // handled by the loop below.
                    List<global::PBMessage.SM_IntensifyAttribute_PerRecord> list = ((global::PBMessage.SM_IntensifyAttribute_AllRecord)obj).allRecord;
                    if (list == null)
                    {
                        list = new List<global::PBMessage.SM_IntensifyAttribute_PerRecord>();
                    }
                    int fieldNumber = ((ProtoReader)(object)source).FieldNumber;
                    do
                    {
                        List<global::PBMessage.SM_IntensifyAttribute_PerRecord> list2 = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // ReadSM_IntensifyAttribute_PerRecord with a null target builds a new
                        // record, even for a zero-length sub-item. Each entry on the wire
                        // therefore adds exactly one element.
                        global::PBMessage.SM_IntensifyAttribute_PerRecord item = (global::PBMessage.SM_IntensifyAttribute_PerRecord)ReadSM_IntensifyAttribute_PerRecord(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    // Unrecognised field numbers go to extension data.
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_AllRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_AllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_IntensifyAttribute_AllRecord)obj);
                    break;
                }
            }
        }
        // With no fields, a default SM_IntensifyAttribute_AllRecord is returned.
        if (obj == null)
        {
            global::PBMessage.SM_IntensifyAttribute_AllRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_AllRecord();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes one SM_IntensifyAttribute_PerRecord as field 1 index and field 2 curLevel. Both are
    /// always written, so a record of zeros still takes four bytes: 0x08 0x00 0x10 0x00.
    /// </summary>
    private static void WriteSM_IntensifyAttribute_PerRecord(object obj, ProtoWriter dest)
    {
        // The exact-type check matches the other writers in this class.
        if (obj.GetType() != typeof(global::PBMessage.SM_IntensifyAttribute_PerRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_IntensifyAttribute_PerRecord), obj.GetType());
        }
        global::PBMessage.SM_IntensifyAttribute_PerRecord sM_IntensifyAttribute_PerRecord = (global::PBMessage.SM_IntensifyAttribute_PerRecord)obj;
        int index = sM_IntensifyAttribute_PerRecord.index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(index, dest);
        // curLevel goes to field 2, header byte 0x10. A curLevel of 3 adds 0x10 0x03.
        int curLevel = sM_IntensifyAttribute_PerRecord.curLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(curLevel, dest);
        // Kept unknown fields follow the two known ones.
        ProtoWriter.AppendExtensionData(sM_IntensifyAttribute_PerRecord, dest);
    }
    /// <summary>
    /// Reads one SM_IntensifyAttribute_PerRecord. It is called with null from
    /// ReadSM_IntensifyAttribute_AllRecord, so it normally creates its own instance.
    /// </summary>
    private static object ReadSM_IntensifyAttribute_PerRecord(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as index. If index appears twice, the later value replaces
                    // the earlier one.
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_PerRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_PerRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_IntensifyAttribute_PerRecord)obj).index = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    // Stores field 2 as curLevel.
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_PerRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_PerRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_IntensifyAttribute_PerRecord)obj).curLevel = source.ReadInt32();
                    break;
                }
                default:
                {
                    // Other field numbers are kept as extension data on the record.
                    if (obj == null)
                    {
                        global::PBMessage.SM_IntensifyAttribute_PerRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_PerRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_IntensifyAttribute_PerRecord)obj);
                    break;
                }
            }
        }
        // A zero-length record sub-item ends here with index and curLevel at their defaults.
        if (obj == null)
        {
            global::PBMessage.SM_IntensifyAttribute_PerRecord obj2 = new global::PBMessage.SM_IntensifyAttribute_PerRecord();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes SM_MessageSourceAllRecord as field 1 record_count and field 2 as repeated
    /// SM_MessageSourceRecord messages.
    /// </summary>
    private static void WriteSM_MessageSourceAllRecord(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_MessageSourceAllRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_MessageSourceAllRecord), obj.GetType());
        }
        global::PBMessage.SM_MessageSourceAllRecord sM_MessageSourceAllRecord = (global::PBMessage.SM_MessageSourceAllRecord)obj;
        // record_count is written from its own field, separately from the list below.
        int record_count = sM_MessageSourceAllRecord.record_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(record_count, dest);
        List<global::PBMessage.SM_MessageSourceRecord> record = sM_MessageSourceAllRecord.record;
        // A null record list writes no field-2 entries.
        if (record != null)
        {
            List<global::PBMessage.SM_MessageSourceRecord>.Enumerator enumerator = record.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::PBMessage.SM_MessageSourceRecord current = enumerator.Current;
                // The header byte is 0x12, followed by the length of the nested record.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // Each record's fields are written inside its own length-prefixed region.
                WriteSM_MessageSourceRecord(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Kept unknown fields go last.
        ProtoWriter.AppendExtensionData(sM_MessageSourceAllRecord, dest);
    }
    /// <summary>
    /// Reads SM_MessageSourceAllRecord. Field 1 sets record_count, and field 2 entries are read as
    /// SM_MessageSourceRecord sub-items.
    /// </summary>
    private static object ReadSM_MessageSourceAllRecord(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as record_count.
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceAllRecord obj2 = new global::PBMessage.SM_MessageSourceAllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_MessageSourceAllRecord)obj).record_count = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceAllRecord obj2 = new global::PBMessage.SM_MessageSourceAllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // The @ prefix only escapes the identifier. It is the same record field that
                    // the writer reads.
                    List<global::PBMessage.SM_MessageSourceRecord> list = ((global::PBMessage.SM_MessageSourceAllRecord)obj).@record;
                    if (list == null)
                    {
                        list = new List<global::PBMessage.SM_MessageSourceRecord>();
                    }
                    // Restricts the loop to consecutive field-2 headers.
                    int fieldNumber = ((ProtoReader)(object)source).FieldNumber;
                    do
                    {
                        List<global::PBMessage.SM_MessageSourceRecord> list2 = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // The element reader is given null, so it builds a new
                        // SM_MessageSourceRecord for each entry.
                        global::PBMessage.SM_MessageSourceRecord item = (global::PBMessage.SM_MessageSourceRecord)ReadSM_MessageSourceRecord(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    // Unknown fields are stored as extension data on the container.
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceAllRecord obj2 = new global::PBMessage.SM_MessageSourceAllRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_MessageSourceAllRecord)obj);
                    break;
                }
            }
        }
        // No fields read yields a default container rather than null.
        if (obj == null)
        {
            global::PBMessage.SM_MessageSourceAllRecord obj2 = new global::PBMessage.SM_MessageSourceAllRecord();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes SM_MessageSourceRecord as field 1 id (int64), field 2 content (string), field 3 tag
    /// (int32) and field 4 send_time (string). The two string fields are skipped when null.
    /// </summary>
    private static void WriteSM_MessageSourceRecord(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_MessageSourceRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_MessageSourceRecord), obj.GetType());
        }
        global::PBMessage.SM_MessageSourceRecord sM_MessageSourceRecord = (global::PBMessage.SM_MessageSourceRecord)obj;
        // id is written through WriteInt64, so values beyond the 32-bit range keep their full
        // width. A negative id takes ten bytes.
        long id = sM_MessageSourceRecord.id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(id, dest);
        string text = sM_MessageSourceRecord.content;
        // A null content writes no field 2 at all. An empty string is still written as 0x12 0x00.
        if (text != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            // The string is written with a length prefix. "hi" in field 2 gives 0x12 0x02 0x68
            // 0x69.
            ProtoWriter.WriteString(text, dest);
        }
        // tag is always written as field 3, header byte 0x18.
        int tag = sM_MessageSourceRecord.tag;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(tag, dest);
        string text2 = sM_MessageSourceRecord.send_time;
        // send_time is handled like content, under field 4 with header byte 0x22.
        if (text2 != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        // Kept unknown fields follow field 4.
        ProtoWriter.AppendExtensionData(sM_MessageSourceRecord, dest);
    }
    /// <summary>
    /// Reads SM_MessageSourceRecord. Fields missing from the input keep whatever value the object
    /// already had: the type's defaults for a new instance, or the caller's values when merging.
    /// </summary>
    private static object ReadSM_MessageSourceRecord(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 through ReadInt64, matching the 64-bit write of id.
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_MessageSourceRecord)obj).id = source.ReadInt64();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    global::PBMessage.SM_MessageSourceRecord sM_MessageSourceRecord = (global::PBMessage.SM_MessageSourceRecord)obj;
                    // The value is assigned only when ReadString returns non-null. An empty string
                    // does replace content.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        sM_MessageSourceRecord.content = text;
                    }
                    break;
                }
                case 3:
                {
                    // Stores field 3 as tag.
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_MessageSourceRecord)obj).tag = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    global::PBMessage.SM_MessageSourceRecord sM_MessageSourceRecord = (global::PBMessage.SM_MessageSourceRecord)obj;
                    // Same null handling as content, applied to send_time from field 4.
                    string text = source.ReadString();
                    if (text != null)
                    {
                        sM_MessageSourceRecord.send_time = text;
                    }
                    break;
                }
                default:
                {
                    // Any other field number is kept as extension data.
                    if (obj == null)
                    {
                        global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_MessageSourceRecord)obj);
                    break;
                }
            }
        }
        // An empty sub-item still produces a record object, so the container never receives a null
        // element from this path.
        if (obj == null)
        {
            global::PBMessage.SM_MessageSourceRecord obj2 = new global::PBMessage.SM_MessageSourceRecord();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes SM_PackageData as field 1 count and field 2 as repeated SM_PackageGrid messages.
    /// </summary>
    private static void WriteSM_PackageData(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_PackageData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_PackageData), obj.GetType());
        }
        global::PBMessage.SM_PackageData sM_PackageData = (global::PBMessage.SM_PackageData)obj;
        // count is written even when it is 0.
        int count = sM_PackageData.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);
        List<global::PBMessage.SM_PackageGrid> grid = sM_PackageData.grid;
        // With a null grid list, only count and any extension data are written.
        if (grid != null)
        {
            List<global::PBMessage.SM_PackageGrid>.Enumerator enumerator = grid.GetEnumerator();
            while (enumerator.MoveNext())
            {
                global::PBMessage.SM_PackageGrid current = enumerator.Current;
                // Each grid entry gets header byte 0x12 and a length prefix. A grid whose nine
                // values are all zero has an 18-byte body, so the entry takes 20 bytes in total.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // WriteSM_PackageGrid fills the sub-item with the grid's nine scalar fields.
                WriteSM_PackageGrid(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(sM_PackageData, dest);
    }
    /// <summary>
    /// Reads SM_PackageData. Field 1 sets count, and field 2 entries are read as SM_PackageGrid
    /// sub-items.
    /// </summary>
    private static object ReadSM_PackageData(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as count.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageData obj2 = new global::PBMessage.SM_PackageData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageData)obj).count = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageData obj2 = new global::PBMessage.SM_PackageData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    // Grid entries are appended in wire order, and a later run of field 2 adds to
                    // the same list.
                    List<global::PBMessage.SM_PackageGrid> list = ((global::PBMessage.SM_PackageData)obj).grid;
                    if (list == null)
                    {
                        list = new List<global::PBMessage.SM_PackageGrid>();
                    }
                    int fieldNumber = ((ProtoReader)(object)source).FieldNumber;
                    do
                    {
                        List<global::PBMessage.SM_PackageGrid> list2 = list;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Each grid is read into a new SM_PackageGrid, because the target passed
                        // is null.
                        global::PBMessage.SM_PackageGrid item = (global::PBMessage.SM_PackageGrid)ReadSM_PackageGrid(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                {
                    // Unknown fields are kept on the SM_PackageData object.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageData obj2 = new global::PBMessage.SM_PackageData();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_PackageData)obj);
                    break;
                }
            }
        }
        // An empty message gives a default SM_PackageData.
        if (obj == null)
        {
            global::PBMessage.SM_PackageData obj2 = new global::PBMessage.SM_PackageData();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
    /// <summary>
    /// Writes the nine scalar fields of SM_PackageGrid as field numbers 1 to 9, in that order. All
    /// of them are written unconditionally, with header bytes from 0x08 for field 1 up to 0x48 for
    /// field 9.
    /// </summary>
    private static void WriteSM_PackageGrid(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.SM_PackageGrid))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_PackageGrid), obj.GetType());
        }
        global::PBMessage.SM_PackageGrid sM_PackageGrid = (global::PBMessage.SM_PackageGrid)obj;
        int m_RoleID = sM_PackageGrid.m_RoleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_RoleID, dest);
        // m_GMID is the only 64-bit field here, written with WriteInt64 under field 2.
        long m_GMID = sM_PackageGrid.m_GMID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(m_GMID, dest);
        int m_TypeID = sM_PackageGrid.m_TypeID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_TypeID, dest);
        int m_PackID = sM_PackageGrid.m_PackID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_PackID, dest);
        // m_Grid is written under field 5, header byte 0x28.
        int m_Grid = sM_PackageGrid.m_Grid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Grid, dest);
        int m_Count = sM_PackageGrid.m_Count;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Count, dest);
        int m_Bind = sM_PackageGrid.m_Bind;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Bind, dest);
        int m_Seal = sM_PackageGrid.m_Seal;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Seal, dest);
        // m_Indate is field 9: (9 << 3) | 0 = 0x48.
        int m_Indate = sM_PackageGrid.m_Indate;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_Indate, dest);
        // Kept unknown fields follow field 9.
        ProtoWriter.AppendExtensionData(sM_PackageGrid, dest);
    }
    /// <summary>
    /// Reads SM_PackageGrid by assigning one member per known field number. The reader does not
    /// depend on the writer's order of fields 1 to 9. Members absent from the input keep the value
    /// the object already had.
    /// </summary>
    private static object ReadSM_PackageGrid(object obj, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Stores field 1 as m_RoleID.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_RoleID = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    // Stores field 2 as m_GMID through ReadInt64, matching the 64-bit write.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_GMID = source.ReadInt64();
                    break;
                }
                case 3:
                {
                    // Stores field 3 as m_TypeID.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_TypeID = source.ReadInt32();
                    break;
                }
                case 4:
                {
                    // Stores field 4 as m_PackID.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_PackID = source.ReadInt32();
                    break;
                }
                case 5:
                {
                    // Stores field 5 as m_Grid.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_Grid = source.ReadInt32();
                    break;
                }
                case 6:
                {
                    // Stores field 6 as m_Count.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_Count = source.ReadInt32();
                    break;
                }
                case 7:
                {
                    // Stores field 7 as m_Bind.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_Bind = source.ReadInt32();
                    break;
                }
                case 8:
                {
                    // Stores field 8 as m_Seal.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_Seal = source.ReadInt32();
                    break;
                }
                case 9:
                {
                    // Stores field 9 as m_Indate. The header byte 0x48 maps back to this case.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    ((global::PBMessage.SM_PackageGrid)obj).m_Indate = source.ReadInt32();
                    break;
                }
                default:
                {
                    // Field numbers above 9, or any others without a case, are kept as extension
                    // data.
                    if (obj == null)
                    {
                        global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
                        ProtoReader.NoteObject(obj2, source);
                        obj = obj2;
                    }
                    source.AppendExtensionData((IExtensible)(global::PBMessage.SM_PackageGrid)obj);
                    break;
                }
            }
        }
        // A zero-length grid sub-item returns a default SM_PackageGrid, so ReadSM_PackageData
        // still adds one element for it.
        if (obj == null)
        {
            global::PBMessage.SM_PackageGrid obj2 = new global::PBMessage.SM_PackageGrid();
            ProtoReader.NoteObject(obj2, source);
            obj = obj2;
        }
        return obj;
    }
}
