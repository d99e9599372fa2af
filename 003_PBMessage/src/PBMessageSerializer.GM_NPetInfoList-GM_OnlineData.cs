public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes one GM_NPetInfoList from the reader's current message or sub-item. A caller may pass
    /// an existing instance in value to merge into it, or null to get a new one; the method returns
    /// the object it filled. Scalar fields are overwritten by each occurrence on the wire, so if
    /// field 1 appears twice, the later count wins.
    /// </summary>
    private static object ReadGM_NPetInfoList(object value, ProtoBuf.ProtoReader reader) {
        int field;
        // ReadFieldHeader returns zero or less at the end of the enclosing message or sub-item,
        // which ends the loop. Fields are handled in whatever order they arrive, so the input does
        // not need to follow field-number order.
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created only once the first field has been seen. A value supplied by
            // the caller is reused as is, and a null value gets a fresh object exactly once.
            if (value == null) {
                PBMessage.GM_NPetInfoList created = new PBMessage.GM_NPetInfoList();
                // NoteObject registers the new instance with the reader before any of its fields
                // are decoded, so the reader knows about this object while its children are being
                // read.
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_NPetInfoList message = (PBMessage.GM_NPetInfoList)value;
            switch (field) {
                case 1:
                    message.count = reader.ReadInt32();
                    break;
                case 2: {
                    // The list starts from whatever message.pet already holds, and a new empty
                    // list stands in when that is null.
                    System.Collections.Generic.List<PBMessage.GM_NPetInfo> list = message.pet;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_NPetInfo>();
                    }
                    // The field number is captured before the inner loop because
                    // TryReadFieldHeader needs it to tell whether the next header continues the
                    // same repeated field.
                    int fieldNumber = reader.FieldNumber;
                    // Repeated sub-messages arrive as consecutive length-delimited entries that
                    // share field 2. The do-while reads the first one, whose header the outer loop
                    // has already consumed, then keeps going while the next header is also field
                    // 2. For example, three pet entries in a row cost one pass through the switch
                    // and three passes through this loop.
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed on purpose, so each element is decoded into its own fresh
                        // GM_NPetInfo rather than merged into an earlier element.
                        PBMessage.GM_NPetInfo item = (PBMessage.GM_NPetInfo)ReadGM_NPetInfo(null, reader);
                        // EndSubItem closes the length-delimited frame that StartSubItem opened.
                        // It takes the token from that call, so the two calls must stay paired
                        // around each element.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Fields this method does not recognise are kept on the message as extension
                    // data instead of being dropped. The matching Write method emits them again,
                    // so unknown fields survive a read followed by a write.
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty input, or one that ends right away, never enters the loop. A new registered
        // instance is created here so the method never returns null when it was given null.
        if (value == null) {
            PBMessage.GM_NPetInfoList created = new PBMessage.GM_NPetInfoList();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a GM_NPetRename. The writer must already be positioned, either at the top level or
    /// inside a sub-item that the caller opened with StartSubItem.
    /// </summary>
    private static void WriteGM_NPetRename(object value, ProtoBuf.ProtoWriter writer) {
        // The comparison is on the exact runtime type, not assignability, so an instance of a
        // derived class is rejected by ThrowUnexpectedSubtype rather than encoded as the base
        // type.
        if (value.GetType() != typeof(PBMessage.GM_NPetRename)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetRename), value.GetType());
        }
        PBMessage.GM_NPetRename message = (PBMessage.GM_NPetRename)value;
        // Field 1 is written every time, even when gmid is zero. On the wire this is key byte
        // 0x08, which is (1 << 3) | 0 for a varint, followed by the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.gmid, writer);
        string name = message.name;
        // A null name is left out completely. Once read back, the name then keeps the default set
        // by the type, because the reader only assigns name when a value arrives.
        if (name != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        // Unknown fields that were captured when the message was read are appended after the known
        // fields, which completes the round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, field-switch and fallback-create pattern as
    /// ReadGM_NPetInfoList, for the two fields gmid and name.
    /// </summary>
    private static object ReadGM_NPetRename(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_NPetRename created = new PBMessage.GM_NPetRename();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_NPetRename message = (PBMessage.GM_NPetRename)value;
            switch (field) {
                case 1:
                    message.gmid = reader.ReadInt64();
                    break;
                case 2: {
                    string name = reader.ReadString();
                    // The field is assigned only when the reader returns a string, so name is
                    // never replaced by null from this path.
                    if (name != null) {
                        message.name = name;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_NPetRename created = new PBMessage.GM_NPetRename();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a result code followed by an optional nested pet record.
    /// </summary>
    private static void WriteGM_NPetRenameReturn(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_NPetRenameReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetRenameReturn), value.GetType());
        }
        PBMessage.GM_NPetRenameReturn message = (PBMessage.GM_NPetRenameReturn)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.result, writer);
        PBMessage.GM_NPetInfo petInfo = message.petinfo;
        if (petInfo != null) {
            // An embedded message uses the length-delimited wire type, so its key for field 2 is
            // 0x12, which is (2 << 3) | 2. The nested bytes are written after a length prefix.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-delimited frame and returns a token. EndSubItem needs
            // that token to close the frame and fix its length, so nothing else may be written
            // between them except the nested message.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(petInfo, writer);
            WriteGM_NPetInfo(petInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GM_NPetRenameReturn and merges into value when one is given.
    /// </summary>
    private static object ReadGM_NPetRenameReturn(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_NPetRenameReturn created = new PBMessage.GM_NPetRenameReturn();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_NPetRenameReturn message = (PBMessage.GM_NPetRenameReturn)value;
            switch (field) {
                case 1:
                    message.result = reader.ReadInt32();
                    break;
                case 2: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The existing petinfo is passed in, so if field 2 appears more than once the
                    // later occurrence is merged into the same GM_NPetInfo. This follows
                    // protobuf's merge rule for a singular embedded message. When petinfo is null,
                    // ReadGM_NPetInfo supplies a new object.
                    PBMessage.GM_NPetInfo petInfo = (PBMessage.GM_NPetInfo)ReadGM_NPetInfo(message.petinfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The result is stored only when it is non-null. An earlier petinfo is
                    // therefore never cleared here.
                    if (petInfo != null) {
                        message.petinfo = petInfo;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_NPetRenameReturn created = new PBMessage.GM_NPetRenameReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// gmid is the only known field, and it is written unconditionally, followed by any extension
    /// data.
    /// </summary>
    private static void WriteGM_NPetUpLevel(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_NPetUpLevel)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetUpLevel), value.GetType());
        }
        PBMessage.GM_NPetUpLevel message = (PBMessage.GM_NPetUpLevel)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.gmid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GM_NPetUpLevel. Every field other than 1 goes to extension data.
    /// </summary>
    private static object ReadGM_NPetUpLevel(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_NPetUpLevel created = new PBMessage.GM_NPetUpLevel();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_NPetUpLevel message = (PBMessage.GM_NPetUpLevel)value;
            switch (field) {
                case 1:
                    message.gmid = reader.ReadInt64();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_NPetUpLevel created = new PBMessage.GM_NPetUpLevel();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Has the same shape as WriteGM_NPetRenameReturn: the int32 result is always written, and the
    /// nested pet record only when it is present.
    /// </summary>
    private static void WriteGM_NPetUpLevelReturn(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_NPetUpLevelReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetUpLevelReturn), value.GetType());
        }
        PBMessage.GM_NPetUpLevelReturn message = (PBMessage.GM_NPetUpLevelReturn)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.result, writer);
        PBMessage.GM_NPetInfo petInfo = message.petinfo;
        if (petInfo != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(petInfo, writer);
            WriteGM_NPetInfo(petInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Mirrors ReadGM_NPetRenameReturn, including merging a repeated field 2 into the existing
    /// petinfo.
    /// </summary>
    private static object ReadGM_NPetUpLevelReturn(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_NPetUpLevelReturn created = new PBMessage.GM_NPetUpLevelReturn();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_NPetUpLevelReturn message = (PBMessage.GM_NPetUpLevelReturn)value;
            switch (field) {
                case 1:
                    message.result = reader.ReadInt32();
                    break;
                case 2: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // This is the same merge call as in ReadGM_NPetRenameReturn, so repeated
                    // petinfo entries combine instead of replacing one another.
                    PBMessage.GM_NPetInfo petInfo = (PBMessage.GM_NPetInfo)ReadGM_NPetInfo(message.petinfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (petInfo != null) {
                        message.petinfo = petInfo;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_NPetUpLevelReturn created = new PBMessage.GM_NPetUpLevelReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes four fields unconditionally: two unsigned ids as varints and two coordinates as fixed
    /// 32-bit floats.
    /// </summary>
    private static void WriteGM_ObjDrop(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_ObjDrop)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ObjDrop), value.GetType());
        }
        PBMessage.GM_ObjDrop message = (PBMessage.GM_ObjDrop)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Unsigned values use plain base-128 varint encoding. For example, 300 becomes the two
        // bytes 0xAC 0x02, and zero takes one byte.
        ProtoBuf.ProtoWriter.WriteUInt32(message.DropID, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.objID, writer);
        // Floats use the Fixed32 wire type, so the key for field 3 is 0x1D, which is (3 << 3) | 5.
        // It is followed by exactly four little-endian bytes, whatever the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(message.objposx, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
        ProtoBuf.ProtoWriter.WriteSingle(message.objposy, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GM_ObjDrop. The coordinates are read back from the Fixed32 fields that the writer
    /// produces.
    /// </summary>
    private static object ReadGM_ObjDrop(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_ObjDrop created = new PBMessage.GM_ObjDrop();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_ObjDrop message = (PBMessage.GM_ObjDrop)value;
            switch (field) {
                case 1:
                    message.DropID = reader.ReadUInt32();
                    break;
                case 2:
                    message.objID = reader.ReadUInt32();
                    break;
                case 3:
                    // ReadSingle reads the four-byte float that WriteSingle wrote for field 3, and
                    // field 4 is handled the same way below.
                    message.objposx = reader.ReadSingle();
                    break;
                case 4:
                    message.objposy = reader.ReadSingle();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_ObjDrop created = new PBMessage.GM_ObjDrop();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Encodes a signed object id and an unsigned count, both always present.
    /// </summary>
    private static void WriteGM_Object(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_Object)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Object), value.GetType());
        }
        PBMessage.GM_Object message = (PBMessage.GM_Object)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 with the varint wire type sign-extends negative values, so any negative
        // objectid takes ten bytes on the wire, while small positive ids take one or two.
        ProtoBuf.ProtoWriter.WriteInt32(message.objectid, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.count, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GM_Object, keeping the same signed and unsigned split per field as its writer.
    /// </summary>
    private static object ReadGM_Object(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_Object created = new PBMessage.GM_Object();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_Object message = (PBMessage.GM_Object)value;
            switch (field) {
                case 1:
                    message.objectid = reader.ReadInt32();
                    break;
                case 2:
                    // Field 2 is read as unsigned to match WriteUInt32. The same varint bytes read
                    // with a signed call would be interpreted differently.
                    message.count = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_Object created = new PBMessage.GM_Object();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes gmid, then each attribute as its own field-2 sub-message.
    /// </summary>
    private static void WriteGM_ObjectAppendAttr(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_ObjectAppendAttr)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ObjectAppendAttr), value.GetType());
        }
        PBMessage.GM_ObjectAppendAttr message = (PBMessage.GM_ObjectAppendAttr)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.gmid, writer);
        System.Collections.Generic.List<PBMessage.GM_AppendAttr> attrs = message.appendattrs;
        if (attrs != null) {
            // Each element gets its own field header and length-delimited frame, so the list is
            // encoded as repeated entries rather than a packed block. This is the layout the
            // reader's do-while consumes. A null list and an empty list both write nothing here.
            foreach (PBMessage.GM_AppendAttr attr in attrs) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(attr, writer);
                WriteGM_AppendAttr(attr, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes gmid and a repeated run of attribute sub-messages, using the same grouping loop as
    /// ReadGM_NPetInfoList.
    /// </summary>
    private static object ReadGM_ObjectAppendAttr(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_ObjectAppendAttr created = new PBMessage.GM_ObjectAppendAttr();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_ObjectAppendAttr message = (PBMessage.GM_ObjectAppendAttr)value;
            switch (field) {
                case 1:
                    message.gmid = reader.ReadInt64();
                    break;
                case 2: {
                    System.Collections.Generic.List<PBMessage.GM_AppendAttr> list = message.appendattrs;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_AppendAttr>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each attribute is decoded into a fresh object, so entries stay
                        // independent.
                        PBMessage.GM_AppendAttr item = (PBMessage.GM_AppendAttr)ReadGM_AppendAttr(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_ObjectAppendAttr created = new PBMessage.GM_ObjectAppendAttr();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Follows the same layout as WriteGM_ObjectAppendAttr, with buff entries in field 2.
    /// </summary>
    private static void WriteGM_ObjectAppendBuff(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_ObjectAppendBuff)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ObjectAppendBuff), value.GetType());
        }
        PBMessage.GM_ObjectAppendBuff message = (PBMessage.GM_ObjectAppendBuff)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.gmid, writer);
        System.Collections.Generic.List<PBMessage.GM_AppendBuff> buffs = message.appendbuff;
        if (buffs != null) {
            // One header and one frame are written for each buff, in list order. The reader
            // appends them in the order they arrive.
            foreach (PBMessage.GM_AppendBuff buff in buffs) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(buff, writer);
                WriteGM_AppendBuff(buff, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes gmid and the repeated buff entries, grouping consecutive field-2 headers into one
    /// pass.
    /// </summary>
    private static object ReadGM_ObjectAppendBuff(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_ObjectAppendBuff created = new PBMessage.GM_ObjectAppendBuff();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_ObjectAppendBuff message = (PBMessage.GM_ObjectAppendBuff)value;
            switch (field) {
                case 1:
                    message.gmid = reader.ReadInt64();
                    break;
                case 2: {
                    System.Collections.Generic.List<PBMessage.GM_AppendBuff> list = message.appendbuff;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_AppendBuff>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Null is passed so each buff is a new instance rather than merged into an
                        // earlier one.
                        PBMessage.GM_AppendBuff item = (PBMessage.GM_AppendBuff)ReadGM_AppendBuff(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_ObjectAppendBuff created = new PBMessage.GM_ObjectAppendBuff();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes three signed int32 fields, all of them every time, so zero values still take up their
    /// key and one byte.
    /// </summary>
    private static void WriteGM_OnLine(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_OnLine)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_OnLine), value.GetType());
        }
        PBMessage.GM_OnLine message = (PBMessage.GM_OnLine)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.giftbagid, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.objectid, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        // As with objectid, a negative count would use the ten-byte sign-extended varint form.
        ProtoBuf.ProtoWriter.WriteInt32(message.count, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Decodes a GM_OnLine. Each of the three fields is overwritten by its last occurrence on the
    /// wire.
    /// </summary>
    private static object ReadGM_OnLine(object value, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (value == null) {
                PBMessage.GM_OnLine created = new PBMessage.GM_OnLine();
                ProtoBuf.ProtoReader.NoteObject(created, reader);
                value = created;
            }
            PBMessage.GM_OnLine message = (PBMessage.GM_OnLine)value;
            switch (field) {
                case 1:
                    message.giftbagid = reader.ReadInt32();
                    break;
                case 2:
                    message.objectid = reader.ReadInt32();
                    break;
                case 3:
                    message.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null) {
            PBMessage.GM_OnLine created = new PBMessage.GM_OnLine();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            value = created;
        }
        return value;
    }
    /// <summary>
    /// Writes lefttime, then every reward object as a separate length-delimited field-2 entry.
    /// </summary>
    private static void WriteGM_OnlineData(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_OnlineData)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_OnlineData), value.GetType());
        }
        PBMessage.GM_OnlineData message = (PBMessage.GM_OnlineData)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.lefttime, writer);
        System.Collections.Generic.List<PBMessage.GM_RewardObject> objects = message.objects;
        // An empty objects list produces no bytes, so on the wire it looks the same as a null
        // list.
        if (objects != null) {
            foreach (PBMessage.GM_RewardObject rewardObject in objects) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(rewardObject, writer);
                // The nested writer runs inside the frame opened just above. The frame's length is
                // settled only when EndSubItem is called with the matching token.
                WriteGM_RewardObject(rewardObject, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data goes last, after the repeated entries, just as in the other Write
        // methods.
        ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
}
