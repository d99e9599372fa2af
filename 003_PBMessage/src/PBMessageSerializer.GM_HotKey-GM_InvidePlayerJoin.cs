/*
 * Encodes and decodes a group of game protocol messages in protocol buffer wire format, through
 * static writer and reader methods named after each message type, as part of the serializer
 * partial class. A writer first checks the exact runtime type. It then emits each field as a
 * numbered header followed by its value, and nests child messages as length-prefixed sub-items by
 * calling the child's writer between StartSubItem and EndSubItem. It finishes by re-emitting any
 * unknown fields the object kept. A reader loops over field headers until none remain, creates its
 * target object lazily, and reads each child item by calling the child's reader with a null
 * target, so every item gets a new instance. Unrecognized field numbers are stored on the object
 * as extension data, so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;
public sealed partial class PBMessageSerializer : TypeModel
{
    private static void WriteGM_HotKey(object a, ProtoWriter b)
    {
        // The exact-type comparison means a subclass of GM_HotKey goes to ThrowUnexpectedSubtype
        // instead of being written, and a null a throws at GetType before any bytes are emitted.
        if (a.GetType() != typeof(PBMessage.GM_HotKey)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_HotKey), a.GetType());
        int skillid = ((PBMessage.GM_HotKey)a).skillid;
        // Field 1 with the varint wire type gives tag byte (1 << 3) | 0 = 8. skillid is written
        // even when zero, and a negative value such as -1 is sign-extended under the int32 varint
        // rule and takes ten bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(skillid, b);
        int postion = ((PBMessage.GM_HotKey)a).postion;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(postion, b);
        int isskill = ((PBMessage.GM_HotKey)a).isskill;
        // Only isskill is skipped when zero, so a default value costs no bytes. The reader then
        // never sees field 3, and isskill keeps whatever value the new object got from its
        // constructor.
        if (isskill != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(isskill, b);

        }
        // Writes any unknown fields captured on an earlier read after the known ones. The cast
        // requires GM_HotKey to implement IExtensible, otherwise it throws InvalidCastException.
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    /// <summary>
    /// Merges fields into a when a is non-null, otherwise builds a new GM_HotKey. Either way the
    /// returned object is never null.
    /// </summary>
    private static object ReadGM_HotKey(object a, ProtoReader b)
    {
        int field;
        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop. Fields may arrive in any order, and if a scalar field appears twice, the later
        // value overwrites the earlier one.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                // The object is created only when the first field arrives, and NoteObject
                // registers the new instance with the reader before any of its fields are set.
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKey)(a = new PBMessage.GM_HotKey())), b);
                ((PBMessage.GM_HotKey)a).skillid = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKey)(a = new PBMessage.GM_HotKey())), b);
                ((PBMessage.GM_HotKey)a).postion = b.ReadInt32();

            }
            else if (field == 3)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKey)(a = new PBMessage.GM_HotKey())), b);
                ((PBMessage.GM_HotKey)a).isskill = b.ReadInt32();

            }
            else
            {
                // Any other field number, such as 7, is not dropped. It is copied into the
                // object's extension data, which WriteGM_HotKey appends back on the next write.
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKey)(a = new PBMessage.GM_HotKey())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        // An empty message reaches this point with a still null, so an empty sub-item yields a new
        // GM_HotKey rather than null.
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKey)(a = new PBMessage.GM_HotKey())), b);
        return a;
    }
    private static void WriteGM_HotKeyList(object a, ProtoWriter b)
    {
        // Same exact-type guard as the hot key writer: only a GM_HotKeyList itself is accepted.
        if (a.GetType() != typeof(PBMessage.GM_HotKeyList)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_HotKeyList), a.GetType());
        int roleid = ((PBMessage.GM_HotKeyList)a).roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(roleid, b);
        // count is written as stored; nothing here compares it with the number of hotskill entries
        // sent as field 3.
        int count = ((PBMessage.GM_HotKeyList)a).count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(count, b);
        List<PBMessage.GM_HotKey> hotskills = ((PBMessage.GM_HotKeyList)a).hotskill;
        // A null list writes nothing for field 3, and so does an empty one, so a reader cannot
        // tell the two apart.
        if (hotskills != null)
        {
            foreach (PBMessage.GM_HotKey hotskillsItem in hotskills)
            {
                // Each entry gets its own header, tag (3 << 3) | 2 = 26. Two hot keys therefore
                // produce two separate field-3 records, not one packed block.
                ProtoWriter.WriteFieldHeader(3, WireType.String, b);
                // StartSubItem opens a length-prefixed region and returns a token. The nested
                // writer must run before that token is handed back to EndSubItem, which closes the
                // region the entry's bytes belong to.
                SubItemToken writeToken = ProtoWriter.StartSubItem(hotskillsItem, b);
                WriteGM_HotKey(hotskillsItem, b);
                ProtoWriter.EndSubItem(writeToken, b);

            }

        }
        // Extension data goes out after the repeated entries, so unknown fields keep their place
        // after all known ones.
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_HotKeyList(object a, ProtoReader b)
    {
        int field;
        // Same loop shape as the hot key reader: runs until ReadFieldHeader reports zero at the
        // end of the message.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKeyList)(a = new PBMessage.GM_HotKeyList())), b);
                ((PBMessage.GM_HotKeyList)a).roleid = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKeyList)(a = new PBMessage.GM_HotKeyList())), b);
                ((PBMessage.GM_HotKeyList)a).count = b.ReadInt32();

            }
            else if (field == 3)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKeyList)(a = new PBMessage.GM_HotKeyList())), b);
                List<PBMessage.GM_HotKey> hotskills = ((PBMessage.GM_HotKeyList)a).hotskill;
                if (hotskills == null)
                {
                    hotskills = new List<PBMessage.GM_HotKey>();
                }
                // num holds 3, so TryReadFieldHeader below consumes the next header only if it is
                // field 3 again. A run of consecutive entries is read in one visit to this branch,
                // and a field-3 entry after some other field re-enters the branch later.
                int num = b.FieldNumber;
                do
                {
                    // StartSubItem limits reading to this entry's length-delimited bytes, so
                    // ReadFieldHeader inside ReadGM_HotKey reports zero at the entry's end, and
                    // EndSubItem returns the reader to the outer message.
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // Passing null makes ReadGM_HotKey build a new instance for each entry, and
                    // because that reader never returns null, every entry read adds one non-null
                    // element.
                    PBMessage.GM_HotKey value = (PBMessage.GM_HotKey)ReadGM_HotKey(null, b);
                    ProtoReader.EndSubItem(token, b);
                    hotskills.Add(value);

                } while (b.TryReadFieldHeader(num));

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKeyList)(a = new PBMessage.GM_HotKeyList())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HotKeyList)(a = new PBMessage.GM_HotKeyList())), b);
        return a;
    }
    private static void WriteGM_HouseInfo(object a, ProtoWriter b)
    {
        // Only an exact GM_HouseInfo is written; other runtime types go to ThrowUnexpectedSubtype.
        if (a.GetType() != typeof(PBMessage.GM_HouseInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_HouseInfo), a.GetType());
        uint type = ((PBMessage.GM_HouseInfo)a).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteUInt32(type, b);
        // The repeated field 2 is written between fields 1 and 3, so the output stays in ascending
        // field-number order. Each player becomes a separate length-prefixed record with tag (2 <<
        // 3) | 2 = 18.
        List<PBMessage.GM_SinglePlayer> singleplayer = ((PBMessage.GM_HouseInfo)a).singleplayer;
        if (singleplayer != null)
        {
            foreach (PBMessage.GM_SinglePlayer singleplayerItem in singleplayer)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken writeToken = ProtoWriter.StartSubItem(singleplayerItem, b);
                WriteGM_SinglePlayer(singleplayerItem, b);
                ProtoWriter.EndSubItem(writeToken, b);

            }

        }
        uint houseID = ((PBMessage.GM_HouseInfo)a).houseID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteUInt32(houseID, b);
        // hasstart is written as a varint 0 or 1 and is emitted even when false.
        bool hasstart = ((PBMessage.GM_HouseInfo)a).hasstart;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteBoolean(hasstart, b);
        // battletime and battimescore are unsigned, so a value like 300 encodes in two bytes, 0xAC
        // 0x02, with no sign extension.
        uint battletime = ((PBMessage.GM_HouseInfo)a).battletime;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
        ProtoWriter.WriteUInt32(battletime, b);
        uint battimescore = ((PBMessage.GM_HouseInfo)a).battimescore;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
        ProtoWriter.WriteUInt32(battimescore, b);
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_HouseInfo(object a, ProtoReader b)
    {
        int field;
        // Reads fields 1 through 6 in whatever order they arrive; any other number becomes
        // extension data.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                ((PBMessage.GM_HouseInfo)a).type = b.ReadUInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                List<PBMessage.GM_SinglePlayer> singleplayer = ((PBMessage.GM_HouseInfo)a).singleplayer;
                if (singleplayer == null)
                {
                    singleplayer = new List<PBMessage.GM_SinglePlayer>();
                }
                // num is 2 here, so a run of consecutive player records is consumed in one visit
                // by the do/while below.
                int num = b.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // A null target gives each player record its own new GM_SinglePlayer, read
                    // only within the bounds set by StartSubItem.
                    PBMessage.GM_SinglePlayer value = (PBMessage.GM_SinglePlayer)ReadGM_SinglePlayer(null, b);
                    ProtoReader.EndSubItem(token, b);
                    singleplayer.Add(value);

                } while (b.TryReadFieldHeader(num));

            }
            else if (field == 3)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                ((PBMessage.GM_HouseInfo)a).houseID = b.ReadUInt32();

            }
            else if (field == 4)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                ((PBMessage.GM_HouseInfo)a).hasstart = b.ReadBoolean();

            }
            else if (field == 5)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                ((PBMessage.GM_HouseInfo)a).battletime = b.ReadUInt32();

            }
            else if (field == 6)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                ((PBMessage.GM_HouseInfo)a).battimescore = b.ReadUInt32();

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_HouseInfo)(a = new PBMessage.GM_HouseInfo())), b);
        return a;
    }
    private static void WriteGM_InstensifyAttribute_All(object a, ProtoWriter b)
    {
        // Exact-type guard: derived types are rejected through ThrowUnexpectedSubtype.
        if (a.GetType() != typeof(PBMessage.GM_InstensifyAttribute_All)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_InstensifyAttribute_All), a.GetType());
        // count is sent as field 1 on its own; nothing here checks it against the number of
        // allAttr entries that follow.
        int count = ((PBMessage.GM_InstensifyAttribute_All)a).count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(count, b);
        List<PBMessage.GM_InstensifyAttribute_PerValue> allAttr = ((PBMessage.GM_InstensifyAttribute_All)a).allAttr;
        if (allAttr != null)
        {
            foreach (PBMessage.GM_InstensifyAttribute_PerValue allAttrItem in allAttr)
            {
                // Each attribute is its own field-2 record with tag 18, holding a nested
                // GM_InstensifyAttribute_PerValue written between StartSubItem and EndSubItem.
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken writeToken = ProtoWriter.StartSubItem(allAttrItem, b);
                WriteGM_InstensifyAttribute_PerValue(allAttrItem, b);
                ProtoWriter.EndSubItem(writeToken, b);

            }

        }
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_InstensifyAttribute_All(object a, ProtoReader b)
    {
        int field;
        // The loop ends when ReadFieldHeader returns zero at the end of this message or its
        // enclosing sub-item.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_All)(a = new PBMessage.GM_InstensifyAttribute_All())), b);
                ((PBMessage.GM_InstensifyAttribute_All)a).count = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_All)(a = new PBMessage.GM_InstensifyAttribute_All())), b);
                List<PBMessage.GM_InstensifyAttribute_PerValue> allAttr = ((PBMessage.GM_InstensifyAttribute_All)a).allAttr;
                if (allAttr == null)
                {
                    allAttr = new List<PBMessage.GM_InstensifyAttribute_PerValue>();
                }
                // Keeps field number 2 so TryReadFieldHeader only continues the loop while the
                // next record is another attribute entry.
                int num = b.FieldNumber;
                do
                {
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    // The nested reader is called with null, so each entry is a new object and is
                    // never null, even when the sub-item is empty.
                    PBMessage.GM_InstensifyAttribute_PerValue value = (PBMessage.GM_InstensifyAttribute_PerValue)ReadGM_InstensifyAttribute_PerValue(null, b);
                    ProtoReader.EndSubItem(token, b);
                    allAttr.Add(value);

                } while (b.TryReadFieldHeader(num));

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_All)(a = new PBMessage.GM_InstensifyAttribute_All())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_All)(a = new PBMessage.GM_InstensifyAttribute_All())), b);
        return a;
    }
    private static void WriteGM_InstensifyAttribute_PerValue(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PBMessage.GM_InstensifyAttribute_PerValue)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_InstensifyAttribute_PerValue), a.GetType());
        // index and curLevel are both written unconditionally, so an all-zero entry still costs
        // four bytes: tag 8, value 0, tag 16, value 0.
        int index = ((PBMessage.GM_InstensifyAttribute_PerValue)a).index;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(index, b);
        int curLevel = ((PBMessage.GM_InstensifyAttribute_PerValue)a).curLevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(curLevel, b);
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_InstensifyAttribute_PerValue(object a, ProtoReader b)
    {
        int field;
        // Field 1 fills index and field 2 fills curLevel; repeated occurrences overwrite, so the
        // last value read is kept.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_PerValue)(a = new PBMessage.GM_InstensifyAttribute_PerValue())), b);
                ((PBMessage.GM_InstensifyAttribute_PerValue)a).index = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_PerValue)(a = new PBMessage.GM_InstensifyAttribute_PerValue())), b);
                ((PBMessage.GM_InstensifyAttribute_PerValue)a).curLevel = b.ReadInt32();

            }
            else
            {
                // Unknown fields are kept on the object instead of being skipped, and
                // WriteGM_InstensifyAttribute_PerValue re-emits them.
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_PerValue)(a = new PBMessage.GM_InstensifyAttribute_PerValue())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_InstensifyAttribute_PerValue)(a = new PBMessage.GM_InstensifyAttribute_PerValue())), b);
        return a;
    }
    private static void WriteGM_IntensifyAttribute_Request(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PBMessage.GM_IntensifyAttribute_Request)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_Request), a.GetType());
        // type and attrIndex are signed and always written, so a negative value takes the ten-byte
        // sign-extended varint form.
        int type = ((PBMessage.GM_IntensifyAttribute_Request)a).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(type, b);
        int attrIndex = ((PBMessage.GM_IntensifyAttribute_Request)a).attrIndex;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(attrIndex, b);
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_IntensifyAttribute_Request(object a, ProtoReader b)
    {
        int field;
        // Same lazy-creation pattern: the object is made and noted on the first field, or after
        // the loop if the message is empty.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Request)(a = new PBMessage.GM_IntensifyAttribute_Request())), b);
                ((PBMessage.GM_IntensifyAttribute_Request)a).type = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Request)(a = new PBMessage.GM_IntensifyAttribute_Request())), b);
                ((PBMessage.GM_IntensifyAttribute_Request)a).attrIndex = b.ReadInt32();

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Request)(a = new PBMessage.GM_IntensifyAttribute_Request())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Request)(a = new PBMessage.GM_IntensifyAttribute_Request())), b);
        return a;
    }
    private static void WriteGM_IntensifyAttribute_Result(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PBMessage.GM_IntensifyAttribute_Result)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntensifyAttribute_Result), a.GetType());
        // All four fields are written in order 1 to 4 with no zero check, so even a default result
        // carries four headers.
        int result = ((PBMessage.GM_IntensifyAttribute_Result)a).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(result, b);
        int index = ((PBMessage.GM_IntensifyAttribute_Result)a).index;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(index, b);
        int curIntensifyLevel = ((PBMessage.GM_IntensifyAttribute_Result)a).curIntensifyLevel;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(curIntensifyLevel, b);
        int useType = ((PBMessage.GM_IntensifyAttribute_Result)a).useType;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(useType, b);
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_IntensifyAttribute_Result(object a, ProtoReader b)
    {
        int field;
        // Each field number from 1 to 4 maps to one int32 property; a value that does not fit in
        // 32 bits is left to ReadInt32 to handle.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
                ((PBMessage.GM_IntensifyAttribute_Result)a).result = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
                ((PBMessage.GM_IntensifyAttribute_Result)a).index = b.ReadInt32();

            }
            else if (field == 3)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
                ((PBMessage.GM_IntensifyAttribute_Result)a).curIntensifyLevel = b.ReadInt32();

            }
            else if (field == 4)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
                ((PBMessage.GM_IntensifyAttribute_Result)a).useType = b.ReadInt32();

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntensifyAttribute_Result)(a = new PBMessage.GM_IntensifyAttribute_Result())), b);
        return a;
    }
    private static void WriteGM_IntoGoldFBReturn(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PBMessage.GM_IntoGoldFBReturn)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_IntoGoldFBReturn), a.GetType());
        // time, maxTime, needTiredValue and objectID are written as plain int32 varints in field
        // order 1 to 4, each even when zero.
        int time = ((PBMessage.GM_IntoGoldFBReturn)a).time;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoWriter.WriteInt32(time, b);
        int maxTime = ((PBMessage.GM_IntoGoldFBReturn)a).maxTime;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(maxTime, b);
        int needTiredValue = ((PBMessage.GM_IntoGoldFBReturn)a).needTiredValue;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(needTiredValue, b);
        int objectID = ((PBMessage.GM_IntoGoldFBReturn)a).objectID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoWriter.WriteInt32(objectID, b);
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    private static object ReadGM_IntoGoldFBReturn(object a, ProtoReader b)
    {
        int field;
        // Reads until the end of the message, merging into a when the caller passed an existing
        // instance.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
                ((PBMessage.GM_IntoGoldFBReturn)a).time = b.ReadInt32();

            }
            else if (field == 2)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
                ((PBMessage.GM_IntoGoldFBReturn)a).maxTime = b.ReadInt32();

            }
            else if (field == 3)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
                ((PBMessage.GM_IntoGoldFBReturn)a).needTiredValue = b.ReadInt32();

            }
            else if (field == 4)
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
                ((PBMessage.GM_IntoGoldFBReturn)a).objectID = b.ReadInt32();

            }
            else
            {
                if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
                b.AppendExtensionData((IExtensible)a);

            }
        }
        // Guarantees a non-null return even when the stream held no fields for this message.
        if (a == null) ProtoReader.NoteObject(((PBMessage.GM_IntoGoldFBReturn)(a = new PBMessage.GM_IntoGoldFBReturn())), b);
        return a;
    }
    private static void WriteGM_InvidePlayerJoin(object a, ProtoWriter b)
    {
        if (a.GetType() != typeof(PBMessage.GM_InvidePlayerJoin)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_InvidePlayerJoin), a.GetType());
        // roleID is the only known field, a repeated uint under field number 1.
        List<uint> roleID = ((PBMessage.GM_InvidePlayerJoin)a).roleID;
        // A null or empty list writes no role records at all, leaving only any stored extension
        // data.
        if (roleID != null)
        {
            foreach (uint roleIDItem in roleID)
            {
                // Each role id is its own field-1 varint record rather than a packed run, so ids 5
                // and 7 encode as 08 05 08 07.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteUInt32(roleIDItem, b);

            }

        }
        // Stored unknown fields follow the role records, in the same position every other writer
        // here uses.
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }

}
