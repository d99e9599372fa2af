/*
 * Converts a set of PBMessage notification objects to and from protocol-buffer bytes, with one
 * static write method and one static read method per message type. Each writer first checks that
 * it received exactly its own message type. It then writes the known fields in field-number order,
 * a header before each value, and ends with any unknown fields the object kept from an earlier
 * read. Each reader loops over field headers until none are left, creates the target object the
 * first time it needs one, stores the known fields and keeps the unknown ones as extension data.
 * GM_NotifyBetterEquip is the only type here with nested messages, which it passes to the
 * GM_ExDressableData write and read methods between sub-item start and end calls. A write method
 * and its matching read method must agree on field numbers and wire types, or decoding goes wrong.
 */
using System;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    #region Nested types

    #region GM_NotifyAfreshDailyCount Serializer
    /// <summary>
    /// Serializes a GM_NotifyAfreshDailyCount as one varint field, number 1, followed by any kept
    /// unknown fields; the writer must already be positioned where this message's body belongs.
    /// </summary>
    private static void WriteGM_NotifyAfreshDailyCount(object a, global::ProtoBuf.ProtoWriter b)
    {
        // The runtime type must match exactly, so a subclass also throws here; a null object makes
        // GetType throw before any byte is written.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyAfreshDailyCount)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyAfreshDailyCount), ((object)a).GetType());
        int num = ((global::PBMessage.GM_NotifyAfreshDailyCount)a).afreshcount;
        // Field 1 is written even when the count is zero, so the reader always sees it; its header
        // byte is (1 << 3) | 0 = 8.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // The Int32 is written as a plain varint, so a count from 0 to 127 takes one byte, but a
        // negative value such as -1 takes ten.
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        // Written last, so fields this type does not know, which the reader's default branch
        // saved, follow the known ones and survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyAfreshDailyCount)a), b);
    }
    /// <summary>
    /// Fills the object passed in, or a new GM_NotifyAfreshDailyCount when it is null, and returns
    /// it; passing an existing instance merges, so any field missing from the input keeps its old
    /// value.
    /// </summary>
    private static object ReadGM_NotifyAfreshDailyCount(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item has no more fields, which
        // ends the loop; each positive result is a field number.
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Every field number other than 1 lands here; break leaves only the switch, so the
                // while loop goes on to the next header.
                default:
                    // The object is made when first needed rather than up front, and NoteObject
                    // records the new instance with the reader before any value is stored in it.
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyAfreshDailyCount actual = new global::PBMessage.GM_NotifyAfreshDailyCount();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    // Consumes the unread field's value and keeps its bytes on the object; without
                    // this the reader would still sit on that value when the next header is read.
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyAfreshDailyCount)a));
                    break;
                // Stores afreshcount; if field 1 appears twice in the input, the last value read
                // wins.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyAfreshDailyCount actual = new global::PBMessage.GM_NotifyAfreshDailyCount();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyAfreshDailyCount)a).afreshcount = b.ReadInt32();
                    continue;
            }
        // Reached with a null object only when the input held no fields at all, so an empty body
        // still yields a fresh instance with default values rather than null.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyAfreshDailyCount actual = new global::PBMessage.GM_NotifyAfreshDailyCount();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        // When an instance was passed in, this is that same instance, now updated in place.
        return a;
    }

    #endregion

    #region GM_NotifyAssign Serializer
    /// <summary>
    /// Writes GM_NotifyAssign with objectID as field 1; the byte layout matches the daily-count
    /// message, since both send one Int32 varint under field 1.
    /// </summary>
    private static void WriteGM_NotifyAssign(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact type match required; a derived type throws.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyAssign)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyAssign), ((object)a).GetType());
        int num = ((global::PBMessage.GM_NotifyAssign)a).objectID;
        // An objectID of 0 is still sent and costs two bytes: header 8, then value 0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        // Puts back unknown fields kept from an earlier read, after objectID.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyAssign)a), b);
    }
    /// <summary>
    /// Reads into the given GM_NotifyAssign or a new one; an input without field 1 leaves objectID
    /// as it was.
    /// </summary>
    private static object ReadGM_NotifyAssign(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        // Runs until the reader reports the end of this message's fields.
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Unknown field numbers are kept as extension data instead of being dropped.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyAssign actual = new global::PBMessage.GM_NotifyAssign();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyAssign)a));
                    break;
                // A repeated field 1 overwrites the previous objectID.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyAssign actual = new global::PBMessage.GM_NotifyAssign();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyAssign)a).objectID = b.ReadInt32();
                    continue;
            }
        // An empty input still returns a new object, never null.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyAssign actual = new global::PBMessage.GM_NotifyAssign();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyBattleEndTime Serializer
    /// <summary>
    /// Writes GM_NotifyBattleEndTime with timelast as field 1, always present, then any kept
    /// unknown fields.
    /// </summary>
    private static void WriteGM_NotifyBattleEndTime(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact type check; a null object throws from GetType.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyBattleEndTime)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyBattleEndTime), ((object)a).GetType());
        int num = ((global::PBMessage.GM_NotifyBattleEndTime)a).timelast;
        // timelast is written even when 0; a negative value costs ten bytes as a sign-extended
        // varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        // Unknown fields come after timelast.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBattleEndTime)a), b);
    }
    /// <summary>
    /// Same merge-or-create read as the other single-field notices, with timelast under field 1.
    /// </summary>
    private static object ReadGM_NotifyBattleEndTime(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Any other field number is kept on the object as extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBattleEndTime actual = new global::PBMessage.GM_NotifyBattleEndTime();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBattleEndTime)a));
                    break;
                // Stores timelast; the last occurrence in the input wins.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBattleEndTime actual = new global::PBMessage.GM_NotifyBattleEndTime();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBattleEndTime)a).timelast = b.ReadInt32();
                    continue;
            }
        // Covers input with no fields, so the result is never null.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyBattleEndTime actual = new global::PBMessage.GM_NotifyBattleEndTime();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyBetterEquip Serializer
    /// <summary>
    /// Writes newgmid and newgrade every time, equipgmid and equipgrade only when non-zero, and the
    /// nested newinfo and equipinfo only when non-null, in field order 1 to 6.
    /// </summary>
    private static void WriteGM_NotifyBetterEquip(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact runtime type required before any field is read from the object.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyBetterEquip)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyBetterEquip), ((object)a).GetType());
        // newgmid is a long written as an Int64 varint; zero still produces header 8 and one zero
        // byte.
        long num = ((global::PBMessage.GM_NotifyBetterEquip)a).newgmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt64(num, b);
        // newgrade uses field 2, header (2 << 3) | 0 = 16, and is always written.
        int num5 = ((global::PBMessage.GM_NotifyBetterEquip)a).newgrade;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(num5, b);
        // A zero equipgmid writes nothing; a fresh object reading the result keeps its default, so
        // 0 still comes back as 0.
        long num2 = ((global::PBMessage.GM_NotifyBetterEquip)a).equipgmid;
        if (num2 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt64(num2, b);
        }
        // equipgrade follows the same rule: 0 is left out, while 5 is written as header 32 and
        // then the single byte 5.
        int num4 = ((global::PBMessage.GM_NotifyBetterEquip)a).equipgrade;
        if (num4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num4, b);
        }
        // Field 5 uses wire type String, header (5 << 3) | 2 = 42, which marks a length-prefixed
        // body.
        global::PBMessage.GM_ExDressableData newinfo = ((global::PBMessage.GM_NotifyBetterEquip)a).newinfo;
        if (newinfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b);
            // StartSubItem and EndSubItem bracket the nested body so that its length comes before
            // it; the token pairs the two calls and must be passed back unchanged, with any
            // sub-item opened inside closed first.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(newinfo, b);
            // Writes the nested object's own fields inside the bracket.
            WriteGM_ExDressableData(newinfo, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // equipinfo goes out the same way under field 6, header (6 << 3) | 2 = 50.
        global::PBMessage.GM_ExDressableData equipinfo = ((global::PBMessage.GM_NotifyBetterEquip)a).equipinfo;
        if (equipinfo != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(equipinfo, b);
            WriteGM_ExDressableData(equipinfo, b);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        // Unknown fields are appended after all six known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBetterEquip)a), b);
    }
    /// <summary>
    /// Reads up to six fields in any order; the two nested fields merge into any GM_ExDressableData
    /// already on the target instead of replacing it.
    /// </summary>
    private static object ReadGM_NotifyBetterEquip(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Unknown field numbers are kept on the object as extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBetterEquip)a));
                    break;
                // newgmid is read back as a signed 64-bit value.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBetterEquip)a).newgmid = b.ReadInt64();
                    continue;
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBetterEquip)a).newgrade = b.ReadInt32();
                    continue;
                // equipgmid is set only if field 3 appears; because the writer skips zero, a
                // missing field means 0 on a fresh object but leaves the old value on a reused
                // one.
                case 3:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBetterEquip)a).equipgmid = b.ReadInt64();
                    continue;
                // equipgrade behaves like equipgmid: it is set only when field 4 is present.
                case 4:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBetterEquip)a).equipgrade = b.ReadInt32();
                    continue;
                // Nested newinfo body under field 5.
                case 5:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    {
                        global::PBMessage.GM_NotifyBetterEquip obj = (global::PBMessage.GM_NotifyBetterEquip)a;
                        // The current newinfo is passed in as the merge target, so a repeated
                        // field 5 adds to the earlier value rather than starting over.
                        global::PBMessage.GM_ExDressableData subBuffer = ((global::PBMessage.GM_NotifyBetterEquip)obj).newinfo;
                        // StartSubItem reads the length prefix and limits the reader to the nested
                        // body, so the nested read loop stops at its end instead of running on
                        // into this message's later fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::PBMessage.GM_ExDressableData newVal = ((global::PBMessage.GM_ExDressableData)ReadGM_ExDressableData(subBuffer, b));
                        // EndSubItem with the same token returns the reader to the outer message;
                        // it has to come before the next header is read.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        // Only a non-null result is assigned, so newinfo is never cleared here.
                        if (newVal != null)
                        {
                            obj.newinfo = newVal;
                        }
                    }
                    continue;
                // Field 6 follows the same steps for equipinfo, merging into its current value.
                case 6:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    {
                        global::PBMessage.GM_NotifyBetterEquip obj = (global::PBMessage.GM_NotifyBetterEquip)a;
                        global::PBMessage.GM_ExDressableData subBuffer = ((global::PBMessage.GM_NotifyBetterEquip)obj).equipinfo;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        global::PBMessage.GM_ExDressableData newVal = ((global::PBMessage.GM_ExDressableData)ReadGM_ExDressableData(subBuffer, b));
                        global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        if (newVal != null)
                        {
                            obj.equipinfo = newVal;
                        }
                    }
                    continue;
            }
        // An input with no fields still returns a new GM_NotifyBetterEquip.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyBetterEquip actual = new global::PBMessage.GM_NotifyBetterEquip();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyBossReliveCost Serializer
    /// <summary>
    /// Writes GM_NotifyBossReliveCost, whose only known field is cost under number 2; no field 1 is
    /// written.
    /// </summary>
    private static void WriteGM_NotifyBossReliveCost(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact type match required.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyBossReliveCost)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyBossReliveCost), ((object)a).GetType());
        int num = ((global::PBMessage.GM_NotifyBossReliveCost)a).cost;
        // The header for field 2 as a varint is (2 << 3) | 0 = 16; a cost of 0 is still sent.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        // Unknown fields follow cost.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBossReliveCost)a), b);
    }
    /// <summary>
    /// A field 1 in the input is not cost: it falls to the default branch and is kept as extension
    /// data, and a later write sends it out again after field 2.
    /// </summary>
    private static object ReadGM_NotifyBossReliveCost(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBossReliveCost actual = new global::PBMessage.GM_NotifyBossReliveCost();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBossReliveCost)a));
                    break;
                // Only field number 2 sets cost.
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBossReliveCost actual = new global::PBMessage.GM_NotifyBossReliveCost();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBossReliveCost)a).cost = b.ReadInt32();
                    continue;
            }
        // An empty input still gives a new instance.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyBossReliveCost actual = new global::PBMessage.GM_NotifyBossReliveCost();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyBuff_Add Serializer
    /// <summary>
    /// Writes four uint32 fields, fbID, buffid, roleID and bufftime, in order 1 to 4, each always
    /// present.
    /// </summary>
    private static void WriteGM_NotifyBuff_Add(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact runtime type check.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyBuff_Add)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyBuff_Add), ((object)a).GetType());
        // Unsigned values are written as varints without sign extension, so values up to 127 take
        // one byte and the largest uint takes five.
        uint num = ((global::PBMessage.GM_NotifyBuff_Add)a).fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num, b);
        uint num2 = ((global::PBMessage.GM_NotifyBuff_Add)a).buffid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num2, b);
        uint num3 = ((global::PBMessage.GM_NotifyBuff_Add)a).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num3, b);
        // bufftime uses header 32; a value of 300 follows as the two bytes 0xAC 0x02.
        uint num4 = ((global::PBMessage.GM_NotifyBuff_Add)a).bufftime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num4, b);
        // Unknown fields are written after field 4.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBuff_Add)a), b);
    }
    /// <summary>
    /// Reads the four uint32 fields into the given or a new GM_NotifyBuff_Add; missing fields keep
    /// their current values.
    /// </summary>
    private static object ReadGM_NotifyBuff_Add(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Unlisted field numbers become extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBuff_Add)a));
                    break;
                // Each of cases 1 to 4 creates the object if needed and then overwrites one field,
                // so duplicates keep the last value.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Add)a).fbID = b.ReadUInt32();
                    continue;
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Add)a).buffid = b.ReadUInt32();
                    continue;
                case 3:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Add)a).roleID = b.ReadUInt32();
                    continue;
                case 4:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Add)a).bufftime = b.ReadUInt32();
                    continue;
            }
        // With no fields in the input, a default GM_NotifyBuff_Add is returned.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyBuff_Add actual = new global::PBMessage.GM_NotifyBuff_Add();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyBuff_Remove Serializer
    /// <summary>
    /// Writes fbID, buffid and roleID as uint32 fields 1 to 3, the same numbering as
    /// GM_NotifyBuff_Add without bufftime.
    /// </summary>
    private static void WriteGM_NotifyBuff_Remove(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact type match required.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyBuff_Remove)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyBuff_Remove), ((object)a).GetType());
        uint num = ((global::PBMessage.GM_NotifyBuff_Remove)a).fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num, b);
        uint num2 = ((global::PBMessage.GM_NotifyBuff_Remove)a).buffid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num2, b);
        uint num3 = ((global::PBMessage.GM_NotifyBuff_Remove)a).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num3, b);
        // Unknown fields follow roleID.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBuff_Remove)a), b);
    }
    /// <summary>
    /// Reads fields 1 to 3; a GM_NotifyBuff_Add body read here keeps its field 4 as extension data
    /// rather than failing.
    /// </summary>
    private static object ReadGM_NotifyBuff_Remove(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Field 4 and above, and any other unknown number, go to extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Remove actual = new global::PBMessage.GM_NotifyBuff_Remove();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyBuff_Remove)a));
                    break;
                // Stores fbID; later duplicates overwrite it.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Remove actual = new global::PBMessage.GM_NotifyBuff_Remove();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Remove)a).fbID = b.ReadUInt32();
                    continue;
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Remove actual = new global::PBMessage.GM_NotifyBuff_Remove();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Remove)a).buffid = b.ReadUInt32();
                    continue;
                case 3:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyBuff_Remove actual = new global::PBMessage.GM_NotifyBuff_Remove();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyBuff_Remove)a).roleID = b.ReadUInt32();
                    continue;
            }
        // Returns a new object when the input was empty.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyBuff_Remove actual = new global::PBMessage.GM_NotifyBuff_Remove();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyCardSwitch Serializer
    /// <summary>
    /// Writes five uint32 fields, all always present, then name as field 6 only when it is not
    /// null.
    /// </summary>
    private static void WriteGM_NotifyCardSwitch(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact runtime type check.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyCardSwitch)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyCardSwitch), ((object)a).GetType());
        uint num = ((global::PBMessage.GM_NotifyCardSwitch)a).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num, b);
        uint num6 = ((global::PBMessage.GM_NotifyCardSwitch)a).whichcard;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num6, b);
        uint num2 = ((global::PBMessage.GM_NotifyCardSwitch)a).goldget;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num2, b);
        uint num8 = ((global::PBMessage.GM_NotifyCardSwitch)a).objget;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num8, b);
        uint num4 = ((global::PBMessage.GM_NotifyCardSwitch)a).objcount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num4, b);
        // A null name writes nothing; an empty string still writes header 50 and a zero length,
        // which reads back as an empty string.
        string name = ((global::PBMessage.GM_NotifyCardSwitch)a).name;
        if (name != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
            // WriteString writes the UTF-8 byte length as a varint and then the bytes, so "ab"
            // becomes 50, 2 and two character bytes.
            global::ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        // Unknown fields are written after name.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyCardSwitch)a), b);
    }
    /// <summary>
    /// Reads the five numbers and the name into the given or a new GM_NotifyCardSwitch; fields
    /// missing from the input keep their old values.
    /// </summary>
    private static object ReadGM_NotifyCardSwitch(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Unlisted field numbers are kept as extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyCardSwitch)a));
                    break;
                // Cases 1 to 5 each overwrite one uint32 field, in the same numbering the writer
                // uses.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyCardSwitch)a).roleID = b.ReadUInt32();
                    continue;
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyCardSwitch)a).whichcard = b.ReadUInt32();
                    continue;
                case 3:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyCardSwitch)a).goldget = b.ReadUInt32();
                    continue;
                case 4:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyCardSwitch)a).objget = b.ReadUInt32();
                    continue;
                case 5:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyCardSwitch)a).objcount = b.ReadUInt32();
                    continue;
                // Field 6 holds the length-prefixed name.
                case 6:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    {
                        global::PBMessage.GM_NotifyCardSwitch obj = (global::PBMessage.GM_NotifyCardSwitch)a;
                        // ReadString consumes the length prefix and the UTF-8 bytes that follow.
                        string newVal = b.ReadString();
                        // The name is only replaced by a non-null result, so it is never set to
                        // null here.
                        if (newVal != null)
                        {
                            obj.name = newVal;
                        }
                    }
                    continue;
            }
        // Empty input still yields a new GM_NotifyCardSwitch.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyCardSwitch actual = new global::PBMessage.GM_NotifyCardSwitch();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyClinetUseItem Serializer
    /// <summary>
    /// Writes GM_NotifyClinetUseItem with typeid as signed field 1, always present.
    /// </summary>
    private static void WriteGM_NotifyClinetUseItem(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact type match required.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyClinetUseItem)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyClinetUseItem), ((object)a).GetType());
        int num = ((global::PBMessage.GM_NotifyClinetUseItem)a).typeid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // Negative typeid values take ten bytes as a varint.
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        // Unknown fields follow typeid.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyClinetUseItem)a), b);
    }
    /// <summary>
    /// Reads typeid from field 1 into the given or a new object; other fields become extension
    /// data.
    /// </summary>
    private static object ReadGM_NotifyClinetUseItem(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyClinetUseItem actual = new global::PBMessage.GM_NotifyClinetUseItem();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyClinetUseItem)a));
                    break;
                // Stores typeid; the last occurrence wins.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyClinetUseItem actual = new global::PBMessage.GM_NotifyClinetUseItem();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyClinetUseItem)a).typeid = b.ReadInt32();
                    continue;
            }
        // An empty input returns a new object.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyClinetUseItem actual = new global::PBMessage.GM_NotifyClinetUseItem();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #region GM_NotifyDie Serializer
    /// <summary>
    /// Writes playerType as signed field 1 and roleID as unsigned field 2, both always present.
    /// </summary>
    private static void WriteGM_NotifyDie(object a, global::ProtoBuf.ProtoWriter b)
    {
        // Exact runtime type required.
        if (((object)a).GetType() != typeof(global::PBMessage.GM_NotifyDie)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NotifyDie), ((object)a).GetType());
        // playerType uses the signed writer, so a negative value costs ten bytes, while roleID
        // below uses the unsigned one.
        int num = ((global::PBMessage.GM_NotifyDie)a).playerType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
        uint num2 = ((global::PBMessage.GM_NotifyDie)a).roleID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(num2, b);
        // Unknown fields are appended after roleID.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyDie)a), b);
    }
    /// <summary>
    /// Fields may arrive in any order; each header is handled on its own, so field 2 before field 1
    /// decodes the same way.
    /// </summary>
    private static object ReadGM_NotifyDie(object a, global::ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Unknown field numbers are kept as extension data.
                default:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyDie actual = new global::PBMessage.GM_NotifyDie();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    b.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_NotifyDie)a));
                    break;
                // Stores playerType as a signed 32-bit value.
                case 1:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyDie actual = new global::PBMessage.GM_NotifyDie();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyDie)a).playerType = b.ReadInt32();
                    continue;
                // Stores roleID as an unsigned 32-bit value.
                case 2:
                    if (((object)a) == null)
                    {
                        global::PBMessage.GM_NotifyDie actual = new global::PBMessage.GM_NotifyDie();
                        global::ProtoBuf.ProtoReader.NoteObject(actual, b);
                        a = (object)actual;
                    }
                    ((global::PBMessage.GM_NotifyDie)a).roleID = b.ReadUInt32();
                    continue;
            }
        // Input with no fields still returns a new GM_NotifyDie.
        if (((object)a) == null)
        {
            global::PBMessage.GM_NotifyDie actual = new global::PBMessage.GM_NotifyDie();
            global::ProtoBuf.ProtoReader.NoteObject(actual, b);
            a = (object)actual;
        }
        return a;
    }

    #endregion

    #endregion

}
