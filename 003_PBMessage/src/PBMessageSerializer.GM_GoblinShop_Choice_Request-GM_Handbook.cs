public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Rebuilds a request from the reader one field at a time. If the caller passes an existing
    /// instance, fields are merged onto it; otherwise an instance is created when the first field
    /// arrives. Field 1 is the only known field, and it goes to roleID.
    /// </summary>
    private static object ReadGM_GoblinShop_Choice_Request(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends once ReadFieldHeader returns 0 or less, which marks the end of this
        // message's bytes. With empty input the body never runs and control goes straight to the
        // final null check.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                // The instance is created lazily, only when a field is about to be stored.
                // NoteObject registers it with the reader before any field is assigned, and every
                // creation point below follows the same order.
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Request request = new PBMessage.GM_GoblinShop_Choice_Request();
                    ProtoBuf.ProtoReader.NoteObject(request, source);
                    value = request;
                }
                ((PBMessage.GM_GoblinShop_Choice_Request)value).roleID = source.ReadInt32();
                // Skips the unknown-field path below. If field 1 occurs more than once, each later
                // ReadInt32 overwrites roleID, so the last occurrence wins.
                continue;
            }
            // Any header other than 1 reaches this point. The instance is created here too,
            // because the unknown field needs an object to hold it.
            if (value == null)
            {
                PBMessage.GM_GoblinShop_Choice_Request request2 = new PBMessage.GM_GoblinShop_Choice_Request();
                ProtoBuf.ProtoReader.NoteObject(request2, source);
                value = request2;
            }
            // AppendExtensionData consumes the unknown field's payload and keeps it with the
            // instance. This lets the next header be read in place, and the write methods'
            // AppendExtensionData call can emit it again.
            source.AppendExtensionData((PBMessage.GM_GoblinShop_Choice_Request)value);
        }
        // Ensures the result is never null. For zero bytes of input, the caller gets a fresh
        // instance with default field values.
        if (value == null)
        {
            PBMessage.GM_GoblinShop_Choice_Request request3 = new PBMessage.GM_GoblinShop_Choice_Request();
            ProtoBuf.ProtoReader.NoteObject(request3, source);
            value = request3;
        }
        return value;
    }
    /// <summary>
    /// Writes the nine int fields in fixed order, numbers 1 to 9: low, middle and high, each as a
    /// count, a remaining time and a gold value. Each field is written whether or not it is zero,
    /// so a zero lowCount still costs two bytes, 0x08 then 0x00.
    /// </summary>
    private static void WriteGM_GoblinShop_Choice_Response(object value, ProtoBuf.ProtoWriter dest)
    {
        // The check is for the exact type, not assignability. An instance of a subclass goes to
        // ThrowUnexpectedSubtype instead of having only its base fields written.
        if (value.GetType() != typeof(PBMessage.GM_GoblinShop_Choice_Response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GoblinShop_Choice_Response), value.GetType());
        }
        int lowCount = ((PBMessage.GM_GoblinShop_Choice_Response)value).lowCount;
        // A header is (field number << 3) | wire type, and Variant is 0. Field 1 therefore gives
        // the single byte 8, and field 9 further down gives 72.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses a varint. Values 0 to 127 take one byte, and 300 takes two (0xAC 0x02).
        // Under protobuf int32 rules a negative value is sign-extended to ten bytes.
        ProtoBuf.ProtoWriter.WriteInt32(lowCount, dest);
        int lowRemainTime = ((PBMessage.GM_GoblinShop_Choice_Response)value).lowRemainTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(lowRemainTime, dest);
        int lowGold = ((PBMessage.GM_GoblinShop_Choice_Response)value).lowGold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(lowGold, dest);
        int middleCount = ((PBMessage.GM_GoblinShop_Choice_Response)value).middleCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(middleCount, dest);
        int middleRemainTime = ((PBMessage.GM_GoblinShop_Choice_Response)value).middleRemainTime;
        // This follows the same header formula: field 5 with Variant gives (5 << 3) | 0 = 40, or
        // 0x28.
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(middleRemainTime, dest);
        int middleGold = ((PBMessage.GM_GoblinShop_Choice_Response)value).middleGold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(middleGold, dest);
        int highCount = ((PBMessage.GM_GoblinShop_Choice_Response)value).highCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(highCount, dest);
        int highRemainTime = ((PBMessage.GM_GoblinShop_Choice_Response)value).highRemainTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(highRemainTime, dest);
        int highGold = ((PBMessage.GM_GoblinShop_Choice_Response)value).highGold;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(highGold, dest);
        // Runs after all known fields. Unknown fields stored on the instance by an earlier read
        // are written back at the end of the message, so they are carried through a
        // read-then-write pass.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GoblinShop_Choice_Response)value, dest);
    }

    /// <summary>
    /// Mirrors the writer above. Fields 1 to 9 map to lowCount, lowRemainTime, lowGold,
    /// middleCount, middleRemainTime, middleGold, highCount, highRemainTime and highGold. Headers
    /// may arrive in any order, because each pass through the loop tests the number again.
    /// </summary>
    private static object ReadGM_GoblinShop_Choice_Response(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Together, the chain of tests works like a switch. A non-matching number falls
            // through the empty block to the next test, and only a match runs its else branch and
            // then continues.
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response, source);
                    value = response;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).lowCount = source.ReadInt32();
                continue;
            }
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response2 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response2, source);
                    value = response2;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).lowRemainTime = source.ReadInt32();
                continue;
            }
            if (num != 3)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response3 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response3, source);
                    value = response3;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).lowGold = source.ReadInt32();
                // Field 3 ends here. A field absent from the input leaves that member at whatever
                // value it already had, which is the type default on a fresh instance and the old
                // value when merging.
                continue;
            }
            if (num != 4)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response4 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response4, source);
                    value = response4;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).middleCount = source.ReadInt32();
                continue;
            }
            if (num != 5)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response5 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response5, source);
                    value = response5;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).middleRemainTime = source.ReadInt32();
                continue;
            }
            if (num != 6)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response6 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response6, source);
                    value = response6;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).middleGold = source.ReadInt32();
                // As with every scalar here, a repeated field 6 overwrites middleGold, and the
                // last value read is kept.
                continue;
            }
            if (num != 7)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response7 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response7, source);
                    value = response7;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).highCount = source.ReadInt32();
                continue;
            }
            if (num != 8)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response8 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response8, source);
                    value = response8;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).highRemainTime = source.ReadInt32();
                continue;
            }
            if (num != 9)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Choice_Response response9 = new PBMessage.GM_GoblinShop_Choice_Response();
                    ProtoBuf.ProtoReader.NoteObject(response9, source);
                    value = response9;
                }
                ((PBMessage.GM_GoblinShop_Choice_Response)value).highGold = source.ReadInt32();
                continue;
            }
            // Reached only when the number matched none of 1 to 9. The field is kept through
            // AppendExtensionData below.
            if (value == null)
            {
                PBMessage.GM_GoblinShop_Choice_Response response10 = new PBMessage.GM_GoblinShop_Choice_Response();
                ProtoBuf.ProtoReader.NoteObject(response10, source);
                value = response10;
            }
            source.AppendExtensionData((PBMessage.GM_GoblinShop_Choice_Response)value);
        }
        // Returns a default instance when the message had no fields at all, so callers never
        // receive null.
        if (value == null)
        {
            PBMessage.GM_GoblinShop_Choice_Response response11 = new PBMessage.GM_GoblinShop_Choice_Response();
            ProtoBuf.ProtoReader.NoteObject(response11, source);
            value = response11;
        }
        return value;
    }
    /// <summary>
    /// Writes shopType as field 1 (header 0x08) and openType as field 2 (header 0x10), both as
    /// int32 varints, then appends any stored unknown fields.
    /// </summary>
    private static void WriteGM_GoblinShop_Open_Request(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GoblinShop_Open_Request))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GoblinShop_Open_Request), value.GetType());
        }
        int shopType = ((PBMessage.GM_GoblinShop_Open_Request)value).shopType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(shopType, dest);
        int openType = ((PBMessage.GM_GoblinShop_Open_Request)value).openType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(openType, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GoblinShop_Open_Request)value, dest);
    }

    /// <summary>
    /// Reads the two known fields, shopType (1) and openType (2), merging onto value if one was
    /// passed. Every other number is stored as extension data.
    /// </summary>
    private static object ReadGM_GoblinShop_Open_Request(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Open_Request request = new PBMessage.GM_GoblinShop_Open_Request();
                    ProtoBuf.ProtoReader.NoteObject(request, source);
                    value = request;
                }
                ((PBMessage.GM_GoblinShop_Open_Request)value).shopType = source.ReadInt32();
                continue;
            }
            // Falls through to the unknown-field path unless the number is 2.
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Open_Request request2 = new PBMessage.GM_GoblinShop_Open_Request();
                    ProtoBuf.ProtoReader.NoteObject(request2, source);
                    value = request2;
                }
                ((PBMessage.GM_GoblinShop_Open_Request)value).openType = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GoblinShop_Open_Request request3 = new PBMessage.GM_GoblinShop_Open_Request();
                ProtoBuf.ProtoReader.NoteObject(request3, source);
                value = request3;
            }
            source.AppendExtensionData((PBMessage.GM_GoblinShop_Open_Request)value);
        }
        if (value == null)
        {
            PBMessage.GM_GoblinShop_Open_Request request4 = new PBMessage.GM_GoblinShop_Open_Request();
            ProtoBuf.ProtoReader.NoteObject(request4, source);
            value = request4;
        }
        return value;
    }
    /// <summary>
    /// Writes the single known field, equipTypID, as field 1 with Variant wire type. It is written
    /// even when zero.
    /// </summary>
    private static void WriteGM_GoblinShop_Open_Response(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GoblinShop_Open_Response))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GoblinShop_Open_Response), value.GetType());
        }
        int equipTypID = ((PBMessage.GM_GoblinShop_Open_Response)value).equipTypID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(equipTypID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GoblinShop_Open_Response)value, dest);
    }

    /// <summary>
    /// Reads equipTypID from field 1 and keeps any other field as extension data. It returns a new
    /// default instance when the input holds no fields.
    /// </summary>
    private static object ReadGM_GoblinShop_Open_Response(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoblinShop_Open_Response response = new PBMessage.GM_GoblinShop_Open_Response();
                    ProtoBuf.ProtoReader.NoteObject(response, source);
                    value = response;
                }
                ((PBMessage.GM_GoblinShop_Open_Response)value).equipTypID = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GoblinShop_Open_Response response2 = new PBMessage.GM_GoblinShop_Open_Response();
                ProtoBuf.ProtoReader.NoteObject(response2, source);
                value = response2;
            }
            source.AppendExtensionData((PBMessage.GM_GoblinShop_Open_Response)value);
        }
        if (value == null)
        {
            PBMessage.GM_GoblinShop_Open_Response response3 = new PBMessage.GM_GoblinShop_Open_Response();
            ProtoBuf.ProtoReader.NoteObject(response3, source);
            value = response3;
        }
        return value;
    }
    /// <summary>
    /// Mixes two encodings. DropID and goldCount are unsigned varints, while goldposx and goldposy
    /// are 32-bit floats written as fixed four-byte values. The same field numbers and wire types
    /// must match in ReadGM_GoldDrop.
    /// </summary>
    private static void WriteGM_GoldDrop(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GoldDrop))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GoldDrop), value.GetType());
        }
        uint dropID = ((PBMessage.GM_GoldDrop)value).DropID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteUInt32 has no sign extension, so the largest value fits in five varint bytes, and a
        // small count such as 5 takes one byte.
        ProtoBuf.ProtoWriter.WriteUInt32(dropID, dest);
        uint goldCount = ((PBMessage.GM_GoldDrop)value).goldCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(goldCount, dest);
        float goldposx = ((PBMessage.GM_GoldDrop)value).goldposx;
        // Fixed32 is wire type 5, so field 3's header is (3 << 3) | 5 = 29. It is followed by
        // exactly four bytes whatever the float's value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
        ProtoBuf.ProtoWriter.WriteSingle(goldposx, dest);
        float goldposy = ((PBMessage.GM_GoldDrop)value).goldposy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
        // Field 4's header is (4 << 3) | 5 = 37. As with every field here, the float is written
        // even at 0.0.
        ProtoBuf.ProtoWriter.WriteSingle(goldposy, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GoldDrop)value, dest);
    }

    /// <summary>
    /// Reads the two unsigned varints into DropID and goldCount and the two fixed32 floats into
    /// goldposx and goldposy. Other numbers become extension data.
    /// </summary>
    private static object ReadGM_GoldDrop(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoldDrop gm_GoldDrop = new PBMessage.GM_GoldDrop();
                    ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop, source);
                    value = gm_GoldDrop;
                }
                ((PBMessage.GM_GoldDrop)value).DropID = source.ReadUInt32();
                continue;
            }
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoldDrop gm_GoldDrop2 = new PBMessage.GM_GoldDrop();
                    ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop2, source);
                    value = gm_GoldDrop2;
                }
                ((PBMessage.GM_GoldDrop)value).goldCount = source.ReadUInt32();
                continue;
            }
            if (num != 3)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoldDrop gm_GoldDrop3 = new PBMessage.GM_GoldDrop();
                    ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop3, source);
                    value = gm_GoldDrop3;
                }
                ((PBMessage.GM_GoldDrop)value).goldposx = source.ReadSingle();
                continue;
            }
            if (num != 4)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GoldDrop gm_GoldDrop4 = new PBMessage.GM_GoldDrop();
                    ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop4, source);
                    value = gm_GoldDrop4;
                }
                ((PBMessage.GM_GoldDrop)value).goldposy = source.ReadSingle();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GoldDrop gm_GoldDrop5 = new PBMessage.GM_GoldDrop();
                ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop5, source);
                value = gm_GoldDrop5;
            }
            source.AppendExtensionData((PBMessage.GM_GoldDrop)value);
        }
        if (value == null)
        {
            PBMessage.GM_GoldDrop gm_GoldDrop6 = new PBMessage.GM_GoldDrop();
            ProtoBuf.ProtoReader.NoteObject(gm_GoldDrop6, source);
            value = gm_GoldDrop6;
        }
        return value;
    }
    /// <summary>
    /// Writes floorNum as field 1 and sceneId as field 2, both as int32 varints, then any stored
    /// unknown fields.
    /// </summary>
    private static void WriteGM_GotoNextFloor(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GotoNextFloor))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GotoNextFloor), value.GetType());
        }
        int floorNum = ((PBMessage.GM_GotoNextFloor)value).floorNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(floorNum, dest);
        int sceneId = ((PBMessage.GM_GotoNextFloor)value).sceneId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(sceneId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GotoNextFloor)value, dest);
    }

    /// <summary>
    /// Reads floorNum (1) and sceneId (2). The last occurrence of each wins, and other fields are
    /// stored as extension data.
    /// </summary>
    private static object ReadGM_GotoNextFloor(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GotoNextFloor gm_GotoNextFloor = new PBMessage.GM_GotoNextFloor();
                    ProtoBuf.ProtoReader.NoteObject(gm_GotoNextFloor, source);
                    value = gm_GotoNextFloor;
                }
                ((PBMessage.GM_GotoNextFloor)value).floorNum = source.ReadInt32();
                continue;
            }
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GotoNextFloor gm_GotoNextFloor2 = new PBMessage.GM_GotoNextFloor();
                    ProtoBuf.ProtoReader.NoteObject(gm_GotoNextFloor2, source);
                    value = gm_GotoNextFloor2;
                }
                ((PBMessage.GM_GotoNextFloor)value).sceneId = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GotoNextFloor gm_GotoNextFloor3 = new PBMessage.GM_GotoNextFloor();
                ProtoBuf.ProtoReader.NoteObject(gm_GotoNextFloor3, source);
                value = gm_GotoNextFloor3;
            }
            source.AppendExtensionData((PBMessage.GM_GotoNextFloor)value);
        }
        if (value == null)
        {
            PBMessage.GM_GotoNextFloor gm_GotoNextFloor4 = new PBMessage.GM_GotoNextFloor();
            ProtoBuf.ProtoReader.NoteObject(gm_GotoNextFloor4, source);
            value = gm_GotoNextFloor4;
        }
        return value;
    }
    /// <summary>
    /// Writes the single int field sceneID as field 1 (header 0x08), then any stored unknown
    /// fields.
    /// </summary>
    private static void WriteGM_GotoNextScene(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GotoNextScene))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GotoNextScene), value.GetType());
        }
        int sceneID = ((PBMessage.GM_GotoNextScene)value).sceneID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(sceneID, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GotoNextScene)value, dest);
    }

    /// <summary>
    /// Reads sceneID from field 1. A message with no fields yields a new default instance.
    /// </summary>
    private static object ReadGM_GotoNextScene(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GotoNextScene gm_GotoNextScene = new PBMessage.GM_GotoNextScene();
                    ProtoBuf.ProtoReader.NoteObject(gm_GotoNextScene, source);
                    value = gm_GotoNextScene;
                }
                ((PBMessage.GM_GotoNextScene)value).sceneID = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GotoNextScene gm_GotoNextScene2 = new PBMessage.GM_GotoNextScene();
                ProtoBuf.ProtoReader.NoteObject(gm_GotoNextScene2, source);
                value = gm_GotoNextScene2;
            }
            source.AppendExtensionData((PBMessage.GM_GotoNextScene)value);
        }
        if (value == null)
        {
            PBMessage.GM_GotoNextScene gm_GotoNextScene3 = new PBMessage.GM_GotoNextScene();
            ProtoBuf.ProtoReader.NoteObject(gm_GotoNextScene3, source);
            value = gm_GotoNextScene3;
        }
        return value;
    }
    /// <summary>
    /// Writes teamscore as repeated field 1. Each element becomes its own length-delimited entry
    /// with its own header, not one packed block.
    /// </summary>
    private static void WriteGM_GroupScoreChange(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_GroupScoreChange))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GroupScoreChange), value.GetType());
        }
        System.Collections.Generic.List<PBMessage.GM_SingleTeam> teamscore = ((PBMessage.GM_GroupScoreChange)value).teamscore;
        // A null list and an empty list both produce no field 1 bytes, so the output is the same
        // for either.
        if (teamscore == null)
        {
        }
        else
        {
            // Walks the list with its struct enumerator. If the list is changed during the write,
            // List's enumerator throws on the next MoveNext.
            System.Collections.Generic.List<PBMessage.GM_SingleTeam>.Enumerator enumerator = teamscore.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_SingleTeam current = enumerator.Current;
                // String is wire type 2 (length-delimited), so each element's header is (1 << 3) |
                // 2 = 10. This header is repeated before every element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the element's bytes so that a length can be
                // emitted for them. Each element's token must be passed back to EndSubItem before
                // the next element starts.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                WriteGM_SingleTeam(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_GroupScoreChange)value, dest);
    }

    /// <summary>
    /// Reads repeated field 1 as a run of nested elements. Each element is length-delimited and
    /// decoded by ReadGM_SingleTeam. Other numbers become extension data.
    /// </summary>
    private static object ReadGM_GroupScoreChange(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_GroupScoreChange gm_GroupScoreChange = new PBMessage.GM_GroupScoreChange();
                    ProtoBuf.ProtoReader.NoteObject(gm_GroupScoreChange, source);
                    value = gm_GroupScoreChange;
                }
                // Starts from the list already on the instance, or from a new list when it is
                // null. Each decoded element is added to this local list.
                System.Collections.Generic.List<PBMessage.GM_SingleTeam> list = ((PBMessage.GM_GroupScoreChange)value).teamscore;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<PBMessage.GM_SingleTeam>();
                }
                // Remembers the current field number so the loop below can keep taking entries
                // while the following headers repeat it.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // StartSubItem reads the element's length prefix and limits reading to those
                    // bytes. ReadGM_SingleTeam's own loop therefore stops at the element's end,
                    // and EndSubItem then returns to the outer message.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes each element a fresh instance instead of merging several
                    // entries into one object.
                    PBMessage.GM_SingleTeam item = (PBMessage.GM_SingleTeam)PBMessageSerializer.ReadGM_SingleTeam(null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                // For example, three entries with header 10 in a row: the outer ReadFieldHeader
                // takes the first, and TryReadFieldHeader takes the next two. It then sees a
                // different header and leaves it for the outer loop.
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_GroupScoreChange gm_GroupScoreChange2 = new PBMessage.GM_GroupScoreChange();
                ProtoBuf.ProtoReader.NoteObject(gm_GroupScoreChange2, source);
                value = gm_GroupScoreChange2;
            }
            source.AppendExtensionData((PBMessage.GM_GroupScoreChange)value);
        }
        if (value == null)
        {
            PBMessage.GM_GroupScoreChange gm_GroupScoreChange3 = new PBMessage.GM_GroupScoreChange();
            ProtoBuf.ProtoReader.NoteObject(gm_GroupScoreChange3, source);
            value = gm_GroupScoreChange3;
        }
        return value;
    }
    /// <summary>
    /// Writes guideindex as field 1 and systemindex as field 2, both as int32 varints, then any
    /// stored unknown fields. This is also the per-element writer used by WriteGM_Guides.
    /// </summary>
    private static void WriteGM_Guide(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_Guide))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Guide), value.GetType());
        }
        int guideindex = ((PBMessage.GM_Guide)value).guideindex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(guideindex, dest);
        int systemindex = ((PBMessage.GM_Guide)value).systemindex;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(systemindex, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_Guide)value, dest);
    }

    /// <summary>
    /// Reads guideindex (1) and systemindex (2). Inside WriteGM_Guides' nested entries, it runs
    /// within the sub-item limit set by ReadGM_Guides.
    /// </summary>
    private static object ReadGM_Guide(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_Guide gM_Guide = new PBMessage.GM_Guide();
                    ProtoBuf.ProtoReader.NoteObject(gM_Guide, source);
                    value = gM_Guide;
                }
                ((PBMessage.GM_Guide)value).guideindex = source.ReadInt32();
                continue;
            }
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_Guide gM_Guide2 = new PBMessage.GM_Guide();
                    ProtoBuf.ProtoReader.NoteObject(gM_Guide2, source);
                    value = gM_Guide2;
                }
                ((PBMessage.GM_Guide)value).systemindex = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_Guide gM_Guide3 = new PBMessage.GM_Guide();
                ProtoBuf.ProtoReader.NoteObject(gM_Guide3, source);
                value = gM_Guide3;
            }
            source.AppendExtensionData((PBMessage.GM_Guide)value);
        }
        if (value == null)
        {
            PBMessage.GM_Guide gM_Guide4 = new PBMessage.GM_Guide();
            ProtoBuf.ProtoReader.NoteObject(gM_Guide4, source);
            value = gM_Guide4;
        }
        return value;
    }
    /// <summary>
    /// Writes count as an unsigned varint in field 1, then each guide as a length-delimited field 2
    /// entry. count is taken from the stored member, not from guides.Count, so the two values are
    /// written independently.
    /// </summary>
    private static void WriteGM_Guides(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_Guides))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Guides), value.GetType());
        }
        uint count = ((PBMessage.GM_Guides)value).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(count, dest);
        System.Collections.Generic.List<PBMessage.GM_Guide> guides = ((PBMessage.GM_Guides)value).guides;
        // A null or empty guides list writes no field 2 bytes. Only count and any extension data
        // appear.
        if (guides == null)
        {
        }
        else
        {
            System.Collections.Generic.List<PBMessage.GM_Guide>.Enumerator enumerator = guides.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_Guide current = enumerator.Current;
                // Field 2 with wire type 2 gives header (2 << 3) | 2 = 18, written before every
                // element.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
                WriteGM_Guide(current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_Guides)value, dest);
    }

    /// <summary>
    /// Reads count from field 1 and a run of nested guides from field 2. Since the fields are
    /// tested per header, count may come after the guides in the input.
    /// </summary>
    private static object ReadGM_Guides(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_Guides gM_Guides = new PBMessage.GM_Guides();
                    ProtoBuf.ProtoReader.NoteObject(gM_Guides, source);
                    value = gM_Guides;
                }
                ((PBMessage.GM_Guides)value).count = source.ReadUInt32();
                continue;
            }
            if (num != 2)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_Guides gM_Guides2 = new PBMessage.GM_Guides();
                    ProtoBuf.ProtoReader.NoteObject(gM_Guides2, source);
                    value = gM_Guides2;
                }
                System.Collections.Generic.List<PBMessage.GM_Guide> list = ((PBMessage.GM_Guides)value).guides;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<PBMessage.GM_Guide>();
                }
                // As in ReadGM_GroupScoreChange, consecutive field 2 headers are consumed by
                // TryReadFieldHeader, and the first different header is left for the outer loop.
                int fieldNumber = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each element is decoded from null into a new GM_Guide, limited to its own
                    // length-delimited bytes.
                    PBMessage.GM_Guide item = (PBMessage.GM_Guide)PBMessageSerializer.ReadGM_Guide(null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_Guides gM_Guides3 = new PBMessage.GM_Guides();
                ProtoBuf.ProtoReader.NoteObject(gM_Guides3, source);
                value = gM_Guides3;
            }
            source.AppendExtensionData((PBMessage.GM_Guides)value);
        }
        if (value == null)
        {
            PBMessage.GM_Guides gM_Guides4 = new PBMessage.GM_Guides();
            ProtoBuf.ProtoReader.NoteObject(gM_Guides4, source);
            value = gM_Guides4;
        }
        return value;
    }
    /// <summary>
    /// Writes handbookId as field 1 with Variant wire type, even when zero, and then appends any
    /// stored unknown fields.
    /// </summary>
    private static void WriteGM_Handbook(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(PBMessage.GM_Handbook))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Handbook), value.GetType());
        }
        int handbookId = ((PBMessage.GM_Handbook)value).handbookId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(handbookId, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_Handbook)value, dest);
    }

    /// <summary>
    /// Reads handbookId from field 1, keeping the last occurrence. Any other field is stored as
    /// extension data.
    /// </summary>
    private static object ReadGM_Handbook(object value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
            }
            else
            {
                if (value == null)
                {
                    PBMessage.GM_Handbook gM_Handbook = new PBMessage.GM_Handbook();
                    ProtoBuf.ProtoReader.NoteObject(gM_Handbook, source);
                    value = gM_Handbook;
                }
                ((PBMessage.GM_Handbook)value).handbookId = source.ReadInt32();
                continue;
            }
            if (value == null)
            {
                PBMessage.GM_Handbook gM_Handbook2 = new PBMessage.GM_Handbook();
                ProtoBuf.ProtoReader.NoteObject(gM_Handbook2, source);
                value = gM_Handbook2;
            }
            // Consumes the unknown field's payload so the next loop iteration starts at a header.
            // The payload stays on the instance for WriteGM_Handbook's final AppendExtensionData.
            source.AppendExtensionData((PBMessage.GM_Handbook)value);
        }
        // Returns a fresh default instance when no field was read, so the result is never null.
        if (value == null)
        {
            PBMessage.GM_Handbook gM_Handbook3 = new PBMessage.GM_Handbook();
            ProtoBuf.ProtoReader.NoteObject(gM_Handbook3, source);
            value = gM_Handbook3;
        }
        return value;
    }
}
