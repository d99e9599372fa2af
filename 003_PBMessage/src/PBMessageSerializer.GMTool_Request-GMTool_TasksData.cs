/*
 * Encodes and decodes the GMTool_ message types in protobuf-net's low-level wire format, with one
 * Write and one Read method per message type inside this partial TypeModel. Each Write method
 * rejects any runtime type other than the exact message class. It then emits the known fields in
 * ascending field-number order and appends any retained unknown fields. Each Read method loops
 * over field headers, creates and registers the message only when the first field arrives, stores
 * known fields and routes all others into extension data. The list-holding messages nest their
 * entries as length-delimited sub-items and hand each entry to that item type's own Write or Read
 * method.
 */
using PBMessage;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Writes roleid as field 1 with varint wire type, even when it is zero, so a decoder always
    /// receives it. Example: roleid 300 becomes the tag byte 0x08 followed by the varint bytes 0xAC
    /// 0x02, three bytes in all.
    /// </summary>
    private static void WriteGMTool_Request(object obj, ProtoBuf.ProtoWriter writer) {
        // The comparison is on exact types, so an instance of a subclass is rejected rather than
        // written as its base message.
        if (obj.GetType() != typeof(PBMessage.GMTool_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_Request), obj.GetType());
        }
        uint roleid = ((PBMessage.GMTool_Request)obj).roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(roleid, writer);
        // Re-emits the fields that a Read method stored as extension data, so fields this
        // serializer does not know survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Merges into obj when the caller passes an instance, and otherwise builds one. The loop ends
    /// when ReadFieldHeader returns zero or less, which happens at the end of the message or of the
    /// enclosing sub-item.
    /// </summary>
    private static object ReadGMTool_Request(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                // The message exists only once a field arrives, and NoteObject receives it before
                // any value is stored on it.
                if (obj == null) {
                    PBMessage.GMTool_Request message = new PBMessage.GMTool_Request();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_Request)obj).roleid = reader.ReadUInt32();
                continue;
            }
            // Every field number other than 1 lands here. The message is still created if needed,
            // and the raw field is kept as extension data instead of being dropped.
            if (obj == null) {
                PBMessage.GMTool_Request message = new PBMessage.GMTool_Request();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        // Reached only when the input held no fields at all, for example an empty sub-item, so the
        // caller gets a message with default values instead of null.
        if (obj == null) {
            PBMessage.GMTool_Request message = new PBMessage.GMTool_Request();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Only connect is written unconditionally. role_name is left out when null, and seal_end_time
    /// and action are left out when zero, so a reader into a fresh instance sees the type defaults
    /// for them. Example: role_name "ab", seal_end_time 0, connect 5 and action 1 give 0A 02 61 62,
    /// then 18 05, then 20 01.
    /// </summary>
    private static void WriteGMTool_Seal_Player_Request(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_Seal_Player_Request)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_Seal_Player_Request), obj.GetType());
        }
        string roleName = ((PBMessage.GMTool_Seal_Player_Request)obj).role_name;
        // An empty string is not null, so it is still written as field 1 with a length prefix of
        // zero.
        if (roleName != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(roleName, writer);
        }
        int sealEndTime = ((PBMessage.GMTool_Seal_Player_Request)obj).seal_end_time;
        // A zero time is indistinguishable on the wire from an absent one, because the field is
        // simply not written.
        if (sealEndTime != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(sealEndTime, writer);
        }
        uint connect = ((PBMessage.GMTool_Seal_Player_Request)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        int action = ((PBMessage.GMTool_Seal_Player_Request)obj).action;
        if (action != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(action, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Fields may arrive in any order, because each case is picked by field number. If the same
    /// scalar field appears twice, the later value overwrites the earlier one.
    /// </summary>
    private static object ReadGMTool_Seal_Player_Request(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    PBMessage.GMTool_Seal_Player_Request target = (PBMessage.GMTool_Seal_Player_Request)obj;
                    string roleName = reader.ReadString();
                    // Because of this null check, a null read leaves any existing role_name in
                    // place when merging into an instance the caller passed in.
                    if (roleName != null) {
                        target.role_name = roleName;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_Seal_Player_Request)obj).seal_end_time = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_Seal_Player_Request)obj).connect = reader.ReadUInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_Seal_Player_Request)obj).action = reader.ReadInt32();
                    break;
                }
                // Unknown field numbers, including any beyond 4, are kept as extension data on the
                // message, which WriteGMTool_Seal_Player_Request later appends back.
                default: {
                    if (obj == null) {
                        PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        // An input with no fields still yields a registered, default-valued message, never null.
        if (obj == null) {
            PBMessage.GMTool_Seal_Player_Request message = new PBMessage.GMTool_Seal_Player_Request();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// All three fields are written even when zero, as connect, operation_result and accountid in
    /// fields 1 to 3. Example: connect 1, operation_result 0 and accountid 7 give 08 01 10 00 18
    /// 07, six bytes.
    /// </summary>
    private static void WriteGMTool_SealAccountReturn(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_SealAccountReturn)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_SealAccountReturn), obj.GetType());
        }
        uint connect = ((PBMessage.GMTool_SealAccountReturn)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        int operationResult = ((PBMessage.GMTool_SealAccountReturn)obj).operation_result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(operationResult, writer);
        int accountid = ((PBMessage.GMTool_SealAccountReturn)obj).accountid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(accountid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Uses an if/continue chain instead of a switch, with the same effect. Each continue jumps
    /// back to read the next header, so a known field never reaches the extension-data step.
    /// </summary>
    private static object ReadGMTool_SealAccountReturn(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    PBMessage.GMTool_SealAccountReturn message = new PBMessage.GMTool_SealAccountReturn();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_SealAccountReturn)obj).connect = reader.ReadUInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    PBMessage.GMTool_SealAccountReturn message = new PBMessage.GMTool_SealAccountReturn();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_SealAccountReturn)obj).operation_result = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    PBMessage.GMTool_SealAccountReturn message = new PBMessage.GMTool_SealAccountReturn();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_SealAccountReturn)obj).accountid = reader.ReadInt32();
                continue;
            }
            // Only field numbers other than 1, 2 and 3 get this far.
            if (obj == null) {
                PBMessage.GMTool_SealAccountReturn message = new PBMessage.GMTool_SealAccountReturn();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        // An empty input still produces a message, so callers never have to test for null.
        if (obj == null) {
            PBMessage.GMTool_SealAccountReturn message = new PBMessage.GMTool_SealAccountReturn();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// connect, kindid and shopid are always written, and position only when it is non-zero.
    /// Example: connect 2, kindid 3, shopid 4 and position 0 give 08 02 10 03 18 04. When that is
    /// read back, position keeps whatever value the target instance already had.
    /// </summary>
    private static void WriteGMTool_ShopIndex(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_ShopIndex)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_ShopIndex), obj.GetType());
        }
        uint connect = ((PBMessage.GMTool_ShopIndex)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        int kindid = ((PBMessage.GMTool_ShopIndex)obj).kindid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(kindid, writer);
        int shopid = ((PBMessage.GMTool_ShopIndex)obj).shopid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(shopid, writer);
        int position = ((PBMessage.GMTool_ShopIndex)obj).position;
        // Writing position only when it is non-zero is the one place in this method where a zero
        // value and an absent field look the same on the wire.
        if (position != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(position, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Same lazy-create and merge pattern as the other readers. The switch only chooses which
    /// member receives the decoded varint.
    /// </summary>
    private static object ReadGMTool_ShopIndex(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_ShopIndex)obj).connect = reader.ReadUInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_ShopIndex)obj).kindid = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_ShopIndex)obj).shopid = reader.ReadInt32();
                    break;
                }
                case 4: {
                    if (obj == null) {
                        PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_ShopIndex)obj).position = reader.ReadInt32();
                    break;
                }
                // Unrecognised fields are preserved as extension data instead of failing the read.
                default: {
                    if (obj == null) {
                        PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null) {
            PBMessage.GMTool_ShopIndex message = new PBMessage.GMTool_ShopIndex();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes skill_id and skill_level as fields 1 and 2, even when zero. WriteGMTool_SkillsData
    /// calls this for each list entry inside a sub-item. Example: skill_id 5 and skill_level 2 give
    /// the body 08 05 10 02.
    /// </summary>
    private static void WriteGMTool_SkillItem(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_SkillItem)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_SkillItem), obj.GetType());
        }
        int skillId = ((PBMessage.GMTool_SkillItem)obj).skill_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(skillId, writer);
        int skillLevel = ((PBMessage.GMTool_SkillItem)obj).skill_level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(skillLevel, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// ReadGMTool_SkillsData calls this with null, so each list entry becomes a new instance.
    /// Inside a sub-item the loop stops at that entry's end, because the reader reports no further
    /// header past the sub-item's length.
    /// </summary>
    private static object ReadGMTool_SkillItem(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    PBMessage.GMTool_SkillItem message = new PBMessage.GMTool_SkillItem();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_SkillItem)obj).skill_id = reader.ReadInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    PBMessage.GMTool_SkillItem message = new PBMessage.GMTool_SkillItem();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_SkillItem)obj).skill_level = reader.ReadInt32();
                continue;
            }
            // Any field other than 1 or 2 inside a skill entry is kept on that entry as extension
            // data.
            if (obj == null) {
                PBMessage.GMTool_SkillItem message = new PBMessage.GMTool_SkillItem();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null) {
            PBMessage.GMTool_SkillItem message = new PBMessage.GMTool_SkillItem();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// count and connect are always written. count is stored as given, and nothing here ties it to
    /// the number of entries in item. Each list entry becomes its own field-3 record, so three
    /// items give three records, and a null or empty list gives none.
    /// </summary>
    private static void WriteGMTool_SkillsData(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_SkillsData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_SkillsData), obj.GetType());
        }
        int count = ((PBMessage.GMTool_SkillsData)obj).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        uint connect = ((PBMessage.GMTool_SkillsData)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        List<PBMessage.GMTool_SkillItem> items = ((PBMessage.GMTool_SkillsData)obj).item;
        if (items != null) {
            foreach (PBMessage.GMTool_SkillItem item in items) {
                // Wire type String means length-delimited. StartSubItem and EndSubItem bracket the
                // entry's body so that its byte length can prefix it, and the token pairs each
                // EndSubItem with its StartSubItem. Example: the body 08 05 10 02 is emitted as 1A
                // 04 08 05 10 02.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGMTool_SkillItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads count and connect as plain varints. Field 3 may repeat many times in a row, and each
    /// occurrence is one nested skill entry.
    /// </summary>
    private static object ReadGMTool_SkillsData(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        PBMessage.GMTool_SkillsData message = new PBMessage.GMTool_SkillsData();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_SkillsData)obj).count = reader.ReadInt32();
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBMessage.GMTool_SkillsData message = new PBMessage.GMTool_SkillsData();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_SkillsData)obj).connect = reader.ReadUInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBMessage.GMTool_SkillsData message = new PBMessage.GMTool_SkillsData();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    List<PBMessage.GMTool_SkillItem> items = ((PBMessage.GMTool_SkillsData)obj).item;
                    if (items == null) {
                        items = new List<PBMessage.GMTool_SkillItem>();
                    }
                    // The field number is captured so that TryReadFieldHeader keeps consuming
                    // entries only while the next header repeats field 3. Any other header is left
                    // for the outer loop to read.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // Each entry is opened as a sub-item so that ReadGMTool_SkillItem stops at
                        // that entry's length. Passing null gives each entry its own new instance.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBMessage.GMTool_SkillItem item = (PBMessage.GMTool_SkillItem)ReadGMTool_SkillItem(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        items.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                // Field numbers other than 1, 2 and 3 end up in extension data.
                default: {
                    if (obj == null) {
                        PBMessage.GMTool_SkillsData message = new PBMessage.GMTool_SkillsData();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        if (obj == null) {
            PBMessage.GMTool_SkillsData message = new PBMessage.GMTool_SkillsData();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// word is skipped when null, and repeatCount and interval when zero. connect is always written
    /// as field 4. channels is written unpacked, with one field-3 header per value. Example:
    /// channels [1, 2] give 18 01 18 02.
    /// </summary>
    private static void WriteGMTool_SystemWord(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_SystemWord)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_SystemWord), obj.GetType());
        }
        string word = ((PBMessage.GMTool_SystemWord)obj).word;
        if (word != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(word, writer);
        }
        int repeatCount = ((PBMessage.GMTool_SystemWord)obj).repeatCount;
        if (repeatCount != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(repeatCount, writer);
        }
        List<int> channels = ((PBMessage.GMTool_SystemWord)obj).channels;
        if (channels != null) {
            // Every value gets its own header, which is why the reader must accept runs of
            // repeated field-3 headers.
            foreach (int channel in channels) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(channel, writer);
            }
        }
        uint connect = ((PBMessage.GMTool_SystemWord)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        int interval = ((PBMessage.GMTool_SystemWord)obj).interval;
        if (interval != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(interval, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Five known fields. Field 3 is the only one whose wire layout can vary, so its case inspects
    /// the wire type before reading.
    /// </summary>
    private static object ReadGMTool_SystemWord(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    PBMessage.GMTool_SystemWord target = (PBMessage.GMTool_SystemWord)obj;
                    string word = reader.ReadString();
                    // A null result leaves any word already on a caller-supplied instance
                    // unchanged.
                    if (word != null) {
                        target.word = word;
                    }
                    break;
                }
                case 2: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_SystemWord)obj).repeatCount = reader.ReadInt32();
                    break;
                }
                case 3: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    List<int> channels = ((PBMessage.GMTool_SystemWord)obj).channels;
                    if (channels == null) {
                        channels = new List<int>();
                    }
                    // Field 3 is accepted in both encodings. An unpacked run of varints, one
                    // header per value, is read while the next header repeats field 3. A packed
                    // block with wire type String is handled in the else branch. Example: packed
                    // [1, 2] arrives as 1A 02 01 02.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            channels.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        // Inside the packed block there are no headers. HasSubValue reports
                        // whether another varint remains before the block's length runs out, and
                        // EndSubItem then closes the block.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            channels.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                // connect is read as an unsigned varint, matching the WriteUInt32 used on the
                // write side.
                case 4: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_SystemWord)obj).connect = reader.ReadUInt32();
                    break;
                }
                case 5: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    ((PBMessage.GMTool_SystemWord)obj).interval = reader.ReadInt32();
                    break;
                }
                // Any other field number is kept as extension data on the message.
                default: {
                    if (obj == null) {
                        PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
                        ProtoBuf.ProtoReader.NoteObject(message, reader);
                        obj = message;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                    break;
                }
            }
        }
        // An empty input still yields a default-valued message rather than null.
        if (obj == null) {
            PBMessage.GMTool_SystemWord message = new PBMessage.GMTool_SystemWord();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes task_id and task_state as fields 1 and 2, even when zero. WriteGMTool_TasksData calls
    /// this for each entry inside a sub-item. Example: task_id 10 and task_state 1 give 08 0A 10
    /// 01.
    /// </summary>
    private static void WriteGMTool_TaskItem(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_TaskItem)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_TaskItem), obj.GetType());
        }
        int taskId = ((PBMessage.GMTool_TaskItem)obj).task_id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(taskId, writer);
        int taskState = ((PBMessage.GMTool_TaskItem)obj).task_state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(taskState, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// ReadGMTool_TasksData calls this with null for each entry, so it always builds a fresh task
    /// item. The enclosing sub-item bounds how far the loop reads.
    /// </summary>
    private static object ReadGMTool_TaskItem(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    PBMessage.GMTool_TaskItem message = new PBMessage.GMTool_TaskItem();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_TaskItem)obj).task_id = reader.ReadInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    PBMessage.GMTool_TaskItem message = new PBMessage.GMTool_TaskItem();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_TaskItem)obj).task_state = reader.ReadInt32();
                continue;
            }
            // Field numbers other than 1 and 2 are kept on the task item as extension data.
            if (obj == null) {
                PBMessage.GMTool_TaskItem message = new PBMessage.GMTool_TaskItem();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        if (obj == null) {
            PBMessage.GMTool_TaskItem message = new PBMessage.GMTool_TaskItem();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Same layout as the skills list. count in field 1 and connect in field 2 are always written,
    /// and count is not checked against the list. Each task entry is a separate length-delimited
    /// field-3 record.
    /// </summary>
    private static void WriteGMTool_TasksData(object obj, ProtoBuf.ProtoWriter writer) {
        if (obj.GetType() != typeof(PBMessage.GMTool_TasksData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_TasksData), obj.GetType());
        }
        int count = ((PBMessage.GMTool_TasksData)obj).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        uint connect = ((PBMessage.GMTool_TasksData)obj).connect;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
        List<PBMessage.GMTool_TaskItem> items = ((PBMessage.GMTool_TasksData)obj).item;
        if (items != null) {
            foreach (PBMessage.GMTool_TaskItem item in items) {
                // StartSubItem, the nested write and EndSubItem must stay in this order so that
                // the entry's length prefix matches its body.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGMTool_TaskItem(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
    }

    /// <summary>
    /// Uses if/continue instead of a switch. Fields 1 and 2 are scalars, and field 3 may repeat,
    /// with each occurrence being a nested task entry.
    /// </summary>
    private static object ReadGMTool_TasksData(object obj, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field == 1) {
                if (obj == null) {
                    PBMessage.GMTool_TasksData message = new PBMessage.GMTool_TasksData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_TasksData)obj).count = reader.ReadInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    PBMessage.GMTool_TasksData message = new PBMessage.GMTool_TasksData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GMTool_TasksData)obj).connect = reader.ReadUInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    PBMessage.GMTool_TasksData message = new PBMessage.GMTool_TasksData();
                    ProtoBuf.ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                List<PBMessage.GMTool_TaskItem> items = ((PBMessage.GMTool_TasksData)obj).item;
                if (items == null) {
                    items = new List<PBMessage.GMTool_TaskItem>();
                }
                // Capturing the field number lets TryReadFieldHeader consume consecutive field-3
                // entries in one pass. It stops at the first header with a different number, which
                // the outer loop then reads.
                int fieldNumber = reader.FieldNumber;
                do {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A fresh task item is built for each entry, and its read ends at the sub-item
                    // boundary that StartSubItem set.
                    PBMessage.GMTool_TaskItem item = (PBMessage.GMTool_TaskItem)ReadGMTool_TaskItem(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    items.Add(item);
                } while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Only field numbers other than 1, 2 and 3 reach the extension-data step.
            if (obj == null) {
                PBMessage.GMTool_TasksData message = new PBMessage.GMTool_TasksData();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
                obj = message;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
        }
        // An input with no fields still returns a default-valued, registered message.
        if (obj == null) {
            PBMessage.GMTool_TasksData message = new PBMessage.GMTool_TasksData();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }
}
