/*
 * Converts a set of game message classes to and from the protobuf wire format by calling
 * protobuf-net's low-level ProtoReader and ProtoWriter field by field. Each class has a cached
 * Type field and a reader, a writer or both. Each writer checks the runtime type, then emits
 * fields in ascending field-number order with the Variant or String wire type. It skips some
 * fields when they hold zero, false or null, and finally writes back any stored unknown fields.
 * Each reader loops over field headers, creates the target object when the first field arrives,
 * fills known fields, stores unknown ones as extension data, and returns a new empty instance when
 * the stream has no fields. The static fields are read-only Type values used only for the writers'
 * exact-type check.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
    #region GM_articleInfo
    private static readonly Type type_GM_articleInfo = typeof(PBMessage.GM_articleInfo);

    /// <summary>
    /// Merges into value when the caller passes an existing instance and creates one otherwise,
    /// then returns that object, so callers must use the return value rather than assume their
    /// argument was filled in place.
    /// </summary>
    private static object ReadGM_articleInfo(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields the next field number, or zero or less once the current message
        // or length limit ends, so the loop stops exactly at the message boundary. A field that
        // appears twice is simply assigned twice, so the last occurrence wins.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    // The instance is created on the first field only and passed to NoteObject at
                    // once, so the reader's object tracking knows it before any member is set. The
                    // null check repeats in every case because any field may arrive first.
                    if (value == null) { value = new PBMessage.GM_articleInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_articleInfo)value).article_id = source.ReadUInt32();
                    continue;
                // Cases match on field number, not position, so a stream carrying field 2 before
                // field 1 decodes to the same object.
                case 2 :
                    if (value == null) { value = new PBMessage.GM_articleInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_articleInfo)value).article_type = source.ReadUInt32();
                    continue;
                // Any field number not listed, such as 3 for this message, is kept on the object
                // as extension data instead of being dropped, so a later write can pass it on
                // unchanged.
                default:
                    if (value == null) { value = new PBMessage.GM_articleInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // This call also consumes the unknown field's bytes; without it the next
                    // ReadFieldHeader would start in the middle of that field's payload.
                    source.AppendExtensionData((PBMessage.GM_articleInfo)value);
                    continue;
            }
        }
        // Reached only when the loop saw no field at all, for example an embedded message of
        // length 0: the caller still gets a fresh, registered instance instead of null.
        if (value == null) { value = new PBMessage.GM_articleInfo(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_articleRequest
    /// <summary>
    /// Exact runtime type the writer below compares against.
    /// </summary>
    private static readonly Type type_GM_articleRequest = typeof(PBMessage.GM_articleRequest);

    /// <summary>
    /// Writes fields 1, 2 and 3 in that order, then stored unknown fields. value must not be null,
    /// since GetType is called on it first.
    /// </summary>
    private static void WriteGM_articleRequest(object value, ProtoBuf.ProtoWriter dest)
    {
        // The check uses type equality, not assignability, so an instance of a subclass is
        // rejected through ThrowUnexpectedSubtype even though the casts below would succeed and
        // its extra members would otherwise be lost silently.
        if (value.GetType() != type_GM_articleRequest)
            TypeModel.ThrowUnexpectedSubtype(type_GM_articleRequest, value.GetType());
        int val = ((PBMessage.GM_articleRequest)value).roleId;
        // The field 1 header with the Variant wire type is the tag byte (1 << 3) | 0 = 8, so a
        // roleId of 150 goes out as 0x08 0x96 0x01. roleId is written even when it is 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Under protobuf's int32 encoding, a negative roleId is sign-extended and takes 10 varint
        // bytes, while values 0 to 127 take one.
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        // articleId is unsigned, so it is encoded as a plain varint of at most 5 bytes and never
        // sign-extended.
        uint val1 = ((PBMessage.GM_articleRequest)value).articleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(val1, dest);
        int val2 = ((PBMessage.GM_articleRequest)value).makeCount;
        // makeCount is omitted when 0, so a reader sees no field 3 and keeps whatever the object
        // already held. With makeCount 5 the output gains 0x18 0x05, since (3 << 3) | 0 = 24.
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        // Unknown fields captured by a reader's default case are written after the known ones, so
        // a decode-then-encode round trip keeps them, always at the end of the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_articleRequest)value, dest);
    }

    /// <summary>
    /// Fields 1 and 3 are signed 32-bit varints and field 2 is unsigned, matching the writer above.
    /// When value is an existing object, any field missing from the stream keeps its previous
    /// value.
    /// </summary>
    private static object ReadGM_articleRequest(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_articleRequest(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_articleRequest)value).roleId = source.ReadInt32();
                    continue;
                case 2 :
                    if (value == null) { value = new PBMessage.GM_articleRequest(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_articleRequest)value).articleId = source.ReadUInt32();
                    continue;
                // Field 3 is present only when the sender's makeCount was non-zero, so its absence
                // means "leave as is", not an error.
                case 3 :
                    if (value == null) { value = new PBMessage.GM_articleRequest(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_articleRequest)value).makeCount = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_articleRequest(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_articleRequest)value);
                    continue;
            }
        }
        // Empty input still yields a registered new instance rather than null.
        if (value == null) { value = new PBMessage.GM_articleRequest(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionBuy
    private static readonly Type type_GM_AuctionBuy = typeof(PBMessage.GM_AuctionBuy);

    /// <summary>
    /// Writes saler as field 1 and gmid as field 2 unconditionally, and count as field 3 only when
    /// non-zero, then any extension data.
    /// </summary>
    private static void WriteGM_AuctionBuy(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionBuy)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionBuy, value.GetType());
        int val = ((PBMessage.GM_AuctionBuy)value).saler;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        // gmid is a long written with WriteInt64, so the full 64-bit range round-trips. For
        // example, 4294967296 (2^32) needs 33 bits and so takes 5 varint bytes after the tag 0x10.
        long val1 = ((PBMessage.GM_AuctionBuy)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val1, dest);
        int val2 = ((PBMessage.GM_AuctionBuy)value).count;
        // A count of 0 is not sent, so on the receiving side 0 and "absent" look the same.
        if (val2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionBuy)value, dest);
    }

    /// <summary>
    /// Field numbers and read calls mirror WriteGM_AuctionBuy: saler as Int32, gmid as Int64, count
    /// as Int32. Changing a number or width in one method without the other makes the two disagree.
    /// </summary>
    private static object ReadGM_AuctionBuy(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuy(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuy)value).saler = source.ReadInt32();
                    continue;
                case 2 :
                    // ReadInt64 matches the WriteInt64 used for gmid in the writer.
                    if (value == null) { value = new PBMessage.GM_AuctionBuy(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuy)value).gmid = source.ReadInt64();
                    continue;
                case 3 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuy(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuy)value).count = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionBuy(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionBuy)value);
                    continue;
            }
        }
        if (value == null) { value = new PBMessage.GM_AuctionBuy(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionBuyResult
    private static readonly Type type_GM_AuctionBuyResult = typeof(PBMessage.GM_AuctionBuyResult);

    /// <summary>
    /// Writes gmid, count and result even when they are zero, then inpackage only when it is true.
    /// </summary>
    private static void WriteGM_AuctionBuyResult(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionBuyResult)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionBuyResult, value.GetType());
        long val = ((PBMessage.GM_AuctionBuyResult)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        int val1 = ((PBMessage.GM_AuctionBuyResult)value).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        int val2 = ((PBMessage.GM_AuctionBuyResult)value).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        bool val3 = ((PBMessage.GM_AuctionBuyResult)value).inpackage;
        // false is the omitted default: true adds the tag 0x20, from (4 << 3) | 0 = 32, and the
        // byte 0x01, while false adds nothing.
        if (val3)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(val3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionBuyResult)value, dest);
    }

    /// <summary>
    /// Field 4 arrives only for true values, so when it is absent, inpackage keeps whatever the new
    /// or passed-in object already holds.
    /// </summary>
    private static object ReadGM_AuctionBuyResult(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuyResult)value).gmid = source.ReadInt64();
                    continue;
                case 2 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuyResult)value).count = source.ReadInt32();
                    continue;
                case 3 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuyResult)value).result = source.ReadInt32();
                    continue;
                // Reads back the boolean the writer emits only when true.
                case 4 :
                    if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionBuyResult)value).inpackage = source.ReadBoolean();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionBuyResult)value);
                    continue;
            }
        }
        if (value == null) { value = new PBMessage.GM_AuctionBuyResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionCancelSale
    private static readonly Type type_GM_AuctionCancelSale = typeof(PBMessage.GM_AuctionCancelSale);

    /// <summary>
    /// Has a single known field: gmid is always written as field 1, so even a gmid of 0 emits 0x08
    /// 0x00, followed by any extension data.
    /// </summary>
    private static void WriteGM_AuctionCancelSale(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionCancelSale)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionCancelSale, value.GetType());
        long val = ((PBMessage.GM_AuctionCancelSale)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionCancelSale)value, dest);
    }

    /// <summary>
    /// Field 1 is the only known field; every other field number goes to extension data.
    /// </summary>
    private static object ReadGM_AuctionCancelSale(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionCancelSale(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionCancelSale)value).gmid = source.ReadInt64();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionCancelSale(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionCancelSale)value);
                    continue;
            }
        }
        if (value == null) { value = new PBMessage.GM_AuctionCancelSale(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionCancelSaleResult
    private static readonly Type type_GM_AuctionCancelSaleResult = typeof(PBMessage.GM_AuctionCancelSaleResult);

    /// <summary>
    /// Writes gmid and result even when they are zero, so a reader of this writer's output always
    /// finds both fields.
    /// </summary>
    private static void WriteGM_AuctionCancelSaleResult(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionCancelSaleResult)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionCancelSaleResult, value.GetType());
        long val = ((PBMessage.GM_AuctionCancelSaleResult)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        int val1 = ((PBMessage.GM_AuctionCancelSaleResult)value).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionCancelSaleResult)value, dest);
    }

    /// <summary>
    /// Reads gmid as Int64 from field 1 and result as Int32 from field 2, the same widths the
    /// writer uses.
    /// </summary>
    private static object ReadGM_AuctionCancelSaleResult(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionCancelSaleResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionCancelSaleResult)value).gmid = source.ReadInt64();
                    continue;
                case 2 :
                    if (value == null) { value = new PBMessage.GM_AuctionCancelSaleResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionCancelSaleResult)value).result = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionCancelSaleResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionCancelSaleResult)value);
                    continue;
            }
        }
        if (value == null) { value = new PBMessage.GM_AuctionCancelSaleResult(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionExit
    private static readonly Type type_GM_AuctionExit = typeof(PBMessage.GM_AuctionExit);

    /// <summary>
    /// Writes roleid as field 1 unconditionally, then any extension data.
    /// </summary>
    private static void WriteGM_AuctionExit(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionExit)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionExit, value.GetType());
        int val = ((PBMessage.GM_AuctionExit)value).roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionExit)value, dest);
    }

    /// <summary>
    /// Only field 1 is known here; a missing field 1 leaves roleid as the object already had it.
    /// </summary>
    private static object ReadGM_AuctionExit(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionExit(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionExit)value).roleid = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionExit(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionExit)value);
                    continue;
            }
        }
        if (value == null) { value = new PBMessage.GM_AuctionExit(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionItem
    private static readonly Type type_GM_AuctionItem = typeof(PBMessage.GM_AuctionItem);

    /// <summary>
    /// Writes fields 1 to 11 in ascending order. Fields 1, 2, 3 and 5 to 9 are always sent,
    /// rolename only when non-null, and indate and seal only when non-zero.
    /// </summary>
    private static void WriteGM_AuctionItem(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionItem)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionItem, value.GetType());
        // gmid is the only 64-bit field in this message; the other numeric fields are Int32
        // varints.
        long val = ((PBMessage.GM_AuctionItem)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        int val1 = ((PBMessage.GM_AuctionItem)value).type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        int val2 = ((PBMessage.GM_AuctionItem)value).roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        string val3 = ((PBMessage.GM_AuctionItem)value).rolename;
        // A null rolename is skipped entirely. Any non-null string is written as length-prefixed
        // UTF-8 under the tag 0x22, from (4 << 3) | 2 = 34, where 2 is the String wire type.
        if (val3 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(val3, dest);
        }
        int val4 = ((PBMessage.GM_AuctionItem)value).kind;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        int val5 = ((PBMessage.GM_AuctionItem)value).profession;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        int val6 = ((PBMessage.GM_AuctionItem)value).usedlevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        int val7 = ((PBMessage.GM_AuctionItem)value).cost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        int val8 = ((PBMessage.GM_AuctionItem)value).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        int val9 = ((PBMessage.GM_AuctionItem)value).indate;
        // indate and seal are omitted at 0. A seal of 3 adds the tag 0x58, from (11 << 3) | 0 =
        // 88, and the byte 0x03, while a seal of 0 adds nothing.
        if (val9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
        }
        int val10 = ((PBMessage.GM_AuctionItem)value).seal;
        if (val10 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionItem)value, dest);
    }

    /// <summary>
    /// Mirrors WriteGM_AuctionItem field for field, merging into value when it is non-null and
    /// creating the object on the first field otherwise.
    /// </summary>
    private static object ReadGM_AuctionItem(object value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).gmid = source.ReadInt64();
                    continue;
                case 2 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).type = source.ReadInt32();
                    continue;
                case 3 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).roleid = source.ReadInt32();
                    continue;
                case 4 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // The string goes into a local and is assigned only when non-null, so a null
                    // result from the reader leaves an existing rolename in place instead of
                    // clearing it.
                    string __vals4 = source.ReadString();
                    if (__vals4 != null)
                        ((PBMessage.GM_AuctionItem)value).rolename = __vals4;
                    continue;
                case 5 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).kind = source.ReadInt32();
                    continue;
                case 6 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).profession = source.ReadInt32();
                    continue;
                case 7 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).usedlevel = source.ReadInt32();
                    continue;
                case 8 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).cost = source.ReadInt32();
                    continue;
                case 9 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).count = source.ReadInt32();
                    continue;
                // Fields 10 and 11 are sent only when non-zero, so their absence leaves indate and
                // seal at the constructor's or the merged object's values.
                case 10 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).indate = source.ReadInt32();
                    continue;
                case 11 :
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((PBMessage.GM_AuctionItem)value).seal = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((PBMessage.GM_AuctionItem)value);
                    continue;
            }
        }
        // With no fields in the stream, the result is a new instance carrying only its constructor
        // defaults.
        if (value == null) { value = new PBMessage.GM_AuctionItem(); ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region GM_AuctionMineItem
    private static readonly Type type_GM_AuctionMineItem = typeof(PBMessage.GM_AuctionMineItem);

    /// <summary>
    /// Writes fields 1 to 8 always, then indate, seal and duetime only when non-zero, then
    /// extension data. Members with the same names as in GM_AuctionItem use different field numbers
    /// here, for example kind is 3 here but 5 there, so neither message's bytes decode correctly
    /// with the other's reader.
    /// </summary>
    private static void WriteGM_AuctionMineItem(object value, ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != type_GM_AuctionMineItem)
            TypeModel.ThrowUnexpectedSubtype(type_GM_AuctionMineItem, value.GetType());
        long val = ((PBMessage.GM_AuctionMineItem)value).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(val, dest);
        int val1 = ((PBMessage.GM_AuctionMineItem)value).type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
        int val2 = ((PBMessage.GM_AuctionMineItem)value).kind;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
        int val3 = ((PBMessage.GM_AuctionMineItem)value).profession;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
        int val4 = ((PBMessage.GM_AuctionMineItem)value).usedlevel;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
        int val5 = ((PBMessage.GM_AuctionMineItem)value).cost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
        int val6 = ((PBMessage.GM_AuctionMineItem)value).count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val6, dest);
        // remain is field 8 and is sent even at 0, unlike the three fields below it.
        int val7 = ((PBMessage.GM_AuctionMineItem)value).remain;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(val7, dest);
        int val8 = ((PBMessage.GM_AuctionMineItem)value).indate;
        if (val8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val8, dest);
        }
        int val9 = ((PBMessage.GM_AuctionMineItem)value).seal;
        if (val9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val9, dest);
        }
        // A duetime of 0 is not sent. Any non-zero value, negative ones included, is written as
        // field 11 with the tag 0x58.
        int val10 = ((PBMessage.GM_AuctionMineItem)value).duetime;
        if (val10 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(val10, dest);
        }
        // Extension data comes last, as in every writer in this class, so unknown fields follow
        // field 11 in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionMineItem)value, dest);
    }
    #endregion
}
