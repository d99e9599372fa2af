/*
 * Encodes and decodes a group of PBMessage types in protobuf wire format, with one private static
 * Write/Read pair per type inside the PBMessageSerializer type model. Each writer rejects any
 * runtime type other than the exact message class, writes its fields in ascending field-number
 * order, and ends by appending the message's stored extension data. Each reader loops over field
 * headers until none remain and creates and registers its object lazily on the first field. It
 * sends unknown field numbers into extension data and returns a new empty object when the input
 * has no fields. List elements are framed by StartSubItem/EndSubItem around a call to the element
 * type's own Write or Read method.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using scg = global::System.Collections.Generic;
using ProtoBuf;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes a GM_ShopScoreRecord body with no length prefix of its own; when it is a list element,
  /// the caller opens the sub-item first. scoreval is always written, even when zero, while
  /// objectid is written only when it is non-zero and time only when it is non-null. Example:
  /// scoreval 150, objectid 0 and time null give the bytes 08 96 01, followed only by any extension
  /// data.
  /// </summary>
  private static void WriteGM_ShopScoreRecord(object value, ProtoBuf.ProtoWriter output) {
    // The types are compared exactly rather than with an is-check, so a subclass instance is
    // handed to ThrowUnexpectedSubtype instead of being written as if it were this class.
    if (value.GetType() != typeof(global::PBMessage.GM_ShopScoreRecord)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ShopScoreRecord), value.GetType());
    }
    // Field 1 has no zero check, so the reader always sees it. Its header byte is 1 << 3 | 0 =
    // 0x08, which marks a varint.
    uint propValue = ((global::PBMessage.GM_ShopScoreRecord) value).scoreval;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    propValue = ((global::PBMessage.GM_ShopScoreRecord) value).objectid;
    // A zero objectid is left off the wire entirely. When field 2 is absent, the reader leaves
    // objectid as the new object was constructed, so the receiver cannot tell zero from a value
    // that was never sent.
    if (propValue != 0u) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, output);
      ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    }
    string propValue_ = ((global::PBMessage.GM_ShopScoreRecord) value).time;
    // A null time writes nothing. An empty string still writes header 0x1A (3 << 3 | 2) followed
    // by a zero length byte.
    if (propValue_ != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, output);
      ProtoBuf.ProtoWriter.WriteString(propValue_, output);
    }
    // Fields that the reader stored through its default branch, because this class has no case for
    // them, are written back out here after the known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Fills value when one is passed in; otherwise it creates a GM_ShopScoreRecord when it meets the
  /// first field. Fields may arrive in any order, and if a field number repeats, the later value
  /// overwrites the earlier one, because each case assigns directly.
  /// </summary>
  private static object ReadGM_ShopScoreRecord(object value, ProtoBuf.ProtoReader input) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. The
    // field number alone picks the case, and the Read call inside that case consumes the value.
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        // Unknown field numbers are not skipped; they are stored through AppendExtensionData, and
        // this is what lets the writer replay them later.
        default:
          // Every case repeats this lazy creation so that value is non-null before any cast.
          // NoteObject registers the new instance with the reader before its fields are filled.
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecord newObj = new global::PBMessage.GM_ShopScoreRecord();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_ShopScoreRecord) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecord newObj1 = new global::PBMessage.GM_ShopScoreRecord();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_ShopScoreRecord) value).scoreval = input.ReadUInt32();
          continue;
        case 2:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecord newObj2 = new global::PBMessage.GM_ShopScoreRecord();
            ProtoBuf.ProtoReader.NoteObject(newObj2, input);
            value = newObj2;
          }
          ((global::PBMessage.GM_ShopScoreRecord) value).objectid = input.ReadUInt32();
          continue;
        case 3:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecord newObj3 = new global::PBMessage.GM_ShopScoreRecord();
            ProtoBuf.ProtoReader.NoteObject(newObj3, input);
            value = newObj3;
          }
          // The result of ReadString is checked for null so that a null never overwrites a time
          // already set on a passed-in object.
          string timeValue = input.ReadString();
          if (timeValue != null) {
            ((global::PBMessage.GM_ShopScoreRecord) value).time = timeValue;
          }
          continue;
      }
    }
    // When there are no fields at all, such as an empty buffer or a zero-length sub-item, the loop
    // never runs and a default object is built here. The method therefore never returns null.
    if (value == null) {
      global::PBMessage.GM_ShopScoreRecord newObj4 = new global::PBMessage.GM_ShopScoreRecord();
      ProtoBuf.ProtoReader.NoteObject(newObj4, input);
      value = newObj4;
    }
    return value;
  }
  /// <summary>
  /// Writes each list element as its own field 1 entry rather than as one combined block, then
  /// writes count as field 2. A null list and an empty list both produce no field 1 entries, so a
  /// reader cannot tell them apart.
  /// </summary>
  private static void WriteGM_ShopScoreRecords(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_ShopScoreRecords)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ShopScoreRecords), value.GetType());
    }
    scg::IList<global::PBMessage.GM_ShopScoreRecord> collValues = ((global::PBMessage.GM_ShopScoreRecords) value).shoprecoreds;
    if (collValues != null) {
      foreach (global::PBMessage.GM_ShopScoreRecord collItem in collValues) {
        // WireType.String means length-delimited here: the header byte 0x0A is followed by the
        // element's byte length and then its bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, output);
        // StartSubItem and EndSubItem frame the element body with its length. Each token must be
        // closed by EndSubItem on the same writer before the next element begins.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(collItem, output);
        WriteGM_ShopScoreRecord(collItem, output);
        ProtoBuf.ProtoWriter.EndSubItem(token, output);
      }
    }
    // count is written unconditionally and comes from the property, not from the number of
    // elements written above, so the two can differ.
    uint propValue = ((global::PBMessage.GM_ShopScoreRecords) value).count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Reads elements through ReadGM_ShopScoreRecord and reads count as a plain varint. Any other
  /// field number goes to extension data, the same as in the single-record reader.
  /// </summary>
  private static object ReadGM_ShopScoreRecords(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecords newObj = new global::PBMessage.GM_ShopScoreRecords();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_ShopScoreRecords) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecords newObj1 = new global::PBMessage.GM_ShopScoreRecords();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          scg::IList<global::PBMessage.GM_ShopScoreRecord> collValues = ((global::PBMessage.GM_ShopScoreRecords) value).shoprecoreds;
          if (collValues == null) {
            collValues = new scg::List<global::PBMessage.GM_ShopScoreRecord>();
          }
          // The current field number is captured so that the loop below can keep consuming
          // elements while the next header repeats that number.
          int fieldNumber = input.FieldNumber;
          do {
            // ReadGM_ShopScoreRecord is passed null, so each element is a fresh object.
            // StartSubItem bounds the read to that element's length, so the inner loop stops at
            // the end of the element rather than at the end of the outer message.
            scg::IList<global::PBMessage.GM_ShopScoreRecord> collItem = collValues; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(input);
            global::PBMessage.GM_ShopScoreRecord newItem = (global::PBMessage.GM_ShopScoreRecord) ReadGM_ShopScoreRecord(null, input);
            ProtoBuf.ProtoReader.EndSubItem(token, input);
            collItem.Add(newItem);
          } while (input.TryReadFieldHeader(fieldNumber));
          continue;
        case 2:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecords newObj2 = new global::PBMessage.GM_ShopScoreRecords();
            ProtoBuf.ProtoReader.NoteObject(newObj2, input);
            value = newObj2;
          }
          ((global::PBMessage.GM_ShopScoreRecords) value).count = input.ReadUInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_ShopScoreRecords newObj3 = new global::PBMessage.GM_ShopScoreRecords();
      ProtoBuf.ProtoReader.NoteObject(newObj3, input);
      value = newObj3;
    }
    return value;
  }
  /// <summary>
  /// GM_ShopScoreRecordType has a single varint field, type, which is written even when zero under
  /// header 0x08.
  /// </summary>
  private static void WriteGM_ShopScoreRecordType(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_ShopScoreRecordType)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ShopScoreRecordType), value.GetType());
    }
    uint propValue = ((global::PBMessage.GM_ShopScoreRecordType) value).type;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// If field 1 appears more than once, the last value read is the one kept; an empty input still
  /// yields a new GM_ShopScoreRecordType.
  /// </summary>
  private static object ReadGM_ShopScoreRecordType(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecordType newObj = new global::PBMessage.GM_ShopScoreRecordType();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_ShopScoreRecordType) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_ShopScoreRecordType newObj1 = new global::PBMessage.GM_ShopScoreRecordType();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_ShopScoreRecordType) value).type = input.ReadUInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_ShopScoreRecordType newObj2 = new global::PBMessage.GM_ShopScoreRecordType();
      ProtoBuf.ProtoReader.NoteObject(newObj2, input);
      value = newObj2;
    }
    return value;
  }
  /// <summary>
  /// enumID is the only field and is always written, so even a zero enumID produces the two bytes
  /// 08 00 before any extension data.
  /// </summary>
  private static void WriteGM_SigleSystemUnlockRequest(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SigleSystemUnlockRequest)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SigleSystemUnlockRequest), value.GetType());
    }
    uint propValue = ((global::PBMessage.GM_SigleSystemUnlockRequest) value).enumID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// An empty input still returns a new GM_SigleSystemUnlockRequest, so callers never receive null.
  /// </summary>
  private static object ReadGM_SigleSystemUnlockRequest(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SigleSystemUnlockRequest newObj = new global::PBMessage.GM_SigleSystemUnlockRequest();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SigleSystemUnlockRequest) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SigleSystemUnlockRequest newObj1 = new global::PBMessage.GM_SigleSystemUnlockRequest();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SigleSystemUnlockRequest) value).enumID = input.ReadUInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SigleSystemUnlockRequest newObj2 = new global::PBMessage.GM_SigleSystemUnlockRequest();
      ProtoBuf.ProtoReader.NoteObject(newObj2, input);
      value = newObj2;
    }
    return value;
  }
  private static void WriteGM_SigleSystemUnlockReturn(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SigleSystemUnlockReturn)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SigleSystemUnlockReturn), value.GetType());
    }
    bool propValue = ((global::PBMessage.GM_SigleSystemUnlockReturn) value).state;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    // WriteBoolean encodes state as a varint 0 or 1 under field 1. A false value is still written,
    // as 08 00.
    ProtoBuf.ProtoWriter.WriteBoolean(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// A repeated field 1 keeps the last state read, and unknown fields are still kept as extension
  /// data.
  /// </summary>
  private static object ReadGM_SigleSystemUnlockReturn(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SigleSystemUnlockReturn newObj = new global::PBMessage.GM_SigleSystemUnlockReturn();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SigleSystemUnlockReturn) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SigleSystemUnlockReturn newObj1 = new global::PBMessage.GM_SigleSystemUnlockReturn();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SigleSystemUnlockReturn) value).state = input.ReadBoolean();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SigleSystemUnlockReturn newObj2 = new global::PBMessage.GM_SigleSystemUnlockReturn();
      ProtoBuf.ProtoReader.NoteObject(newObj2, input);
      value = newObj2;
    }
    return value;
  }
  private static void WriteGM_SignResult(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SignResult)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SignResult), value.GetType());
    }
    int propValue = ((global::PBMessage.GM_SignResult) value).currentDegree;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    // currentDegree is a signed int32 written as a plain varint, not zigzag-encoded. A value of -1
    // therefore takes ten bytes, while small positive values take one or two.
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Reads field 1 back with ReadInt32, so a ten-byte negative varint returns the original negative
  /// value.
  /// </summary>
  private static object ReadGM_SignResult(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SignResult newObj = new global::PBMessage.GM_SignResult();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SignResult) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SignResult newObj1 = new global::PBMessage.GM_SignResult();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SignResult) value).currentDegree = input.ReadInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SignResult newObj2 = new global::PBMessage.GM_SignResult();
      ProtoBuf.ProtoReader.NoteObject(newObj2, input);
      value = newObj2;
    }
    return value;
  }
  /// <summary>
  /// exchangeobject (field 1) and day (field 5) are dropped when zero, while id, mount and kindid
  /// are always written. Example: exchangeobject 0, id 7, mount 2, kindid 3 and day 0 give the
  /// bytes 10 07 18 02 20 03.
  /// </summary>
  private static void WriteGM_SingleBuy(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SingleBuy)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SingleBuy), value.GetType());
    }
    uint propValue = ((global::PBMessage.GM_SingleBuy) value).exchangeobject;
    if (propValue != 0u) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
      ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    }
    // propValue is reused for the uint fields; kindid gets its own int variable below because it
    // is signed.
    propValue = ((global::PBMessage.GM_SingleBuy) value).id;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SingleBuy) value).mount;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    // kindid goes through WriteInt32, so a negative kindid is encoded as a ten-byte varint; the
    // uint fields never take that form.
    int propValue_ = ((global::PBMessage.GM_SingleBuy) value).kindid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue_, output);
    propValue = ((global::PBMessage.GM_SingleBuy) value).day;
    if (propValue != 0u) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, output);
      ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Each case reads with the same signedness the writer used: ReadInt32 for kindid and ReadUInt32
  /// for the rest. Changing one side alone changes how negative or large values come back.
  /// </summary>
  private static object ReadGM_SingleBuy(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SingleBuy) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj1 = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SingleBuy) value).exchangeobject = input.ReadUInt32();
          continue;
        case 2:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj2 = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj2, input);
            value = newObj2;
          }
          ((global::PBMessage.GM_SingleBuy) value).id = input.ReadUInt32();
          continue;
        case 3:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj3 = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj3, input);
            value = newObj3;
          }
          ((global::PBMessage.GM_SingleBuy) value).mount = input.ReadUInt32();
          continue;
        case 4:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj4 = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj4, input);
            value = newObj4;
          }
          ((global::PBMessage.GM_SingleBuy) value).kindid = input.ReadInt32();
          continue;
        case 5:
          if (value == null) {
            global::PBMessage.GM_SingleBuy newObj5 = new global::PBMessage.GM_SingleBuy();
            ProtoBuf.ProtoReader.NoteObject(newObj5, input);
            value = newObj5;
          }
          ((global::PBMessage.GM_SingleBuy) value).day = input.ReadUInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SingleBuy newObj6 = new global::PBMessage.GM_SingleBuy();
      ProtoBuf.ProtoReader.NoteObject(newObj6, input);
      value = newObj6;
    }
    return value;
  }
  /// <summary>
  /// roleId is always written as field 1 before the singles list, which follows as field 2. Each
  /// GM_Singles element is framed as a length-delimited sub-item, and its body is written by
  /// WriteGM_Singles.
  /// </summary>
  private static void WriteGM_SingleList(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SingleList)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SingleList), value.GetType());
    }
    int propValue = ((global::PBMessage.GM_SingleList) value).roleId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    scg::IList<global::PBMessage.GM_Singles> collValues = ((global::PBMessage.GM_SingleList) value).singles;
    if (collValues != null) {
      foreach (global::PBMessage.GM_Singles collItem in collValues) {
        // The header for field 2 with a length-delimited wire type is 0x12 (2 << 3 | 2).
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, output);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(collItem, output);
        WriteGM_Singles(collItem, output);
        ProtoBuf.ProtoWriter.EndSubItem(token, output);
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Handles the repeated field the same way as ReadGM_ShopScoreRecords: consecutive field 2
  /// entries are read in the inner loop, each through ReadGM_Singles with null so that every
  /// element is a new object.
  /// </summary>
  private static object ReadGM_SingleList(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SingleList newObj = new global::PBMessage.GM_SingleList();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SingleList) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SingleList newObj1 = new global::PBMessage.GM_SingleList();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SingleList) value).roleId = input.ReadInt32();
          continue;
        case 2:
          if (value == null) {
            global::PBMessage.GM_SingleList newObj2 = new global::PBMessage.GM_SingleList();
            ProtoBuf.ProtoReader.NoteObject(newObj2, input);
            value = newObj2;
          }
          scg::IList<global::PBMessage.GM_Singles> collValues = ((global::PBMessage.GM_SingleList) value).singles;
          if (collValues == null) {
            collValues = new scg::List<global::PBMessage.GM_Singles>();
          }
          int fieldNumber = input.FieldNumber;
          do {
            // The sub-item token bounds ReadGM_Singles to a single element, and EndSubItem closes
            // that bound before the next header is tried.
            scg::IList<global::PBMessage.GM_Singles> collItem = collValues; ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(input);
            global::PBMessage.GM_Singles newItem = (global::PBMessage.GM_Singles) ReadGM_Singles(null, input);
            ProtoBuf.ProtoReader.EndSubItem(token, input);
            collItem.Add(newItem);
          } while (input.TryReadFieldHeader(fieldNumber));
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SingleList newObj3 = new global::PBMessage.GM_SingleList();
      ProtoBuf.ProtoReader.NoteObject(newObj3, input);
      value = newObj3;
    }
    return value;
  }
  /// <summary>
  /// Writes seven fields in order. Only name is conditional and is skipped when null; teamtype,
  /// profession, level, kill, ismaster and roleID are written even when they are zero or false.
  /// </summary>
  private static void WriteGM_SinglePlayer(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SinglePlayer)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SinglePlayer), value.GetType());
    }
    uint propValue = ((global::PBMessage.GM_SinglePlayer) value).teamtype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    string stringValue = ((global::PBMessage.GM_SinglePlayer) value).name;
    if (stringValue != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, output);
      ProtoBuf.ProtoWriter.WriteString(stringValue, output);
    }
    propValue = ((global::PBMessage.GM_SinglePlayer) value).profession;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayer) value).level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayer) value).kill;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    // ismaster is written as a one-byte varint 0 or 1 under header 0x30 (6 << 3 | 0).
    bool propValue_ = ((global::PBMessage.GM_SinglePlayer) value).ismaster;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteBoolean(propValue_, output);
    propValue = ((global::PBMessage.GM_SinglePlayer) value).roleID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteUInt32(propValue, output);
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
  /// <summary>
  /// Cases 1 to 7 mirror the writer's field numbers and types. Case 2 keeps an existing name when
  /// ReadString yields null; every other case assigns directly.
  /// </summary>
  private static object ReadGM_SinglePlayer(object value, ProtoBuf.ProtoReader input) {
    int num;
    while (((num = ((int) input.ReadFieldHeader())) > 0)) {
      switch (num) {
        default:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj, input);
            value = newObj;
          }
          input.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_SinglePlayer) value);
          continue;
        case 1:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj1 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj1, input);
            value = newObj1;
          }
          ((global::PBMessage.GM_SinglePlayer) value).teamtype = input.ReadUInt32();
          continue;
        case 2:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj2 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj2, input);
            value = newObj2;
          }
          string nameValue = input.ReadString();
          if (nameValue != null) {
            ((global::PBMessage.GM_SinglePlayer) value).name = nameValue;
          }
          continue;
        case 3:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj3 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj3, input);
            value = newObj3;
          }
          ((global::PBMessage.GM_SinglePlayer) value).profession = input.ReadUInt32();
          continue;
        case 4:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj4 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj4, input);
            value = newObj4;
          }
          ((global::PBMessage.GM_SinglePlayer) value).level = input.ReadUInt32();
          continue;
        case 5:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj5 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj5, input);
            value = newObj5;
          }
          ((global::PBMessage.GM_SinglePlayer) value).kill = input.ReadUInt32();
          continue;
        case 6:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj6 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj6, input);
            value = newObj6;
          }
          ((global::PBMessage.GM_SinglePlayer) value).ismaster = input.ReadBoolean();
          continue;
        case 7:
          if (value == null) {
            global::PBMessage.GM_SinglePlayer newObj7 = new global::PBMessage.GM_SinglePlayer();
            ProtoBuf.ProtoReader.NoteObject(newObj7, input);
            value = newObj7;
          }
          ((global::PBMessage.GM_SinglePlayer) value).roleID = input.ReadUInt32();
          continue;
      }
    }
    if (value == null) {
      global::PBMessage.GM_SinglePlayer newObj8 = new global::PBMessage.GM_SinglePlayer();
      ProtoBuf.ProtoReader.NoteObject(newObj8, input);
      value = newObj8;
    }
    return value;
  }
  /// <summary>
  /// Unlike GM_SinglePlayer, every numeric field here is a signed int32 written with WriteInt32, so
  /// a negative score, expgod or goldgot costs ten bytes. name (field 2) is the only field that can
  /// be skipped, and only when it is null.
  /// </summary>
  private static void WriteGM_SinglePlayerInfo(object value, ProtoBuf.ProtoWriter output) {
    if (value.GetType() != typeof(global::PBMessage.GM_SinglePlayerInfo)) {
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SinglePlayerInfo), value.GetType());
    }
    int propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).roleID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    string propValue_ = ((global::PBMessage.GM_SinglePlayerInfo) value).name;
    if (propValue_ != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, output);
      ProtoBuf.ProtoWriter.WriteString(propValue_, output);
    }
    // The one int propValue is reused for fields 3 to 7, which are written in ascending
    // field-number order.
    propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).proffession;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).score;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).expgod;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    propValue = ((global::PBMessage.GM_SinglePlayerInfo) value).goldgot;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, output);
    ProtoBuf.ProtoWriter.WriteInt32(propValue, output);
    // Extension data is appended last, after field 7, as in every writer here.
    ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) value, output);
  }
}

#endregion
