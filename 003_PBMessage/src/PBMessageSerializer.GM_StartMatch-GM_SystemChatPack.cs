/*
 * Converts nine PBMessage types to and from protobuf wire format, through one private static Write
 * and Read pair per type on this protobuf-net TypeModel. Each writer checks the exact runtime type
 * and writes the known fields in ascending field-number order, each with its tag. It then appends
 * any unknown fields kept from an earlier read. Each reader loops over field headers and creates
 * its target instance on the first field, registering it with NoteObject. Unknown fields go into
 * extension data, and a message with no fields still yields a default instance. GM_SuccessInfoPack
 * nests GM_SuccessInfo by calling that type's writer and reader inside StartSubItem and EndSubItem
 * pairs, so the two pairs must agree on GM_SuccessInfo's field layout.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes a GM_StartMatch as two varint fields, 1 and 2. Both are always written, even when
    /// zero, so the encoded message is never empty.
    /// </summary>
    private static void WriteGM_StartMatch(object value, ProtoBuf.ProtoWriter writer)
    {
        // This compares exact types, so a subclass of GM_StartMatch is rejected here rather than
        // written as if it were the base message.
        if (value.GetType() != typeof(PBMessage.GM_StartMatch))
        {
            // ThrowUnexpectedSubtype raises an exception instead of returning, so the cast on the
            // next line is reached only when the runtime type matches exactly.
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_StartMatch), value.GetType());
        }
        PBMessage.GM_StartMatch obj = (PBMessage.GM_StartMatch)value;
        // A tag byte is the field number shifted left by three, OR'd with the wire type. Field 1
        // as a varint gives 0x08, so a matchEndTime of 150 is written as 0x08 0x96 0x01.
        int matchEndTimeField = 1;
        // WriteInt32 sign-extends negative values, so a negative matchEndTime takes ten payload
        // bytes instead of one to five.
        int matchEndTime = obj.matchEndTime;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(matchEndTimeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(matchEndTime, writer); }
        // Field 2 as a varint has the tag byte 0x10. A result of 0 still writes the two bytes 0x10
        // 0x00.
        int resultField = 2;
        int result = obj.result;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(resultField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(result, writer); }
        // Unknown fields kept from an earlier read are written after the known ones, so they
        // survive a read and write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
    /// sub-item. Fields may arrive in any order, and a repeated field number overwrites the earlier
    /// value.
    /// </summary>
    private static object ReadGM_StartMatch(object value, ProtoBuf.ProtoReader reader)
    {
        // Holds the number from the most recent header. Each case then reads that field's payload.
        int fieldNumber;
        // Every pass must consume exactly one field's payload, either in a case or through
        // AppendExtensionData. Otherwise the next header would be read from the middle of a value.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Each case ends in continue, so only field numbers with no case fall through to the
            // extension-data path after the switch.
            switch (fieldNumber)
            {
                case 1:
                    // The instance is created only when the first field arrives. NoteObject
                    // registers it with the reader so protobuf-net reference tracking can find it.
                    if (value == null)
                    {
                        PBMessage.GM_StartMatch gM_StartMatch = new PBMessage.GM_StartMatch();
                        ProtoBuf.ProtoReader.NoteObject(gM_StartMatch, reader);
                        value = gM_StartMatch;
                    }
                    ((PBMessage.GM_StartMatch)value).matchEndTime = reader.ReadInt32();
                    // The continue skips the extension-data path below, so a known field is never
                    // also stored as unknown data.
                    continue;
                // Field 2 gets the same lazy creation as field 1, because either field may be the
                // first one on the wire.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_StartMatch gM_StartMatch2 = new PBMessage.GM_StartMatch();
                        ProtoBuf.ProtoReader.NoteObject(gM_StartMatch2, reader);
                        value = gM_StartMatch2;
                    }
                    ((PBMessage.GM_StartMatch)value).result = reader.ReadInt32();
                    continue;
            }
            // Any field number without a case lands here and is stored as extension data instead
            // of being dropped.
            if (value == null)
            {
                PBMessage.GM_StartMatch gM_StartMatch3 = new PBMessage.GM_StartMatch();
                ProtoBuf.ProtoReader.NoteObject(gM_StartMatch3, reader);
                value = gM_StartMatch3;
            }
            // The unknown field's payload is read here into the instance's extension storage,
            // which keeps the loop aligned on the next header. WriteGM_StartMatch replays it with
            // ProtoWriter.AppendExtensionData.
            reader.AppendExtensionData((PBMessage.GM_StartMatch)value);
        }
        // A message with no fields at all still returns a fresh instance with default values,
        // never null.
        if (value == null)
        {
            PBMessage.GM_StartMatch gM_StartMatch4 = new PBMessage.GM_StartMatch();
            ProtoBuf.ProtoReader.NoteObject(gM_StartMatch4, reader);
            value = gM_StartMatch4;
        }
        // When the caller passes an existing instance, that same object is returned and updated.
        // Fields missing from the stream keep their earlier values, so a read merges into the
        // instance instead of replacing it.
        return value;
    }

    /// <summary>
    /// Writes a GM_StripObject. Field 2 is a 64-bit id written as a varint, so values up to 2^63-1
    /// fit.
    /// </summary>
    private static void WriteGM_StripObject(object value, ProtoBuf.ProtoWriter writer)
    {
        // The exact-type check has the same effect as in WriteGM_StartMatch: a subclass instance
        // throws instead of being written.
        if (value.GetType() != typeof(PBMessage.GM_StripObject))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_StripObject), value.GetType());
        }
        PBMessage.GM_StripObject obj = (PBMessage.GM_StripObject)value;
        // m_Place is field 1, tag 0x08, and is always written, even when zero.
        int placeField = 1;
        int m_Place = obj.m_Place;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(placeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(m_Place, writer); }
        // Here the id is field 2, tag 0x10. In GM_StripObjectResult the same m_GMID name is field
        // 1, so the two layouts must not be mixed up.
        int gmIdField = 2;
        // WriteInt64 of an m_GMID of 1 emits 0x10 0x01. Larger ids grow by one byte per seven bits
        // of magnitude, up to ten bytes.
        long m_GMID = obj.m_GMID;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(gmIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(m_GMID, writer); }
        // Extension data always goes last, after both known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 2 is read as Int64. Reading it with ReadInt32 would fail or truncate for ids that need
    /// more than 32 bits.
    /// </summary>
    private static object ReadGM_StripObject(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // The loop ends when ReadFieldHeader returns 0, at the end of the message or sub-item.
        // Fields 1 and 2 may come in either order.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // m_Place is read as a signed 32-bit varint, which matches the WriteInt32 in
                // WriteGM_StripObject.
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_StripObject gM_StripObject = new PBMessage.GM_StripObject();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObject, reader);
                        value = gM_StripObject;
                    }
                    ((PBMessage.GM_StripObject)value).m_Place = reader.ReadInt32();
                    continue;
                // Field 2 fills m_GMID. A repeated field 2 overwrites the earlier id.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_StripObject gM_StripObject2 = new PBMessage.GM_StripObject();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObject2, reader);
                        value = gM_StripObject2;
                    }
                    ((PBMessage.GM_StripObject)value).m_GMID = reader.ReadInt64();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_StripObject gM_StripObject3 = new PBMessage.GM_StripObject();
                ProtoBuf.ProtoReader.NoteObject(gM_StripObject3, reader);
                value = gM_StripObject3;
            }
            // Fields other than 1 and 2 are kept as extension data instead of being dropped.
            reader.AppendExtensionData((PBMessage.GM_StripObject)value);
        }
        // An empty GM_StripObject payload still returns a new registered instance, never null.
        if (value == null)
        {
            PBMessage.GM_StripObject gM_StripObject4 = new PBMessage.GM_StripObject();
            ProtoBuf.ProtoReader.NoteObject(gM_StripObject4, reader);
            value = gM_StripObject4;
        }
        return value;
    }

    /// <summary>
    /// Fields 1 and 2 are always written. Fields 3 and 4 are written only when they are non-zero.
    /// </summary>
    private static void WriteGM_StripObjectResult(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_StripObjectResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_StripObjectResult), value.GetType());
        }
        PBMessage.GM_StripObjectResult obj = (PBMessage.GM_StripObjectResult)value;
        // m_GMID is field 1 here, so its tag byte is 0x08, and it is always written.
        int gmIdField = 1;
        long m_GMID = obj.m_GMID;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(gmIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(m_GMID, writer); }
        // m_Result is field 2, tag 0x10, and is written even when it is 0.
        int resultField = 2;
        int m_Result = obj.m_Result;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(resultField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(m_Result, writer); }
        // A zero m_PackID is omitted from the wire. On read the field then keeps its default, so
        // zero and absent cannot be told apart.
        int m_PackID = obj.m_PackID;
        if (m_PackID != 0)
        {
            // Field 3 as a varint has the tag byte 0x18. For example, a pack id of 7 writes 0x18
            // 0x07.
            int packIdField = 3;
            int packIdValue = m_PackID;
            { ProtoBuf.ProtoWriter.WriteFieldHeader(packIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(packIdValue, writer); }
        }
        int m_Grid = obj.m_Grid;
        // m_Grid follows the same rule: a zero value writes nothing. A grid of 5 writes the two
        // bytes 0x20 0x05.
        if (m_Grid != 0)
        {
            int gridField = 4;
            int gridValue = m_Grid;
            { ProtoBuf.ProtoWriter.WriteFieldHeader(gridField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(gridValue, writer); }
        }
        // Any unknown fields follow fields 1 through 4.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Missing fields 3 and 4 leave m_PackID and m_Grid at whatever the constructor sets.
    /// </summary>
    private static object ReadGM_StripObjectResult(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // Fields 1 through 4 are handled below. Any other number falls through to extension data.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Field 1 is read as Int64, which matches the WriteInt64 in the writer.
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_StripObjectResult gM_StripObjectResult = new PBMessage.GM_StripObjectResult();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult, reader);
                        value = gM_StripObjectResult;
                    }
                    ((PBMessage.GM_StripObjectResult)value).m_GMID = reader.ReadInt64();
                    continue;
                // m_Result is read as Int32. Each repeated field 2 replaces the earlier value.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_StripObjectResult gM_StripObjectResult2 = new PBMessage.GM_StripObjectResult();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult2, reader);
                        value = gM_StripObjectResult2;
                    }
                    ((PBMessage.GM_StripObjectResult)value).m_Result = reader.ReadInt32();
                    continue;
                // Field 3 is read only when present. An absent field leaves m_PackID untouched, as
                // the summary above describes.
                case 3:
                    if (value == null)
                    {
                        PBMessage.GM_StripObjectResult gM_StripObjectResult3 = new PBMessage.GM_StripObjectResult();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult3, reader);
                        value = gM_StripObjectResult3;
                    }
                    ((PBMessage.GM_StripObjectResult)value).m_PackID = reader.ReadInt32();
                    continue;
                // Field 4 follows the same rule as field 3. A zero grid written by
                // WriteGM_StripObjectResult never reaches this case.
                case 4:
                    if (value == null)
                    {
                        PBMessage.GM_StripObjectResult gM_StripObjectResult4 = new PBMessage.GM_StripObjectResult();
                        ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult4, reader);
                        value = gM_StripObjectResult4;
                    }
                    ((PBMessage.GM_StripObjectResult)value).m_Grid = reader.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_StripObjectResult gM_StripObjectResult5 = new PBMessage.GM_StripObjectResult();
                ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult5, reader);
                value = gM_StripObjectResult5;
            }
            reader.AppendExtensionData((PBMessage.GM_StripObjectResult)value);
        }
        // A payload with no fields yields a default instance whose fields all keep their
        // constructor values.
        if (value == null)
        {
            PBMessage.GM_StripObjectResult gM_StripObjectResult6 = new PBMessage.GM_StripObjectResult();
            ProtoBuf.ProtoReader.NoteObject(gM_StripObjectResult6, reader);
            value = gM_StripObjectResult6;
        }
        return value;
    }

    /// <summary>
    /// Both fields are written as unsigned varints. A needCount of 300 encodes as 0xAC 0x02 after
    /// the tag byte 0x08.
    /// </summary>
    private static void WriteGM_stuffInfo(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_stuffInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_stuffInfo), value.GetType());
        }
        PBMessage.GM_stuffInfo obj = (PBMessage.GM_stuffInfo)value;
        // needCount is field 1, tag 0x08, and is always written, even when zero.
        int needCountField = 1;
        // The field is unsigned, so WriteUInt32 never sign-extends. The maximum value, 4294967295,
        // takes five varint bytes.
        uint needCount = obj.needCount;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(needCountField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(needCount, writer); }
        // materialId is field 2, tag 0x10, and is also always written.
        int materialIdField = 2;
        uint materialId = obj.materialId;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(materialIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(materialId, writer); }
        // Unknown fields kept from an earlier read follow the two known ones.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// ReadUInt32 has to match the WriteUInt32 used by the writer. A signed read would turn values
    /// above 2^31-1 negative.
    /// </summary>
    private static object ReadGM_stuffInfo(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // Field 1 maps to needCount. A repeated occurrence keeps only the last value.
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_stuffInfo gM_stuffInfo = new PBMessage.GM_stuffInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_stuffInfo, reader);
                        value = gM_stuffInfo;
                    }
                    ((PBMessage.GM_stuffInfo)value).needCount = reader.ReadUInt32();
                    continue;
                // Field 2 maps to materialId and is read unsigned like field 1.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_stuffInfo gM_stuffInfo2 = new PBMessage.GM_stuffInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_stuffInfo2, reader);
                        value = gM_stuffInfo2;
                    }
                    ((PBMessage.GM_stuffInfo)value).materialId = reader.ReadUInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_stuffInfo gM_stuffInfo3 = new PBMessage.GM_stuffInfo();
                ProtoBuf.ProtoReader.NoteObject(gM_stuffInfo3, reader);
                value = gM_stuffInfo3;
            }
            // Other field numbers are preserved as extension data for the next write.
            reader.AppendExtensionData((PBMessage.GM_stuffInfo)value);
        }
        // An empty payload still returns a default instance, never null.
        if (value == null)
        {
            PBMessage.GM_stuffInfo gM_stuffInfo4 = new PBMessage.GM_stuffInfo();
            ProtoBuf.ProtoReader.NoteObject(gM_stuffInfo4, reader);
            value = gM_stuffInfo4;
        }
        return value;
    }

    /// <summary>
    /// Fields 1, 2 and 5 are always written. getReward (3) and countDown (4) are skipped when zero.
    /// Field order on the wire is 1, 2, 3, 4, 5.
    /// </summary>
    private static void WriteGM_SuccessInfo(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SuccessInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SuccessInfo), value.GetType());
        }
        PBMessage.GM_SuccessInfo obj = (PBMessage.GM_SuccessInfo)value;
        int successIdField = 1;
        // successId is field 1, tag 0x08, and is written even when zero.
        int successId = obj.successId;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(successIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(successId, writer); }
        int successTimeField = 2;
        // successTime is 64-bit and goes out as a plain varint, so negative values take ten bytes.
        long successTime = obj.successTime;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(successTimeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(successTime, writer); }
        // getReward is field 3, tag 0x18. A value of 2 writes 0x18 0x02, while 0 writes nothing.
        int getReward = obj.getReward;
        // A zero getReward writes nothing, and the reader then leaves the field at its default.
        if (getReward != 0)
        {
            int getRewardField = 3;
            int getRewardValue = getReward;
            { ProtoBuf.ProtoWriter.WriteFieldHeader(getRewardField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(getRewardValue, writer); }
        }
        int countDown = obj.countDown;
        // countDown, field 4 with tag 0x20, is skipped when zero in the same way as getReward.
        if (countDown != 0)
        {
            int countDownField = 4;
            int countDownValue = countDown;
            { ProtoBuf.ProtoWriter.WriteFieldHeader(countDownField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(countDownValue, writer); }
        }
        // degree is field 5, tag 0x28, and is written after the optional fields, so ascending
        // field order on the wire holds whether or not 3 and 4 are present.
        int degreeField = 5;
        int degree = obj.degree;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(degreeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(degree, writer); }
        // Extension data goes last. Inside a GM_SuccessInfoPack element it becomes part of that
        // element's length-prefixed body.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads one GM_SuccessInfo. It is also called with a null value for each element of
    /// GM_SuccessInfoPack, so it must build its own instance.
    /// </summary>
    private static object ReadGM_SuccessInfo(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // When this runs inside a GM_SuccessInfoPack element, ReadFieldHeader returns 0 at the
        // element's declared length, not at the end of the outer message.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfo gM_SuccessInfo = new PBMessage.GM_SuccessInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo, reader);
                        value = gM_SuccessInfo;
                    }
                    ((PBMessage.GM_SuccessInfo)value).successId = reader.ReadInt32();
                    continue;
                // successTime is read as Int64, which matches the writer's WriteInt64.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfo gM_SuccessInfo2 = new PBMessage.GM_SuccessInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo2, reader);
                        value = gM_SuccessInfo2;
                    }
                    ((PBMessage.GM_SuccessInfo)value).successTime = reader.ReadInt64();
                    continue;
                // getReward arrives only when it was non-zero at write time. Otherwise this case
                // is never hit and the constructor value stays.
                case 3:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfo gM_SuccessInfo3 = new PBMessage.GM_SuccessInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo3, reader);
                        value = gM_SuccessInfo3;
                    }
                    ((PBMessage.GM_SuccessInfo)value).getReward = reader.ReadInt32();
                    continue;
                // countDown has the same optional behaviour as getReward.
                case 4:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfo gM_SuccessInfo4 = new PBMessage.GM_SuccessInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo4, reader);
                        value = gM_SuccessInfo4;
                    }
                    ((PBMessage.GM_SuccessInfo)value).countDown = reader.ReadInt32();
                    continue;
                // degree, field 5, is always present in data from WriteGM_SuccessInfo.
                case 5:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfo gM_SuccessInfo5 = new PBMessage.GM_SuccessInfo();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo5, reader);
                        value = gM_SuccessInfo5;
                    }
                    ((PBMessage.GM_SuccessInfo)value).degree = reader.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_SuccessInfo gM_SuccessInfo6 = new PBMessage.GM_SuccessInfo();
                ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo6, reader);
                value = gM_SuccessInfo6;
            }
            reader.AppendExtensionData((PBMessage.GM_SuccessInfo)value);
        }
        // An element whose body has length 0 still becomes a default GM_SuccessInfo in the pack's
        // list.
        if (value == null)
        {
            PBMessage.GM_SuccessInfo gM_SuccessInfo7 = new PBMessage.GM_SuccessInfo();
            ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfo7, reader);
            value = gM_SuccessInfo7;
        }
        return value;
    }

    /// <summary>
    /// Writes roleId, then each list element as its own length-prefixed field 2. A null or empty
    /// list writes no field 2 at all.
    /// </summary>
    private static void WriteGM_SuccessInfoPack(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SuccessInfoPack))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SuccessInfoPack), value.GetType());
        }
        PBMessage.GM_SuccessInfoPack obj = (PBMessage.GM_SuccessInfoPack)value;
        int roleIdField = 1;
        // roleId is field 1, tag 0x08, and is always written, even when zero.
        int roleId = obj.roleId;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(roleIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(roleId, writer); }
        System.Collections.Generic.List<PBMessage.GM_SuccessInfo> sucInfo = obj.sucInfo;
        if (sucInfo != null)
        {
            System.Collections.Generic.List<PBMessage.GM_SuccessInfo> list = sucInfo;
            // Elements are written in list order, and GM_SuccessInfoPack's reader adds them back
            // in the same order.
            for (int i = 0; i < list.Count; i++)
            {
                // Each element gets header 0x12, which is field 2 with the length-delimited wire
                // type. StartSubItem opens a length-prefixed block, WriteGM_SuccessInfo writes the
                // body, and EndSubItem completes the prefix. An element with successId 1 and all
                // other fields zero has a six-byte body, 08 01 10 00 28 00, so the element is
                // written as 12 06 followed by those bytes.
                PBMessage.GM_SuccessInfo item = list[i];
                { ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer); WriteGM_SuccessInfo(item, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
            }
        }
        // Unknown fields of the pack itself go after the last element, outside every sub-item.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 2 repeats once per element. Consecutive occurrences are consumed together in the inner
    /// loop.
    /// </summary>
    private static object ReadGM_SuccessInfoPack(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // roleId is read as Int32. It may come before, after or between the list elements.
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfoPack gM_SuccessInfoPack = new PBMessage.GM_SuccessInfoPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfoPack, reader);
                        value = gM_SuccessInfoPack;
                    }
                    ((PBMessage.GM_SuccessInfoPack)value).roleId = reader.ReadInt32();
                    continue;
                // Field 2 is expected with the length-delimited wire type, because each element is
                // a nested message.
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_SuccessInfoPack gM_SuccessInfoPack2 = new PBMessage.GM_SuccessInfoPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfoPack2, reader);
                        value = gM_SuccessInfoPack2;
                    }
                    {
                        PBMessage.GM_SuccessInfoPack pack = (PBMessage.GM_SuccessInfoPack)value;
                        var list = pack.sucInfo;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<PBMessage.GM_SuccessInfo>();
                        }
                        // The current field number is kept so TryReadFieldHeader only takes the
                        // next header when it repeats this same field. Otherwise the header is
                        // left for the outer loop.
                        int repeatedField = reader.FieldNumber;
                        // The do loop reads at least one element, since this case runs only after
                        // a field 2 header has been consumed.
                        do
                        {
                            // Each element is length-prefixed. EndSubItem checks that the nested
                            // read stopped exactly at the declared length.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadGM_SuccessInfo create a new element, so every
                            // item is a separate object.
                            PBMessage.GM_SuccessInfo gM_SuccessInfo = (PBMessage.GM_SuccessInfo)ReadGM_SuccessInfo(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Elements are added in wire order. If the run of field 2 is broken by
                            // another field, a later field 2 header comes back into this case and
                            // continues adding.
                            list.Add(gM_SuccessInfo);
                        }
                        while (reader.TryReadFieldHeader(repeatedField));
                    }
                    // After the inner loop, the next differing header has not been consumed, so
                    // the outer ReadFieldHeader picks it up.
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_SuccessInfoPack gM_SuccessInfoPack3 = new PBMessage.GM_SuccessInfoPack();
                ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfoPack3, reader);
                value = gM_SuccessInfoPack3;
            }
            // Fields other than 1 and 2 on the pack are stored as the pack's own extension data,
            // separate from the elements'.
            reader.AppendExtensionData((PBMessage.GM_SuccessInfoPack)value);
        }
        if (value == null)
        {
            PBMessage.GM_SuccessInfoPack gM_SuccessInfoPack4 = new PBMessage.GM_SuccessInfoPack();
            ProtoBuf.ProtoReader.NoteObject(gM_SuccessInfoPack4, reader);
            value = gM_SuccessInfoPack4;
        }
        return value;
    }

    /// <summary>
    /// Each price is written as its own unpacked field 1 varint, with one tag per element. A null
    /// list writes nothing.
    /// </summary>
    private static void WriteGM_SwitchCardInfo(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SwitchCardInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SwitchCardInfo), value.GetType());
        }
        PBMessage.GM_SwitchCardInfo obj = (PBMessage.GM_SwitchCardInfo)value;
        // cardprise holds unsigned values, so no element ever needs sign extension.
        System.Collections.Generic.List<uint> cardprise = obj.cardprise;
        if (cardprise != null)
        {
            System.Collections.Generic.List<uint> list = cardprise;
            // The list [5, 300] is written as 08 05 08 AC 02, a repeated tag byte before each
            // varint.
            for (int i = 0; i < list.Count; i++)
            {
                uint price = list[i];
                { ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(price, writer); }
            }
        }
        // Extension data follows the last price.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 is accepted both unpacked (one varint per header) and packed (one length-delimited
    /// block of varints), because both encodings are valid for a repeated scalar.
    /// </summary>
    private static object ReadGM_SwitchCardInfo(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Only field 1 is known here, so an if takes the place of a switch.
            if (fieldNumber == 1)
            {
                if (value == null)
                {
                    PBMessage.GM_SwitchCardInfo gM_SwitchCardInfo = new PBMessage.GM_SwitchCardInfo();
                    ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardInfo, reader);
                    value = gM_SwitchCardInfo;
                }
                {
                    PBMessage.GM_SwitchCardInfo info = (PBMessage.GM_SwitchCardInfo)value;
                    var list = info.cardprise;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<uint>();
                    }
                    // A varint wire type means unpacked elements. Runs of field 1 headers are read
                    // back to back.
                    if (reader.WireType != WireType.String)
                    {
                        // The current field number is kept so TryReadFieldHeader consumes only
                        // further field 1 headers and leaves any other header for the outer loop.
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            // Each value is read unsigned, which matches the writer's WriteUInt32.
                            list.Add(reader.ReadUInt32());
                        }
                        while (reader.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        // In the packed form the block length bounds the loop. HasSubValue stops
                        // at the end of the block.
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue returns false once the packed block's length is used up. For
                        // example, the packed form 0A 03 05 AC 02 yields 5 and then 300 before the
                        // loop stops.
                        while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list.Add(reader.ReadUInt32());
                        }
                        // EndSubItem closes the packed block, so reading goes on after its
                        // declared length.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                }
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_SwitchCardInfo gM_SwitchCardInfo2 = new PBMessage.GM_SwitchCardInfo();
                ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardInfo2, reader);
                value = gM_SwitchCardInfo2;
            }
            // Other fields are kept as extension data.
            reader.AppendExtensionData((PBMessage.GM_SwitchCardInfo)value);
        }
        if (value == null)
        {
            PBMessage.GM_SwitchCardInfo gM_SwitchCardInfo3 = new PBMessage.GM_SwitchCardInfo();
            ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardInfo3, reader);
            value = gM_SwitchCardInfo3;
        }
        return value;
    }

    /// <summary>
    /// result is an unsigned varint and is always written, including zero.
    /// </summary>
    private static void WriteGM_SwitchCardResult(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SwitchCardResult))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SwitchCardResult), value.GetType());
        }
        PBMessage.GM_SwitchCardResult obj = (PBMessage.GM_SwitchCardResult)value;
        int resultField = 1;
        // result is field 1, tag 0x08. Zero writes 0x08 0x00.
        uint result = obj.result;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(resultField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteUInt32(result, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads result with ReadUInt32, which matches the writer. A repeated field 1 overwrites it,
    /// and an empty payload yields a default instance.
    /// </summary>
    private static object ReadGM_SwitchCardResult(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_SwitchCardResult gM_SwitchCardResult = new PBMessage.GM_SwitchCardResult();
                        ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardResult, reader);
                        value = gM_SwitchCardResult;
                    }
                    ((PBMessage.GM_SwitchCardResult)value).result = reader.ReadUInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_SwitchCardResult gM_SwitchCardResult2 = new PBMessage.GM_SwitchCardResult();
                ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardResult2, reader);
                value = gM_SwitchCardResult2;
            }
            // Any field other than 1 is kept as extension data.
            reader.AppendExtensionData((PBMessage.GM_SwitchCardResult)value);
        }
        if (value == null)
        {
            PBMessage.GM_SwitchCardResult gM_SwitchCardResult3 = new PBMessage.GM_SwitchCardResult();
            ProtoBuf.ProtoReader.NoteObject(gM_SwitchCardResult3, reader);
            value = gM_SwitchCardResult3;
        }
        return value;
    }

    /// <summary>
    /// The type name is spelled GM_SyetemState here and must match the message class exactly. Both
    /// fields are always written.
    /// </summary>
    private static void WriteGM_SyetemState(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SyetemState))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SyetemState), value.GetType());
        }
        PBMessage.GM_SyetemState obj = (PBMessage.GM_SyetemState)value;
        int systemIdField = 1;
        // systemid is field 1, tag 0x08, written as a signed varint.
        int systemid = obj.systemid;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(systemIdField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(systemid, writer); }
        int stateField = 2;
        // state is field 2, tag 0x10, and is always written like systemid.
        int state = obj.state;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(stateField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(state, writer); }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads systemid and state as Int32 in any order. The last occurrence of a field wins, and
    /// unknown fields go to extension data.
    /// </summary>
    private static object ReadGM_SyetemState(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_SyetemState gM_SyetemState = new PBMessage.GM_SyetemState();
                        ProtoBuf.ProtoReader.NoteObject(gM_SyetemState, reader);
                        value = gM_SyetemState;
                    }
                    ((PBMessage.GM_SyetemState)value).systemid = reader.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_SyetemState gM_SyetemState2 = new PBMessage.GM_SyetemState();
                        ProtoBuf.ProtoReader.NoteObject(gM_SyetemState2, reader);
                        value = gM_SyetemState2;
                    }
                    ((PBMessage.GM_SyetemState)value).state = reader.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_SyetemState gM_SyetemState3 = new PBMessage.GM_SyetemState();
                ProtoBuf.ProtoReader.NoteObject(gM_SyetemState3, reader);
                value = gM_SyetemState3;
            }
            reader.AppendExtensionData((PBMessage.GM_SyetemState)value);
        }
        if (value == null)
        {
            PBMessage.GM_SyetemState gM_SyetemState4 = new PBMessage.GM_SyetemState();
            ProtoBuf.ProtoReader.NoteObject(gM_SyetemState4, reader);
            value = gM_SyetemState4;
        }
        return value;
    }

    /// <summary>
    /// Fields 1, 2 and 5 are always written. userData (3) is conditional. sendStr (4) is repeated
    /// and written once per string.
    /// </summary>
    private static void WriteGM_SystemChatPack(object value, ProtoBuf.ProtoWriter writer)
    {
        if (value.GetType() != typeof(PBMessage.GM_SystemChatPack))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SystemChatPack), value.GetType());
        }
        PBMessage.GM_SystemChatPack obj = (PBMessage.GM_SystemChatPack)value;
        int colorTypeField = 1;
        // colorType is field 1, tag 0x08, and is always written.
        int colorType = obj.colorType;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(colorTypeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(colorType, writer); }
        int sendTypeField = 2;
        // sendType is field 2, tag 0x10, and is always written.
        int sendType = obj.sendType;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(sendTypeField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(sendType, writer); }
        string userData = obj.userData;
        // Both null and the empty string skip field 3, so an empty userData reads back as the
        // class default rather than "".
        if (userData != null)
        {
            // Field 3 is written only for a non-empty string, with tag 0x1A. Its payload is a
            // length prefix followed by the string's UTF-8 bytes.
            if (userData != "")
            {
                int userDataField = 3;
                string userDataValue = userData;
                { ProtoBuf.ProtoWriter.WriteFieldHeader(userDataField, WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(userDataValue, writer); }
            }
        }
        System.Collections.Generic.List<string> sendStr = obj.sendStr;
        // A null sendStr list writes no field 4. An empty list writes none either, because the
        // loop body never runs.
        if (sendStr != null)
        {
            System.Collections.Generic.List<string> list = sendStr;
            // The strings go out in list order, each under tag 0x22, which is field 4 with the
            // length-delimited wire type.
            for (int i = 0; i < list.Count; i++)
            {
                // Each string is a length-prefixed UTF-8 field 4. A null element inside the list
                // reaches WriteString as is.
                string text = list[i];
                { ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(text, writer); }
            }
        }
        // channel is field 5, tag 0x28. It is written after the strings and always present, even
        // when zero.
        int channelField = 5;
        int channel = obj.channel;
        { ProtoBuf.ProtoWriter.WriteFieldHeader(channelField, WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(channel, writer); }
        // Unknown fields kept from an earlier read close the message.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads colorType, sendType and channel as Int32, userData as a single string, and sendStr as
    /// a run of repeated strings. Other fields go to extension data.
    /// </summary>
    private static object ReadGM_SystemChatPack(object value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (value == null)
                    {
                        PBMessage.GM_SystemChatPack gM_SystemChatPack = new PBMessage.GM_SystemChatPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack, reader);
                        value = gM_SystemChatPack;
                    }
                    ((PBMessage.GM_SystemChatPack)value).colorType = reader.ReadInt32();
                    continue;
                case 2:
                    if (value == null)
                    {
                        PBMessage.GM_SystemChatPack gM_SystemChatPack2 = new PBMessage.GM_SystemChatPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack2, reader);
                        value = gM_SystemChatPack2;
                    }
                    ((PBMessage.GM_SystemChatPack)value).sendType = reader.ReadInt32();
                    continue;
                // Field 3 holds at most one string. If the field repeats, the later string
                // replaces the earlier one.
                case 3:
                    if (value == null)
                    {
                        PBMessage.GM_SystemChatPack gM_SystemChatPack3 = new PBMessage.GM_SystemChatPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack3, reader);
                        value = gM_SystemChatPack3;
                    }
                    {
                        PBMessage.GM_SystemChatPack chatPack = (PBMessage.GM_SystemChatPack)value;
                        // Assignment happens only for a non-null result, so the default userData
                        // is kept otherwise.
                        string userData = reader.ReadString();
                        if (userData != null)
                        {
                            chatPack.userData = userData;
                        }
                    }
                    continue;
                // Field 4 can appear many times. Each occurrence is one string element.
                case 4:
                    if (value == null)
                    {
                        PBMessage.GM_SystemChatPack gM_SystemChatPack4 = new PBMessage.GM_SystemChatPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack4, reader);
                        value = gM_SystemChatPack4;
                    }
                    {
                        PBMessage.GM_SystemChatPack chatPack = (PBMessage.GM_SystemChatPack)value;
                        var list = chatPack.sendStr;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<string>();
                        }
                        // Consecutive field 4 headers are read as one run of strings, in wire
                        // order.
                        int repeatedField = reader.FieldNumber;
                        do
                        {
                            // Each ReadString consumes one length-prefixed UTF-8 payload. An empty
                            // payload adds an empty string to the list.
                            list.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(repeatedField));
                    }
                    continue;
                // channel comes last on the wire when WriteGM_SystemChatPack wrote the data, but
                // it is accepted in any position.
                case 5:
                    if (value == null)
                    {
                        PBMessage.GM_SystemChatPack gM_SystemChatPack5 = new PBMessage.GM_SystemChatPack();
                        ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack5, reader);
                        value = gM_SystemChatPack5;
                    }
                    ((PBMessage.GM_SystemChatPack)value).channel = reader.ReadInt32();
                    continue;
            }
            if (value == null)
            {
                PBMessage.GM_SystemChatPack gM_SystemChatPack6 = new PBMessage.GM_SystemChatPack();
                ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack6, reader);
                value = gM_SystemChatPack6;
            }
            reader.AppendExtensionData((PBMessage.GM_SystemChatPack)value);
        }
        // A payload with no fields returns a default instance, with userData and sendStr as the
        // constructor leaves them.
        if (value == null)
        {
            PBMessage.GM_SystemChatPack gM_SystemChatPack7 = new PBMessage.GM_SystemChatPack();
            ProtoBuf.ProtoReader.NoteObject(gM_SystemChatPack7, reader);
            value = gM_SystemChatPack7;
        }
        return value;
    }
}
