/*
 * Converts PBMessage objects to and from the protocol buffer wire format through protobuf-net's
 * ProtoWriter and ProtoReader: each message type has a static writer, and six of them also have a
 * matching reader. Each writer rejects any object whose runtime type is not exactly its message
 * type. It then emits fields in ascending field-number order, some always and some only when they
 * differ from zero, null or empty, and ends by replaying stored extension data. Each reader loops
 * over field headers until the stream ends for this message and creates its target on the first
 * field it sees. It keeps unrecognised fields as extension data so that a later write sends them
 * again. The reward list in GM_GetOnlineResult goes out as nested length-delimited items, each
 * written by WriteGM_RewardObject.
 */
#pragma warning disable CS1591, CS0612, CS3021
using System;
using PBMessage;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes the five fields of a GM_GemComposeReturn. Fields 1 to 4 are written even when they
    /// are zero, and field 5 is left out when it is zero.
    /// </summary>
    private static void WriteGM_GemComposeReturn(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The type check compares the exact runtime type by reference, so a subclass instance also
        // throws. That stops a derived object from going out as this message with its extra
        // members silently lost.
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GemComposeReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GemComposeReturn), obj.GetType());
        // Fields 1 to 4 have no default test, so a result of 0 still costs two bytes on the wire:
        // 0x08 0x00.
        int result = ((global::PBMessage.GM_GemComposeReturn) obj).result;
        // A field header packs (field number << 3) | wire type into a varint. For field 1 with
        // Variant (0) this is the single byte 0x08, and for field 4 it is 0x20.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Int32 values are written as varints. Under the protobuf standard a negative number such
        // as -1 takes ten bytes because it is sign-extended to 64 bits, while 150 takes two bytes:
        // 0x96 0x01.
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int composerType = ((global::PBMessage.GM_GemComposeReturn) obj).composertype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(composerType, writer);
        int aType = ((global::PBMessage.GM_GemComposeReturn) obj).atype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(aType, writer);
        int bType = ((global::PBMessage.GM_GemComposeReturn) obj).btype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(bType, writer);
        int newGem = ((global::PBMessage.GM_GemComposeReturn) obj).newgem;
        // When newgem is 0, field 5 is left out entirely. A reader then never reaches case 5, so
        // the rebuilt object keeps whatever newgem value its constructor produced.
        if (newGem != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(newGem, writer);
        }
        // Extension data holds fields that an earlier read did not recognise. Replaying it last
        // puts those unknown fields after the known ones, so they survive a read–write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GemComposeReturn) obj, writer);
    }
    /// <summary>
    /// Either fills the instance passed in or, when obj is null, builds a new one, then returns it.
    /// A caller merging into an existing object therefore keeps every member that the stream does
    /// not mention.
    /// </summary>
    private static object ReadGM_GemComposeReturn(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop ends when ReadFieldHeader returns 0 or less, which marks the end of this
        // message or of the enclosing sub-item. Fields may arrive in any order, and each one is
        // dispatched by its number alone.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Each case assigns directly, so if a field number appears twice the last value
                // read wins. For example, two field-1 entries carrying 3 and then 7 leave result
                // at 7.
                case 1:
                {
                    // The object is created only when a first field arrives. NoteObject registers
                    // the new instance with the reader so that protobuf-net's reference tracking
                    // can resolve it, and it must run before any field is assigned.
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemComposeReturn) obj).result = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemComposeReturn) obj).composertype = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemComposeReturn) obj).atype = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemComposeReturn) obj).btype = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemComposeReturn) obj).newgem = reader.ReadInt32();
                    break;
                }
                // Any field number outside 1 to 5, such as one added by a newer sender, goes here.
                // AppendExtensionData consumes that field's payload and stores it on the object,
                // so the loop stays in step with the stream.
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GemComposeReturn) obj);
                    break;
                }
            }
        }
        // A message with no fields never enters the loop body. The method then still returns a
        // fresh, noted instance instead of null, so callers can rely on a non-null result.
        if (obj == null)
        {
            global::PBMessage.GM_GemComposeReturn created = new global::PBMessage.GM_GemComposeReturn();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single gemtype field, always, even at zero. For example, gemtype 3 becomes 0x08
    /// 0x03.
    /// </summary>
    private static void WriteGM_GemHole(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GemHole)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GemHole), obj.GetType());
        int gemType = ((global::PBMessage.GM_GemHole) obj).gemtype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(gemType, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GemHole) obj, writer);
    }
    /// <summary>
    /// Same read pattern as the other messages: create lazily, assign field 1, and route everything
    /// else to extension data.
    /// </summary>
    private static object ReadGM_GemHole(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // A repeated field 1 overwrites gemtype with the later value.
                case 1:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemHole created = new global::PBMessage.GM_GemHole();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GemHole) obj).gemtype = reader.ReadInt32();
                    break;
                }
                default:
                {
                    // Unknown fields are kept so that WriteGM_GemHole can replay them after
                    // gemtype.
                    if (obj == null)
                    {
                        global::PBMessage.GM_GemHole created = new global::PBMessage.GM_GemHole();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GemHole) obj);
                    break;
                }
            }
        }
        // An empty payload still yields a new GM_GemHole.
        if (obj == null)
        {
            global::PBMessage.GM_GemHole created = new global::PBMessage.GM_GemHole();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single result field unconditionally, so even a result of 0 appears on the wire as
    /// 0x08 0x00.
    /// </summary>
    private static void WriteGM_GeneralResult(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GeneralResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GeneralResult), obj.GetType());
        int result = ((global::PBMessage.GM_GeneralResult) obj).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GeneralResult) obj, writer);
    }
    /// <summary>
    /// Reads GM_GeneralResult. Only field 1 is recognised, and any other field is kept as extension
    /// data.
    /// </summary>
    private static object ReadGM_GeneralResult(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GeneralResult created = new global::PBMessage.GM_GeneralResult();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GeneralResult) obj).result = reader.ReadInt32();
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GeneralResult created = new global::PBMessage.GM_GeneralResult();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GeneralResult) obj);
                    break;
                }
            }
        }
        // For an empty message, the fresh instance is created here instead of inside the loop.
        if (obj == null)
        {
            global::PBMessage.GM_GeneralResult created = new global::PBMessage.GM_GeneralResult();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes GM_GetAudio, mixing mandatory and optional fields. Fields 1, 10 and 11 are always
    /// written, and the rest only when they are non-zero or non-empty. Field numbers follow in
    /// ascending order from 1 to 11.
    /// </summary>
    private static void WriteGM_GetAudio(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GetAudio)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GetAudio), obj.GetType());
        // This field is stored in m_result but travels as field number 1. The wire depends only on
        // the number, so renaming the member does not change the format.
        int result = ((global::PBMessage.GM_GetAudio) obj).m_result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int channel = ((global::PBMessage.GM_GetAudio) obj).channel;
        // A channel of 0 is not sent, and the reader then leaves channel at its constructed value.
        if (channel != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(channel, writer);
        }
        // The vip value is unsigned and goes through WriteUInt32, so no sign extension happens.
        // The largest value, 4294967295, takes five varint bytes.
        uint vip = ((global::PBMessage.GM_GetAudio) obj).vip;
        if (vip != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(vip, writer);
        }
        string sendName = ((global::PBMessage.GM_GetAudio) obj).sendname;
        // Null and empty strings are both skipped, so a receiver cannot tell them apart. After a
        // round trip, either one leaves sendname at the reader's constructed value.
        if (sendName != null)
        {
            if (sendName != "")
            {
                // The String wire type (2) is length-delimited. For field 4 the header is 0x22,
                // and "ab" is written as 0x22 0x02 0x61 0x62, with the text encoded as UTF-8.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(sendName, writer);
            }
        }
        // Field 5 is skipped when audioGmid is 0.
        int audioGmid = ((global::PBMessage.GM_GetAudio) obj).audioGmid;
        if (audioGmid != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(audioGmid, writer);
        }
        // The audioInfo string follows the same null-or-empty skip as sendname, under field 6.
        string audioInfo = ((global::PBMessage.GM_GetAudio) obj).audioInfo;
        if (audioInfo != null)
        {
            if (audioInfo != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(audioInfo, writer);
            }
        }
        // The recvname string is written under field 7 only when it is non-null and non-empty.
        string recvName = ((global::PBMessage.GM_GetAudio) obj).recvname;
        if (recvName != null)
        {
            if (recvName != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(recvName, writer);
            }
        }
        // Fields 8 and 9 are optional ints that are left out at zero.
        int sendId = ((global::PBMessage.GM_GetAudio) obj).sendid;
        if (sendId != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(sendId, writer);
        }
        int audioSecond = ((global::PBMessage.GM_GetAudio) obj).audioSecond;
        if (audioSecond != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(audioSecond, writer);
        }
        // The recvId value is always written, even at 0. Its header is (10 << 3) | 0 = 80, which
        // fits in one byte, 0x50.
        int recvId = ((global::PBMessage.GM_GetAudio) obj).recvId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(recvId, writer);
        // The recvVip value is always written as an unsigned varint under header 0x58.
        uint recvVip = ((global::PBMessage.GM_GetAudio) obj).recvVip;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(recvVip, writer);
        // Replays any unknown fields captured by ReadGM_GetAudio, after field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetAudio) obj, writer);
    }
    /// <summary>
    /// Reads GM_GetAudio. Each case reads with the method that matches how the writer encoded that
    /// field: ReadInt32, ReadUInt32 or ReadString.
    /// </summary>
    private static object ReadGM_GetAudio(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).m_result = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).channel = reader.ReadInt32();
                    break;
                }
                // Field 3 is read as unsigned to match WriteUInt32. Reading it as signed would
                // turn values above 2147483647 negative.
                case 3:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).vip = reader.ReadUInt32();
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // String fields are read into a local first, and a null result leaves the
                    // existing value untouched instead of overwriting it.
                    global::PBMessage.GM_GetAudio target = (global::PBMessage.GM_GetAudio) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.sendname = text;
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).audioGmid = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::PBMessage.GM_GetAudio target = (global::PBMessage.GM_GetAudio) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.audioInfo = text;
                    break;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::PBMessage.GM_GetAudio target = (global::PBMessage.GM_GetAudio) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.recvname = text;
                    break;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).sendid = reader.ReadInt32();
                    break;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).audioSecond = reader.ReadInt32();
                    break;
                }
                // Fields 10 and 11 are always present in writer output, yet reading them still
                // depends on the header. A payload from another sender that leaves them out keeps
                // the constructed values.
                case 10:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).recvId = reader.ReadInt32();
                    break;
                }
                case 11:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetAudio) obj).recvVip = reader.ReadUInt32();
                    break;
                }
                // Unrecognised field numbers are kept as extension data on the GM_GetAudio
                // instance.
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetAudio) obj);
                    break;
                }
            }
        }
        // A zero-length payload still produces a new GM_GetAudio.
        if (obj == null)
        {
            global::PBMessage.GM_GetAudio created = new global::PBMessage.GM_GetAudio();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes all three fields of GM_GetBossFightInfoRequest unconditionally, so ranklevel,
    /// rankliststart and ranklistcount all travel even at 0. The smallest encoding is therefore six
    /// bytes, 0x08 0x00 0x10 0x00 0x18 0x00, plus any extension data.
    /// </summary>
    private static void WriteGM_GetBossFightInfoRequest(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GetBossFightInfoRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GetBossFightInfoRequest), obj.GetType());
        int rankLevel = ((global::PBMessage.GM_GetBossFightInfoRequest) obj).ranklevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rankLevel, writer);
        int rankListStart = ((global::PBMessage.GM_GetBossFightInfoRequest) obj).rankliststart;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rankListStart, writer);
        int rankListCount = ((global::PBMessage.GM_GetBossFightInfoRequest) obj).ranklistcount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rankListCount, writer);
        // Unknown fields from an earlier read are appended after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetBossFightInfoRequest) obj, writer);
    }
    /// <summary>
    /// Reads GM_GetBossFightInfoRequest. Fields 1 to 3 map to ranklevel, rankliststart and
    /// ranklistcount, and a repeated field keeps its last value.
    /// </summary>
    private static object ReadGM_GetBossFightInfoRequest(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetBossFightInfoRequest created = new global::PBMessage.GM_GetBossFightInfoRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetBossFightInfoRequest) obj).ranklevel = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetBossFightInfoRequest created = new global::PBMessage.GM_GetBossFightInfoRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetBossFightInfoRequest) obj).rankliststart = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetBossFightInfoRequest created = new global::PBMessage.GM_GetBossFightInfoRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetBossFightInfoRequest) obj).ranklistcount = reader.ReadInt32();
                    break;
                }
                // Any other field number is kept as extension data.
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetBossFightInfoRequest created = new global::PBMessage.GM_GetBossFightInfoRequest();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetBossFightInfoRequest) obj);
                    break;
                }
            }
        }
        // An empty message returns a fresh instance.
        if (obj == null)
        {
            global::PBMessage.GM_GetBossFightInfoRequest created = new global::PBMessage.GM_GetBossFightInfoRequest();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes GM_GetChatInfo. Fields 1 and 2 are always written, and the rest depend on their
    /// values. Strings follow different rules: name and receName are skipped when null or empty,
    /// but word is skipped only when null.
    /// </summary>
    private static void WriteGM_GetChatInfo(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GetChatInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GetChatInfo), obj.GetType());
        // Both roleId and channel are written even at 0.
        int roleId = ((global::PBMessage.GM_GetChatInfo) obj).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
        int channel = ((global::PBMessage.GM_GetChatInfo) obj).channel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(channel, writer);
        string name = ((global::PBMessage.GM_GetChatInfo) obj).name;
        // A null or empty name is not sent.
        if (name != null)
        {
            if (name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
        }
        // Here vip is a signed int, unlike the uint vip in GM_GetAudio, so it is written with
        // WriteInt32 and left out at zero.
        int vip = ((global::PBMessage.GM_GetChatInfo) obj).vip;
        if (vip != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
        }
        string word = ((global::PBMessage.GM_GetChatInfo) obj).word;
        // Only null suppresses word, so an empty string is still sent as 0x2A 0x00. A reader then
        // sees field 5 and sets word to "" rather than keeping its constructed value.
        if (word != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(word, writer);
        }
        string receName = ((global::PBMessage.GM_GetChatInfo) obj).receName;
        // receName uses the same null-or-empty skip as name, under field 6.
        if (receName != null)
        {
            if (receName != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(receName, writer);
            }
        }
        // Both repeatTimes and intervalTime are unsigned, written with WriteUInt32 under fields 7
        // and 8, and left out at zero.
        uint repeatTimes = ((global::PBMessage.GM_GetChatInfo) obj).repeatTimes;
        if (repeatTimes != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(repeatTimes, writer);
        }
        uint intervalTime = ((global::PBMessage.GM_GetChatInfo) obj).intervalTime;
        if (intervalTime != 0U)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(intervalTime, writer);
        }
        // Fields 9, 10 and 11 are signed ints that are left out when they are 0.
        int receRoleId = ((global::PBMessage.GM_GetChatInfo) obj).receroleid;
        if (receRoleId != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(receRoleId, writer);
        }
        int receVip = ((global::PBMessage.GM_GetChatInfo) obj).recevip;
        if (receVip != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(receVip, writer);
        }
        int kind = ((global::PBMessage.GM_GetChatInfo) obj).kind;
        if (kind != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(kind, writer);
        }
        // Replays stored unknown fields after field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetChatInfo) obj, writer);
    }
    /// <summary>
    /// Reads GM_GetChatInfo. Fields 7 and 8 use ReadUInt32 and the other numeric fields use
    /// ReadInt32, each matching how the writer encoded it.
    /// </summary>
    private static object ReadGM_GetChatInfo(object obj, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).roleId = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).channel = reader.ReadInt32();
                    break;
                }
                // A string that reads as null does not replace the current name.
                case 3:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::PBMessage.GM_GetChatInfo target = (global::PBMessage.GM_GetChatInfo) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.name = text;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).vip = reader.ReadInt32();
                    break;
                }
                // Because the writer sends an empty word, this case can set word to "". For name
                // and receName, an empty value never reaches the reader.
                case 5:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::PBMessage.GM_GetChatInfo target = (global::PBMessage.GM_GetChatInfo) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.word = text;
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    global::PBMessage.GM_GetChatInfo target = (global::PBMessage.GM_GetChatInfo) obj;
                    string text = reader.ReadString();
                    if (text != null)
                        target.receName = text;
                    break;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).repeatTimes = reader.ReadUInt32();
                    break;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).intervalTime = reader.ReadUInt32();
                    break;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).receroleid = reader.ReadInt32();
                    break;
                }
                case 10:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).recevip = reader.ReadInt32();
                    break;
                }
                case 11:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((global::PBMessage.GM_GetChatInfo) obj).kind = reader.ReadInt32();
                    break;
                }
                // Field numbers above 11, or ones unknown to this reader, are kept as extension
                // data.
                default:
                {
                    if (obj == null)
                    {
                        global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetChatInfo) obj);
                    break;
                }
            }
        }
        // A message with no fields still returns a new GM_GetChatInfo.
        if (obj == null)
        {
            global::PBMessage.GM_GetChatInfo created = new global::PBMessage.GM_GetChatInfo();
            global::ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes GM_GetOnlineResult. It holds an optional int, a repeated list of nested
    /// GM_RewardObject messages and a mandatory result, written in field order 1, 2, 3.
    /// </summary>
    private static void WriteGM_GetOnlineResult(object obj, global::ProtoBuf.ProtoWriter writer)
    {
        if ((object) obj.GetType() != (object) typeof(global::PBMessage.GM_GetOnlineResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GetOnlineResult), obj.GetType());
        int nextLeftTime = ((global::PBMessage.GM_GetOnlineResult) obj).nextlefttime;
        // A nextlefttime of 0 is left out.
        if (nextLeftTime != (int) 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(nextLeftTime, writer);
        }
        global::System.Collections.Generic.List<global::PBMessage.GM_RewardObject> randObjects = ((global::PBMessage.GM_GetOnlineResult) obj).randobjects;
        // A null list writes nothing. An empty list writes nothing either, because the loop never
        // runs, so the receiver cannot tell the two apart.
        if (randObjects != null)
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_RewardObject> principal = randObjects;
            // The list's struct enumerator is used directly, and the finally block disposes it
            // even if writing an element throws.
            global::System.Collections.Generic.List<global::PBMessage.GM_RewardObject>.Enumerator enumerator = principal.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::PBMessage.GM_RewardObject reward = enumerator.Current;
                    // Each element gets its own field-2 header with the String (length-delimited)
                    // wire type, header byte 0x12. The list is therefore sent as repeated entries,
                    // not as one packed block, and three rewards produce three separate field-2
                    // entries.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem returns a token that marks where this nested message begins.
                    // EndSubItem must receive that same token after WriteGM_RewardObject finishes,
                    // so the writer can fill in the element's length. Tokens must be closed in the
                    // reverse order they were opened.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(reward, writer);
                    WriteGM_RewardObject(reward, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // m_result is always written as field 3 after the list, even when it is 0. Header 0x18
        // followed by the varint value.
        int result = ((global::PBMessage.GM_GetOnlineResult) obj).m_result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        // Any extension data captured earlier is appended last, after field 3.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_GetOnlineResult) obj, writer);
    }
}
#pragma warning restore CS1591, CS0612, CS3021
