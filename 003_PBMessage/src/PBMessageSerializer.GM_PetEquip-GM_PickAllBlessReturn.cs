public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a GM_PetEquip into the passed instance, or into one created on first need when null
    /// is passed. The loop pulls one field header at a time and stops when ReadFieldHeader returns
    /// zero, which marks the end of the current message or sub-message.
    /// </summary>
    private static object ReadGM_PetEquip(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        // Each recognised field ends its case with continue, which jumps back to this header read
        // and skips the extension-data fallback below the switch. Only field numbers with no case
        // fall through to that fallback.
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    // The instance is created lazily, on the first field that needs it. NoteObject
                    // registers it with the reader at once, so the reader's object tracking sees
                    // the same object that is about to be filled.
                    if (value == null) { value = new global::PBMessage.GM_PetEquip(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquip)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetEquip(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquip)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetEquip(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Values are added to whatever list the equip member currently holds, so
                    // decoding into an existing instance appends after its earlier entries rather
                    // than replacing them.
                    var list0 = ((global::PBMessage.GM_PetEquip)(object)value).equip;
                    if (list0 == null) {
                        list0 = new global::System.Collections.Generic.List<int>();
                    }
                    // Repeated integers can arrive as separate varint fields, each with its own
                    // header, or packed into one length-delimited block (wire type String). Both
                    // shapes are accepted, so the reader does not depend on which one the sender
                    // chose.
                    if (((global::ProtoBuf.ProtoReader)source).WireType != global::ProtoBuf.WireType.String) {
                            // The field number is captured so the do-while can keep taking headers
                            // that repeat it. For example, headers 3, 3, 3, 1 add three ints;
                            // TryReadFieldHeader then fails at 1 and leaves that header for the
                            // outer loop.
                            int _fieldNumberd1 = ((global::ProtoBuf.ProtoReader)source).FieldNumber;
                            do {
                                list0.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(_fieldNumberd1));
                    } else {
                        // Packed form: StartSubItem reads the block length and bounds the reader
                        // to it, so HasSubValue turns false exactly at the block's end. A block
                        // holding bytes 05 0A 0F adds 5, 10 and 15.
                        var subItem1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each value inside a packed block is read as a plain varint, without a
                        // header of its own.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                            list0.Add(source.ReadInt32());
                        }
                        // EndSubItem must receive the token from the matching StartSubItem, so the
                        // reader returns to the outer message's bounds before it reads the next
                        // header.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItem1, source);
                    }
                    continue;
            }
            // Unknown field numbers are kept as extension data instead of being skipped. A message
            // carrying fields this code has no case for can then be written back with them intact.
            if (value == null) { value = new global::PBMessage.GM_PetEquip(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetEquip)value);
        }
        // A message with no fields at all still yields an empty instance, so this method never
        // returns null.
        if (value == null) { value = new global::PBMessage.GM_PetEquip(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Encodes a GM_PetEquipOperate. roleId and gmid are always written. equipId, equipGmid and
    /// gridId are written only when they are non-zero. On reading, an absent field leaves its
    /// member at whatever value the target instance already held.
    /// </summary>
    private static void WriteGM_PetEquipOperate(object value, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted. An instance of a derived class makes
        // ThrowUnexpectedSubtype throw, rather than being written as if it were the base type.
        if(value.GetType() != typeof(global::PBMessage.GM_PetEquipOperate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetEquipOperate), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetEquipOperate)value).roleId;
        // Writes the header for field 1 with varint wire type; the tag byte is (1 << 3) | 0 = 8.
        // It is followed by roleId as a varint, so 300 becomes the bytes AC 02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetEquipOperate)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetEquipOperate)value).equipId;
        // Zero is skipped, so equipId 0 produces no bytes. A reader filling a fresh object then
        // sees the constructor's value, which agrees with the sender only if that value is also 0.
        if(writeVal3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        }
        var writeVal4 = ((global::PBMessage.GM_PetEquipOperate)value).equipGmid;
        // The same zero rule applies to the 64-bit equipGmid, compared against default(long).
        if(writeVal4 != default(long)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(writeVal4, dest);
        }
        var writeVal5 = ((global::PBMessage.GM_PetEquipOperate)value).gridId;
        if(writeVal5 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal5, dest);
        }
        // Fields kept as extension data by an earlier read are written after the known fields, so
        // unknown fields survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetEquipOperate)value, dest);
    }
    /// <summary>
    /// Reads field numbers 1 to 5 into the same members WriteGM_PetEquipOperate writes. The numbers
    /// and the Int32/Int64 read calls must stay in step with that writer, or values land in the
    /// wrong members.
    /// </summary>
    private static object ReadGM_PetEquipOperate(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        // A message containing only fields 1 and 2 runs two iterations and then leaves equipId,
        // equipGmid and gridId untouched.
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquipOperate)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquipOperate)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquipOperate)value).equipId = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquipOperate)value).equipGmid = source.ReadInt64();
                    continue;
                case 5:
                    if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetEquipOperate)value).gridId = source.ReadInt32();
                    continue;
            }
            // Reached only for field numbers other than 1 to 5. The instance still has to exist
            // before extension data can be attached to it.
            if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetEquipOperate)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetEquipOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_PetGrid writes all five fields on every call, zeros included, unlike the Operate
    /// messages. A count of 0 still appears on the wire as tag 0x28 followed by byte 00.
    /// </summary>
    private static void WriteGM_PetGrid(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetGrid)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetGrid), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetGrid)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetGrid)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetGrid)value).typeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        var writeVal4 = ((global::PBMessage.GM_PetGrid)value).gridId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
        var writeVal5 = ((global::PBMessage.GM_PetGrid)value).count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal5, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetGrid)value, dest);
    }
    /// <summary>
    /// Reads the fields WriteGM_PetGrid writes: field 3 into typeId, 4 into gridId and 5 into
    /// count.
    /// </summary>
    private static object ReadGM_PetGrid(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGrid)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGrid)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGrid)value).typeId = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGrid)value).gridId = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGrid)value).count = source.ReadInt32();
                    continue;
            }
            // An unrecognised field such as number 6 ends up here and is stored as extension data
            // on the GM_PetGrid.
            if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetGrid)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetGrid(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Encodes GM_PetGridOperate. roleId and gmid are always written; count (field 3) and gridId
    /// (field 4) are written only when non-zero. count sits on field 3 here but on field 5 in
    /// GM_PetGrid, so the two messages are not interchangeable on the wire.
    /// </summary>
    private static void WriteGM_PetGridOperate(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetGridOperate)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetGridOperate), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetGridOperate)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetGridOperate)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetGridOperate)value).count;
        // Negative counts are non-zero and are therefore written. As int32 varints they take ten
        // bytes, because the value is sign-extended to 64 bits before encoding.
        if(writeVal3 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        }
        var writeVal4 = ((global::PBMessage.GM_PetGridOperate)value).gridId;
        if(writeVal4 != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetGridOperate)value, dest);
    }
    /// <summary>
    /// Reader for GM_PetGridOperate. A message holding only fields 1 and 2 leaves count and gridId
    /// at the instance's prior values, which is how the writer's omitted zeros are meant to come
    /// back.
    /// </summary>
    private static object ReadGM_PetGridOperate(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGridOperate)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGridOperate)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGridOperate)value).count = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetGridOperate)value).gridId = source.ReadInt32();
                    continue;
            }
            if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetGridOperate)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetGridOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Encodes GM_PetInfoPack: roleId, then each pet as its own length-delimited field 2 that holds
    /// a nested GM_Pet.
    /// </summary>
    private static void WriteGM_PetInfoPack(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetInfoPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetInfoPack), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetInfoPack)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var list0 = ((global::PBMessage.GM_PetInfoPack)value).pet;
        // A null pet list writes nothing for field 2, and so does an empty list. The reader cannot
        // tell the two apart.
        if(list0 != default(global::System.Collections.Generic.List<global::PBMessage.GM_Pet>))
        {
            foreach(var loopVar0 in list0)
            {
                // Wire type String marks a length-delimited value; the tag is (2 << 3) | 2 = 18.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited scope, and EndSubItem closes it with the
                // returned token to settle the length of the body WriteGM_Pet writes in between.
                // The three calls must stay in this order and in pairs.
                var subItemToken0 = ProtoBuf.ProtoWriter.StartSubItem(loopVar0, dest);
                WriteGM_Pet(loopVar0, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken0, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetInfoPack)value, dest);
    }
    /// <summary>
    /// Decodes GM_PetInfoPack. Each occurrence of field 2 is a nested GM_Pet read through
    /// ReadGM_Pet inside its own sub-item bounds.
    /// </summary>
    private static object ReadGM_PetInfoPack(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetInfoPack(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetInfoPack)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    // As in ReadGM_PetEquip, entries are added to the list the pet member already
                    // holds.
                    if (value == null) { value = new global::PBMessage.GM_PetInfoPack(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var list0 = ((global::PBMessage.GM_PetInfoPack)(object)value).pet;
                    if (list0 == null) {
                        list0 = new global::System.Collections.Generic.List<global::PBMessage.GM_Pet>();
                    }
                    // Adjacent field-2 headers are taken by this inner loop. Ones separated by
                    // another field come back through the outer loop and reach this case again,
                    // adding to the same list.
                    int _fieldNumberd0 = ((global::ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        var subItem0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // null is passed as the target, so no earlier GM_Pet is handed to
                        // ReadGM_Pet to be filled for this entry.
                        var item0 = (global::PBMessage.GM_Pet)ReadGM_Pet(null, source);
                        // Closing the sub-item returns the reader to the outer message's bounds
                        // before the next field-2 header is tried.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItem0, source);
                        list0.Add(item0);
                    } while (source.TryReadFieldHeader(_fieldNumberd0));
                    continue;
            }
            if (value == null) { value = new global::PBMessage.GM_PetInfoPack(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetInfoPack)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetInfoPack(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_PetLvUp writes roleId, gmid, lv and nextExp as fields 1 to 4 on every call, with no zero
    /// check. A level of 0 is therefore still sent explicitly.
    /// </summary>
    private static void WriteGM_PetLvUp(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetLvUp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetLvUp), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetLvUp)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetLvUp)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetLvUp)value).lv;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        var writeVal4 = ((global::PBMessage.GM_PetLvUp)value).nextExp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetLvUp)value, dest);
    }
    /// <summary>
    /// Reader matching WriteGM_PetLvUp: fields 3 and 4 go to lv and nextExp. Any other number above
    /// 4 is kept as extension data.
    /// </summary>
    private static object ReadGM_PetLvUp(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetLvUp)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetLvUp)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetLvUp)value).lv = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetLvUp)value).nextExp = source.ReadInt32();
                    continue;
            }
            if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetLvUp)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetLvUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_PetStageUp has the same shape as GM_PetLvUp, with stage and nextHappy as fields 3 and 4,
    /// all written unconditionally.
    /// </summary>
    private static void WriteGM_PetStageUp(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetStageUp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetStageUp), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetStageUp)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetStageUp)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetStageUp)value).stage;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        var writeVal4 = ((global::PBMessage.GM_PetStageUp)value).nextHappy;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetStageUp)value, dest);
    }
    /// <summary>
    /// Reader matching WriteGM_PetStageUp. An empty message returns a fresh GM_PetStageUp with
    /// every member at its constructor value.
    /// </summary>
    private static object ReadGM_PetStageUp(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetStageUp)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetStageUp)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetStageUp)value).stage = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetStageUp)value).nextHappy = source.ReadInt32();
                    continue;
            }
            if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetStageUp)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetStageUp(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// GM_PetVolatile has the same shape, carrying exp and happy as fields 3 and 4, always written.
    /// </summary>
    private static void WriteGM_PetVolatile(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PetVolatile)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PetVolatile), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PetVolatile)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var writeVal2 = ((global::PBMessage.GM_PetVolatile)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(writeVal2, dest);
        var writeVal3 = ((global::PBMessage.GM_PetVolatile)value).exp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
        var writeVal4 = ((global::PBMessage.GM_PetVolatile)value).happy;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PetVolatile)value, dest);
    }
    /// <summary>
    /// Reader matching WriteGM_PetVolatile. Fields 3 and 4 map to exp and happy in that order.
    /// </summary>
    private static object ReadGM_PetVolatile(object value, global::ProtoBuf.ProtoReader source) {
        int _fieldNumber;
        while ((_fieldNumber = source.ReadFieldHeader()) > 0) {
            switch (_fieldNumber) {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetVolatile)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetVolatile)value).gmid = source.ReadInt64();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetVolatile)value).exp = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_PetVolatile)value).happy = source.ReadInt32();
                    continue;
            }
            if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            source.AppendExtensionData((global::PBMessage.GM_PetVolatile)value);
        }
        if (value == null) { value = new global::PBMessage.GM_PetVolatile(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    /// <summary>
    /// Encodes GM_PickAllBlessReturn: result on every call, one field-2 entry per pos value, then
    /// angel as a nested message only when it is set.
    /// </summary>
    private static void WriteGM_PickAllBlessReturn(object value, global::ProtoBuf.ProtoWriter dest) {
        if(value.GetType() != typeof(global::PBMessage.GM_PickAllBlessReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_PickAllBlessReturn), value.GetType());
        var writeVal1 = ((global::PBMessage.GM_PickAllBlessReturn)value).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
        var list0 = ((global::PBMessage.GM_PickAllBlessReturn)value).pos;
        if(list0 != default(global::System.Collections.Generic.List<int>))
        {
            // Each pos value gets its own field-2 header rather than one packed block. Entries 1,
            // 2, 3 become the bytes 10 01 10 02 10 03, which the unpacked branch of a reader like
            // ReadGM_PetEquip's takes.
            foreach(var loopVar0 in list0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(loopVar0, dest);
            }
        }
        var writeVal3 = ((global::PBMessage.GM_PickAllBlessReturn)value).angel;
        // The cast to object compares the reference itself, so a null angel leaves field 3 out
        // entirely.
        if((object)writeVal3 != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            var subItemToken1 = ProtoBuf.ProtoWriter.StartSubItem(writeVal3, dest);
            // angel is nested as a length-delimited field 3, tag (3 << 3) | 2 = 26, and its body
            // is written by WriteGM_AngelData between the sub-item calls.
            WriteGM_AngelData(writeVal3, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken1, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_PickAllBlessReturn)value, dest);
    }
}
