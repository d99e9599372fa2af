/*
 * Converts a family of PBMessage classes to and from the protobuf wire format through
 * protobuf-net's ProtoReader and ProtoWriter, as one part of a partial TypeModel that holds static
 * Read and Write methods per message type. Each Write method first checks the exact runtime type,
 * then emits the numbered fields in ascending order, and ends by appending the unknown fields kept
 * from an earlier read, so data this code does not model survives a round trip. Each Read method
 * loops over field headers until the reader reports none left, creates the target instance on the
 * first field and registers it with the reader before filling it. GM_AccountLog also appears as a
 * nested message: GM_AccountCreate writes and reads it inside a length-delimited sub-item through
 * the same pair of methods.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Fills the GM_3v3ResultSingle passed in, or builds one when value is null. The caller must
    /// keep the returned object, because a new instance may be created here. Every field from 1 to
    /// 10 is an int read as a varint, except field 2, which is a string.
    /// </summary>
    private static object ReadGM_3v3ResultSingle(object value, ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or zero or less at the end of the message
        // or of the current sub-item, which ends the loop. If a field number appears twice, the
        // later value overwrites the earlier one.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // Every case opens with the same create-and-note step because any field may
                    // arrive first. NoteObject registers the new instance with the reader before
                    // any member is set on it.
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).teamtype = (int) source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_3v3ResultSingle = (PBMessage.GM_3v3ResultSingle) value;
                    var str = source.ReadString();
                    // A null result leaves the existing name in place rather than clearing it.
                    if (str != null) gm_3v3ResultSingle.name = str;
                    continue;
                case 3:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).level = (int) source.ReadInt32();
                    continue;
                case 4:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).profession = (int) source.ReadInt32();
                    continue;
                case 5:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).kill = (int) source.ReadInt32();
                    continue;
                case 6:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).die = (int) source.ReadInt32();
                    continue;
                case 7:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).assist = (int) source.ReadInt32();
                    continue;
                case 8:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).score = (int) source.ReadInt32();
                    continue;
                case 9:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).roleID = (int) source.ReadInt32();
                    continue;
                case 10:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3ResultSingle) value).extrascore = (int) source.ReadInt32();
                    continue;
                // Field numbers this method does not know, such as 11 or above, are kept rather
                // than dropped.
                default:
                    if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
                    // AppendExtensionData consumes the field's payload from the reader and stores
                    // it with the object's extension data. This lets the next ReadFieldHeader
                    // start at a field boundary, and lets a later write re-emit the field.
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_3v3ResultSingle) value);
                    continue;
            }
        }
        // An empty message has no fields, so the loop never creates the instance. This step makes
        // the result non-null: for example, a zero-length input with value null yields a fresh
        // GM_3v3ResultSingle holding constructor defaults.
        if (value == null) { var created = new PBMessage.GM_3v3ResultSingle(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes one GM_3v3Start. value must be non-null, because GetType is called on it before
    /// anything else.
    /// </summary>
    private static void WriteGM_3v3Start(object value, ProtoWriter dest) {
        // The test uses exact type equality. An instance of a subclass is therefore rejected
        // through ThrowUnexpectedSubtype instead of being written with only the base fields.
        if (value.GetType() != typeof (PBMessage.GM_3v3Start))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_3v3Start), value.GetType());
        var roomid = ((PBMessage.GM_3v3Start) value).roomid;
        // roomid is written even when it is zero. Worked example: roomid 300 gives the header byte
        // 0x08 (field 1 shifted left three bits, wire type 0), followed by the varint bytes 0xAC
        // 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(roomid, dest);
        // Extension data goes after every known field, so unknown fields captured by
        // ReadGM_3v3Start are re-emitted behind the known ones.
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_3v3Start) value, dest);
    }

    /// <summary>
    /// Has the same shape as the other readers, using break where they use continue. Both return to
    /// the header loop.
    /// </summary>
    private static object ReadGM_3v3Start(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    // roomid is read as an unsigned varint, matching the WriteUInt32 in
                    // WriteGM_3v3Start, so values up to uint.MaxValue round-trip.
                    if (value == null) { var created = new PBMessage.GM_3v3Start(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3Start) value).roomid = (uint) source.ReadUInt32();
                    break;
                default:
                    if (value == null) { var created = new PBMessage.GM_3v3Start(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_3v3Start) value);
                    break;
            }
        if (value == null) { var created = new PBMessage.GM_3v3Start(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Mirrors WriteGM_3v3Start, with result as the single field 1. A subclass of GM_3v3StartResult
    /// is rejected by the exact type test.
    /// </summary>
    private static void WriteGM_3v3StartResult(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_3v3StartResult))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_3v3StartResult), value.GetType());
        var result = ((PBMessage.GM_3v3StartResult) value).result;
        // Field 1 is always written, so a result of 0 still costs two bytes on the wire: 0x08
        // 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(result, dest);
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_3v3StartResult) value, dest);
    }

    /// <summary>
    /// Reads field 1 into result and keeps every other field as extension data. An empty input
    /// still returns a new instance.
    /// </summary>
    private static object ReadGM_3v3StartResult(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_3v3StartResult(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_3v3StartResult) value).result = (uint) source.ReadUInt32();
                    break;
                default:
                    if (value == null) { var created = new PBMessage.GM_3v3StartResult(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_3v3StartResult) value);
                    break;
            }
        if (value == null) { var created = new PBMessage.GM_3v3StartResult(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes the single 64-bit field m_gmid, with the same exact-type precondition as the other
    /// writers.
    /// </summary>
    private static void WriteGM_AcceptTask(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AcceptTask))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AcceptTask), value.GetType());
        var mGmid = ((PBMessage.GM_AcceptTask) value).m_gmid;
        // WriteInt64 with wire type Variant writes a plain varint. A negative m_gmid therefore
        // takes the full ten bytes, while small positive values take one or two.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(mGmid, dest);
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AcceptTask) value, dest);
    }

    /// <summary>
    /// Reads m_gmid with ReadInt64, the counterpart of the WriteInt64 in WriteGM_AcceptTask, so the
    /// full 64-bit range round-trips.
    /// </summary>
    private static object ReadGM_AcceptTask(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AcceptTask(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AcceptTask) value).m_gmid = (long) source.ReadInt64();
                    break;
                default:
                    if (value == null) { var created = new PBMessage.GM_AcceptTask(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AcceptTask) value);
                    break;
            }
        if (value == null) { var created = new PBMessage.GM_AcceptTask(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes the account name, the password, the nested log record and the key as fields 1 to 4.
    /// Each reference field is skipped when null, and the reader then leaves that member at
    /// whatever the target already held.
    /// </summary>
    private static void WriteGM_AccountCreate(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AccountCreate))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountCreate), value.GetType());
        var mAccountName = ((PBMessage.GM_AccountCreate) value).m_AccountName;
        if (mAccountName != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(mAccountName, dest);
        }

        var mPassword = ((PBMessage.GM_AccountCreate) value).m_Password;
        if (mPassword != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(mPassword, dest);
        }

        // An embedded message travels as wire type String (length-delimited). Here the header byte
        // is 0x1A: (3 << 3) | 2.
        var accountLogInfo = ((PBMessage.GM_AccountCreate) value).accountLogInfo;
        if (accountLogInfo != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            // StartSubItem returns a token for the pending length prefix. EndSubItem with that
            // token settles the length once WriteGM_AccountLog has written the nested fields, so
            // the two calls must wrap exactly that one nested write.
            var token = ProtoWriter.StartSubItem(accountLogInfo, dest);
            WriteGM_AccountLog(accountLogInfo, dest);
            ProtoWriter.EndSubItem(token, dest);
        }

        var mActivatekey = ((PBMessage.GM_AccountCreate) value).m_activatekey;
        // Unlike fields 1 and 2, m_activatekey is also skipped when it is the empty string. An
        // empty key and a null key therefore produce the same bytes.
        if (mActivatekey != null && mActivatekey != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(mActivatekey, dest);
        }

        // Appended after field 4, so unknown fields read earlier come back after every known one.
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AccountCreate) value, dest);
    }

    /// <summary>
    /// Reads a GM_AccountCreate. Fields 1, 2 and 4 are strings; field 3 is a nested GM_AccountLog
    /// decoded by ReadGM_AccountLog.
    /// </summary>
    private static object ReadGM_AccountCreate(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            PBMessage.GM_AccountLog gmAccountLog;
            SubItemToken token;
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreate1 = (PBMessage.GM_AccountCreate) value;
                    var str1 = source.ReadString();
                    if (str1 != null) gm_accountCreate1.m_AccountName = str1;
                    continue;
                case 2:
                    if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreate2 = (PBMessage.GM_AccountCreate) value;
                    var str2 = source.ReadString();
                    if (str2 != null) gm_accountCreate2.m_Password = str2;
                    continue;
                case 3:
                    if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreate3 = (PBMessage.GM_AccountCreate) value;
                    // The current accountLogInfo is passed down. The nested reader merges into it
                    // when it exists and creates a new GM_AccountLog when it is null.
                    gmAccountLog = ((PBMessage.GM_AccountCreate) value).accountLogInfo;
                    // StartSubItem limits the reader to the length-prefixed nested bytes, so the
                    // loop in ReadGM_AccountLog stops at the end of the sub-message instead of
                    // consuming the outer fields. EndSubItem then restores the outer limit and
                    // must be paired with this token.
                    token = ProtoReader.StartSubItem(source);
                    var accountLog = (PBMessage.GM_AccountLog) ReadGM_AccountLog(gmAccountLog, source);
                    ProtoReader.EndSubItem(token, source);
                    // ReadGM_AccountLog always returns a non-null instance, so this assignment
                    // always runs. If field 3 appears twice, the second occurrence merges into the
                    // record built from the first.
                    if (accountLog != null) gm_accountCreate3.accountLogInfo = accountLog;
                    continue;
                case 4:
                    if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreate4 = (PBMessage.GM_AccountCreate) value;
                    var str3 = source.ReadString();
                    if (str3 != null) gm_accountCreate4.m_activatekey = str3;
                    continue;
                default:
                    if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AccountCreate) value);
                    continue;
            }
        }
        if (value == null) { var created = new PBMessage.GM_AccountCreate(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes the reply: two ints that are always present, then the name and the password only when
    /// they are non-null.
    /// </summary>
    private static void WriteGM_AccountCreateReturn(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AccountCreateReturn))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountCreateReturn), value.GetType());
        var mResult = ((PBMessage.GM_AccountCreateReturn) value).m_Result;
        // m_Result and m_AccountID are emitted even when zero, so every encoding begins with at
        // least the four bytes 0x08 0x00 0x10 0x00.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(mResult, dest);
        var mAccountId = ((PBMessage.GM_AccountCreateReturn) value).m_AccountID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(mAccountId, dest);
        var mAccountName = ((PBMessage.GM_AccountCreateReturn) value).m_AccountName;
        if (mAccountName != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(mAccountName, dest);
        }

        var mPassword = ((PBMessage.GM_AccountCreateReturn) value).m_Password;
        if (mPassword != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(mPassword, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AccountCreateReturn) value, dest);
    }

    /// <summary>
    /// Reads back the four fields of the reply. A string field that is absent leaves the instance's
    /// existing value; an int field that is absent keeps its current value too.
    /// </summary>
    private static object ReadGM_AccountCreateReturn(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AccountCreateReturn) value).m_Result = (int) source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AccountCreateReturn) value).m_AccountID = (int) source.ReadInt32();
                    continue;
                case 3:
                    if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreateReturn1 = (PBMessage.GM_AccountCreateReturn) value;
                    var str1 = source.ReadString();
                    if (str1 != null) gm_accountCreateReturn1.m_AccountName = str1;
                    continue;
                case 4:
                    if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountCreateReturn2 = (PBMessage.GM_AccountCreateReturn) value;
                    var str2 = source.ReadString();
                    if (str2 != null) gm_accountCreateReturn2.m_Password = str2;
                    continue;
                default:
                    if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AccountCreateReturn) value);
                    continue;
            }
        }
        if (value == null) { var created = new PBMessage.GM_AccountCreateReturn(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes only the account name and omits the field when it is null. An empty string is still
    /// written, as header 0x0A followed by the length byte 0x00.
    /// </summary>
    private static void WriteGM_AccountExistRequest(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AccountExistRequest))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountExistRequest), value.GetType());
        var mAccountName = ((PBMessage.GM_AccountExistRequest) value).m_AccountName;
        if (mAccountName != null) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(mAccountName, dest);
        }

        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AccountExistRequest) value, dest);
    }

    /// <summary>
    /// A zero-length buffer yields a new GM_AccountExistRequest through the step after the loop,
    /// with m_AccountName as the constructor leaves it.
    /// </summary>
    private static object ReadGM_AccountExistRequest(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AccountExistRequest(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountExistRequest = (PBMessage.GM_AccountExistRequest) value;
                    var str = source.ReadString();
                    if (str != null)
                        gm_accountExistRequest.m_AccountName = str;
                    break;
                default:
                    if (value == null) { var created = new PBMessage.GM_AccountExistRequest(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AccountExistRequest) value);
                    break;
            }
        if (value == null) { var created = new PBMessage.GM_AccountExistRequest(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// A single-field reply writer: m_Result goes out as varint field 1, followed by the extension
    /// data.
    /// </summary>
    private static void WriteGM_AccountExistRequestReturn(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AccountExistRequestReturn))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountExistRequestReturn), value.GetType());
        var mResult = ((PBMessage.GM_AccountExistRequestReturn) value).m_Result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(mResult, dest);
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AccountExistRequestReturn) value, dest);
    }

    /// <summary>
    /// Reads m_Result from field 1. Any other field number is kept as extension data so that it can
    /// be written back out.
    /// </summary>
    private static object ReadGM_AccountExistRequestReturn(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AccountExistRequestReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AccountExistRequestReturn) value).m_Result = (int) source.ReadInt32();
                    break;
                default:
                    if (value == null) { var created = new PBMessage.GM_AccountExistRequestReturn(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AccountExistRequestReturn) value);
                    break;
            }
        if (value == null) { var created = new PBMessage.GM_AccountExistRequestReturn(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }

    /// <summary>
    /// Writes the log record, which is used both on its own and nested inside GM_AccountCreate. It
    /// writes only the field data; the length prefix is handled by the caller's sub-item.
    /// </summary>
    private static void WriteGM_AccountLog(object value, ProtoWriter dest) {
        if (value.GetType() != typeof (PBMessage.GM_AccountLog))
            ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountLog), value.GetType());
        var platformId = ((PBMessage.GM_AccountLog) value).platformID;
        // platformID and accountID (field 4) are always written. String fields 2, 3, 5 and 6 are
        // skipped only when null, while 7, 8 and 9 are also skipped when empty.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(platformId, dest);
        var ditchId = ((PBMessage.GM_AccountLog) value).ditchID;
        if (ditchId != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(ditchId, dest);
        }

        var version = ((PBMessage.GM_AccountLog) value).version;
        if (version != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(version, dest);
        }

        var accountId = ((PBMessage.GM_AccountLog) value).accountID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(accountId, dest);
        var macAddress = ((PBMessage.GM_AccountLog) value).macAddress;
        if (macAddress != null) {
            ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoWriter.WriteString(macAddress, dest);
        }

        var deviceUUID = ((PBMessage.GM_AccountLog) value).deviceUUID;
        if (deviceUUID != null) {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoWriter.WriteString(deviceUUID, dest);
        }

        var idfa = ((PBMessage.GM_AccountLog) value).idfa;
        // For field 7 the header byte is 0x3A: (7 << 3) | 2. An empty idfa writes nothing at all.
        if (idfa != null && idfa != "") {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(idfa, dest);
        }

        var deviceType = ((PBMessage.GM_AccountLog) value).deviceType;
        if (deviceType != null && deviceType != "") {
            ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
            ProtoWriter.WriteString(deviceType, dest);
        }

        var networkType = ((PBMessage.GM_AccountLog) value).networkType;
        if (networkType != null && networkType != "") {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(networkType, dest);
        }

        // Extension data comes last here as well. When the record is nested, it stays inside the
        // sub-item that the caller opened.
        ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_AccountLog) value, dest);
    }

    /// <summary>
    /// Reads the log record, either as a top-level message or, when called from
    /// ReadGM_AccountCreate, bounded by the sub-item the caller opened. value may be an existing
    /// record to merge into.
    /// </summary>
    private static object ReadGM_AccountLog(object value, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
            switch (num) {
                case 1:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AccountLog) value).platformID = (int) source.ReadInt32();
                    continue;
                case 2:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog1 = (PBMessage.GM_AccountLog) value;
                    var str1 = source.ReadString();
                    if (str1 != null) gm_accountLog1.ditchID = str1;
                    continue;
                case 3:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog2 = (PBMessage.GM_AccountLog) value;
                    var str2 = source.ReadString();
                    if (str2 != null) gm_accountLog2.version = str2;
                    continue;
                case 4:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    ((PBMessage.GM_AccountLog) value).accountID = (int) source.ReadInt32();
                    continue;
                case 5:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog3 = (PBMessage.GM_AccountLog) value;
                    var str3 = source.ReadString();
                    if (str3 != null) gm_accountLog3.macAddress = str3;
                    continue;
                case 6:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog4 = (PBMessage.GM_AccountLog) value;
                    var str4 = source.ReadString();
                    if (str4 != null) gm_accountLog4.deviceUUID = str4;
                    continue;
                case 7:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog5 = (PBMessage.GM_AccountLog) value;
                    var str5 = source.ReadString();
                    if (str5 != null) gm_accountLog5.idfa = str5;
                    continue;
                case 8:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog6 = (PBMessage.GM_AccountLog) value;
                    var str6 = source.ReadString();
                    if (str6 != null) gm_accountLog6.deviceType = str6;
                    continue;
                case 9:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    var gm_accountLog7 = (PBMessage.GM_AccountLog) value;
                    var str7 = source.ReadString();
                    if (str7 != null) gm_accountLog7.networkType = str7;
                    continue;
                default:
                    if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
                    source.AppendExtensionData((IExtensible) (PBMessage.GM_AccountLog) value);
                    continue;
            }
        // Makes the return non-null even for an empty sub-message, so the null check in
        // ReadGM_AccountCreate always passes.
        if (value == null) { var created = new PBMessage.GM_AccountLog(); ProtoReader.NoteObject(created, source); value = created; }
        return value;
    }
}
