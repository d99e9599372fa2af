/*
 * Hand-written protobuf-net read and write routines for several message classes, plus the
 * TypeModel overrides that route a type to them through an integer key. GetKeyImpl maps a Type to
 * a key through knownTypes, and Serialize and Deserialize use that key to find a delegate in
 * serializersDic or deserializersDic. Each writer checks the exact runtime type, writes every
 * field with its number and wire type, and then appends extension data. Each reader loops over
 * field headers and creates its target on the first field it sees. Unknown fields go to extension
 * data, and the list message nests its items as length-delimited sub-messages.
 */
using System;
using System.Collections.Generic;

using global::PBMessage;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
  /// <summary>
  /// Fills the given instance, or a new one when obj is null, from the current message or
  /// sub-message, and returns it.
  /// </summary>
  private static object ReadSM_VIPVendorRecord(object obj, ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop; every
    // case uses continue to fetch the next header.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
      case 1:
        // The instance is created only when the first field arrives and is registered with the
        // reader through NoteObject before any value is stored in it.
        if (obj == null) {
          var created = new SM_VIPVendorRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_VIPVendorRecord) obj).getobjectid = reader.ReadInt32();
        continue;
      case 2:
        if (obj == null) {
          var created = new SM_VIPVendorRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var target = (SM_VIPVendorRecord) obj;
        var gettimeValue = reader.ReadString();
        // A null string from the reader leaves gettime at whatever value it already held instead
        // of clearing it.
        if (gettimeValue != null) {
          target.gettime = gettimeValue;
        }
        continue;
      case 3:
        if (obj == null) {
          var created = new SM_VIPVendorRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_VIPVendorRecord) obj).count = reader.ReadInt32();
        continue;
      // An unrecognised field number is kept as extension data on the object, so a later write
      // through AppendExtensionData can emit it again.
      default:
        if (obj == null) {
          var created = new SM_VIPVendorRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData((SM_VIPVendorRecord) obj);
        continue;
      }
    }
    // An input with no fields still produces a fresh default instance, so callers never get null
    // back.
    if (obj == null) {
      var created = new SM_VIPVendorRecord();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }

  private static void WriteSM_YuXBao_DataBaseRecord(object obj, ProtoWriter writer) {
    // The check compares exact types, so a subclass instance is rejected by ThrowUnexpectedSubtype
    // rather than written as the base type.
    if (obj.GetType() != typeof(SM_YuXBao_DataBaseRecord)) {
      ThrowUnexpectedSubtype(typeof(SM_YuXBao_DataBaseRecord), obj.GetType());
    }

    var foundTypeValue = ((SM_YuXBao_DataBaseRecord) obj).foundType;
    // Fields are written unconditionally, even at their default. For example, foundType 0 produces
    // the tag byte 0x08 (field 1 shifted left by 3, wire type 0) followed by the value byte 0x00.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(foundTypeValue, writer);
    var buyTimeValue = ((SM_YuXBao_DataBaseRecord) obj).buyTime;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(buyTimeValue, writer);
    var getInfoValue = ((SM_YuXBao_DataBaseRecord) obj).getInfo;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    // getInfo is written as a 64-bit varint, and the reader below must match it with ReadInt64; a
    // mismatch would break decoding of that field.
    ProtoWriter.WriteInt64(getInfoValue, writer);
    var getGoldNumValue = ((SM_YuXBao_DataBaseRecord) obj).getGoldNum;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(getGoldNumValue, writer);
    var hasGetValue = ((SM_YuXBao_DataBaseRecord) obj).hasGet;
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(hasGetValue, writer);
    var getTimeValue = ((SM_YuXBao_DataBaseRecord) obj).getTime;
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(getTimeValue, writer);
    // Extension data is written after all known fields, so the output keeps any unknown fields
    // captured during a read.
    ProtoWriter.AppendExtensionData((SM_YuXBao_DataBaseRecord) obj, writer);
  }

  /// <summary>
  /// Mirrors WriteSM_YuXBao_DataBaseRecord field for field, with the same lazy creation and
  /// extension handling.
  /// </summary>
  private static object ReadSM_YuXBao_DataBaseRecord(object obj, ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
      case 1:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).foundType = reader.ReadInt32();
        continue;
      case 2:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).buyTime = reader.ReadInt32();
        continue;
      case 3:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).getInfo = reader.ReadInt64();
        continue;
      case 4:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).getGoldNum = reader.ReadInt32();
        continue;
      case 5:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).hasGet = reader.ReadInt32();
        continue;
      case 6:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SM_YuXBao_DataBaseRecord) obj).getTime = reader.ReadInt32();
        continue;
      default:
        if (obj == null) {
          var created = new SM_YuXBao_DataBaseRecord();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData((SM_YuXBao_DataBaseRecord) obj);
        continue;
      }
    }
    // As in the other readers, an empty body yields a default SM_YuXBao_DataBaseRecord rather than
    // null.
    if (obj == null) {
      var created = new SM_YuXBao_DataBaseRecord();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }

  /// <summary>
  /// Called directly for a top-level SMP_AppendBuff and also once per item from
  /// WriteSMP_AppendBuffList.
  /// </summary>
  private static void WriteSMP_AppendBuff(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(SMP_AppendBuff)) {
      ThrowUnexpectedSubtype(typeof(SMP_AppendBuff), obj.GetType());
    }

    var roleidValue = ((SMP_AppendBuff) obj).roleid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(roleidValue, writer);
    var gmidValue = ((SMP_AppendBuff) obj).gmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    // gmid is a 64-bit field, while roleid, buffid and rank are 32-bit.
    ProtoWriter.WriteInt64(gmidValue, writer);
    var buffidValue = ((SMP_AppendBuff) obj).buffid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(buffidValue, writer);
    var rankValue = ((SMP_AppendBuff) obj).rank;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(rankValue, writer);
    ProtoWriter.AppendExtensionData((SMP_AppendBuff) obj, writer);
  }

  /// <summary>
  /// Called with null for each list item, so every item gets its own new instance.
  /// </summary>
  private static object ReadSMP_AppendBuff(object obj, ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
      case 1:
        if (obj == null) {
          var created = new SMP_AppendBuff();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SMP_AppendBuff) obj).roleid = reader.ReadInt32();
        continue;
      case 2:
        if (obj == null) {
          var created = new SMP_AppendBuff();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SMP_AppendBuff) obj).gmid = reader.ReadInt64();
        continue;
      case 3:
        if (obj == null) {
          var created = new SMP_AppendBuff();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SMP_AppendBuff) obj).buffid = reader.ReadInt32();
        continue;
      case 4:
        if (obj == null) {
          var created = new SMP_AppendBuff();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SMP_AppendBuff) obj).rank = reader.ReadInt32();
        continue;
      default:
        if (obj == null) {
          var created = new SMP_AppendBuff();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData((SMP_AppendBuff) obj);
        continue;
      }
    }
    if (obj == null) {
      var created = new SMP_AppendBuff();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }

  /// <summary>
  /// Writes count, then one field-2 record per buff item, then extension data.
  /// </summary>
  private static void WriteSMP_AppendBuffList(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(SMP_AppendBuffList)) {
      ThrowUnexpectedSubtype(typeof(SMP_AppendBuffList), obj.GetType());
    }

    var countValue = ((SMP_AppendBuffList) obj).count;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(countValue, writer);
    var lstbuff = ((SMP_AppendBuffList) obj).buff;
    // A null list writes nothing for field 2, and so does an empty list, because the loop body
    // never runs.
    if (lstbuff != null) {
      var items = lstbuff;
      foreach (var item in items) {
        // The header byte is 0x12 (field 2 shifted left by 3, with wire type 2 for
        // length-delimited data), so each item is emitted as a separate repeated entry.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // StartSubItem opens a length-prefixed block and EndSubItem closes it with the token.
        // Every item written between them ends up inside that item's length.
        var token = ProtoWriter.StartSubItem(item, writer);
        WriteSMP_AppendBuff(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }

    ProtoWriter.AppendExtensionData((SMP_AppendBuffList) obj, writer);
  }

  /// <summary>
  /// The count field is read as stored and is not checked against the number of buff items decoded.
  /// </summary>
  private static object ReadSMP_AppendBuffList(object obj, ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
      switch (fieldNumber) {
      case 1:
        if (obj == null) {
          var created = new SMP_AppendBuffList();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((SMP_AppendBuffList) obj).count = reader.ReadInt32();
        continue;
      case 2:
        if (obj == null) {
          var created = new SMP_AppendBuffList();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        var lstbuff = ((SMP_AppendBuffList) obj).buff;
        if (lstbuff == null) {
          lstbuff = new List<SMP_AppendBuff>();
        }

        // The field number is saved so that TryReadFieldHeader can keep consuming adjacent entries
        // of the same repeated field.
        var currentFieldNumber = reader.FieldNumber;
        // The do/while reads at least one item, because a field-2 header has already been
        // consumed. It then continues only while the next header is again field 2.
        do {
          var items = lstbuff;
          var token = ProtoReader.StartSubItem(reader);
          // Each item is decoded inside its own sub-item bounds, so ReadSMP_AppendBuff stops at
          // the item's end and not at the end of the outer message.
          var val
              = (SMP_AppendBuff) ReadSMP_AppendBuff(null, reader);
          ProtoReader.EndSubItem(token, reader);
          items.Add(val);
        } while (reader.TryReadFieldHeader(currentFieldNumber));

        continue;
      default:
        if (obj == null) {
          var created = new SMP_AppendBuffList();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        reader.AppendExtensionData((SMP_AppendBuffList) obj);
        continue;
      }
    }
    if (obj == null) {
      var created = new SMP_AppendBuffList();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }

    return obj;
  }

  /// <summary>
  /// Returns -1 for any type not present in knownTypes.
  /// </summary>
  protected override int GetKeyImpl(Type type) {
    int key;
    if (knownTypes.TryGetValue(type, out key)) {
      return key;
    }

    return -1;
  }

  /// <summary>
  /// A key with no registered serializer writes nothing and raises no error.
  /// </summary>
  protected override void Serialize(int key, object value, ProtoWriter writer) {
    DelegateSerializer serializer;
    if (serializersDic.TryGetValue(key, out serializer)) {
      serializer(value, writer);
    }
  }

  /// <summary>
  /// A key with no registered deserializer returns null, and the incoming value is not returned in
  /// that case.
  /// </summary>
  protected override object Deserialize(int key, object value, ProtoReader reader) {
    DelegateDeserializer deserializer;
    if (deserializersDic.TryGetValue(key, out deserializer)) {
      return deserializer(value, reader);
    }

    return null;
  }
}
