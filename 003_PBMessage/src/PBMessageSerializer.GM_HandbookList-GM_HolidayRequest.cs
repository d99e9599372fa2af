public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a GM_HandbookList: roleId as field 1, then each handbook as a length-delimited
    /// field 2, then any retained unknown fields. Callers pass a plain object, so the type check
    /// guards the cast below.
    /// </summary>
    private static void WriteGM_HandbookList(object value, ProtoBuf.ProtoWriter writer) {
        // The comparison is on the exact type, so a subclass of GM_HandbookList is rejected as
        // well as an unrelated type. ThrowUnexpectedSubtype is given both the expected and the
        // actual type.
        if (value.GetType() != typeof(PBMessage.GM_HandbookList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HandbookList), value.GetType());
        }
        PBMessage.GM_HandbookList message = (PBMessage.GM_HandbookList)value;
        // Scalars are written every time, so a roleId of 0 still produces a header and a one-byte
        // value. Because Int32 is written as Variant, a negative roleId such as -1 takes ten bytes
        // on the wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.roleId, writer);
        // A null list writes nothing for field 2, and so does an empty list, so a reader cannot
        // tell the two apart.
        if (message.handbooks != null) {
            foreach (PBMessage.GM_Handbook item in message.handbooks) {
                // Each element gets its own header, so this is an unpacked repeated field. Three
                // handbooks yield three field-2 entries, in list order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so the writer can emit
                // its length prefix. The token must go back to the matching EndSubItem, and the
                // nested write must happen between the two calls.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGM_Handbook(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Written last, after the known fields, so unknown fields captured during an earlier read
        // appear again in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the stream or of the
    /// enclosing sub-item. The value argument is the object to fill; the nested calls in this file
    /// pass null so that each list element starts fresh.
    /// </summary>
    private static object ReadGM_HandbookList(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HandbookList message = (PBMessage.GM_HandbookList)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The message is created lazily on the first field, so an instance supplied by the
            // caller is filled in place rather than replaced.
            if (message == null) {
                message = new PBMessage.GM_HandbookList();
                // Registers the new instance with the reader right after it is created, before any
                // of its fields are read.
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.roleId = reader.ReadInt32();
                    break;
                case 2: {
                    System.Collections.Generic.List<PBMessage.GM_Handbook> list = message.handbooks;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_Handbook>();
                    }
                    // Keeping the field number lets the inner loop go on consuming consecutive
                    // entries of the same repeated field without going back through the outer
                    // switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadGM_Handbook build a new element for each entry.
                        PBMessage.GM_Handbook item = (PBMessage.GM_Handbook)ReadGM_Handbook(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown field numbers are kept as extension data instead of being skipped,
                    // which is what lets WriteGM_HandbookList emit them again.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        // When no instance was passed in, empty input with no fields at all still yields a new,
        // empty message rather than null.
        if (message == null) {
            message = new PBMessage.GM_HandbookList();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes roleId and gemId as Variant fields 1 and 2, in that order, followed by retained
    /// extension data. Both are written even when zero.
    /// </summary>
    private static void WriteGM_HangBookMake(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HangBookMake)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HangBookMake), value.GetType());
        }
        PBMessage.GM_HangBookMake message = (PBMessage.GM_HangBookMake)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.roleId, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.gemId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Uses the same lazy-create loop as the other readers. A repeated field 1 or 2 simply
    /// overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    private static object ReadGM_HangBookMake(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HangBookMake message = (PBMessage.GM_HangBookMake)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HangBookMake();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.roleId = reader.ReadInt32();
                    break;
                case 2:
                    message.gemId = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HangBookMake();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes used and total as Variant fields 1 and 2. This is also the nested writer for each
    /// element of GM_HardLevelInfoReturn.inforet.
    /// </summary>
    private static void WriteGM_HardLevelInfo(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HardLevelInfo)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HardLevelInfo), value.GetType());
        }
        PBMessage.GM_HardLevelInfo message = (PBMessage.GM_HardLevelInfo)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.used, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.total, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads used and total. When called from ReadGM_HardLevelInfoReturn, the reader is bounded by
    /// the sub-item, so ReadFieldHeader returns 0 at the end of that element rather than at the end
    /// of the stream.
    /// </summary>
    private static object ReadGM_HardLevelInfo(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HardLevelInfo message = (PBMessage.GM_HardLevelInfo)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HardLevelInfo();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.used = reader.ReadInt32();
                    break;
                case 2:
                    message.total = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HardLevelInfo();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Has only a repeated field 1 plus extension data and no scalars, so a message whose inforet
    /// is null or empty writes just its extension data.
    /// </summary>
    private static void WriteGM_HardLevelInfoReturn(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HardLevelInfoReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HardLevelInfoReturn), value.GetType());
        }
        PBMessage.GM_HardLevelInfoReturn message = (PBMessage.GM_HardLevelInfoReturn)value;
        if (message.inforet != null) {
            // Each GM_HardLevelInfo is written through WriteGM_HardLevelInfo as its own
            // length-delimited field-1 entry.
            foreach (PBMessage.GM_HardLevelInfo item in message.inforet) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGM_HardLevelInfo(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Handles field 1 as a run of consecutive nested GM_HardLevelInfo entries; every other field
    /// number goes to extension data.
    /// </summary>
    private static object ReadGM_HardLevelInfoReturn(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HardLevelInfoReturn message = (PBMessage.GM_HardLevelInfoReturn)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HardLevelInfoReturn();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1: {
                    System.Collections.Generic.List<PBMessage.GM_HardLevelInfo> list = message.inforet;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_HardLevelInfo>();
                    }
                    // Kept so that TryReadFieldHeader below can tell whether the next header
                    // continues this run.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each element is read with a null starting value, so a fresh
                        // GM_HardLevelInfo is built for every entry.
                        PBMessage.GM_HardLevelInfo item = (PBMessage.GM_HardLevelInfo)ReadGM_HardLevelInfo(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HardLevelInfoReturn();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes GMID as a 64-bit Variant in field 1, each HoleID value as a separate field-2 Variant,
    /// then is_useGold as field 3. The HoleID values are written unpacked, although ReadGM_Hole
    /// also accepts the packed form.
    /// </summary>
    private static void WriteGM_Hole(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_Hole)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Hole), value.GetType());
        }
        PBMessage.GM_Hole message = (PBMessage.GM_Hole)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // This is an Int64 field, so it is read back with ReadInt64, as ReadGM_Hole does.
        ProtoBuf.ProtoWriter.WriteInt64(message.GMID, writer);
        if (message.HoleID != null) {
            // For HoleID [4, 7] this writes header 2, value 4, header 2, value 7. A null list
            // writes no field 2 at all.
            foreach (int holeId in message.HoleID) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(holeId, writer);
            }
        }
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.is_useGold, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Accepts HoleID either as separate Variant entries or as one packed length-delimited block,
    /// choosing between them by the wire type of the header.
    /// </summary>
    private static object ReadGM_Hole(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_Hole message = (PBMessage.GM_Hole)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_Hole();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.GMID = reader.ReadInt64();
                    break;
                case 2: {
                    System.Collections.Generic.List<int> list = message.HoleID;
                    if (list == null) {
                        list = new System.Collections.Generic.List<int>();
                    }
                    // A wire type other than String means the unpacked form. Each value has its
                    // own header, and the do/while reads the run of consecutive field-2 headers.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        // In the packed form, one length-delimited block holds the values back to
                        // back with no headers. For example, [4, 7] arrives as a length of 2
                        // followed by the bytes 4 and 7.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether unread bytes remain in the block. The loop
                        // ends once the block length is used up, and an empty block adds nothing.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            list.Add(reader.ReadInt32());
                        }
                        // Closing the sub-item returns the reader to the outer message, so the
                        // outer loop resumes at the next header.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 3:
                    message.is_useGold = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_Hole();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes the reply in field order 1 to 8: Result, GMID as Int64, HoleID unpacked as field 3,
    /// four Int32 scalars, then geminfo as a nested message when present, and finally extension
    /// data.
    /// </summary>
    private static void WriteGM_HoleReturn(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HoleReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HoleReturn), value.GetType());
        }
        PBMessage.GM_HoleReturn message = (PBMessage.GM_HoleReturn)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.Result, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(message.GMID, writer);
        // Uses the same unpacked layout as GM_Hole, but under field 3. A null list writes nothing.
        if (message.HoleID != null) {
            foreach (int holeId in message.HoleID) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(holeId, writer);
            }
        }
        // These four scalars are written even when zero, unlike geminfo, which is left out when
        // null.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.needGold, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.needObject, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.holertype, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(message.is_useGold, writer);
        // geminfo is read once into a local, so the null check and the nested write use the same
        // reference.
        PBMessage.GM_ExGemInfo gemInfo = message.geminfo;
        // A null geminfo leaves out field 8 entirely; on read, the field's absence leaves geminfo
        // as it was.
        if (gemInfo != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gemInfo, writer);
            WriteGM_ExGemInfo(gemInfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Mirrors WriteGM_HoleReturn. Field 3 takes either the unpacked or the packed HoleID form, and
    /// field 8 is a nested GM_ExGemInfo.
    /// </summary>
    private static object ReadGM_HoleReturn(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HoleReturn message = (PBMessage.GM_HoleReturn)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HoleReturn();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.Result = reader.ReadInt32();
                    break;
                case 2:
                    message.GMID = reader.ReadInt64();
                    break;
                case 3: {
                    System.Collections.Generic.List<int> list = message.HoleID;
                    if (list == null) {
                        list = new System.Collections.Generic.List<int>();
                    }
                    // Uses the same two-form handling as ReadGM_Hole: either an unpacked run of
                    // Variant headers or one packed block.
                    if (reader.WireType != ProtoBuf.WireType.String) {
                        int fieldNumber = reader.FieldNumber;
                        do {
                            list.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    } else {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) {
                            list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 4:
                    message.needGold = reader.ReadInt32();
                    break;
                case 5:
                    message.needObject = reader.ReadInt32();
                    break;
                case 6:
                    message.holertype = reader.ReadInt32();
                    break;
                case 7:
                    message.is_useGold = reader.ReadInt32();
                    break;
                case 8: {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // The current geminfo is handed in as the starting object for the nested read
                    // instead of null, unlike the list elements elsewhere in this file.
                    PBMessage.GM_ExGemInfo gemInfo = (PBMessage.GM_ExGemInfo)ReadGM_ExGemInfo(message.geminfo, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The result is assigned only when it is non-null, so an existing geminfo is
                    // never overwritten with null.
                    if (gemInfo != null) {
                        message.geminfo = gemInfo;
                    }
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HoleReturn();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes year and month as unsigned Variant fields 1 and 2, then each GM_HolidayPack in days
    /// as a nested field-3 entry.
    /// </summary>
    private static void WriteGM_HolidayAllPack(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HolidayAllPack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HolidayAllPack), value.GetType());
        }
        PBMessage.GM_HolidayAllPack message = (PBMessage.GM_HolidayAllPack)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Values written with WriteUInt32 are never negative on the wire, so each takes at most
        // five bytes. The reader must use ReadUInt32 to match.
        ProtoBuf.ProtoWriter.WriteUInt32(message.year, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.month, writer);
        if (message.days != null) {
            foreach (PBMessage.GM_HolidayPack item in message.days) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGM_HolidayPack(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads year, month and a run of nested GM_HolidayPack entries under field 3.
    /// </summary>
    private static object ReadGM_HolidayAllPack(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HolidayAllPack message = (PBMessage.GM_HolidayAllPack)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HolidayAllPack();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.year = reader.ReadUInt32();
                    break;
                case 2:
                    message.month = reader.ReadUInt32();
                    break;
                case 3: {
                    System.Collections.Generic.List<PBMessage.GM_HolidayPack> list = message.days;
                    if (list == null) {
                        list = new System.Collections.Generic.List<PBMessage.GM_HolidayPack>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Each day entry is read through ReadGM_HolidayPack with a null starting
                        // value. That builds a fresh GM_HolidayPack even for an entry of zero
                        // length, because its loop ends at once and the fallback creates the
                        // object.
                        PBMessage.GM_HolidayPack item = (PBMessage.GM_HolidayPack)ReadGM_HolidayPack(null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HolidayAllPack();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes a single unsigned day as field 1. A day of 0 still writes a header.
    /// </summary>
    private static void WriteGM_HolidayPack(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HolidayPack)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HolidayPack), value.GetType());
        }
        PBMessage.GM_HolidayPack message = (PBMessage.GM_HolidayPack)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.day, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// With only one known field, any other field number inside the entry goes to extension data,
    /// and a repeated field 1 keeps its last value.
    /// </summary>
    private static object ReadGM_HolidayPack(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HolidayPack message = (PBMessage.GM_HolidayPack)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HolidayPack();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.day = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HolidayPack();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
    /// <summary>
    /// Writes year and month as unsigned fields 1 and 2, the same numbers and types
    /// GM_HolidayAllPack uses for its first two fields.
    /// </summary>
    private static void WriteGM_HolidayRequest(object value, ProtoBuf.ProtoWriter writer) {
        if (value.GetType() != typeof(PBMessage.GM_HolidayRequest)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_HolidayRequest), value.GetType());
        }
        PBMessage.GM_HolidayRequest message = (PBMessage.GM_HolidayRequest)value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.year, writer);
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteUInt32(message.month, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads year and month, and the last occurrence of each field wins. Empty input yields a newly
    /// constructed message with neither field set by the reader.
    /// </summary>
    private static object ReadGM_HolidayRequest(object value, ProtoBuf.ProtoReader reader) {
        PBMessage.GM_HolidayRequest message = (PBMessage.GM_HolidayRequest)value;
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (message == null) {
                message = new PBMessage.GM_HolidayRequest();
                ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            switch (field) {
                case 1:
                    message.year = reader.ReadUInt32();
                    break;
                case 2:
                    message.month = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    break;
            }
        }
        if (message == null) {
            message = new PBMessage.GM_HolidayRequest();
            ProtoBuf.ProtoReader.NoteObject(message, reader);
        }
        return message;
    }
}
