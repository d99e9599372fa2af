public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps an int key to the writer delegate for one message type; static readonly fixes the
    /// dictionary reference after type initialisation, though its entries can still change.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<int, DelegateSerializer> serializersDic;
    /// <summary>
    /// Reader counterpart of serializersDic, also keyed by int.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<int, DelegateDeserializer> deserializersDic;
    /// <summary>
    /// Maps a CLR Type to an int, the same key type used by the two delegate dictionaries.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes;
    
    /// <summary>
    /// Writes every ChallengeResult field with no default check, so result is sent even when 0. A
    /// result of 300 becomes header byte 0x08 (field 1 &lt;&lt; 3 | varint wire type 0) followed by
    /// 0xAC 0x02.
    /// </summary>
    private static void WriteChallengeResult(object obj, global::ProtoBuf.ProtoWriter writer) {
        // Compares Type objects by reference, so a subclass of ChallengeResult does not match. It
        // is passed, with the expected type, to ThrowUnexpectedSubtype instead of being written as
        // its base.
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.ChallengeResult))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.ChallengeResult), obj.GetType());
        uint value = ((global::PBMessage.ChallengeResult)(obj)).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        // Re-emits any unknown fields the reader stored on this object, after the known fields, so
        // data carrying field numbers outside this schema survives a read and write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.ChallengeResult)(obj)), writer);
    }
    
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// current length-limited sub-item. A non-null obj is updated in place, so incoming fields
    /// merge into an existing object one by one.
    /// </summary>
    private static object ReadChallengeResult(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            // The instance is created lazily on the first field so that a caller-supplied object
            // is reused. NoteObject registers it with the reader before any of its fields are
            // read, so the reader can track it.
            if ((obj == null)) {
                global::PBMessage.ChallengeResult created = new global::PBMessage.ChallengeResult();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.ChallengeResult)(obj)).result = reader.ReadUInt32();
                    break;
                // Unknown field numbers are not dropped: they are buffered on the object so the
                // matching writer can append them again.
                default:
                    reader.AppendExtensionData(((global::PBMessage.ChallengeResult)(obj)));
                    break;
            }
        }
        // An input with no fields at all still yields a fresh object, so this method never returns
        // null.
        if ((obj == null)) {
            global::PBMessage.ChallengeResult created = new global::PBMessage.ChallengeResult();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// roleid (field 1) is always written, while fields 2 to 5 are skipped when zero. A reader that
    /// sees none of them keeps whatever values the new object was constructed with.
    /// </summary>
    private static void WriteDB_SevenSurprise(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.DB_SevenSurprise))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.DB_SevenSurprise), obj.GetType());
        // One int local is reused for all five fields because each is a 32-bit signed int written
        // as a varint. A negative value such as roleid = -1 costs 10 bytes on the wire.
        int value = ((global::PBMessage.DB_SevenSurprise)(obj)).roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.DB_SevenSurprise)(obj)).hadreceive;
        // Zero is treated as the default here, so hadreceive = 0 produces no bytes at all for
        // field 2.
        if ((value != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        value = ((global::PBMessage.DB_SevenSurprise)(obj)).canreceive;
        if ((value != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        value = ((global::PBMessage.DB_SevenSurprise)(obj)).loginday;
        if ((value != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        value = ((global::PBMessage.DB_SevenSurprise)(obj)).lastgettime;
        if ((value != 0)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.DB_SevenSurprise)(obj)), writer);
    }
    
    /// <summary>
    /// The switch keys on the field number, so fields may arrive in any order, and a repeated
    /// number simply overwrites the earlier value.
    /// </summary>
    private static object ReadDB_SevenSurprise(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.DB_SevenSurprise created = new global::PBMessage.DB_SevenSurprise();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.DB_SevenSurprise)(obj)).roleid = reader.ReadInt32();
                    break;
                case 2:
                    ((global::PBMessage.DB_SevenSurprise)(obj)).hadreceive = reader.ReadInt32();
                    break;
                case 3:
                    ((global::PBMessage.DB_SevenSurprise)(obj)).canreceive = reader.ReadInt32();
                    break;
                case 4:
                    ((global::PBMessage.DB_SevenSurprise)(obj)).loginday = reader.ReadInt32();
                    break;
                case 5:
                    ((global::PBMessage.DB_SevenSurprise)(obj)).lastgettime = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.DB_SevenSurprise)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.DB_SevenSurprise created = new global::PBMessage.DB_SevenSurprise();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Both unsigned fields are always written, even at 0. An objectid of 5 with a count of 2
    /// encodes as 08 05 10 02, followed by any stored extension data.
    /// </summary>
    private static void WriteGiftBagItem(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GiftBagItem))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GiftBagItem), obj.GetType());
        uint value = ((global::PBMessage.GiftBagItem)(obj)).objectid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        value = ((global::PBMessage.GiftBagItem)(obj)).count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GiftBagItem)(obj)), writer);
    }
    
    /// <summary>
    /// Uses the same merge-in-place loop as the other readers. Both cases use ReadUInt32, matching
    /// the writer's unsigned encoding.
    /// </summary>
    private static object ReadGiftBagItem(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GiftBagItem created = new global::PBMessage.GiftBagItem();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.GiftBagItem)(obj)).objectid = reader.ReadUInt32();
                    break;
                case 2:
                    ((global::PBMessage.GiftBagItem)(obj)).count = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.GiftBagItem)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GiftBagItem created = new global::PBMessage.GiftBagItem();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// A null resultsingle list writes nothing for field 1, and so does an empty list, so a reader
    /// cannot tell the two apart. winteamtype is written afterwards in either case.
    /// </summary>
    private static void WriteGM_3v3BattleResult(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3v3BattleResult))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3v3BattleResult), obj.GetType());
        global::System.Collections.Generic.List<global::PBMessage.GM_3v3ResultSingle> list = ((global::PBMessage.GM_3v3BattleResult)(obj)).resultsingle;
        if ((list != null)) {
            foreach (global::PBMessage.GM_3v3ResultSingle item in list) {
                // Each element gets its own field-1 header with the length-delimited wire type, so
                // the list is not packed.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the writer can place the
                // element's byte length before its body. The two calls must stay paired around
                // WriteGM_3v3ResultSingle.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(((object)(item)), writer);
                WriteGM_3v3ResultSingle(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // winteamtype is always written, even when 0, as a signed varint.
        int value = ((global::PBMessage.GM_3v3BattleResult)(obj)).winteamtype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3v3BattleResult)(obj)), writer);
    }
    
    /// <summary>
    /// Entries of the repeated field 1 may arrive back to back or be split by other fields, and
    /// both cases go through case 1.
    /// </summary>
    private static object ReadGM_3v3BattleResult(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GM_3v3BattleResult created = new global::PBMessage.GM_3v3BattleResult();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1: {
                    global::System.Collections.Generic.List<global::PBMessage.GM_3v3ResultSingle> list = ((global::PBMessage.GM_3v3BattleResult)(obj)).resultsingle;
                    if ((list == null))
                        list = new global::System.Collections.Generic.List<global::PBMessage.GM_3v3ResultSingle>();
                    // Remembers the current field number so the do-while loop can consume adjacent
                    // entries of the same field without returning to the outer switch.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested reader's loop stops at the element's end.
                        // EndSubItem then restores the outer limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // null is passed, so no existing element is offered to the nested reader.
                        global::PBMessage.GM_3v3ResultSingle item = ((global::PBMessage.GM_3v3ResultSingle)(ReadGM_3v3ResultSingle(null, reader)));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                    ((global::PBMessage.GM_3v3BattleResult)(obj)).winteamtype = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.GM_3v3BattleResult)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GM_3v3BattleResult created = new global::PBMessage.GM_3v3BattleResult();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// The nested player is optional: when it is null, field 1 is omitted and only extension data
    /// is written.
    /// </summary>
    private static void WriteGM_3V3PlayerJoin(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3V3PlayerJoin))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3V3PlayerJoin), obj.GetType());
        global::PBMessage.GM_SinglePlayer player = ((global::PBMessage.GM_3V3PlayerJoin)(obj)).GM_SinglePlayer;
        if ((player != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(((object)(player)), writer);
            WriteGM_SinglePlayer(player, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3V3PlayerJoin)(obj)), writer);
    }
    
    /// <summary>
    /// Only field 1 is known here, and everything else goes to extension data.
    /// </summary>
    private static object ReadGM_3V3PlayerJoin(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GM_3V3PlayerJoin created = new global::PBMessage.GM_3V3PlayerJoin();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                // The current player is offered to ReadGM_SinglePlayer so that a repeated field 1
                // can be merged into it. The property is replaced only when a non-null result
                // comes back, so a null result keeps the earlier value.
                case 1: {
                    global::PBMessage.GM_3V3PlayerJoin message = ((global::PBMessage.GM_3V3PlayerJoin)(obj));
                    global::PBMessage.GM_SinglePlayer existing = message.GM_SinglePlayer;
                    // The sub-item bracket limits the nested read to the player's declared length,
                    // so fields after it stay with this message.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    global::PBMessage.GM_SinglePlayer player = ((global::PBMessage.GM_SinglePlayer)(ReadGM_SinglePlayer(existing, reader)));
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if ((player != null))
                        message.GM_SinglePlayer = player;
                    break;
                }
                default:
                    reader.AppendExtensionData(((global::PBMessage.GM_3V3PlayerJoin)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GM_3V3PlayerJoin created = new global::PBMessage.GM_3V3PlayerJoin();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// roleID is written unconditionally as an unsigned varint, so a 0 is sent explicitly as 08 00.
    /// </summary>
    private static void WriteGM_3V3PlayerLeave(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3V3PlayerLeave))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3V3PlayerLeave), obj.GetType());
        uint value = ((global::PBMessage.GM_3V3PlayerLeave)(obj)).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3V3PlayerLeave)(obj)), writer);
    }
    
    private static object ReadGM_3V3PlayerLeave(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GM_3V3PlayerLeave created = new global::PBMessage.GM_3V3PlayerLeave();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.GM_3V3PlayerLeave)(obj)).roleID = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.GM_3V3PlayerLeave)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GM_3V3PlayerLeave created = new global::PBMessage.GM_3V3PlayerLeave();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Fields 1, 2, 4, 6 and 7 share one uint local. score (field 5) is the only signed value and
    /// gets its own int local and WriteInt32.
    /// </summary>
    private static void WriteGM_3v3RankSingle(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3v3RankSingle))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3v3RankSingle), obj.GetType());
        uint value = ((global::PBMessage.GM_3v3RankSingle)(obj)).place;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        value = ((global::PBMessage.GM_3v3RankSingle)(obj)).roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        string name = ((global::PBMessage.GM_3v3RankSingle)(obj)).name;
        // A null name omits field 3, while an empty string is still written as a header plus a
        // zero length.
        if ((name != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        value = ((global::PBMessage.GM_3v3RankSingle)(obj)).profession;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        // score is encoded as a signed varint, so a negative score takes 10 bytes where the
        // unsigned fields never do.
        int score = ((global::PBMessage.GM_3v3RankSingle)(obj)).score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
        value = ((global::PBMessage.GM_3v3RankSingle)(obj)).kill;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        value = ((global::PBMessage.GM_3v3RankSingle)(obj)).die;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3v3RankSingle)(obj)), writer);
    }
    
    /// <summary>
    /// Reads seven fields by number. Field 3 is the only one handled in its own block with a null
    /// check.
    /// </summary>
    private static object ReadGM_3v3RankSingle(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GM_3v3RankSingle created = new global::PBMessage.GM_3v3RankSingle();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).place = reader.ReadUInt32();
                    break;
                case 2:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).roleid = reader.ReadUInt32();
                    break;
                // The string is assigned only when ReadString returns non-null, so a null result
                // leaves the earlier name in place.
                case 3: {
                    global::PBMessage.GM_3v3RankSingle message = ((global::PBMessage.GM_3v3RankSingle)(obj));
                    string name = reader.ReadString();
                    if ((name != null))
                        message.name = name;
                    break;
                }
                case 4:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).profession = reader.ReadUInt32();
                    break;
                // score is read as a signed int to match WriteInt32 on the writer side, which
                // keeps negative scores intact.
                case 5:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).score = reader.ReadInt32();
                    break;
                case 6:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).kill = reader.ReadUInt32();
                    break;
                case 7:
                    ((global::PBMessage.GM_3v3RankSingle)(obj)).die = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.GM_3v3RankSingle)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GM_3v3RankSingle created = new global::PBMessage.GM_3v3RankSingle();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes a single signed result, always, so a result of 0 still costs two bytes (08 00).
    /// </summary>
    private static void WriteGM_3v3ReliveReturn(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3v3ReliveReturn))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3v3ReliveReturn), obj.GetType());
        int value = ((global::PBMessage.GM_3v3ReliveReturn)(obj)).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3v3ReliveReturn)(obj)), writer);
    }
    
    /// <summary>
    /// Merges into obj when one is given; unknown fields are kept as extension data.
    /// </summary>
    private static object ReadGM_3v3ReliveReturn(object obj, global::ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if ((obj == null)) {
                global::PBMessage.GM_3v3ReliveReturn created = new global::PBMessage.GM_3v3ReliveReturn();
                global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
                obj = created;
            }
            switch (field) {
                case 1:
                    ((global::PBMessage.GM_3v3ReliveReturn)(obj)).result = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(((global::PBMessage.GM_3v3ReliveReturn)(obj)));
                    break;
            }
        }
        if ((obj == null)) {
            global::PBMessage.GM_3v3ReliveReturn created = new global::PBMessage.GM_3v3ReliveReturn();
            global::ProtoBuf.ProtoReader.NoteObject(((object)(created)), reader);
            obj = created;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes ten fields in field-number order. Only name can be omitted (when null), so every int
    /// field is present in the output, zeros included.
    /// </summary>
    private static void WriteGM_3v3ResultSingle(object obj, global::ProtoBuf.ProtoWriter writer) {
        if (((object)(obj.GetType())) != ((object)(typeof(global::PBMessage.GM_3v3ResultSingle))))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_3v3ResultSingle), obj.GetType());
        // All nine int fields reuse one local and are encoded as signed varints, so a negative
        // value such as a team type of -1 takes 10 bytes.
        int value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).teamtype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        string name = ((global::PBMessage.GM_3v3ResultSingle)(obj)).name;
        if ((name != null)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).profession;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        // kill, die and assist are signed here, unlike the unsigned kill and die in
        // GM_3v3RankSingle, so the matching reader must use ReadInt32 for them.
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).kill;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).die;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).assist;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).score;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        value = ((global::PBMessage.GM_3v3ResultSingle)(obj)).extrascore;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        // Unknown fields captured on read are appended after field 10.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_3v3ResultSingle)(obj)), writer);
    }
}
