/*
 * Converts a set of gang-related PBMessage types to and from the protobuf wire format, with one
 * unrolled Write or Read method per type that works on a ProtoWriter or ProtoReader. Write methods
 * check the exact runtime type, emit each known field as a tag plus value in field-number order,
 * and then append any extension data the object holds. Read methods loop over field headers,
 * create the target object when the first field arrives, register it with the reader, and keep
 * unknown fields as extension data. GM_GangOreDepot nests GM_GangOre by calling WriteGM_GangOre
 * and ReadGM_GangOre inside sub-item brackets, so both must keep the same field layout.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    #region Class PBMessage.GM_GangItem
    /// <summary>
    /// Fills the GM_GangItem passed in, or builds one when value is null. Fields 1 to 3 are itemId,
    /// price and lvRequest, each read as an Int32 varint. If a field number appears twice, the
    /// later value overwrites the earlier one.
    /// </summary>
    private static object ReadGM_GangItem(object value, ProtoReader source)
    {
        int fieldHeader;
        // ReadFieldHeader returns the field number of the next tag, or 0 at the end of the current
        // message or sub-item, and that 0 ends the loop. For example, tag byte 0x18 is field 3
        // with wire type 0.
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    // The object is created only when the first field arrives. NoteObject is
                    // called before any field is assigned, so the reader holds the same instance
                    // that this method finally returns.
                    if (value == null) { value = new global::PBMessage.GM_GangItem(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangItem)value).itemId = source.ReadInt32();
                    // continue goes straight to the next header. The default branch's break leaves
                    // only the switch, so both paths keep the while loop running.
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangItem(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangItem)value).price = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_GangItem(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangItem)value).lvRequest = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangItem(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    // Unknown field numbers are not dropped: AppendExtensionData copies the raw
                    // field into the object's extension storage so it can be written out again
                    // later.
                    source.AppendExtensionData((global::PBMessage.GM_GangItem)value);
                    break;
            }
        }
        // An empty body with zero fields still yields a fresh GM_GangItem rather than null, so
        // this method never returns null.
        if (value == null) { value = new global::PBMessage.GM_GangItem(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangLog
    /// <summary>
    /// Writes log as field 1 and time as field 2, both as length-delimited strings. A null string
    /// is skipped entirely, so the output has no marker for null, and reading it back leaves that
    /// field untouched.
    /// </summary>
    private static void WriteGM_GangLog(object value, ProtoWriter dest)
    {
        // Only the exact GM_GangLog type is accepted. A derived type goes to
        // ThrowUnexpectedSubtype instead of being written with this field layout.
        if (value.GetType() != typeof(global::PBMessage.GM_GangLog))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangLog), value.GetType());
        string schemaValLog = ((global::PBMessage.GM_GangLog)value).log;
        if (schemaValLog is object)
        {
            // Field 1 with wire type String gives tag byte 0x0A. WriteString then writes the UTF-8
            // byte length as a varint followed by the bytes, so "ab" becomes 0A 02 61 62.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(schemaValLog, dest);
        }

        string schemaValTime = ((global::PBMessage.GM_GangLog)value).time;
        if (schemaValTime is object)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(schemaValTime, dest);
        }

        // Extension data comes after fields 1 and 2, so unknown fields captured while reading are
        // written again at the end of the message.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangLog)value, dest);
    }
    /// <summary>
    /// Mirrors WriteGM_GangLog: field 1 goes to log and field 2 goes to time. Fields may arrive in
    /// any order because the switch matches on the field number, not on position.
    /// </summary>
    private static object ReadGM_GangLog(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangLog(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valLog = ((global::PBMessage.GM_GangLog)value);
                    string schemaValLog = source.ReadString();
                    // The field is assigned only when ReadString yields a non-null string;
                    // otherwise the object's earlier value stays in place.
                    if (schemaValLog is object)
                    {
                        valLog.log = schemaValLog;
                    }
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangLog(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valTime = ((global::PBMessage.GM_GangLog)value);
                    string schemaValTime = source.ReadString();
                    if (schemaValTime is object)
                    {
                        valTime.time = schemaValTime;
                    }
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangLog(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangLog)value);
                    break;
            }
        }
        // A message with no fields still returns a new GM_GangLog instead of null.
        if (value == null) { value = new global::PBMessage.GM_GangLog(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangNoticeChange
    /// <summary>
    /// roleId is written even when it is 0, so every encoded GM_GangNoticeChange contains field 1.
    /// notice is omitted when it is null.
    /// </summary>
    private static void WriteGM_GangNoticeChange(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangNoticeChange))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangNoticeChange), value.GetType());
        int schemaValRoleId = ((global::PBMessage.GM_GangNoticeChange)value).roleId;
        // Variant encoding of an Int32: roleId 300 is written as 08 AC 02. A negative roleId is
        // sign-extended and takes ten value bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValRoleId, dest);

        string schemaValNotice = ((global::PBMessage.GM_GangNoticeChange)value).notice;
        if (schemaValNotice is object)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(schemaValNotice, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangNoticeChange)value, dest);
    }
    /// <summary>
    /// Reads roleId from field 1 as an Int32 varint and notice from field 2 as a string. Any other
    /// field number becomes extension data.
    /// </summary>
    private static object ReadGM_GangNoticeChange(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangNoticeChange(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangNoticeChange)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangNoticeChange(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valNotice = ((global::PBMessage.GM_GangNoticeChange)value);
                    string schemaValNotice = source.ReadString();
                    // A null result leaves notice as it was, matching the writer, which skips a
                    // null notice.
                    if (schemaValNotice is object)
                    {
                        valNotice.notice = schemaValNotice;
                    }
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangNoticeChange(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangNoticeChange)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangNoticeChange(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangOre
    /// <summary>
    /// Writes five Int32 fields, 1 to 5 (type, num, maxNum, price, richies), even when they are
    /// zero. A GM_GangOre with all zeros still encodes as 10 bytes: five one-byte tags, each
    /// followed by a single 00.
    /// </summary>
    private static void WriteGM_GangOre(object value, ProtoWriter dest)
    {
        // WriteGM_GangOreDepot also calls this method for each list element, so a derived element
        // in the ore list throws here too.
        if (value.GetType() != typeof(global::PBMessage.GM_GangOre))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangOre), value.GetType());
        int schemaValType = ((global::PBMessage.GM_GangOre)value).type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValType, dest);

        int schemaValNum = ((global::PBMessage.GM_GangOre)value).num;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValNum, dest);

        int schemaValMaxNum = ((global::PBMessage.GM_GangOre)value).maxNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValMaxNum, dest);

        int schemaValPrice = ((global::PBMessage.GM_GangOre)value).price;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValPrice, dest);

        int schemaValRichies = ((global::PBMessage.GM_GangOre)value).richies;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValRichies, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangOre)value, dest);
    }
    /// <summary>
    /// Called at top level and also from ReadGM_GangOreDepot, with value null, inside a sub-item.
    /// There ReadFieldHeader returns 0 at the end of the element's length-limited block, so the
    /// loop stops at the element boundary and not at the end of the whole stream.
    /// </summary>
    private static object ReadGM_GangOre(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOre)value).type = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOre)value).num = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOre)value).maxNum = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOre)value).price = source.ReadInt32();
                    continue;
                case 5:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOre)value).richies = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangOre)value);
                    break;
            }
        }
        // Zero fields, which is a zero-length sub-item inside a depot, still produce a default
        // GM_GangOre, so the depot list receives an object instead of null.
        if (value == null) { value = new global::PBMessage.GM_GangOre(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangOreDepot
    /// <summary>
    /// Writes gmid as an Int64 varint in field 1 every time, then writes each ore element as its
    /// own field-2 record holding a nested GM_GangOre.
    /// </summary>
    private static void WriteGM_GangOreDepot(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangOreDepot))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangOreDepot), value.GetType());
        long schemaValGmid = ((global::PBMessage.GM_GangOreDepot)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(schemaValGmid, dest);

        System.Collections.Generic.List<global::PBMessage.GM_GangOre> schemaValOre = ((global::PBMessage.GM_GangOreDepot)value).ore;
        // A null list writes nothing for field 2, just as an empty list does, so a reader cannot
        // tell the two apart.
        if (schemaValOre is object)
        {
            foreach (global::PBMessage.GM_GangOre oldValOre in schemaValOre)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested message so the writer can put its
                // byte length in front of it. The token returned must go back to EndSubItem for
                // that same element, and the pair must not be split or reordered.
                var tokenVal = global::ProtoBuf.ProtoWriter.StartSubItem(oldValOre, dest);
                // The nested body comes from WriteGM_GangOre. An element with all five fields zero
                // adds tag 0x12, length 0x0A and ten body bytes, 12 bytes in all.
                WriteGM_GangOre(oldValOre, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tokenVal, dest);
            }
        }

        // Extension data is written after all ore elements, outside any sub-item, so it belongs to
        // the depot and not to the last ore.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangOreDepot)value, dest);
    }
    /// <summary>
    /// Reads gmid from field 1 as an Int64 varint. A run of field-2 records is decoded as nested
    /// GM_GangOre messages.
    /// </summary>
    private static object ReadGM_GangOreDepot(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangOreDepot(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOreDepot)value).gmid = source.ReadInt64();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangOreDepot(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valOre = ((global::PBMessage.GM_GangOreDepot)value);
                    var tempOre = valOre.ore;
                    // tempOre starts as the object's current ore list, or as a new empty list when
                    // that is null, and each decoded element is added to tempOre.
                    if (tempOre == null) tempOre = new global::System.Collections.Generic.List<global::PBMessage.GM_GangOre>();
                    // The field number is saved so the do-while can keep reading consecutive
                    // field-2 records. TryReadFieldHeader moves forward only when the next header
                    // has this same number; otherwise it leaves the header for the outer loop.
                    int fieldNumberOre = source.FieldNumber;
                    do
                    {
                        // Each element is length-delimited. StartSubItem limits the reader to that
                        // element's bytes, ReadGM_GangOre builds a fresh GM_GangOre because null
                        // is passed, and EndSubItem restores the outer limit with the matching
                        // token.
                        ProtoBuf.SubItemToken tokenOre = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var schemaValOre = (global::PBMessage.GM_GangOre)ReadGM_GangOre(null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(tokenOre, source);
                        tempOre.Add(schemaValOre);
                    } while (source.TryReadFieldHeader(fieldNumberOre));
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangOreDepot(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangOreDepot)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangOreDepot(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangOreOperate
    /// <summary>
    /// Writes roleId, type and num as Int32 varints in fields 1, 2 and 3, including zero values.
    /// For example, all three at 1 encode as 08 01 10 01 18 01.
    /// </summary>
    private static void WriteGM_GangOreOperate(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangOreOperate))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangOreOperate), value.GetType());
        int schemaValRoleId = ((global::PBMessage.GM_GangOreOperate)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValRoleId, dest);

        int schemaValType = ((global::PBMessage.GM_GangOreOperate)value).type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValType, dest);

        int schemaValNum = ((global::PBMessage.GM_GangOreOperate)value).num;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValNum, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangOreOperate)value, dest);
    }
    /// <summary>
    /// Mirror of WriteGM_GangOreOperate: fields 1 to 3 go to roleId, type and num. Anything else
    /// becomes extension data, so a newer sender's extra fields survive in the object.
    /// </summary>
    private static object ReadGM_GangOreOperate(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangOreOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOreOperate)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangOreOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOreOperate)value).type = source.ReadInt32();
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_GangOreOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangOreOperate)value).num = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangOreOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangOreOperate)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangOreOperate(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangPresent
    /// <summary>
    /// Writes roleId and value as Int32 varints in fields 1 and 2, even when zero. The cast reads
    /// the object's value field, which is separate from the method parameter named value.
    /// </summary>
    private static void WriteGM_GangPresent(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangPresent))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangPresent), value.GetType());
        int schemaValRoleId = ((global::PBMessage.GM_GangPresent)value).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValRoleId, dest);

        int schemaValValue = ((global::PBMessage.GM_GangPresent)value).value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValValue, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangPresent)value, dest);
    }
    /// <summary>
    /// Reads field 1 into roleId and field 2 into the object's value field. The parameter value is
    /// only the target object and is replaced by a new instance when it is null.
    /// </summary>
    private static object ReadGM_GangPresent(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangPresent(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangPresent)value).roleId = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangPresent(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangPresent)value).value = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangPresent(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangPresent)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangPresent(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangPresentRank
    /// <summary>
    /// Writes field 1 rank, field 2 name (skipped when null), field 3 job and field 4 present. With
    /// a null name the output jumps from field 1 to field 3, which the reader accepts because it
    /// matches on the field number.
    /// </summary>
    private static void WriteGM_GangPresentRank(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangPresentRank))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangPresentRank), value.GetType());
        int schemaValRank = ((global::PBMessage.GM_GangPresentRank)value).rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValRank, dest);

        string schemaValName = ((global::PBMessage.GM_GangPresentRank)value).name;
        if (schemaValName is object)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(schemaValName, dest);
        }

        int schemaValJob = ((global::PBMessage.GM_GangPresentRank)value).job;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValJob, dest);

        int schemaValPresent = ((global::PBMessage.GM_GangPresentRank)value).present;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValPresent, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangPresentRank)value, dest);
    }
    /// <summary>
    /// Fields can arrive in any order or be repeated. Each case sets one member, and the last
    /// occurrence wins.
    /// </summary>
    private static object ReadGM_GangPresentRank(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangPresentRank)value).rank = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valName = ((global::PBMessage.GM_GangPresentRank)value);
                    string schemaValName = source.ReadString();
                    if (schemaValName is object)
                    {
                        valName.name = schemaValName;
                    }
                    continue;
                case 3:
                    if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangPresentRank)value).job = source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangPresentRank)value).present = source.ReadInt32();
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangPresentRank)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangPresentRank(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangQuickJoin
    /// <summary>
    /// Writes result as field 1 every time, then writes each gangGmid entry as a separate Int64
    /// varint record in field 2, which is the unpacked repeated form.
    /// </summary>
    private static void WriteGM_GangQuickJoin(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangQuickJoin))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangQuickJoin), value.GetType());
        int schemaValResult = ((global::PBMessage.GM_GangQuickJoin)value).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(schemaValResult, dest);

        System.Collections.Generic.List<long> schemaValGangGmid = ((global::PBMessage.GM_GangQuickJoin)value).gangGmid;
        if (schemaValGangGmid is object)
        {
            foreach (var valGangGmid in schemaValGangGmid)
            {
                // Each id gets its own tag 0x10, so ids 1 and 2 encode as 10 01 10 02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(valGangGmid, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangQuickJoin)value, dest);
    }
    /// <summary>
    /// Reads result from field 1. Field 2 is collected into a list of longs from either repeated
    /// encoding.
    /// </summary>
    private static object ReadGM_GangQuickJoin(object value, ProtoReader source)
    {
        int fieldHeader;
        while ((fieldHeader = source.ReadFieldHeader()) > 0)
        {
            switch (fieldHeader)
            {
                case 1:
                    if (value == null) { value = new global::PBMessage.GM_GangQuickJoin(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    ((global::PBMessage.GM_GangQuickJoin)value).result = source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { value = new global::PBMessage.GM_GangQuickJoin(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    var valGangGmid = ((global::PBMessage.GM_GangQuickJoin)value);
                    var tempGangGmid = valGangGmid.gangGmid;
                    // tempGangGmid starts as the object's current gangGmid list, or as a new empty
                    // list when that is null, and every decoded id is added to tempGangGmid.
                    if (tempGangGmid == null) tempGangGmid = new global::System.Collections.Generic.List<long>();
                    // Field 2 may arrive as separate varint records (wire type Variant, as
                    // WriteGM_GangQuickJoin writes it) or as one packed length-delimited block
                    // (wire type String). Both forms are accepted.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        // In the unpacked form, TryReadFieldHeader keeps reading while the next
                        // tag is field 2 again, so 10 01 10 02 yields ids 1 and 2 in one pass of
                        // this case.
                        int fieldNumberGangGmid = source.FieldNumber;
                        do
                        {
                            var schemaValGangGmid = source.ReadInt64();
                            tempGangGmid.Add(schemaValGangGmid);
                        } while (source.TryReadFieldHeader(fieldNumberGangGmid));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken tokenGangGmid = ProtoBuf.ProtoReader.StartSubItem(source);
                        // In the packed form the block length limits the loop. HasSubValue reports
                        // whether another varint is left before the end of the sub-item, so 12 02
                        // 01 02 yields ids 1 and 2.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            var schemaValGangGmid = source.ReadInt64();
                            tempGangGmid.Add(schemaValGangGmid);
                        }
                        // EndSubItem must get the token from the matching StartSubItem so that
                        // reading resumes after the packed block.
                        ProtoBuf.ProtoReader.EndSubItem(tokenGangGmid, source);
                    }
                    continue;
                default:
                    if (value == null) { value = new global::PBMessage.GM_GangQuickJoin(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                    source.AppendExtensionData((global::PBMessage.GM_GangQuickJoin)value);
                    break;
            }
        }
        if (value == null) { value = new global::PBMessage.GM_GangQuickJoin(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
    }
    #endregion
    #region Class PBMessage.GM_GangRace
    /// <summary>
    /// Unlike the other writers here, this one omits default values. gmid is always written, but
    /// level, targetgmid, power and people are skipped at zero, and name is skipped when null or
    /// empty.
    /// </summary>
    private static void WriteGM_GangRace(object value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_GangRace))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangRace), value.GetType());
        long schemaValGmid = ((global::PBMessage.GM_GangRace)value).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(schemaValGmid, dest);

        int schemaValLevel = ((global::PBMessage.GM_GangRace)value).level;
        // A zero level writes nothing, so a reader finds field 2 absent and keeps its default. For
        // example, gmid 5 with every other field at default encodes as just 08 05, plus any
        // extension data.
        if (schemaValLevel != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaValLevel, dest);
        }

        long schemaValTargetgmid = ((global::PBMessage.GM_GangRace)value).targetgmid;
        if (schemaValTargetgmid != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(schemaValTargetgmid, dest);
        }

        string schemaValName = ((global::PBMessage.GM_GangRace)value).name;
        // The null check comes first, so an absent name never reaches the comparison. Both null
        // and empty names leave field 4 out of the output.
        if (schemaValName is object && "" != schemaValName)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(schemaValName, dest);
        }

        int schemaValPower = ((global::PBMessage.GM_GangRace)value).power;
        if (schemaValPower != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaValPower, dest);
        }

        int schemaValPeople = ((global::PBMessage.GM_GangRace)value).people;
        if (schemaValPeople != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(schemaValPeople, dest);
        }

        // Extension data is appended even when every known field was skipped, so unknown fields
        // read earlier are still written again.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangRace)value, dest);
    }
    #endregion
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
