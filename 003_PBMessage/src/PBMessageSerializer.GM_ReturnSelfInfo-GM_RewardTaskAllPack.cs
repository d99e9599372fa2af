/*
 * Hand-written protobuf-net serializers for a group of PBMessage message types, one static
 * Write/Read pair per type, with fields emitted in ascending field-number order. Each writer
 * checks for the exact runtime type, writes every scalar as a varint under its field number and
 * frames nested messages as length-delimited sub-items, then appends any extension data the
 * instance carries. Each reader loops over field headers until the reader reports none left. It
 * creates the message on the first field it sees, or after the loop if the payload was empty, and
 * keeps unknown fields as extension data so a later write emits them again. The reward-info and
 * task-pack writers call the writers of their element types for each list entry, and the
 * reward-info reader calls the reward-object reader for each element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Serializes a GM_ReturnSelfInfo; the first six fields are emitted only when non-zero, and
    /// field 7 is written unconditionally.
    /// </summary>
    private static void WriteGM_ReturnSelfInfo(object obj, ProtoWriter writer)
    {
        // The comparison is on the exact type, so a subclass of the message is rejected through
        // ThrowUnexpectedSubtype rather than serialized with this field layout.
        if (obj.GetType() != typeof(PBMessage.GM_ReturnSelfInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnSelfInfo), obj.GetType());
        }
        uint place = ((PBMessage.GM_ReturnSelfInfo)obj).Place;
        // A zero value produces no bytes at all, so a reader sees the field as absent and leaves
        // that member at whatever the target instance already held; for example Place = 3 becomes
        // the tag byte 0x08 ((1 << 3) | 0) followed by 0x03.
        if (place != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(place, writer);
        }
        int score = ((PBMessage.GM_ReturnSelfInfo)obj).Score;
        // Score is a signed int32 written as a plain varint, so a negative score is sign-extended
        // and costs ten bytes on the wire instead of one or two.
        if (score != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(score, writer);
        }
        uint kill = ((PBMessage.GM_ReturnSelfInfo)obj).kill;
        if (kill != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(kill, writer);
        }
        uint die = ((PBMessage.GM_ReturnSelfInfo)obj).die;
        if (die != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(die, writer);
        }
        uint totalKill = ((PBMessage.GM_ReturnSelfInfo)obj).totalkill;
        if (totalKill != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(totalKill, writer);
        }
        uint totalDie = ((PBMessage.GM_ReturnSelfInfo)obj).totaldie;
        if (totalDie != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(totalDie, writer);
        }
        uint onlinePeople = ((PBMessage.GM_ReturnSelfInfo)obj).onlinepeople;
        // Unlike fields 1 to 6, onlinepeople has no zero check, so a value of 0 still produces the
        // tag byte 0x38 and a 0x00 payload.
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(onlinePeople, writer);
        // Extension data goes after all known fields, so unknown fields captured by an earlier
        // read are emitted again in their stored form.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads fields into obj when the caller passes an existing instance, which merges into it, or
    /// into a new GM_ReturnSelfInfo created on demand; the return value is the instance that was
    /// filled.
    /// </summary>
    private static object ReadGM_ReturnSelfInfo(object obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns zero or less at the end of the current message or sub-item,
        // which ends the loop; fields may arrive in any order and a repeated number simply
        // overwrites the earlier value.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            // Any field number other than 1 to 7 is stored as extension data on the message
            // instead of being dropped, so it needs an IExtensible instance and the message is
            // created first here too.
            default:
                if (obj == null)
                {
                    // The instance is built lazily and registered with NoteObject before its
                    // fields are assigned, so the reader knows the object from the moment it
                    // exists; every case repeats this step because any field may be the first one
                    // read.
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).Place = reader.ReadUInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).Score = reader.ReadInt32();
                break;
            case 3:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).kill = reader.ReadUInt32();
                break;
            case 4:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).die = reader.ReadUInt32();
                break;
            case 5:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).totalkill = reader.ReadUInt32();
                break;
            case 6:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).totaldie = reader.ReadUInt32();
                break;
            case 7:
                if (obj == null)
                {
                    PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnSelfInfo)obj).onlinepeople = reader.ReadUInt32();
                break;
            }
        }
        // Reached when the payload held no fields at all; a fresh instance is still created and
        // noted, so the method never returns null and the caller gets a message with all default
        // values.
        if (obj == null)
        {
            PBMessage.GM_ReturnSelfInfo message = new PBMessage.GM_ReturnSelfInfo();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// GM_ReturnStart3V3 has a single field; result is written even when 0, so the encoded message
    /// is never empty and is always two bytes plus any extension data.
    /// </summary>
    private static void WriteGM_ReturnStart3V3(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_ReturnStart3V3))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnStart3V3), obj.GetType());
        }
        uint result = ((PBMessage.GM_ReturnStart3V3)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(result, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Same lazy-creation pattern as the other readers; a missing field 1 leaves result at the
    /// value the instance already had, which is the default for a newly created one.
    /// </summary>
    private static object ReadGM_ReturnStart3V3(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_ReturnStart3V3 message = new PBMessage.GM_ReturnStart3V3();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_ReturnStart3V3 message = new PBMessage.GM_ReturnStart3V3();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_ReturnStart3V3)obj).result = reader.ReadUInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_ReturnStart3V3 message = new PBMessage.GM_ReturnStart3V3();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes the three GM_Reward fields, each skipped when zero, so an all-zero reward encodes to
    /// nothing but its extension data.
    /// </summary>
    private static void WriteGM_Reward(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_Reward))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_Reward), obj.GetType());
        }
        int activityId = ((PBMessage.GM_Reward)obj).activityid;
        if (activityId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(activityId, writer);
        }
        long giftBagId = ((PBMessage.GM_Reward)obj).giftbagid;
        // giftbagid is a 64-bit value written as an unsigned-style varint via WriteInt64, so large
        // ids take up to ten bytes; it is read back with ReadInt64 in the matching reader.
        if (giftBagId != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(giftBagId, writer);
        }
        int flag = ((PBMessage.GM_Reward)obj).flag;
        if (flag != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(flag, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Mirrors WriteGM_Reward: field 1 and 3 read as int32, field 2 as int64, and anything else is
    /// kept as extension data.
    /// </summary>
    private static object ReadGM_Reward(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_Reward message = new PBMessage.GM_Reward();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_Reward message = new PBMessage.GM_Reward();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_Reward)obj).activityid = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_Reward message = new PBMessage.GM_Reward();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_Reward)obj).giftbagid = reader.ReadInt64();
                break;
            case 3:
                if (obj == null)
                {
                    PBMessage.GM_Reward message = new PBMessage.GM_Reward();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_Reward)obj).flag = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_Reward message = new PBMessage.GM_Reward();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_RewardInfo, whose field 4 is a repeated nested GM_RewardObj; the scalar fields
    /// 1 to 3 and 5 to 7 are skipped when zero while field 8 is always written.
    /// </summary>
    private static void WriteGM_RewardInfo(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardInfo))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardInfo), obj.GetType());
        }
        int gold = ((PBMessage.GM_RewardInfo)obj).gold;
        if (gold != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
        }
        int money = ((PBMessage.GM_RewardInfo)obj).money;
        if (money != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(money, writer);
        }
        int exp = ((PBMessage.GM_RewardInfo)obj).exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exp, writer);
        }
        List<PBMessage.GM_RewardObj> objs = ((PBMessage.GM_RewardInfo)obj).objs;
        // A null list and an empty list both produce no bytes for field 4, so after a round trip
        // the difference between them cannot be told from the wire.
        if (objs != null)
        {
            List<PBMessage.GM_RewardObj> list = objs;
            foreach (PBMessage.GM_RewardObj rewardObj in list)
            {
                // The list is not packed; every element gets its own field-4 header with the
                // length-delimited wire type, giving the tag byte 0x22 ((4 << 3) | 2) before each
                // element, and the elements are written in list order.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so the element's byte
                // length can be placed in front of its contents; the token must be passed back to
                // EndSubItem for the same element before the next one starts.
                SubItemToken token = ProtoWriter.StartSubItem(rewardObj, writer);
                WriteGM_RewardObj(rewardObj, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int chargeCount = ((PBMessage.GM_RewardInfo)obj).chargecount;
        if (chargeCount != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chargeCount, writer);
        }
        int percentGold = ((PBMessage.GM_RewardInfo)obj).percentgold;
        if (percentGold != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(percentGold, writer);
        }
        int percentMoney = ((PBMessage.GM_RewardInfo)obj).percentmoney;
        if (percentMoney != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(percentMoney, writer);
        }
        int giftBagObjId = ((PBMessage.GM_RewardInfo)obj).giftbag_objid;
        // giftbag_objid has no zero check, so a message with every other field zero and an empty
        // list still encodes to at least the two bytes of field 8.
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(giftBagObjId, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a GM_RewardInfo; the scalar cases follow the usual pattern, while case 4 reads one or
    /// more consecutive GM_RewardObj elements in a single pass.
    /// </summary>
    private static object ReadGM_RewardInfo(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).gold = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).money = reader.ReadInt32();
                break;
            case 3:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).exp = reader.ReadInt32();
                break;
            case 4:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                {
                    // The list starts from the one already on the instance, so when objs is set
                    // the decoded elements are appended after its existing entries rather than
                    // replacing them.
                    List<PBMessage.GM_RewardObj> list = ((PBMessage.GM_RewardInfo)obj).objs;
                    if (list == null)
                    {
                        list = new List<PBMessage.GM_RewardObj>();
                    }
                    // FieldNumber is saved before the nested read, because reading the sub-item
                    // moves the reader on and TryReadFieldHeader needs the number of the repeated
                    // field to test the next header against.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<PBMessage.GM_RewardObj> list2 = list;
                        // Each element is framed by its own length prefix; StartSubItem limits the
                        // nested reader to those bytes, so the inner loop ends at the element
                        // boundary instead of running into the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader create a new GM_RewardObj for every
                        // element, so two entries never share one instance even when an element
                        // payload is empty.
                        PBMessage.GM_RewardObj item = (PBMessage.GM_RewardObj)ReadGM_RewardObj(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list2.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                break;
            case 5:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).chargecount = reader.ReadInt32();
                break;
            case 6:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).percentgold = reader.ReadInt32();
                break;
            case 7:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).percentmoney = reader.ReadInt32();
                break;
            case 8:
                if (obj == null)
                {
                    PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardInfo)obj).giftbag_objid = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_RewardInfo message = new PBMessage.GM_RewardInfo();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// GM_RewardObj has two int32 fields, and both are written even when zero, so every element in
    /// a reward list encodes to at least four bytes.
    /// </summary>
    private static void WriteGM_RewardObj(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardObj))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardObj), obj.GetType());
        }
        int objId = ((PBMessage.GM_RewardObj)obj).objid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(objId, writer);
        int count = ((PBMessage.GM_RewardObj)obj).count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads a GM_RewardObj; when called from ReadGM_RewardInfo it receives null, so a new instance
    /// is created either on the first field or, for an empty element, after the loop.
    /// </summary>
    private static object ReadGM_RewardObj(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_RewardObj message = new PBMessage.GM_RewardObj();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_RewardObj message = new PBMessage.GM_RewardObj();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardObj)obj).objid = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_RewardObj message = new PBMessage.GM_RewardObj();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardObj)obj).count = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_RewardObj message = new PBMessage.GM_RewardObj();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// GM_RewardObject has the same two-field shape as GM_RewardObj but count is unsigned; both
    /// fields are written unconditionally.
    /// </summary>
    private static void WriteGM_RewardObject(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardObject))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardObject), obj.GetType());
        }
        int objectId = ((PBMessage.GM_RewardObject)obj).objectid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(objectId, writer);
        // count is written with WriteUInt32, so values above int.MaxValue are encoded as positive
        // varints of up to five bytes instead of sign-extended ten-byte values.
        uint count = ((PBMessage.GM_RewardObject)obj).count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(count, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads objectid as int32 and count as uint32, matching the writer; a count field encoded with
    /// a different width by another writer would be reinterpreted by ReadUInt32.
    /// </summary>
    private static object ReadGM_RewardObject(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_RewardObject message = new PBMessage.GM_RewardObject();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_RewardObject message = new PBMessage.GM_RewardObject();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardObject)obj).objectid = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_RewardObject message = new PBMessage.GM_RewardObject();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardObject)obj).count = reader.ReadUInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_RewardObject message = new PBMessage.GM_RewardObject();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes roleId and successId as fields 1 and 2 with no zero checks, so both are always
    /// present on the wire.
    /// </summary>
    private static void WriteGM_RewardRequest(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardRequest))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardRequest), obj.GetType());
        }
        int roleId = ((PBMessage.GM_RewardRequest)obj).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int successId = ((PBMessage.GM_RewardRequest)obj).successId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(successId, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Mirror of WriteGM_RewardRequest; fields missing from the payload leave the instance members
    /// at their current values.
    /// </summary>
    private static object ReadGM_RewardRequest(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_RewardRequest message = new PBMessage.GM_RewardRequest();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_RewardRequest message = new PBMessage.GM_RewardRequest();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardRequest)obj).roleId = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_RewardRequest message = new PBMessage.GM_RewardRequest();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardRequest)obj).successId = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_RewardRequest message = new PBMessage.GM_RewardRequest();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes successId and result as fields 1 and 2, both always emitted; field 1 carries
    /// successId here, while in GM_RewardRequest the same member is field 2.
    /// </summary>
    private static void WriteGM_RewardReturn(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardReturn))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardReturn), obj.GetType());
        }
        int successId = ((PBMessage.GM_RewardReturn)obj).successId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(successId, writer);
        int result = ((PBMessage.GM_RewardReturn)obj).result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Reads successId from field 1 and result from field 2, so swapping the numbering with the
    /// request message would silently assign values to the wrong members.
    /// </summary>
    private static object ReadGM_RewardReturn(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            default:
                if (obj == null)
                {
                    PBMessage.GM_RewardReturn message = new PBMessage.GM_RewardReturn();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                reader.AppendExtensionData((IExtensible)obj);
                break;
            case 1:
                if (obj == null)
                {
                    PBMessage.GM_RewardReturn message = new PBMessage.GM_RewardReturn();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardReturn)obj).successId = reader.ReadInt32();
                break;
            case 2:
                if (obj == null)
                {
                    PBMessage.GM_RewardReturn message = new PBMessage.GM_RewardReturn();
                    ProtoReader.NoteObject(message, reader);
                    obj = message;
                }
                ((PBMessage.GM_RewardReturn)obj).result = reader.ReadInt32();
                break;
            }
        }
        if (obj == null)
        {
            PBMessage.GM_RewardReturn message = new PBMessage.GM_RewardReturn();
            ProtoReader.NoteObject(message, reader);
            obj = message;
        }
        return obj;
    }

    /// <summary>
    /// Writes roleid and count as always-present fields 1 and 2, then each task pack as a separate
    /// length-delimited field-3 entry.
    /// </summary>
    private static void WriteGM_RewardTaskAllPack(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GM_RewardTaskAllPack))
        {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_RewardTaskAllPack), obj.GetType());
        }
        int roleId = ((PBMessage.GM_RewardTaskAllPack)obj).roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int count = ((PBMessage.GM_RewardTaskAllPack)obj).count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        // count is a separate member written as field 2; nothing here checks it against the number
        // of entries in tasks, so the two can disagree on the wire.
        List<PBMessage.GM_RewardTaskPack> tasks = ((PBMessage.GM_RewardTaskAllPack)obj).tasks;
        // When tasks is null no field-3 entries are written, which on the wire looks the same as
        // an empty list.
        if (tasks != null)
        {
            List<PBMessage.GM_RewardTaskPack> list = tasks;
            foreach (PBMessage.GM_RewardTaskPack taskPack in list)
            {
                // Each element gets its own header, tag byte 0x1A ((3 << 3) | 2), so the repeated
                // field is not packed and elements stay in list order.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(taskPack, writer);
                // The nested writer runs between StartSubItem and EndSubItem, so everything it
                // writes is counted in that element's length prefix.
                WriteGM_RewardTaskPack(taskPack, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is written last, after the repeated task entries, keeping unknown fields
        // from an earlier read at the end of the message.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
}
