public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes a GM_AngelBlessReturn from the reader. If obj is non-null it is filled in
    /// place; otherwise a new instance is created. Fields 1, 2 and 3 map to result, angel and
    /// blesstype, each read as a varint Int32. A field that repeats overwrites the earlier value,
    /// so the last occurrence wins. Fields absent from the stream keep whatever value obj already
    /// had.
    /// </summary>
    private static object ReadGM_AngelBlessReturn(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
        // the loop. Any positive number is dispatched on the field number alone, because the
        // reader already holds that field's wire type for the Read call that follows.
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                // The instance is created lazily on the first field rather than up front, so a
                // caller-supplied obj is reused. NoteObject registers the new instance with the
                // reader before its fields are filled, as protobuf-net's reference tracking
                // expects. The same guard repeats in every case because any field may arrive
                // first.
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AngelBlessReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AngelBlessReturn)obj).result = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AngelBlessReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                ((global::PBMessage.GM_AngelBlessReturn)obj).angel = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { var __tmp3 = new global::PBMessage.GM_AngelBlessReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
                ((global::PBMessage.GM_AngelBlessReturn)obj).blesstype = source.ReadInt32();
                break;
            // Unknown field numbers are not dropped. AppendExtensionData copies the raw field into
            // the object's extension store, and the matching Write methods re-emit that data after
            // the known fields. Fields from a newer peer therefore survive a read-then-write pass.
            default:
                if (obj == null) { var __tmp4 = new global::PBMessage.GM_AngelBlessReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
                source.AppendExtensionData((global::PBMessage.GM_AngelBlessReturn)obj);
                break;
        }
        // An empty message yields no headers at all, so this final guard still returns a fresh
        // default instance instead of null. For example, a zero-length payload with obj null
        // produces a GM_AngelBlessReturn with result, angel and blesstype all 0.
        if (obj == null) { var __tmp5 = new global::PBMessage.GM_AngelBlessReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp5, source); obj = __tmp5; }
        return obj;
    }
    /// <summary>
    /// Serializes GM_AngelData as fields 1 to 4 in ascending order, followed by extension data. The
    /// three scalar Int32 fields are written even when they are 0, so the reader always receives
    /// them; blesslist is the one repeated field.
    /// </summary>
    private static void WriteGM_AngelData(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        // obj must be non-null and of exactly this type. A derived type is rejected through
        // ThrowUnexpectedSubtype, because this method writes only the declared fields and would
        // lose anything a subclass adds.
        if (obj.GetType() != typeof(global::PBMessage.GM_AngelData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AngelData), obj.GetType());
        int __fld0 = ((global::PBMessage.GM_AngelData)obj).blessangel;
        // Each header packs the field number and wire type into one varint, (number << 3) | type.
        // For field 1 as Variant that is the single byte 0x08. WriteInt32 then writes the value,
        // e.g. 300 as 0xAC 0x02; a negative value takes ten bytes in this encoding.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld0, dest);
        int __fld1 = ((global::PBMessage.GM_AngelData)obj).blessdebris;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        int __fld2 = ((global::PBMessage.GM_AngelData)obj).freebless;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld2, dest);
        // blesslist is written unpacked: every element gets its own field-4 header, so [3, 5]
        // becomes 0x20 0x03 0x20 0x05. A null list and an empty list both emit nothing and so
        // produce identical output.
        if (((global::PBMessage.GM_AngelData)obj).blesslist != null) { System.Collections.Generic.List<int> list = ((global::PBMessage.GM_AngelData)obj).blesslist; foreach (int val in list) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(val, dest); } }
        // Extension data captured by the Read method's default branch is appended last, after all
        // known fields, so unknown fields round-trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AngelData)obj, dest);
    }
    /// <summary>
    /// Deserializes GM_AngelData, filling obj in place if one is supplied. Fields 1 to 3 overwrite
    /// blessangel, blessdebris and freebless. Field 4 adds to blesslist and accepts both the
    /// unpacked form that WriteGM_AngelData produces and the packed form other protobuf encoders
    /// may send.
    /// </summary>
    private static object ReadGM_AngelData(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AngelData)obj).blessangel = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                ((global::PBMessage.GM_AngelData)obj).blessdebris = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { var __tmp3 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
                ((global::PBMessage.GM_AngelData)obj).freebless = source.ReadInt32();
                break;
            case 4:
                if (obj == null) { var __tmp4 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
                // Values are added to the list already held in blesslist, so reading into an
                // object that has entries appends rather than replaces. For example, an existing
                // [1] plus a stream carrying [3, 5] gives [1, 3, 5].
                var __tmp5 = ((global::PBMessage.GM_AngelData)(object)obj).blesslist ?? new System.Collections.Generic.List<int>();
                // The wire type tells the two encodings apart. Variant means one element per
                // header. String means a packed, length-delimited run, such as 0x22 0x02 0x03 0x05
                // for [3, 5]; the else branch reads it inside a sub-item until HasSubValue reports
                // the length is used up, then closes it with EndSubItem.
                if (source.WireType != global::ProtoBuf.WireType.String)
                {
                    // The field number is saved so the loop below can consume consecutive repeats
                    // of field 4 without going back through the outer switch.
                    int __fieldNumber = source.FieldNumber;
                    // The first element's header has already been read, hence the do-while.
                    // TryReadFieldHeader advances only when the next header is the same field
                    // number. Otherwise it leaves the stream where it was, so the outer loop reads
                    // that header normally.
                    do {
                        __tmp5.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(__fieldNumber));
                }
                else { global::ProtoBuf.SubItemToken __tmp6 = global::ProtoBuf.ProtoReader.StartSubItem(source); while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { __tmp5.Add(source.ReadInt32()); } global::ProtoBuf.ProtoReader.EndSubItem(__tmp6, source); };
                break;
            default:
                if (obj == null) { var __tmp7 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp7, source); obj = __tmp7; }
                source.AppendExtensionData((global::PBMessage.GM_AngelData)obj);
                break;
        }
        if (obj == null) { var __tmp8 = new global::PBMessage.GM_AngelData(); global::ProtoBuf.ProtoReader.NoteObject(__tmp8, source); obj = __tmp8; }
        return obj;
    }
    /// <summary>
    /// Writes GM_AngelVip as one unconditional varint field 1 holding roleid, so even roleid 0
    /// costs two bytes (0x08 0x00). Any extension data follows.
    /// </summary>
    private static void WriteGM_AngelVip(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AngelVip)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AngelVip), obj.GetType());
        int __fld0 = ((global::PBMessage.GM_AngelVip)obj).roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld0, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AngelVip)obj, dest);
    }
    /// <summary>
    /// Reads GM_AngelVip: field 1 sets roleid, with the last occurrence winning, and every other
    /// field is kept as extension data for WriteGM_AngelVip to re-emit.
    /// </summary>
    private static object ReadGM_AngelVip(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AngelVip(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AngelVip)obj).roleid = source.ReadInt32();
                break;
            default:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AngelVip(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                source.AppendExtensionData((global::PBMessage.GM_AngelVip)obj);
                break;
        }
        if (obj == null) { var __tmp3 = new global::PBMessage.GM_AngelVip(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
        return obj;
    }
    /// <summary>
    /// Writes result as field 1 and angel as field 2, both always present as varint Int32. This is
    /// the numbering ReadGM_AngelVipReturn expects, so changing a number here without changing the
    /// reader breaks the pairing.
    /// </summary>
    private static void WriteGM_AngelVipReturn(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AngelVipReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AngelVipReturn), obj.GetType());
        int __fld0 = ((global::PBMessage.GM_AngelVipReturn)obj).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld0, dest);
        int __fld1 = ((global::PBMessage.GM_AngelVipReturn)obj).angel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AngelVipReturn)obj, dest);
    }
    /// <summary>
    /// Reads GM_AngelVipReturn by filling fields 1 and 2 into result and angel. An empty payload
    /// still returns a new instance from the guard after the loop.
    /// </summary>
    private static object ReadGM_AngelVipReturn(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AngelVipReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AngelVipReturn)obj).result = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AngelVipReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                ((global::PBMessage.GM_AngelVipReturn)obj).angel = source.ReadInt32();
                break;
            default:
                if (obj == null) { var __tmp3 = new global::PBMessage.GM_AngelVipReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
                source.AppendExtensionData((global::PBMessage.GM_AngelVipReturn)obj);
                break;
        }
        if (obj == null) { var __tmp4 = new global::PBMessage.GM_AngelVipReturn(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
        return obj;
    }
    /// <summary>
    /// Writes appendtype, valuetype and value as fields 1, 2 and 3 in that order, none of them
    /// skipped at zero. Because the order is fixed, equal field values and equal extension data
    /// give byte-for-byte identical output.
    /// </summary>
    private static void WriteGM_AppendAttr(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AppendAttr)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AppendAttr), obj.GetType());
        int __fld0 = ((global::PBMessage.GM_AppendAttr)obj).appendtype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld0, dest);
        int __fld1 = ((global::PBMessage.GM_AppendAttr)obj).valuetype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        int __fld2 = ((global::PBMessage.GM_AppendAttr)obj).value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AppendAttr)obj, dest);
    }
    /// <summary>
    /// Reads GM_AppendAttr fields 1 to 3 back into appendtype, valuetype and value; these numbers
    /// must stay in step with WriteGM_AppendAttr.
    /// </summary>
    private static object ReadGM_AppendAttr(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AppendAttr(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AppendAttr)obj).appendtype = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AppendAttr(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                ((global::PBMessage.GM_AppendAttr)obj).valuetype = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { var __tmp3 = new global::PBMessage.GM_AppendAttr(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
                ((global::PBMessage.GM_AppendAttr)obj).value = source.ReadInt32();
                break;
            default:
                if (obj == null) { var __tmp4 = new global::PBMessage.GM_AppendAttr(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
                source.AppendExtensionData((global::PBMessage.GM_AppendAttr)obj);
                break;
        }
        if (obj == null) { var __tmp5 = new global::PBMessage.GM_AppendAttr(); global::ProtoBuf.ProtoReader.NoteObject(__tmp5, source); obj = __tmp5; }
        return obj;
    }
    /// <summary>
    /// Writes buffid as field 1 and rank as field 2, both unconditionally, followed by extension
    /// data.
    /// </summary>
    private static void WriteGM_AppendBuff(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AppendBuff)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AppendBuff), obj.GetType());
        int __fld0 = ((global::PBMessage.GM_AppendBuff)obj).buffid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld0, dest);
        int __fld1 = ((global::PBMessage.GM_AppendBuff)obj).rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AppendBuff)obj, dest);
    }
    /// <summary>
    /// Reads GM_AppendBuff, mapping field 1 to buffid and field 2 to rank. Unknown fields go to
    /// extension data instead of failing the read.
    /// </summary>
    private static object ReadGM_AppendBuff(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AppendBuff(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                ((global::PBMessage.GM_AppendBuff)obj).buffid = source.ReadInt32();
                break;
            case 2:
                if (obj == null) { var __tmp2 = new global::PBMessage.GM_AppendBuff(); global::ProtoBuf.ProtoReader.NoteObject(__tmp2, source); obj = __tmp2; }
                ((global::PBMessage.GM_AppendBuff)obj).rank = source.ReadInt32();
                break;
            default:
                if (obj == null) { var __tmp3 = new global::PBMessage.GM_AppendBuff(); global::ProtoBuf.ProtoReader.NoteObject(__tmp3, source); obj = __tmp3; }
                source.AppendExtensionData((global::PBMessage.GM_AppendBuff)obj);
                break;
        }
        if (obj == null) { var __tmp4 = new global::PBMessage.GM_AppendBuff(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
        return obj;
    }
    /// <summary>
    /// Serializes GM_AppStore_Verify_Order under three presence rules. String fields are skipped
    /// only when null. platform and appid are always written. roleid, serverid and accountid are
    /// skipped when 0.
    /// </summary>
    private static void WriteGM_AppStore_Verify_Order(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AppStore_Verify_Order)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AppStore_Verify_Order), obj.GetType());
        string __fld0 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).transaction_id;
        // A null string is omitted, but an empty string is still written as a header plus a zero
        // length, e.g. 0x0A 0x00 for transaction_id. A value such as "ab" becomes 0x0A 0x02 0x61
        // 0x62.
        if (__fld0 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld0, dest); }
        int __fld1 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).platform;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        string __fld2 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).channel;
        if (__fld2 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld2, dest); }
        int __fld3 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).appid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld3, dest);
        string __fld4 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).buffer;
        if (__fld4 != null) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld4, dest); }
        int __tmp5 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).roleid;
        // Zero counts as the default and is not written. On read, an absent field leaves the
        // target unchanged. A fresh object therefore gets 0 back, but filling an existing object
        // whose roleid is 7 keeps 7.
        if (__tmp5 != (int)default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(__tmp5, dest); }
        int __tmp6 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).serverid;
        if (__tmp6 != (int)default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(__tmp6, dest); }
        int __tmp7 = ((global::PBMessage.GM_AppStore_Verify_Order)obj).accountid;
        if (__tmp7 != (int)default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(__tmp7, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AppStore_Verify_Order)obj, dest);
    }
    /// <summary>
    /// Reads GM_AppStore_Verify_Order, assigning fields 1 to 8 in the same numbering as the writer.
    /// Fields 1, 3 and 5 are strings; the rest are varint Int32.
    /// </summary>
    private static object ReadGM_AppStore_Verify_Order(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                var __tmp2 = (global::PBMessage.GM_AppStore_Verify_Order)obj;
                string __tmp3 = source.ReadString();
                // Assignment happens only for a non-null string; otherwise the field keeps its
                // previous value. An empty string read from the stream is non-null and is
                // assigned.
                if (__tmp3 != null) __tmp2.transaction_id = __tmp3;
                break;
            case 2:
                if (obj == null) { var __tmp4 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
                ((global::PBMessage.GM_AppStore_Verify_Order)obj).platform = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { var __tmp5 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp5, source); obj = __tmp5; }
                var __tmp6 = (global::PBMessage.GM_AppStore_Verify_Order)obj;
                string __tmp7 = source.ReadString();
                if (__tmp7 != null) __tmp6.channel = __tmp7;
                break;
            case 4:
                if (obj == null) { var __tmp8 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp8, source); obj = __tmp8; }
                ((global::PBMessage.GM_AppStore_Verify_Order)obj).appid = source.ReadInt32();
                break;
            case 5:
                if (obj == null) { var __tmp9 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp9, source); obj = __tmp9; }
                var __tmp10 = (global::PBMessage.GM_AppStore_Verify_Order)obj;
                string __tmp11 = source.ReadString();
                if (__tmp11 != null) __tmp10.buffer = __tmp11;
                break;
            case 6:
                if (obj == null) { var __tmp12 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp12, source); obj = __tmp12; }
                ((global::PBMessage.GM_AppStore_Verify_Order)obj).roleid = source.ReadInt32();
                break;
            case 7:
                if (obj == null) { var __tmp13 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp13, source); obj = __tmp13; }
                ((global::PBMessage.GM_AppStore_Verify_Order)obj).serverid = source.ReadInt32();
                break;
            case 8:
                if (obj == null) { var __tmp14 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp14, source); obj = __tmp14; }
                ((global::PBMessage.GM_AppStore_Verify_Order)obj).accountid = source.ReadInt32();
                break;
            default:
                if (obj == null) { var __tmp15 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp15, source); obj = __tmp15; }
                source.AppendExtensionData((global::PBMessage.GM_AppStore_Verify_Order)obj);
                break;
        }
        if (obj == null) { var __tmp16 = new global::PBMessage.GM_AppStore_Verify_Order(); global::ProtoBuf.ProtoReader.NoteObject(__tmp16, source); obj = __tmp16; }
        return obj;
    }
    /// <summary>
    /// Unlike WriteGM_AppStore_Verify_Order, strings here are skipped when null or empty, so an
    /// empty transaction_id, productid or purchase_date produces no bytes. The reader then leaves
    /// the target's value as it was. m_result is the only field always written.
    /// </summary>
    private static void WriteGM_AppStore_Verify_Order_Return(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_AppStore_Verify_Order_Return)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AppStore_Verify_Order_Return), obj.GetType());
        string __fld0 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).transaction_id;
        if (__fld0 != null && __fld0 != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld0, dest); }
        int __fld1 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).m_result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__fld1, dest);
        int __tmp2 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).roleid;
        if (__tmp2 != (int)default(int)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteInt32(__tmp2, dest); }
        uint __tmp3 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).quantity;
        // quantity and gold are unsigned and go through WriteUInt32. A value above int.MaxValue,
        // e.g. 3000000000, is still a plain varint and is read back unchanged by ReadUInt32 in the
        // matching reader. A value of 0 is skipped.
        if (__tmp3 != (uint)default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__tmp3, dest); }
        uint __tmp4 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).gold;
        if (__tmp4 != (uint)default(uint)) { global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest); global::ProtoBuf.ProtoWriter.WriteUInt32(__tmp4, dest); }
        string __fld5 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).productid;
        if (__fld5 != null && __fld5 != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld5, dest); }
        string __fld6 = ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).purchase_date;
        if (__fld6 != null && __fld6 != "") { global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest); global::ProtoBuf.ProtoWriter.WriteString(__fld6, dest); }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AppStore_Verify_Order_Return)obj, dest);
    }
    /// <summary>
    /// Reads GM_AppStore_Verify_Order_Return. Fields 4 and 5 use ReadUInt32 to match the unsigned
    /// writer. String fields 1, 6 and 7 are assigned only when ReadString returns non-null.
    /// </summary>
    private static object ReadGM_AppStore_Verify_Order_Return(object obj, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) { var __tmp1 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp1, source); obj = __tmp1; }
                var __tmp2 = (global::PBMessage.GM_AppStore_Verify_Order_Return)obj;
                string __tmp3 = source.ReadString();
                if (__tmp3 != null) __tmp2.transaction_id = __tmp3;
                break;
            case 2:
                if (obj == null) { var __tmp4 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp4, source); obj = __tmp4; }
                ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).m_result = source.ReadInt32();
                break;
            case 3:
                if (obj == null) { var __tmp5 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp5, source); obj = __tmp5; }
                ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).roleid = source.ReadInt32();
                break;
            case 4:
                if (obj == null) { var __tmp6 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp6, source); obj = __tmp6; }
                ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).quantity = source.ReadUInt32();
                break;
            case 5:
                if (obj == null) { var __tmp7 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp7, source); obj = __tmp7; }
                ((global::PBMessage.GM_AppStore_Verify_Order_Return)obj).gold = source.ReadUInt32();
                break;
            case 6:
                if (obj == null) { var __tmp8 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp8, source); obj = __tmp8; }
                var __tmp9 = (global::PBMessage.GM_AppStore_Verify_Order_Return)obj;
                string __tmp10 = source.ReadString();
                if (__tmp10 != null) __tmp9.productid = __tmp10;
                break;
            case 7:
                if (obj == null) { var __tmp11 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp11, source); obj = __tmp11; }
                var __tmp12 = (global::PBMessage.GM_AppStore_Verify_Order_Return)obj;
                string __tmp13 = source.ReadString();
                if (__tmp13 != null) __tmp12.purchase_date = __tmp13;
                break;
            default:
                if (obj == null) { var __tmp14 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp14, source); obj = __tmp14; }
                source.AppendExtensionData((global::PBMessage.GM_AppStore_Verify_Order_Return)obj);
                break;
        }
        if (obj == null) { var __tmp15 = new global::PBMessage.GM_AppStore_Verify_Order_Return(); global::ProtoBuf.ProtoReader.NoteObject(__tmp15, source); obj = __tmp15; }
        return obj;
    }
    /// <summary>
    /// Writes GM_articleInfo as two unsigned varint fields, article_id then article_type, each
    /// written even when 0, followed by extension data.
    /// </summary>
    private static void WriteGM_articleInfo(object obj, global::ProtoBuf.ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::PBMessage.GM_articleInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_articleInfo), obj.GetType());
        // article_id is a uint, so values up to 4294967295 encode without the ten-byte cost of a
        // negative Int32; e.g. 128 becomes 0x80 0x01.
        uint __fld0 = ((global::PBMessage.GM_articleInfo)obj).article_id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(__fld0, dest);
        uint __fld1 = ((global::PBMessage.GM_articleInfo)obj).article_type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(__fld1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_articleInfo)obj, dest);
    }
}
