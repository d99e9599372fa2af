/*
 * Converts PBMessage game-data objects to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as part of a TypeModel. Each Read method walks the field headers of
 * one message and creates the instance lazily on the first field it sees. It assigns the field
 * numbers it knows and hands unknown ones to AppendExtensionData, so they survive a later write.
 * Each Write method first insists on the exact runtime type, then emits its fields with their
 * headers, and finally appends any stored extension data. Nested lists are written as repeated
 * length-delimited sub-messages, using the element type's Write method between StartSubItem and
 * EndSubItem, and are read back the same way. No state is shared between methods; all progress
 * lives in the reader or writer passed in.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Decodes a GM_DBAdditionItem into obj if the caller supplies one, or otherwise into a new
    /// instance; fields present in the stream overwrite the current values and absent ones keep
    /// them. Field 1 is read as a 64-bit value and fields 2 to 12 as 32-bit varints; if a field
    /// number repeats, the last occurrence wins because each case simply assigns.
    /// </summary>
    private static object ReadGM_DBAdditionItem(object obj, ProtoReader source) {
        int num;
        // ReadFieldHeader yields the next field number, and 0 once the message or the enclosing
        // sub-item is exhausted, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // The instance is created only when a field actually arrives, and NoteObject
                    // registers it with the reader right away, before any of its values are read;
                    // the same guard is repeated in every case because any field may come first.
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).gmid = source.ReadInt64();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).type = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).roleid = source.ReadInt32();
                    continue;
                }
                case 4: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).property1 = source.ReadInt32();
                    continue;
                }
                case 5: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).level1 = source.ReadInt32();
                    continue;
                }
                case 6: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).value1 = source.ReadInt32();
                    continue;
                }
                case 7: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).property2 = source.ReadInt32();
                    continue;
                }
                case 8: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).level2 = source.ReadInt32();
                    continue;
                }
                case 9: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).value2 = source.ReadInt32();
                    continue;
                }
                case 10: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).property3 = source.ReadInt32();
                    continue;
                }
                case 11: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).level3 = source.ReadInt32();
                    continue;
                }
                case 12: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAdditionItem)obj).value3 = source.ReadInt32();
                    continue;
                }
                // Unknown field numbers, for example 13, are not dropped but stored on the message
                // through AppendExtensionData, so the write side can emit them again.
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBAdditionItem)obj);
                    continue;
                }
            }
        }
        // Reached with obj still null only when the stream held no fields at all, as with a
        // zero-length sub-message; an empty default instance is returned, so this method never
        // returns null.
        if (obj == null) { object z = new PBMessage.GM_DBAdditionItem(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBAllGangSkill: roleId as field 1, count as field 2, then each skills entry as
    /// field 3. The integer fields are written even when zero, and obj must be non-null because
    /// GetType is called on it at once.
    /// </summary>
    private static void WriteGM_DBAllGangSkill(object obj, ProtoWriter dest) {
        // Only the exact type is accepted; an instance of a subclass makes ThrowUnexpectedSubtype
        // throw, because this routine writes only the fields declared on GM_DBAllGangSkill.
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBAllGangSkill)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBAllGangSkill), obj.GetType());
        {
            int val = ((PBMessage.GM_DBAllGangSkill)obj).roleId;
            // The header packs field number and wire type into one varint, here (1 << 3) | 0 = 8.
            // Following the protobuf encoding, a negative int32 is sign-extended on the wire, so a
            // roleId of -1 takes ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBAllGangSkill)obj).count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        System.Collections.Generic.List<PBMessage.GM_DBGangSkill> list = ((PBMessage.GM_DBAllGangSkill)obj).skills;
        // A null list and an empty list both write nothing, so a reader cannot tell them apart;
        // count is written from its own member and is not derived from the list length.
        if (list != null)
        {
            System.Collections.Generic.List<PBMessage.GM_DBGangSkill>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext()) {
                PBMessage.GM_DBGangSkill item = en.Current;
            // Each element gets its own field-3 header with wire type String, meaning
            // length-delimited, giving the tag byte (3 << 3) | 2 = 26. StartSubItem and EndSubItem
            // bracket the nested write so that the element's byte length becomes its prefix.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken st = ProtoWriter.StartSubItem(item, dest);
                    WriteGM_DBGangSkill(item, dest);
            ProtoWriter.EndSubItem(st, dest);
            }
        }
        // Written last, after the known fields, so unknown fields captured by an earlier read of
        // this instance reappear in the output.
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBAllGangSkill)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBAllGangSkill with the same lazy creation and extension-data handling as the
    /// other readers; field 3 occurs once per skill entry.
    /// </summary>
    private static object ReadGM_DBAllGangSkill(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBAllGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAllGangSkill)obj).roleId = source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBAllGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBAllGangSkill)obj).count = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) { object z = new PBMessage.GM_DBAllGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    {
                        System.Collections.Generic.List<PBMessage.GM_DBGangSkill> list = ((PBMessage.GM_DBAllGangSkill)obj).skills;
                        if (list == null) list = new System.Collections.Generic.List<PBMessage.GM_DBGangSkill>();
                        // FieldNumber is the number of the header just read (3). It lets the loop
                        // below keep consuming back-to-back field-3 entries without returning to
                        // the outer switch.
                        int fieldNum = source.FieldNumber;
                        // Each pass limits the reader to one length-delimited entry and decodes it
                        // with ReadGM_DBGangSkill, starting from null so every element is a fresh
                        // instance, then closes the sub-item. TryReadFieldHeader advances only
                        // when the next header is field 3 again; any other header is left for the
                        // outer loop.
                        do {
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            list.Add((PBMessage.GM_DBGangSkill)ReadGM_DBGangSkill(null, source));
                            ProtoReader.EndSubItem(st, source);
                        } while (source.TryReadFieldHeader(fieldNum));
                    }
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBAllGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBAllGangSkill)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBAllGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGangActive as three int32 varints: roleId as field 1, luckNum as 2 and
    /// luckTime as 3, all written even when zero.
    /// </summary>
    private static void WriteGM_DBGangActive(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGangActive)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGangActive), obj.GetType());
        {
            int val = ((PBMessage.GM_DBGangActive)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGangActive)obj).luckNum;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGangActive)obj).luckTime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGangActive)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBGangActive; only fields 1 to 3 are mapped, and any other number lands in
    /// extension data.
    /// </summary>
    private static object ReadGM_DBGangActive(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangActive(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangActive)obj).roleId = source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangActive(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangActive)obj).luckNum = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangActive(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangActive)obj).luckTime = source.ReadInt32();
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangActive(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGangActive)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGangActive(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGangExit: roleId as field 1 and exitTime as field 2, both as int32 varints,
    /// followed by any stored extension data.
    /// </summary>
    private static void WriteGM_DBGangExit(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGangExit)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGangExit), obj.GetType());
        {
            int val = ((PBMessage.GM_DBGangExit)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGangExit)obj).exitTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGangExit)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBGangExit into obj or a new instance; if the stream has no fields, it still
    /// returns an empty instance.
    /// </summary>
    private static object ReadGM_DBGangExit(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangExit(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangExit)obj).roleId = source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangExit(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangExit)obj).exitTime = source.ReadInt32();
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangExit(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGangExit)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGangExit(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes one GM_DBGangSkill. WriteGM_DBAllGangSkill calls it for every skills entry inside an
    /// open sub-item, so this method writes only the fields and no length of its own.
    /// </summary>
    private static void WriteGM_DBGangSkill(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGangSkill)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGangSkill), obj.GetType());
        {
            int val = ((PBMessage.GM_DBGangSkill)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGangSkill)obj).skillId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGangSkill)obj).skillLv;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGangSkill)obj, dest);
    }
    /// <summary>
    /// Decodes one GM_DBGangSkill. When called from ReadGM_DBAllGangSkill, the reader is bounded to
    /// one entry, so ReadFieldHeader returns 0 at that entry's end rather than at the end of the
    /// whole message.
    /// </summary>
    private static object ReadGM_DBGangSkill(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangSkill)obj).roleId = source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangSkill)obj).skillId = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGangSkill)obj).skillLv = source.ReadInt32();
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGangSkill)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGangSkill(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGemInfo: count as field 1, then every gem entry as a length-delimited field 2
    /// written by WriteGM_DBGemItem.
    /// </summary>
    private static void WriteGM_DBGemInfo(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGemInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGemInfo), obj.GetType());
        {
            int val = ((PBMessage.GM_DBGemInfo)obj).count;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        // A null list writes nothing. The count field comes from the count member, not from the
        // list length, so the two can differ on the wire.
        System.Collections.Generic.List<PBMessage.GM_DBGemItem> list = ((PBMessage.GM_DBGemInfo)obj).gem;
        if (list != null)
        {
            System.Collections.Generic.List<PBMessage.GM_DBGemItem>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext()) {
                PBMessage.GM_DBGemItem item = en.Current;
            // Field 2 with wire type String gives the tag byte (2 << 3) | 2 = 18 before each gem
            // entry.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken st = ProtoWriter.StartSubItem(item, dest);
                    WriteGM_DBGemItem(item, dest);
            ProtoWriter.EndSubItem(st, dest);
            }
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGemInfo)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBGemInfo; field 2 entries are nested GM_DBGemItem messages, and consecutive
    /// ones are read in a single pass.
    /// </summary>
    private static object ReadGM_DBGemInfo(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemInfo(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemInfo)obj).count = source.ReadInt32();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemInfo(); ProtoReader.NoteObject(z, source); obj = z; }
                    {
                        System.Collections.Generic.List<PBMessage.GM_DBGemItem> list = ((PBMessage.GM_DBGemInfo)obj).gem;
                        if (list == null) list = new System.Collections.Generic.List<PBMessage.GM_DBGemItem>();
                        int fieldNum = source.FieldNumber;
                        // The body runs at least once because the field-2 header has already been
                        // consumed; each further pass needs another field-2 header directly after
                        // the previous entry.
                        do {
                            SubItemToken st = ProtoReader.StartSubItem(source);
                            list.Add((PBMessage.GM_DBGemItem)ReadGM_DBGemItem(null, source));
                            ProtoReader.EndSubItem(st, source);
                        } while (source.TryReadFieldHeader(fieldNum));
                    }
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemInfo(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGemInfo)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGemInfo(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGemItem: gmid as a 64-bit varint in field 1, then type, roleid and hole1 to
    /// hole5 as int32 varints in fields 2 to 8.
    /// </summary>
    private static void WriteGM_DBGemItem(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGemItem)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGemItem), obj.GetType());
        {
            // gmid is the only 64-bit field here; WriteInt64 keeps all 64 bits, and
            // ReadGM_DBGemItem uses ReadInt64 for field 1 to get them back.
            long val = ((PBMessage.GM_DBGemItem)obj).gmid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).roleid;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).hole1;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).hole2;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).hole3;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).hole4;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = ((PBMessage.GM_DBGemItem)obj).hole5;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGemItem)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBGemItem, mapping fields 1 to 8 onto the same members and numbering that
    /// WriteGM_DBGemItem uses.
    /// </summary>
    private static object ReadGM_DBGemItem(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).gmid = source.ReadInt64();
                    continue;
                }
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).type = source.ReadInt32();
                    continue;
                }
                case 3: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).roleid = source.ReadInt32();
                    continue;
                }
                case 4: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).hole1 = source.ReadInt32();
                    continue;
                }
                case 5: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).hole2 = source.ReadInt32();
                    continue;
                }
                case 6: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).hole3 = source.ReadInt32();
                    continue;
                }
                case 7: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).hole4 = source.ReadInt32();
                    continue;
                }
                case 8: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGemItem)obj).hole5 = source.ReadInt32();
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGemItem)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGemItem(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGWinOpenClose; its only member, fbid, goes out under number 2, which matches
    /// case 2 in ReadGM_DBGWinOpenClose, and field number 1 is not written.
    /// </summary>
    private static void WriteGM_DBGWinOpenClose(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGWinOpenClose)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGWinOpenClose), obj.GetType());
        {
            int val = ((PBMessage.GM_DBGWinOpenClose)obj).fbid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(val, dest);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGWinOpenClose)obj, dest);
    }
    /// <summary>
    /// Decodes a GM_DBGWinOpenClose; only field 2 is mapped, so field 1 or any other number is kept
    /// as extension data.
    /// </summary>
    private static object ReadGM_DBGWinOpenClose(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 2: {
                    if (obj == null) { object z = new PBMessage.GM_DBGWinOpenClose(); ProtoReader.NoteObject(z, source); obj = z; }
                    ((PBMessage.GM_DBGWinOpenClose)obj).fbid = source.ReadInt32();
                    continue;
                }
                default: {
                    if (obj == null) { object z = new PBMessage.GM_DBGWinOpenClose(); ProtoReader.NoteObject(z, source); obj = z; }
                    source.AppendExtensionData((PBMessage.GM_DBGWinOpenClose)obj);
                    continue;
                }
            }
        }
        if (obj == null) { object z = new PBMessage.GM_DBGWinOpenClose(); ProtoReader.NoteObject(z, source); obj = z; }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_DBGWinReturn. Unlike the other writers here, it skips the scalar fields when
    /// they hold their default of false or 0, so an instance with all defaults and no strings
    /// produces only its extension data.
    /// </summary>
    private static void WriteGM_DBGWinReturn(object obj, ProtoWriter dest) {
        if ((object)obj.GetType() != typeof(PBMessage.GM_DBGWinReturn)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_DBGWinReturn), obj.GetType());
        // Each string in dbgWinPackage becomes its own field-1 entry in list order, with tag byte
        // (1 << 3) | 2 = 10; a null or empty list writes no entries.
        System.Collections.Generic.List<string> list = ((PBMessage.GM_DBGWinReturn)obj).dbgWinPackage;
        if (list != null)
        {
            System.Collections.Generic.List<string>.Enumerator en = list.GetEnumerator();
            while (en.MoveNext()) {
                string item = en.Current;
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(item, dest);
            }
        }
        {
            bool val = ((PBMessage.GM_DBGWinReturn)obj).isopen;
            // isopen is written as field 2 only when true; false leaves no bytes at all.
            if (val != false) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(val, dest);
            }
        }
        {
            uint val = ((PBMessage.GM_DBGWinReturn)obj).width;
            // width, hight, fbtypeid and fbid are unsigned and follow the same skip-if-zero rule.
            // For example, width 800 is written as header 24 followed by the varint bytes 0xA0
            // 0x06.
            if (val != (uint)0U) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            uint val = ((PBMessage.GM_DBGWinReturn)obj).hight;
            if (val != (uint)0U) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            uint val = ((PBMessage.GM_DBGWinReturn)obj).fbtypeid;
            if (val != (uint)0U) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
            }
        }
        {
            uint val = ((PBMessage.GM_DBGWinReturn)obj).fbid;
            if (val != (uint)0U) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(val, dest);
            }
        }
        // Appended after the known fields, as in every writer here, so unknown fields kept from an
        // earlier read are written back out.
        ProtoWriter.AppendExtensionData((PBMessage.GM_DBGWinReturn)obj, dest);
    }
}
