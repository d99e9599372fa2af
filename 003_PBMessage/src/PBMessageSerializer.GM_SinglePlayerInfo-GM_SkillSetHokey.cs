/*
 * Converts a group of game message types to and from the protobuf wire format, as static routines
 * of a partial protobuf-net TypeModel. Each writer first rejects any object whose runtime type is
 * not exactly the expected class. It then emits the fields as header-plus-value pairs in ascending
 * field-number order and appends any preserved unknown-field data. Each reader loops over field
 * headers until the reader reports the end of the current message, creating and registering the
 * target object when it is first needed, assigning known fields by number and storing unrecognised
 * ones as extension data. Nested lists are written and read as one length-delimited sub-item per
 * element, with the element routine called between StartSubItem and EndSubItem.
 */
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Decodes a GM_SinglePlayerInfo into the object passed as a, or into a new one if a is null.
    /// Fields 1 to 7 map to roleID, name, proffession, level, score, expgod and goldgot, and an
    /// instance is returned even when the stream holds no fields.
    /// </summary>
    private static object ReadGM_SinglePlayerInfo(object a, ProtoBuf.ProtoReader b) {
        int num;
        // ReadFieldHeader returns the next field number, and 0 at the end of the current message
        // or sub-item, which ends the loop. If a field number appears twice in the stream, the
        // later value overwrites the earlier one.
        while ((num = b.ReadFieldHeader()) > 0) {
            // The nested inequality tests act as a switch on the field number, and the innermost
            // branch is reached for every number other than 1 to 7.
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (num != 5) {
                                if (num != 6) {
                                    if (num != 7) {
                                        // The object is created only when first needed, so a
                                        // caller-supplied instance is filled in place and merged
                                        // with the stream rather than replaced.
                                        if (a == null) {
                                            // NoteObject registers the new instance with the
                                            // reader before any field is assigned. Every branch
                                            // repeats this guard because any field may arrive
                                            // first.
                                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                                        }
                                        // An unknown field number, for example 9, is not
                                        // discarded: its raw data is stored in the object's
                                        // extension data so that the matching writer's
                                        // AppendExtensionData can emit it again. The cast requires
                                        // the message class to implement IExtensible.
                                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                                    }
                                    else {
                                        if (a == null) {
                                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                                        }
                                        ((GM_SinglePlayerInfo)a).goldgot = b.ReadInt32();
                                    }
                                }
                                else {
                                    if (a == null) {
                                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                                    }
                                    ((GM_SinglePlayerInfo)a).expgod = b.ReadInt32();
                                }
                            }
                            else {
                                if (a == null) {
                                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                                }
                                ((GM_SinglePlayerInfo)a).score = b.ReadInt32();
                            }
                        }
                        else {
                            if (a == null) {
                                ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                            }
                            ((GM_SinglePlayerInfo)a).level = b.ReadInt32();
                        }
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                        }
                        ((GM_SinglePlayerInfo)a).proffession = b.ReadInt32();
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                    }
                    // Field 2 is the only length-delimited field of this message, and protobuf
                    // strings are carried as UTF-8 bytes.
                    GM_SinglePlayerInfo playerInfo = (GM_SinglePlayerInfo)a;
                    string text = b.ReadString();
                    // A null result leaves the existing name untouched instead of overwriting it
                    // with null.
                    if (text != null) {
                        playerInfo.name = text;
                    }
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
                }
                ((GM_SinglePlayerInfo)a).roleID = b.ReadInt32();
            }
        }
        // Reached when the stream held no fields, for example a zero-length sub-item, so that
        // callers always receive a non-null GM_SinglePlayerInfo.
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SinglePlayerInfo(), b);
        }
        // Returned as object so that all Read methods share one signature, and callers cast the
        // result, as ReadGM_SingleReturn does with ReadGM_Durability.
        return a;
    }

    /// <summary>
    /// Encodes a GM_SingleResult as two unsigned varint fields, m_result as field 1 and id as field
    /// 2, both written even when zero.
    /// </summary>
    private static void WriteGM_SingleResult(object a, ProtoBuf.ProtoWriter b) {
        // The test compares exact types, so ThrowUnexpectedSubtype rejects a subclass of
        // GM_SingleResult rather than writing only its base fields.
        if (a.GetType() != typeof(GM_SingleResult)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SingleResult), a.GetType());
        }
        uint m_result = ((GM_SingleResult)a).m_result;
        // The header packs field number and wire type as (field << 3) | type, so field 1 with
        // Variant (0) is the single byte 0x08, and field 2 is 0x10.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(m_result, b);
        uint id = ((GM_SingleResult)a).id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        // An unsigned value is written as a plain varint with seven bits per byte and the high bit
        // marking continuation, so an id of 300 becomes 0xAC 0x02.
        ProtoBuf.ProtoWriter.WriteUInt32(id, b);
        // Extension data collected by the reader from unrecognised fields is written after the
        // known fields, so those fields survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SingleResult with the same loop shape as ReadGM_SinglePlayerInfo. Fields 1 and
    /// 2 are read as unsigned 32-bit values into m_result and id.
    /// </summary>
    private static object ReadGM_SingleResult(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleResult(), b);
                    }
                    // Field numbers other than 1 and 2 land here, so fields this reader does not
                    // know are kept rather than dropped.
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleResult(), b);
                    }
                    ((GM_SingleResult)a).id = b.ReadUInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleResult(), b);
                }
                ((GM_SingleResult)a).m_result = b.ReadUInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleResult(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SingleReturn: isEmpty as varint field 1, then each element of durabilitys as
    /// its own occurrence of field 2.
    /// </summary>
    private static void WriteGM_SingleReturn(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SingleReturn)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SingleReturn), a.GetType());
        }
        int isEmpty = ((GM_SingleReturn)a).isEmpty;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        // WriteInt32 sign-extends negative values, so an isEmpty of -1 takes ten bytes on the wire
        // while 0 or 1 takes one.
        ProtoBuf.ProtoWriter.WriteInt32(isEmpty, b);
        System.Collections.Generic.List<GM_Durability> durabilitys = ((GM_SingleReturn)a).durabilitys;
        // A null list writes nothing for field 2, which a reader cannot tell apart from an empty
        // list.
        if (durabilitys != null) {
            foreach (GM_Durability current in durabilitys) {
                // Wire type String means length-delimited, so the header byte for field 2 is (2 <<
                // 3) | 2 = 0x12. It is written once per element because the list is repeated, not
                // packed.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem bracket the nested message so the writer can emit
                // its byte length ahead of the contents. Each token is ended before the next
                // element starts.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                // Each element is passed to the GM_Durability writer inside its own
                // length-delimited frame.
                WriteGM_Durability(current, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SingleReturn, taking isEmpty from field 1 and collecting each field-2
    /// sub-message as a GM_Durability element.
    /// </summary>
    private static object ReadGM_SingleReturn(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleReturn(), b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleReturn(), b);
                    }
                    // Elements are appended to the list the object already holds, so reading into
                    // an existing instance adds to its current elements instead of replacing them.
                    System.Collections.Generic.List<GM_Durability> list = ((GM_SingleReturn)a).durabilitys;
                    if (list == null) {
                        list = new System.Collections.Generic.List<GM_Durability>();
                    }
                    // The current field number, here 2, is captured so the loop below can keep
                    // consuming consecutive occurrences of the same repeated field.
                    int fieldNumber = b.FieldNumber;
                    // The do-while first handles the element whose header was already read.
                    // TryReadFieldHeader then consumes the next header only if it carries the same
                    // field number and otherwise leaves it for the outer loop. For three adjacent
                    // field-2 entries followed by field 5, this loop reads all three and the outer
                    // loop then sees 5.
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the element reader's field loop stops at the element's end
                        // instead of running into the parent's remaining fields.
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Passing null makes ReadGM_Durability create a fresh object for each
                        // element instead of reusing one.
                        GM_Durability durability = (GM_Durability)ReadGM_Durability(null, b);
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                        list.Add(durability);
                    } while (b.TryReadFieldHeader(fieldNumber));
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleReturn(), b);
                }
                ((GM_SingleReturn)a).isEmpty = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleReturn(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_Singles: equipId as varint field 1, gmid as a 64-bit varint field 2, and
    /// durability as field 3 only when it is non-zero.
    /// </summary>
    private static void WriteGM_Singles(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_Singles)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_Singles), a.GetType());
        }
        int equipId = ((GM_Singles)a).equipId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, b);
        // gmid is a long and goes through WriteInt64, so values beyond the int range keep all 64
        // bits. The reader matches this by using ReadInt64 for field 2.
        long gmid = ((GM_Singles)a).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(gmid, b);
        int num = ((GM_Singles)a).durability;
        // A zero durability is left off the wire entirely, and on reading, the absent field 3
        // leaves durability at whatever value the target object already had. For a durability of
        // 25 the bytes are 0x18 0x19.
        if (num != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(num, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_Singles, reading field 1 as equipId, field 2 as the 64-bit gmid and field 3 as
    /// durability, and keeping any other field as extension data.
    /// </summary>
    private static object ReadGM_Singles(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_Singles(), b);
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_Singles(), b);
                        }
                        ((GM_Singles)a).durability = b.ReadInt32();
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_Singles(), b);
                    }
                    ((GM_Singles)a).gmid = b.ReadInt64();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_Singles(), b);
                }
                ((GM_Singles)a).equipId = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_Singles(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SingleTeam as two varint fields that are always written, teamtype (1) and score
    /// (2), followed by preserved extension data.
    /// </summary>
    private static void WriteGM_SingleTeam(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SingleTeam)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SingleTeam), a.GetType());
        }
        int teamtype = ((GM_SingleTeam)a).teamtype;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(teamtype, b);
        int score = ((GM_SingleTeam)a).score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(score, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SingleTeam, assigning teamtype and score from fields 1 and 2. A message with
    /// neither field still yields a new instance.
    /// </summary>
    private static object ReadGM_SingleTeam(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleTeam(), b);
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible)a);
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleTeam(), b);
                    }
                    ((GM_SingleTeam)a).score = b.ReadInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleTeam(), b);
                }
                ((GM_SingleTeam)a).teamtype = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SingleTeam(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes one GM_Skill: skillid, level and lastfire are always written as fields 1 to 3, while
    /// addlv is written as field 4 only when non-zero. WriteGM_SkillList uses this routine for each
    /// element of skillinfos.
    /// </summary>
    private static void WriteGM_Skill(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_Skill)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_Skill), a.GetType());
        }
        int skillid = ((GM_Skill)a).skillid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skillid, b);
        int level = ((GM_Skill)a).level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(level, b);
        int lastfire = ((GM_Skill)a).lastfire;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(lastfire, b);
        int addlv = ((GM_Skill)a).addlv;
        // With addlv 0 the message ends after field 3 plus any extension data, while with addlv 2
        // the extra bytes are 0x20 0x02.
        if (addlv != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(addlv, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_Skill with fields 1 to 4 mapped to skillid, level, lastfire and addlv.
    /// ReadGM_SkillList calls it with a null target, so list elements are always freshly created
    /// here.
    /// </summary>
    private static object ReadGM_Skill(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (a == null) {
                                ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        else {
                            if (a == null) {
                                ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
                            }
                            ((GM_Skill)a).addlv = b.ReadInt32();
                        }
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
                        }
                        ((GM_Skill)a).lastfire = b.ReadInt32();
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
                    }
                    ((GM_Skill)a).level = b.ReadInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
                }
                ((GM_Skill)a).skillid = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_Skill(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SkillHotKeyResult as three varint fields that are always written: result (1),
    /// skillid (2) and pos (3).
    /// </summary>
    private static void WriteGM_SkillHotKeyResult(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SkillHotKeyResult)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SkillHotKeyResult), a.GetType());
        }
        int result = ((GM_SkillHotKeyResult)a).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        int skillid = ((GM_SkillHotKeyResult)a).skillid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skillid, b);
        int pos = ((GM_SkillHotKeyResult)a).pos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(pos, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SkillHotKeyResult, assigning result, skillid and pos from fields 1 to 3 and
    /// keeping other fields as extension data.
    /// </summary>
    private static object ReadGM_SkillHotKeyResult(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillHotKeyResult(), b);
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillHotKeyResult(), b);
                        }
                        ((GM_SkillHotKeyResult)a).pos = b.ReadInt32();
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillHotKeyResult(), b);
                    }
                    ((GM_SkillHotKeyResult)a).skillid = b.ReadInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillHotKeyResult(), b);
                }
                ((GM_SkillHotKeyResult)a).result = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillHotKeyResult(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SkillLevelChanged as four varint fields that are always written, in order:
    /// roleID (1), fbID (2), skillid (3) and skilllevel (4).
    /// </summary>
    private static void WriteGM_SkillLevelChanged(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SkillLevelChanged)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SkillLevelChanged), a.GetType());
        }
        int roleID = ((GM_SkillLevelChanged)a).roleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(roleID, b);
        int fbID = ((GM_SkillLevelChanged)a).fbID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(fbID, b);
        int skillid = ((GM_SkillLevelChanged)a).skillid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skillid, b);
        int skilllevel = ((GM_SkillLevelChanged)a).skilllevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skilllevel, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SkillLevelChanged from fields 1 to 4. Each field is assigned independently, so
    /// the fields may arrive in any order and a missing one leaves its member unchanged.
    /// </summary>
    private static object ReadGM_SkillLevelChanged(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (num != 4) {
                            if (a == null) {
                                ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
                            }
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        else {
                            if (a == null) {
                                ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
                            }
                            ((GM_SkillLevelChanged)a).skilllevel = b.ReadInt32();
                        }
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
                        }
                        ((GM_SkillLevelChanged)a).skillid = b.ReadInt32();
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
                    }
                    ((GM_SkillLevelChanged)a).fbID = b.ReadInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
                }
                ((GM_SkillLevelChanged)a).roleID = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillLevelChanged(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SkillList: roleid and count as varint fields 1 and 2, then each GM_Skill in
    /// skillinfos as a separate length-delimited field 3.
    /// </summary>
    private static void WriteGM_SkillList(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SkillList)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SkillList), a.GetType());
        }
        int roleid = ((GM_SkillList)a).roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(roleid, b);
        // count is written from its stored value, not computed from the number of entries in
        // skillinfos, so the two are independent on the wire.
        int count = ((GM_SkillList)a).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(count, b);
        System.Collections.Generic.List<GM_Skill> skillinfos = ((GM_SkillList)a).skillinfos;
        if (skillinfos != null) {
            foreach (GM_Skill current in skillinfos) {
                // Field 3 with wire type String gives the header byte 0x1A before each element's
                // length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                WriteGM_Skill(current, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SkillList: roleid and count come from fields 1 and 2, and each run of
    /// consecutive field-3 entries is read as GM_Skill elements in the inner do-while.
    /// </summary>
    private static object ReadGM_SkillList(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {
                    if (num != 3) {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillList(), b);
                        }
                        b.AppendExtensionData((ProtoBuf.IExtensible)a);
                    }
                    else {
                        if (a == null) {
                            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillList(), b);
                        }
                        System.Collections.Generic.List<GM_Skill> list = ((GM_SkillList)a).skillinfos;
                        if (list == null) {
                            list = new System.Collections.Generic.List<GM_Skill>();
                        }
                        // With fieldNumber holding 3, the loop condition keeps reading while the
                        // next header is field 3. A different header ends the run and is handled
                        // by the outer loop.
                        int fieldNumber = b.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(b);
                            // Each element is read by ReadGM_Skill inside its own sub-item bracket
                            // with a null target, so every list entry is a distinct object.
                            GM_Skill skill = (GM_Skill)ReadGM_Skill(null, b);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, b);
                            list.Add(skill);
                        } while (b.TryReadFieldHeader(fieldNumber));
                    }
                }
                else {
                    if (a == null) {
                        ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillList(), b);
                    }
                    ((GM_SkillList)a).count = b.ReadInt32();
                }
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillList(), b);
                }
                ((GM_SkillList)a).roleid = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillList(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SkillResetResult as a single varint field 1 holding result, written even when
    /// zero.
    /// </summary>
    private static void WriteGM_SkillResetResult(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SkillResetResult)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SkillResetResult), a.GetType());
        }
        int result = ((GM_SkillResetResult)a).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(result, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }

    /// <summary>
    /// Decodes a GM_SkillResetResult. Only field 1 is known, so every other field number takes the
    /// extension-data branch.
    /// </summary>
    private static object ReadGM_SkillResetResult(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillResetResult(), b);
                }
                b.AppendExtensionData((ProtoBuf.IExtensible)a);
            }
            else {
                if (a == null) {
                    ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillResetResult(), b);
                }
                ((GM_SkillResetResult)a).result = b.ReadInt32();
            }
        }
        if (a == null) {
            ProtoBuf.ProtoReader.NoteObject(a = new GM_SkillResetResult(), b);
        }
        return a;
    }

    /// <summary>
    /// Encodes a GM_SkillSetHokey as skillid in field 1 and keypos in field 2, both varints written
    /// even when zero, then its preserved extension data.
    /// </summary>
    private static void WriteGM_SkillSetHokey(object a, ProtoBuf.ProtoWriter b) {
        if (a.GetType() != typeof(GM_SkillSetHokey)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_SkillSetHokey), a.GetType());
        }
        int skillid = ((GM_SkillSetHokey)a).skillid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(skillid, b);
        int keypos = ((GM_SkillSetHokey)a).keypos;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(keypos, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
    }
}
