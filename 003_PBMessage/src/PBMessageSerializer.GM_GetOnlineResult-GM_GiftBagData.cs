/*
 * Converts the GM_GetOnlineResult through GM_GiftBagData message objects to and from the protobuf
 * wire format, as part of a protobuf-net TypeModel. Each Write method accepts only the exact type
 * and writes its known fields with fixed field numbers and wire types. It nests child messages
 * between ProtoWriter.StartSubItem and EndSubItem, then ends with any retained extension data.
 * Each Read method loops over field headers until the current message or sub-message ends, creates
 * its object lazily or fills the one passed in, dispatches by field number, and stores
 * unrecognized fields as extension data. Nested messages go through the matching Read or Write
 * method for the child type. Every StartSubItem must be paired with EndSubItem using the same
 * token, and the reader or writer position is the only state these methods share.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using PBMessage;


public sealed partial class PBMessageSerializer : TypeModel {
    
    /// <summary>
    /// Reads a GM_GetOnlineResult field by field until the end of the current message or
    /// sub-message. When obj is null, the object is created lazily on the first field and
    /// registered with NoteObject so the reader can track it for references.
    /// </summary>
    private static object ReadGM_GetOnlineResult(object obj, ProtoReader source) {
        int num;
        // The loop runs once per field header in the current message. A header value of 0 means
        // the end of the message or of the enclosing sub-item, which ends the loop and leads to
        // the final null check.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                // Field 1 is a varint. If the field appears twice, the later value overwrites the
                // earlier one, so nextlefttime sent as 30 and then 45 ends as 45.
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetOnlineResult newObj = new PBMessage.GM_GetOnlineResult();
                            // NoteObject runs right after construction and before any field is
                            // assigned. The instance is therefore registered with the reader
                            // before any nested read for a later field begins.
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetOnlineResult)(obj)).nextlefttime = source.ReadInt32();
                        // Each case ends with continue, which returns to the while condition to
                        // read the next header. No case falls through to another.
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetOnlineResult newObj = new PBMessage.GM_GetOnlineResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // The list read from the message is appended to, so packed repeats of
                        // field 2 add to any items already present; when randobjects is null, the
                        // new list is filled but never assigned back, so those items are dropped.
                        List<PBMessage.GM_RewardObject> list = ((GM_GetOnlineResult)(obj)).randobjects;
                        if ((list == null)) {
                            list = new List<PBMessage.GM_RewardObject>();
                        }
                        // The field number is saved so the loop keeps consuming consecutive
                        // entries with the same tag in one pass, instead of going back through the
                        // outer switch for each item.
                        int num2 = source.FieldNumber;
                        // A do-while is used because the header for the first entry has already
                        // been consumed, either by ReadFieldHeader in the outer loop or by the
                        // previous TryReadFieldHeader. So at least one entry is always read here.
                        do {
                            // StartSubItem reads the entry's length prefix and limits the reader
                            // to that many bytes. This makes the nested read loop stop at the end
                            // of this entry rather than running into the outer message.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each reward entry starts from null rather than from an existing
                            // object, so every repeated entry becomes a new GM_RewardObject.
                            PBMessage.GM_RewardObject item = ((GM_RewardObject)(ReadGM_RewardObject(null, source)));
                            // EndSubItem takes the token from StartSubItem and restores the outer
                            // message's limit. Omitting it or passing another token would leave
                            // the outer loop reading with the wrong bounds.
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                // Field 3 carries m_result as a signed 32-bit varint. Like field 1, a repeated
                // occurrence replaces the earlier value.
                case 3:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetOnlineResult newObj = new PBMessage.GM_GetOnlineResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetOnlineResult)(obj)).m_result = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        // Even an unknown first field forces the object to exist, because the
                        // extension data has to be stored on an instance.
                        if ((obj == null)) {
                            PBMessage.GM_GetOnlineResult newObj = new PBMessage.GM_GetOnlineResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // Any field number not handled above is stored in the object's extension
                        // data, so unknown fields are written back out unchanged on the next
                        // write.
                        source.AppendExtensionData(((GM_GetOnlineResult)(obj)));
                        continue;
                    }
            }
        }
        // A message with no fields still produces an empty object rather than null, so callers
        // always get back an instance of the expected type.
        if ((obj == null)) {
            PBMessage.GM_GetOnlineResult newObj = new PBMessage.GM_GetOnlineResult();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// Writes GM_GetPayments as fields 1 to 4, followed by any retained unknown fields. Only the
    /// exact type is accepted, so a subclass throws instead of being written without its extra
    /// members.
    /// </summary>
    private static void WriteGM_GetPayments(object obj, ProtoWriter dest) {
        // The check compares the runtime type exactly rather than using an is test, which is why a
        // derived instance fails. A null obj makes the GetType call throw before any bytes are
        // written.
        if ((obj.GetType() != typeof(PBMessage.GM_GetPayments))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetPayments), obj.GetType());
        }
        // count, connect and ishttprequest are always written, even when zero or false, so a
        // reader sees them explicitly rather than relying on defaults.
        int num = ((GM_GetPayments)(obj)).count;
        // Field 1 with WireType.Variant gives tag byte 8 (1 << 3 | 0), so a count of 5 is written
        // as 0x08 0x05. A negative count is sign-extended and takes ten varint bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        List<PBMessage.GM_PayCallBack> list = ((GM_GetPayments)(obj)).payments;
        // A null payments list writes nothing for field 2. An empty list also writes nothing, so
        // the two cases read back the same.
        if ((list != null)) {
            // MoveNext throws InvalidOperationException if payments is changed while this loop
            // runs, so the list must not be modified during the write.
            List<PBMessage.GM_PayCallBack>.Enumerator enumerator0 = list.GetEnumerator();
            try {
                while (enumerator0.MoveNext()) {
                    PBMessage.GM_PayCallBack val = enumerator0.Current;
                    // Each payment is its own length-prefixed entry under field 2. The token from
                    // StartSubItem must be passed to EndSubItem so the length can be patched in
                    // once the nested write finishes.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    // The tag written before each entry is 18 (2 << 3 | 2), the length-delimited
                    // wire type for field 2. WriteGM_PayCallBack writes into the sub-item that
                    // StartSubItem just opened.
                    WriteGM_PayCallBack(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                // Disposing in finally releases the enumerator even when a nested write throws
                // partway through the list.
                enumerator0.Dispose();
            }
        }
        // connect is unsigned. Field 3 gets tag 24, and values up to 4294967295 fit in at most
        // five varint bytes.
        uint num4 = ((GM_GetPayments)(obj)).connect;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num4, dest);
        bool flag = ((GM_GetPayments)(obj)).ishttprequest;
        // Field 4 gets tag 32 (4 << 3 | 0). true is written as the varint 1 and false as 0, so a
        // false flag still costs two bytes.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(flag, dest);
        // Extension data is appended after all known fields. Unknown fields kept by
        // ReadGM_GetPayments therefore come out after field 4, whatever their original position on
        // the wire.
        ProtoWriter.AppendExtensionData(((GM_GetPayments)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetPayments, mapping fields 1 to 4 onto count, payments, connect and ishttprequest
    /// and sending anything else to extension data. Fields may arrive in any order, and a scalar
    /// field seen twice keeps its last value.
    /// </summary>
    private static object ReadGM_GetPayments(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetPayments)(obj)).count = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // When payments is null, the list created here is filled but not stored on
                        // the object, so the parsed payments stay unreachable. Repeated blocks of
                        // field 2 append to an existing list.
                        List<PBMessage.GM_PayCallBack> list = ((GM_GetPayments)(obj)).payments;
                        if ((list == null)) {
                            list = new List<PBMessage.GM_PayCallBack>();
                        }
                        // Consecutive field-2 headers are consumed inside this loop. A field-2
                        // block that comes back after another field re-enters this case and
                        // appends again.
                        int num2 = source.FieldNumber;
                        // Each pass reads one length-prefixed payment. The loop ends when the next
                        // header is not field 2 or when the message has no bytes left.
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // ReadGM_PayCallBack runs inside the bounds set by StartSubItem, so it
                            // stops at the end of this single payment.
                            PBMessage.GM_PayCallBack item = ((GM_PayCallBack)(ReadGM_PayCallBack(null, source)));
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                case 3:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetPayments)(obj)).connect = source.ReadUInt32();
                        continue;
                    }
                case 4:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetPayments)(obj)).ishttprequest = source.ReadBoolean();
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // The unknown field is stored on the object so that WriteGM_GetPayments
                        // can emit it again through ProtoWriter.AppendExtensionData.
                        source.AppendExtensionData(((GM_GetPayments)(obj)));
                        continue;
                    }
            }
        }
        // Input with no fields at all reaches this point with obj still null and returns a new
        // GM_GetPayments with its default values.
        if ((obj == null)) {
            PBMessage.GM_GetPayments newObj = new PBMessage.GM_GetPayments();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// A null name is skipped, but an empty string is still written as a zero-length field 1.
    /// </summary>
    private static void WriteGM_GetPlayerID(object obj, ProtoWriter dest) {
        // As in the other writers, a null obj fails at GetType and a subtype triggers
        // ThrowUnexpectedSubtype, so only an exact GM_GetPlayerID is written.
        if ((obj.GetType() != typeof(PBMessage.GM_GetPlayerID))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetPlayerID), obj.GetType());
        }
        // name is the only known field. An object with a null name and no extension data therefore
        // serializes to zero bytes.
        string val = ((GM_GetPlayerID)(obj)).name;
        if ((val != null)) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            // WriteString writes a length prefix followed by the UTF-8 bytes, so the name "ab"
            // becomes 0x0A 0x02 0x61 0x62, where 0x0A is the tag for field 1 with the
            // length-delimited wire type.
            ProtoWriter.WriteString(val, dest);
        }
        // Extension data follows field 1, so fields that were unknown when read are kept on the
        // next write.
        ProtoWriter.AppendExtensionData(((GM_GetPlayerID)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetPlayerID, filling name from field 1 and keeping every other field as extension
    /// data. A zero-length field 1 gives an empty string, which is assigned.
    /// </summary>
    private static object ReadGM_GetPlayerID(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPlayerID newObj = new PBMessage.GM_GetPlayerID();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        GM_GetPlayerID val0 = ((GM_GetPlayerID)(obj));
                        string val = source.ReadString();
                        // Only a non-null string is assigned, so the name keeps its prior value if
                        // the reader returns null.
                        if ((val != null)) {
                            val0.name = val;
                        }
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPlayerID newObj = new PBMessage.GM_GetPlayerID();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // Fields other than 1 are not interpreted here; they are kept verbatim on
                        // the object.
                        source.AppendExtensionData(((GM_GetPlayerID)(obj)));
                        continue;
                    }
            }
        }
        // An empty message still yields a GM_GetPlayerID whose name is left at its default.
        if ((obj == null)) {
            PBMessage.GM_GetPlayerID newObj = new PBMessage.GM_GetPlayerID();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// prizeResult is written only when non-null. currentDegree and getNum are always written,
    /// including zero.
    /// </summary>
    private static void WriteGM_GetPrize(object obj, ProtoWriter dest) {
        // Only the exact GM_GetPrize type is written; a derived type reaches
        // ThrowUnexpectedSubtype.
        if ((obj.GetType() != typeof(PBMessage.GM_GetPrize))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetPrize), obj.GetType());
        }
        // prizeResult goes out as field 1 with tag 10. An empty string is still written, as a
        // zero-length field.
        string val = ((GM_GetPrize)(obj)).prizeResult;
        if ((val != null)) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(val, dest);
        }
        int num4 = ((GM_GetPrize)(obj)).currentDegree;
        // Field 2 gets tag 16, so a currentDegree of 0 is still written as 0x10 0x00.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        int num5 = ((GM_GetPrize)(obj)).getNum;
        // getNum is field 3 with tag 24 and, like currentDegree, is never skipped.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData(((GM_GetPrize)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetPrize from fields 1 to 3, with unknown fields going to extension data. Because
    /// the writer always emits fields 2 and 3, both are normally present in data this serializer
    /// produced.
    /// </summary>
    private static object ReadGM_GetPrize(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPrize newObj = new PBMessage.GM_GetPrize();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        GM_GetPrize val0 = ((GM_GetPrize)(obj));
                        // A zero-length field 1 reads back as an empty string and is assigned, so
                        // an empty prizeResult survives a round trip while a null one does not
                        // appear on the wire.
                        string val = source.ReadString();
                        if ((val != null)) {
                            val0.prizeResult = val;
                        }
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPrize newObj = new PBMessage.GM_GetPrize();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetPrize)(obj)).currentDegree = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPrize newObj = new PBMessage.GM_GetPrize();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetPrize)(obj)).getNum = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetPrize newObj = new PBMessage.GM_GetPrize();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // Unknown fields are stored so that WriteGM_GetPrize can append them after
                        // field 3.
                        source.AppendExtensionData(((GM_GetPrize)(obj)));
                        continue;
                    }
            }
        }
        if ((obj == null)) {
            PBMessage.GM_GetPrize newObj = new PBMessage.GM_GetPrize();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// roledata is nested as a length-prefixed sub-message under field 2 and omitted entirely when
    /// null. m_result is always written.
    /// </summary>
    private static void WriteGM_GetResult(object obj, ProtoWriter dest) {
        // Only the exact GM_GetResult type is accepted; a subtype throws before m_result is
        // written.
        if ((obj.GetType() != typeof(PBMessage.GM_GetResult))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetResult), obj.GetType());
        }
        int num = ((GM_GetResult)(obj)).m_result;
        // m_result is field 1 with tag 8 and is written even when it is 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        PBMessage.GM_Friend val = ((GM_GetResult)(obj)).roledata;
        if ((val != null)) {
            // roledata is written as field 2 with tag 18, the length-delimited wire type, so the
            // reader can skip or bound it by its length.
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(val, dest);
            // WriteGM_Friend writes the friend's own fields inside the sub-item opened just above.
            WriteGM_Friend(val, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        // Extension data comes after roledata, so retained unknown fields follow field 2 on the
        // wire.
        ProtoWriter.AppendExtensionData(((GM_GetResult)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetResult, taking m_result from field 1 and roledata from the length-delimited
    /// field 2. Unknown fields are kept as extension data.
    /// </summary>
    private static object ReadGM_GetResult(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetResult newObj = new PBMessage.GM_GetResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetResult)(obj)).m_result = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetResult newObj = new PBMessage.GM_GetResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // val0 keeps the typed reference so the result can be stored after the
                        // nested read finishes.
                        GM_GetResult val0 = ((GM_GetResult)(obj));
                        // The existing roledata is passed into ReadGM_Friend so a repeated field 2
                        // merges into the same object instead of replacing it, following the
                        // protobuf rule that repeated embedded messages merge.
                        PBMessage.GM_Friend val = ((GM_GetResult)(obj)).roledata;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        val = ((GM_Friend)(ReadGM_Friend(val, source)));
                        ProtoReader.EndSubItem(token, source);
                        // roledata is only replaced when the nested read returns a non-null
                        // object; otherwise the current value is kept.
                        if ((val != null)) {
                            val0.roledata = val;
                        }
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetResult newObj = new PBMessage.GM_GetResult();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        source.AppendExtensionData(((GM_GetResult)(obj)));
                        continue;
                    }
            }
        }
        if ((obj == null)) {
            PBMessage.GM_GetResult newObj = new PBMessage.GM_GetResult();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// leftTimes is written only when non-zero, so a reader that sees no field 2 should treat it as
    /// 0.
    /// </summary>
    private static void WriteGM_GetReward_Result(object obj, ProtoWriter dest) {
        // An exact-type check runs first, as in the other writers; a subclass throws.
        if ((obj.GetType() != typeof(PBMessage.GM_GetReward_Result))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetReward_Result), obj.GetType());
        }
        // result is field 1 with tag 8 and is always written, including 0.
        int num = ((GM_GetReward_Result)(obj)).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        uint num4 = ((GM_GetReward_Result)(obj)).leftTimes;
        // leftTimes of 0 writes nothing, while leftTimes of 3 writes 0x10 0x03.
        if ((num4 != 0)) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num4, dest);
        }
        // Unknown fields read earlier follow the known fields in the output.
        ProtoWriter.AppendExtensionData(((GM_GetReward_Result)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetReward_Result from fields 1 and 2. If field 2 is absent, leftTimes keeps
    /// whatever value the new or passed-in instance already holds, so reading into an existing
    /// object does not reset it to 0.
    /// </summary>
    private static object ReadGM_GetReward_Result(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetReward_Result newObj = new PBMessage.GM_GetReward_Result();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetReward_Result)(obj)).result = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetReward_Result newObj = new PBMessage.GM_GetReward_Result();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetReward_Result)(obj)).leftTimes = source.ReadUInt32();
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetReward_Result newObj = new PBMessage.GM_GetReward_Result();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // Any other field number ends up in extension data rather than being
                        // discarded.
                        source.AppendExtensionData(((GM_GetReward_Result)(obj)));
                        continue;
                    }
            }
        }
        if ((obj == null)) {
            PBMessage.GM_GetReward_Result newObj = new PBMessage.GM_GetReward_Result();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// result and curfloor are always written, while objectgot is left out when it is zero.
    /// </summary>
    private static void WriteGM_GetThings(object obj, ProtoWriter dest) {
        // Subtypes throw here; only an exact GM_GetThings is written.
        if ((obj.GetType() != typeof(PBMessage.GM_GetThings))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GetThings), obj.GetType());
        }
        // result uses tag 8 and is always written.
        int num = ((GM_GetThings)(obj)).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // curfloor uses tag 16 and is written even when it is 0.
        int num4 = ((GM_GetThings)(obj)).curfloor;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        uint num5 = ((GM_GetThings)(obj)).objectgot;
        // objectgot of 0 adds no bytes; 7 adds 0x18 0x07.
        if ((num5 != 0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num5, dest);
        }
        // Retained unknown fields are appended last.
        ProtoWriter.AppendExtensionData(((GM_GetThings)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GetThings from fields 1 to 3 and keeps the rest as extension data. When field 3 is
    /// missing, objectgot keeps its existing value.
    /// </summary>
    private static object ReadGM_GetThings(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetThings newObj = new PBMessage.GM_GetThings();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetThings)(obj)).result = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetThings newObj = new PBMessage.GM_GetThings();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetThings)(obj)).curfloor = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetThings newObj = new PBMessage.GM_GetThings();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GetThings)(obj)).objectgot = source.ReadUInt32();
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GetThings newObj = new PBMessage.GM_GetThings();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        source.AppendExtensionData(((GM_GetThings)(obj)));
                        continue;
                    }
            }
        }
        // Empty input gives a fresh GM_GetThings with default values.
        if ((obj == null)) {
            PBMessage.GM_GetThings newObj = new PBMessage.GM_GetThings();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// playerid and activityid are always written. count, onlinetime and downtime are omitted when
    /// zero, and the two strings are omitted when null or empty. A round trip through this method
    /// can therefore turn an empty string back into whatever the type's default is.
    /// </summary>
    private static void WriteGM_GiftBag(object obj, ProtoWriter dest) {
        // Only the exact GM_GiftBag type is written; anything derived throws before field 1.
        if ((obj.GetType() != typeof(PBMessage.GM_GiftBag))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBag), obj.GetType());
        }
        // playerid is field 1 with tag 8 and activityid is field 2 with tag 16; both are written
        // even when 0.
        int num = ((GM_GiftBag)(obj)).playerid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        int num4 = ((GM_GiftBag)(obj)).activityid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        int num5 = ((GM_GiftBag)(obj)).count;
        // count is field 3 with tag 24 and is skipped at 0, so a count of 0 and an absent count
        // look the same to a reader.
        if ((num5 != 0)) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num5, dest);
        }
        string val = ((GM_GiftBag)(obj)).activitytime;
        if ((val != null)) {
            // Here an empty string is skipped, unlike GM_GetPlayerID, so an empty activitytime is
            // never sent.
            if ((val != "")) {
                // Field 4 gets tag 34 (4 << 3 | 2) followed by the UTF-8 length and bytes.
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(val, dest);
            }
        }
        // activitydescrible follows the same null-and-empty rule as activitytime, using field 5
        // with tag 42.
        string val0 = ((GM_GiftBag)(obj)).activitydescrible;
        if ((val0 != null)) {
            if ((val0 != "")) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(val0, dest);
            }
        }
        int num6 = ((GM_GiftBag)(obj)).onlinetime;
        // onlinetime is field 6 with tag 48 and is left out when 0.
        if ((num6 != 0)) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num6, dest);
        }
        int num7 = ((GM_GiftBag)(obj)).downtime;
        // downtime is field 7 with tag 56 and is left out when 0.
        if ((num7 != 0)) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num7, dest);
        }
        // Each bag info is written as its own field-8 sub-message. Its order on the wire follows
        // the list order, and reading appends entries in that same order.
        List<PBMessage.GM_GiftBagInfo> list = ((GM_GiftBag)(obj)).baginfos;
        if ((list != null)) {
            List<PBMessage.GM_GiftBagInfo>.Enumerator enumerator0 = list.GetEnumerator();
            try {
                while (enumerator0.MoveNext()) {
                    PBMessage.GM_GiftBagInfo info = enumerator0.Current;
                    // Each entry gets tag 66 (8 << 3 | 2) and its own length prefix, so a list of
                    // three infos produces three separate field-8 records.
                    ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(info, dest);
                    WriteGM_GiftBagInfo(info, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                // The enumerator is disposed even if WriteGM_GiftBagInfo throws.
                enumerator0.Dispose();
            }
        }
        // Unknown fields kept from an earlier read are written after field 8.
        ProtoWriter.AppendExtensionData(((GM_GiftBag)(obj)), dest);
    }
    
    /// <summary>
    /// Reads GM_GiftBag from fields 1 to 8, with field 8 as repeated length-prefixed GM_GiftBagInfo
    /// entries and anything else kept as extension data. Fields may arrive in any order, and a
    /// scalar seen twice keeps its last value.
    /// </summary>
    private static object ReadGM_GiftBag(object obj, ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GiftBag)(obj)).playerid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GiftBag)(obj)).activityid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GiftBag)(obj)).count = source.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        GM_GiftBag val0 = ((GM_GiftBag)(obj));
                        // An empty string on the wire is accepted and assigned here, even though
                        // WriteGM_GiftBag never emits one for field 4.
                        string val = source.ReadString();
                        if ((val != null)) {
                            val0.activitytime = val;
                        }
                        continue;
                    }
                case 5:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        GM_GiftBag val1 = ((GM_GiftBag)(obj));
                        // Field 5 is handled like field 4: a non-null string replaces
                        // activitydescrible.
                        string val2 = source.ReadString();
                        if ((val2 != null)) {
                            val1.activitydescrible = val2;
                        }
                        continue;
                    }
                case 6:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GiftBag)(obj)).onlinetime = source.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        ((GM_GiftBag)(obj)).downtime = source.ReadInt32();
                        continue;
                    }
                case 8:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // The same lazy list pattern as the other repeated fields applies here: a
                        // newly created list is not stored back into baginfos.
                        List<PBMessage.GM_GiftBagInfo> list = ((GM_GiftBag)(obj)).baginfos;
                        if ((list == null)) {
                            list = new List<PBMessage.GM_GiftBagInfo>();
                        }
                        // Saving the current field number lets the loop below match only further
                        // field-8 headers.
                        int num2 = source.FieldNumber;
                        do {
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each info is read from null inside its own sub-item bounds, so it
                            // ends at that entry's length.
                            PBMessage.GM_GiftBagInfo item = ((GM_GiftBagInfo)(ReadGM_GiftBagInfo(null, source)));
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(num2));
                        continue;
                    }
                default:
                    {
                        if ((obj == null)) {
                            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
                            ProtoReader.NoteObject(newObj, source);
                            obj = newObj;
                        }
                        // Unknown fields are kept so WriteGM_GiftBag can emit them after field 8.
                        source.AppendExtensionData(((GM_GiftBag)(obj)));
                        continue;
                    }
            }
        }
        // An empty message still returns a GM_GiftBag instance with default values.
        if ((obj == null)) {
            PBMessage.GM_GiftBag newObj = new PBMessage.GM_GiftBag();
            ProtoReader.NoteObject(newObj, source);
            obj = newObj;
        }
        return obj;
    }
    
    /// <summary>
    /// giftbag_item entries are written before type_id even though protobuf does not require field
    /// order. A null or empty list emits no field 1, while type_id is always emitted.
    /// </summary>
    private static void WriteGM_GiftBagData(object obj, ProtoWriter dest) {
        // Only an exact GM_GiftBagData is written; a subtype throws.
        if ((obj.GetType() != typeof(PBMessage.GM_GiftBagData))) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagData), obj.GetType());
        }
        // Each non-null list element becomes one field-1 record, in list order.
        List<PBMessage.GM_GiftBagItem> list = ((GM_GiftBagData)(obj)).giftbag_item;
        if ((list != null)) {
            List<PBMessage.GM_GiftBagItem>.Enumerator enumerator0 = list.GetEnumerator();
            try {
                while (enumerator0.MoveNext()) {
                    PBMessage.GM_GiftBagItem val = enumerator0.Current;
                    // Field 1 here is length-delimited, with tag 10, and carries one
                    // GM_GiftBagItem per record.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(val, dest);
                    WriteGM_GiftBagItem(val, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally {
                enumerator0.Dispose();
            }
        }
        // type_id is field 2 with tag 16 and is written even when 0, so two items with type_id 0
        // produce two field-1 records followed by 0x10 0x00.
        int num = ((GM_GiftBagData)(obj)).type_id;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // Retained unknown fields are appended after type_id.
        ProtoWriter.AppendExtensionData(((GM_GiftBagData)(obj)), dest);
    }
}
