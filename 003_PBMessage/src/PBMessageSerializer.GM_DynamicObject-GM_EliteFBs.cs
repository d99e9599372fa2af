/*
 * Converts six message types between objects and the protobuf wire format by reading and writing
 * each field with protobuf-net's ProtoReader and ProtoWriter; a seventh type, GM_DynamicObject,
 * only has a reader here. Each Write method first rejects any instance whose runtime type is not
 * exactly its message type. It then emits field headers and values in field-number order and
 * finishes by re-emitting any extension data the object carries. Each Read method loops over field
 * headers until the reader reports the end of the current message or sub-item, and creates the
 * target object lazily when the first field arrives. Fields with unknown numbers go into the
 * object's extension data, so they survive a read followed by a write. The two list containers,
 * GM_DynObjects and GM_EliteFBs, write every element as a length-delimited sub-item through the
 * element's own Write method and read elements back through the element's Read method.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fills in a GM_DynamicObject from the reader, or creates one when null is passed. The wire can
  /// carry fields 1 to 18 in any order; if a field number appears more than once, the last value
  /// read wins. A caller-supplied instance is updated in place, so fields missing from the input
  /// keep their current values.
  /// </summary>
  private static object ReadGM_DynamicObject(object __pb__instance, ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, and that
    // ends the loop. Any positive number selects a case below.
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        // The object is created only when the first field arrives; this check is repeated in every
        // case because any field number can come first.
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          // The new object is registered with the reader before any field is stored on it, so the
          // reader already knows about it when the fields are read.
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_TypeID = source.ReadInt32();
        break;
      case 2: {
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        PBMessage.GM_DynamicObject __pb__typedInstance = (PBMessage.GM_DynamicObject)__pb__instance;
        // A null string leaves m_Name unchanged, so an instance passed in by the caller keeps its
        // earlier value in that case.
        string __pb__rValue = source.ReadString();
        if (__pb__rValue != null) __pb__typedInstance.m_Name = __pb__rValue;
        break;
      }
      case 3:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_UsedLevel = source.ReadInt32();
        break;
      case 4:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_ActObject = source.ReadInt32();
        break;
      case 5:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_Kind = source.ReadInt32();
        break;
      case 6:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_SubKind = source.ReadInt32();
        break;
      case 7:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_Color = source.ReadInt32();
        break;
      case 8:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_Weight = source.ReadInt32();
        break;
      case 9:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_StackLimit = source.ReadInt32();
        break;
      case 10:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_BagLimit = source.ReadInt32();
        break;
      case 11:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_PickType = source.ReadInt32();
        break;
      case 12:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_GetType = source.ReadInt32();
        break;
      case 13:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_BuyGold = source.ReadInt32();
        break;
      case 14: {
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        PBMessage.GM_DynamicObject __pb__typedInstance = (PBMessage.GM_DynamicObject)__pb__instance;
        // Same null rule as m_Name: m_Icon is replaced only by a non-null string.
        string __pb__rValue = source.ReadString();
        if (__pb__rValue != null) __pb__typedInstance.m_Icon = __pb__rValue;
        break;
      }
      case 15:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_SellGold = source.ReadInt32();
        break;
      case 16:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_ValidTime = source.ReadInt32();
        break;
      case 17:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        ((PBMessage.GM_DynamicObject)__pb__instance).m_CanDecompose = source.ReadInt32();
        break;
      case 18: {
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        PBMessage.GM_DynamicObject __pb__typedInstance = (PBMessage.GM_DynamicObject)__pb__instance;
        // m_Describe follows the same rule and is overwritten only when the reader yields a
        // non-null string.
        string __pb__rValue = source.ReadString();
        if (__pb__rValue != null) __pb__typedInstance.m_Describe = __pb__rValue;
        break;
      }
      // Any field number outside 1 to 18 lands here. The raw field is stored on the object through
      // IExtensible, so a later write can emit it again.
      default:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
          __pb__instance = __pb__NewGM_DynamicObject;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_DynamicObject)__pb__instance);
        break;
    }
  }
    // An input with no fields at all, such as a zero-length sub-item, still returns a fresh object
    // rather than null.
    if (__pb__instance == null) {
      PBMessage.GM_DynamicObject __pb__NewGM_DynamicObject = new PBMessage.GM_DynamicObject();
      ProtoReader.NoteObject(__pb__NewGM_DynamicObject, source);
      __pb__instance = __pb__NewGM_DynamicObject;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes GM_DynamicObjectTypeId as a single varint field 1. type_id is written even when it is
  /// 0, so the field is always present on the wire.
  /// </summary>
  private static void WriteGM_DynamicObjectTypeId(object __pb__instance, ProtoWriter dest) {
    // The comparison is on the exact runtime type, so a derived class is rejected by
    // ThrowUnexpectedSubtype instead of being written with only the base fields.
    if (__pb__instance.GetType() != typeof(PBMessage.GM_DynamicObjectTypeId)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DynamicObjectTypeId), __pb__instance.GetType()); 
    }
    int __pb__type_id = (((PBMessage.GM_DynamicObjectTypeId)__pb__instance).type_id);
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__type_id, dest);
    // Unknown fields kept from an earlier read are written back after the known field, which
    // completes the round trip started by AppendExtensionData in the reader.
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_DynamicObjectTypeId)__pb__instance, dest);
  }
  /// <summary>
  /// Reads field 1 into type_id and sends every other field number to extension data. An empty
  /// input yields a new object whose type_id is left as the constructor set it.
  /// </summary>
  private static object ReadGM_DynamicObjectTypeId(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObjectTypeId __pb__NewGM_DynamicObjectTypeId = new PBMessage.GM_DynamicObjectTypeId();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObjectTypeId, source);
          __pb__instance = __pb__NewGM_DynamicObjectTypeId;
        }
        ((PBMessage.GM_DynamicObjectTypeId)__pb__instance).type_id = source.ReadInt32();
        break;
      default:
        if (__pb__instance == null) {
          PBMessage.GM_DynamicObjectTypeId __pb__NewGM_DynamicObjectTypeId = new PBMessage.GM_DynamicObjectTypeId();
          ProtoReader.NoteObject(__pb__NewGM_DynamicObjectTypeId, source);
          __pb__instance = __pb__NewGM_DynamicObjectTypeId;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_DynamicObjectTypeId)__pb__instance);
        break;
    }
  }
    if (__pb__instance == null) {
      PBMessage.GM_DynamicObjectTypeId __pb__NewGM_DynamicObjectTypeId = new PBMessage.GM_DynamicObjectTypeId();
      ProtoReader.NoteObject(__pb__NewGM_DynamicObjectTypeId, source);
      __pb__instance = __pb__NewGM_DynamicObjectTypeId;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes count as field 1, each list element as a repeated field 2, and version as field 3.
  /// count is written as stored; it is not computed from the list's length here.
  /// </summary>
  private static void WriteGM_DynObjects(object __pb__instance, ProtoWriter dest) {
    if (__pb__instance.GetType() != typeof(PBMessage.GM_DynObjects)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_DynObjects), __pb__instance.GetType()); 
    }
    int __pb__count = (((PBMessage.GM_DynObjects)__pb__instance).count);
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__count, dest);
    List<PBMessage.GM_DynamicObject> __pb__object = ((PBMessage.GM_DynObjects)__pb__instance).@object;
    // A null list writes no field 2 entries at all. An empty list has the same effect, because the
    // loop never runs.
    if (__pb__object != null)
    {
      foreach(PBMessage.GM_DynamicObject __pb__z in (__pb__object))
      {
        // WireType.String marks the entry as length-delimited. For field 2 the key byte is (2 <<
        // 3) | 2 = 18, followed by the length and then the element's bytes.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // StartSubItem and EndSubItem bracket the nested write so the writer can fill in the
        // length prefix; each token must be closed before the next element starts.
        SubItemToken __pb__token_z = ProtoWriter.StartSubItem(__pb__z, dest);
        WriteGM_DynamicObject(__pb__z, dest);
        ProtoWriter.EndSubItem(__pb__token_z, dest);
      }
    }
    // version is an unsigned 32-bit value and goes out as an unsigned varint under field 3; like
    // count, it is written even when it is 0.
    uint __pb__version = (((PBMessage.GM_DynObjects)__pb__instance).version);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(__pb__version, dest);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_DynObjects)__pb__instance, dest);
  }
  /// <summary>
  /// Reads a GM_DynObjects message: count and version are plain varints, and field 2 holds
  /// GM_DynamicObject entries, each nested as its own sub-item.
  /// </summary>
  private static object ReadGM_DynObjects(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_DynObjects __pb__NewGM_DynObjects = new PBMessage.GM_DynObjects();
          ProtoReader.NoteObject(__pb__NewGM_DynObjects, source);
          __pb__instance = __pb__NewGM_DynObjects;
        }
        ((PBMessage.GM_DynObjects)__pb__instance).count = source.ReadInt32();
        break;
      case 2:
        if (__pb__instance == null) {
          PBMessage.GM_DynObjects __pb__NewGM_DynObjects = new PBMessage.GM_DynObjects();
          ProtoReader.NoteObject(__pb__NewGM_DynObjects, source);
          __pb__instance = __pb__NewGM_DynObjects;
        }
        // The element list is taken from the object; when that field holds null, a new local list
        // is created to collect the items read in this run.
        List<PBMessage.GM_DynamicObject> __pb__z = ((PBMessage.GM_DynObjects)__pb__instance).@object;
        if (__pb__z == null) __pb__z = new List<PBMessage.GM_DynamicObject>();
        // The current field number is saved so the loop below can keep consuming entries only
        // while the next header repeats that same number.
        int __pb__fieldNumber = source.FieldNumber;
        // Each pass opens one length-delimited sub-item, reads a single GM_DynamicObject from it,
        // and closes it. Closing moves the reader past any bytes the element did not consume.
        do{
          SubItemToken __pb__token_z = ProtoReader.StartSubItem(source);
          // Passing null makes ReadGM_DynamicObject build a new object for every entry, so list
          // items never share an instance.
          PBMessage.GM_DynamicObject __pb__item = (PBMessage.GM_DynamicObject)ReadGM_DynamicObject(null, source);
          ProtoReader.EndSubItem(__pb__token_z, source);
          __pb__z.Add(__pb__item);
        }while(source.TryReadFieldHeader(__pb__fieldNumber));
        // When a different field number follows, TryReadFieldHeader does not consume that header,
        // and the outer loop handles it on its next pass.
        break;
      case 3:
        if (__pb__instance == null) {
          PBMessage.GM_DynObjects __pb__NewGM_DynObjects = new PBMessage.GM_DynObjects();
          ProtoReader.NoteObject(__pb__NewGM_DynObjects, source);
          __pb__instance = __pb__NewGM_DynObjects;
        }
        ((PBMessage.GM_DynObjects)__pb__instance).version = source.ReadUInt32();
        break;
      default:
        if (__pb__instance == null) {
          PBMessage.GM_DynObjects __pb__NewGM_DynObjects = new PBMessage.GM_DynObjects();
          ProtoReader.NoteObject(__pb__NewGM_DynObjects, source);
          __pb__instance = __pb__NewGM_DynObjects;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_DynObjects)__pb__instance);
        break;
    }
  }
    if (__pb__instance == null) {
      PBMessage.GM_DynObjects __pb__NewGM_DynObjects = new PBMessage.GM_DynObjects();
      ProtoReader.NoteObject(__pb__NewGM_DynObjects, source);
      __pb__instance = __pb__NewGM_DynObjects;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes GM_EliteFB. Fields 1 to 4 are always written, while fields 5 to 7 are written only when
  /// non-zero. For example, recordtime 0, todaytimes 3 and kind 0 put fields 1, 2, 3, 4 and 6 on
  /// the wire.
  /// </summary>
  private static void WriteGM_EliteFB(object __pb__instance, ProtoWriter dest) {
    if (__pb__instance.GetType() != typeof(PBMessage.GM_EliteFB)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFB), __pb__instance.GetType()); 
    }
    int __pb__roleid = (((PBMessage.GM_EliteFB)__pb__instance).roleid);
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__roleid, dest);
    int __pb__fbtypeid = (((PBMessage.GM_EliteFB)__pb__instance).fbtypeid);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__fbtypeid, dest);
    int __pb__times = (((PBMessage.GM_EliteFB)__pb__instance).times);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__times, dest);
    int __pb__lastpasstime = (((PBMessage.GM_EliteFB)__pb__instance).lastpasstime);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__lastpasstime, dest);
    int __pb__recordtime = (((PBMessage.GM_EliteFB)__pb__instance).recordtime);
    // A zero recordtime is left off the wire entirely. On read, the field is then absent and the
    // object keeps whatever value it started with.
    if (__pb__recordtime != (int)0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__recordtime, dest);
    }
    int __pb__todaytimes = (((PBMessage.GM_EliteFB)__pb__instance).todaytimes);
    if (__pb__todaytimes != (int)0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__todaytimes, dest);
    }
    int __pb__kind = (((PBMessage.GM_EliteFB)__pb__instance).kind);
    if (__pb__kind != (int)0)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__kind, dest);
    }
    // Extension data is appended last, after all the known fields 1 to 7.
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFB)__pb__instance, dest);
  }
  /// <summary>
  /// Reads GM_EliteFB fields 1 to 7 as signed 32-bit varints. Fields the writer skipped because
  /// they were zero are simply absent, and their properties are not touched.
  /// </summary>
  private static object ReadGM_EliteFB(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).roleid = source.ReadInt32();
        break;
      case 2:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).fbtypeid = source.ReadInt32();
        break;
      case 3:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).times = source.ReadInt32();
        break;
      case 4:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).lastpasstime = source.ReadInt32();
        break;
      case 5:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).recordtime = source.ReadInt32();
        break;
      case 6:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).todaytimes = source.ReadInt32();
        break;
      case 7:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        ((PBMessage.GM_EliteFB)__pb__instance).kind = source.ReadInt32();
        break;
      default:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
          ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
          __pb__instance = __pb__NewGM_EliteFB;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFB)__pb__instance);
        break;
    }
  }
    if (__pb__instance == null) {
      PBMessage.GM_EliteFB __pb__NewGM_EliteFB = new PBMessage.GM_EliteFB();
      ProtoReader.NoteObject(__pb__NewGM_EliteFB, source);
      __pb__instance = __pb__NewGM_EliteFB;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes GM_EliteFBData using field numbers 1, 2, 5, 6, 7, 8, 9 and 10. fbtypeid, isunlock and
  /// kind are always written; the other ints are skipped when 0, and the role name is skipped when
  /// null or empty.
  /// </summary>
  private static void WriteGM_EliteFBData(object __pb__instance, ProtoWriter dest) {
    if (__pb__instance.GetType() != typeof(PBMessage.GM_EliteFBData)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFBData), __pb__instance.GetType()); 
    }
    int __pb__todaylefttimes = (((PBMessage.GM_EliteFBData)__pb__instance).todaylefttimes);
    // A todaylefttimes of 0 produces no field 1, so the output can begin with the field 2 header.
    if (__pb__todaylefttimes != (int)0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__todaylefttimes, dest);
    }
    int __pb__fbtypeid = (((PBMessage.GM_EliteFBData)__pb__instance).fbtypeid);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__fbtypeid, dest);
    int __pb__recordtime = (((PBMessage.GM_EliteFBData)__pb__instance).recordtime);
    if (__pb__recordtime != (int)0)
    {
      // Numbering jumps from 2 to 5 here, and no case writes fields 3 or 4.
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__recordtime, dest);
    }
    int __pb__highest_recordtime = (((PBMessage.GM_EliteFBData)__pb__instance).highest_recordtime);
    if (__pb__highest_recordtime != (int)0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__highest_recordtime, dest);
    }
    string __pb__highest_record_rolename = (((PBMessage.GM_EliteFBData)__pb__instance).highest_record_rolename);
    // Both null and "" suppress field 7, so after a round trip an empty name and a missing name
    // look the same on the wire.
    if (__pb__highest_record_rolename != null && __pb__highest_record_rolename != "")
    {
      ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
      ProtoWriter.WriteString(__pb__highest_record_rolename, dest);
    }
    int __pb__isunlock = (((PBMessage.GM_EliteFBData)__pb__instance).isunlock);
    // isunlock is written even when it is 0. A negative value would take ten bytes, because
    // WriteInt32 sign-extends negative numbers to 64 bits in the varint.
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__isunlock, dest);
    int __pb__currentlevel = (((PBMessage.GM_EliteFBData)__pb__instance).currentlevel);
    if (__pb__currentlevel != (int)0)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
      ProtoWriter.WriteInt32(__pb__currentlevel, dest);
    }
    int __pb__kind = (((PBMessage.GM_EliteFBData)__pb__instance).kind);
    // kind is always written as field 10, which is the last known field before the extension data.
    ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__kind, dest);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBData)__pb__instance, dest);
  }
  /// <summary>
  /// Reads GM_EliteFBData. It has the same field numbers as the writer, so an incoming field 3 or 4
  /// is not given a property and falls to the default case as extension data.
  /// </summary>
  private static object ReadGM_EliteFBData(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).todaylefttimes = source.ReadInt32();
        break;
      case 2:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).fbtypeid = source.ReadInt32();
        break;
      // Case 5 directly follows case 2, matching the gap in the writer's field numbers.
      case 5:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).recordtime = source.ReadInt32();
        break;
      case 6:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).highest_recordtime = source.ReadInt32();
        break;
      case 7:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        // This case declares its locals without braces; the names are still unique within the
        // switch, so the code compiles. A null string leaves highest_record_rolename unchanged.
        PBMessage.GM_EliteFBData __pb__typedInstance = (PBMessage.GM_EliteFBData)__pb__instance;
        string __pb__rValue = source.ReadString();
        if (__pb__rValue != null) __pb__typedInstance.highest_record_rolename = __pb__rValue;
        break;
      case 8:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).isunlock = source.ReadInt32();
        break;
      case 9:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).currentlevel = source.ReadInt32();
        break;
      case 10:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        ((PBMessage.GM_EliteFBData)__pb__instance).kind = source.ReadInt32();
        break;
      // Unknown numbers, including 3 and 4, are kept as extension data and are written out again
      // after field 10 by the writer.
      default:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
          __pb__instance = __pb__NewGM_EliteFBData;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBData)__pb__instance);
        break;
    }
  }
    if (__pb__instance == null) {
      PBMessage.GM_EliteFBData __pb__NewGM_EliteFBData = new PBMessage.GM_EliteFBData();
      ProtoReader.NoteObject(__pb__NewGM_EliteFBData, source);
      __pb__instance = __pb__NewGM_EliteFBData;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes GM_EliteFBRewardObject as two varints, type_id (field 1) and position (field 2), both
  /// written even when 0.
  /// </summary>
  private static void WriteGM_EliteFBRewardObject(object __pb__instance, ProtoWriter dest) {
    if (__pb__instance.GetType() != typeof(PBMessage.GM_EliteFBRewardObject)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFBRewardObject), __pb__instance.GetType()); 
    }
    int __pb__type_id = (((PBMessage.GM_EliteFBRewardObject)__pb__instance).type_id);
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__type_id, dest);
    int __pb__position = (((PBMessage.GM_EliteFBRewardObject)__pb__instance).position);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(__pb__position, dest);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBRewardObject)__pb__instance, dest);
  }
  /// <summary>
  /// Reads type_id and position and sends any other field number to extension data. The lazy
  /// creation here and at the end means an empty sub-item still returns an object.
  /// </summary>
  private static object ReadGM_EliteFBRewardObject(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBRewardObject __pb__NewGM_EliteFBRewardObject = new PBMessage.GM_EliteFBRewardObject();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBRewardObject, source);
          __pb__instance = __pb__NewGM_EliteFBRewardObject;
        }
        ((PBMessage.GM_EliteFBRewardObject)__pb__instance).type_id = source.ReadInt32();
        break;
      case 2:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBRewardObject __pb__NewGM_EliteFBRewardObject = new PBMessage.GM_EliteFBRewardObject();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBRewardObject, source);
          __pb__instance = __pb__NewGM_EliteFBRewardObject;
        }
        ((PBMessage.GM_EliteFBRewardObject)__pb__instance).position = source.ReadInt32();
        break;
      default:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBRewardObject __pb__NewGM_EliteFBRewardObject = new PBMessage.GM_EliteFBRewardObject();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBRewardObject, source);
          __pb__instance = __pb__NewGM_EliteFBRewardObject;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBRewardObject)__pb__instance);
        break;
    }
  }
    if (__pb__instance == null) {
      PBMessage.GM_EliteFBRewardObject __pb__NewGM_EliteFBRewardObject = new PBMessage.GM_EliteFBRewardObject();
      ProtoReader.NoteObject(__pb__NewGM_EliteFBRewardObject, source);
      __pb__instance = __pb__NewGM_EliteFBRewardObject;
    }
    return __pb__instance;
  }
  /// <summary>
  /// Writes count as an unsigned varint field 1 and then each GM_EliteFBData in fbdatas as a
  /// length-delimited field 2 entry. count is written as stored, not taken from the list.
  /// </summary>
  private static void WriteGM_EliteFBs(object __pb__instance, ProtoWriter dest) {
    if (__pb__instance.GetType() != typeof(PBMessage.GM_EliteFBs)){
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EliteFBs), __pb__instance.GetType()); 
    }
    // count is unsigned here, whereas the count in GM_DynObjects is a signed int. The reader below
    // matches this by using ReadUInt32.
    uint __pb__count = (((PBMessage.GM_EliteFBs)__pb__instance).count);
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteUInt32(__pb__count, dest);
    List<PBMessage.GM_EliteFBData> __pb__fbdatas = ((PBMessage.GM_EliteFBs)__pb__instance).fbdatas;
    if (__pb__fbdatas != null)
    {
      foreach(PBMessage.GM_EliteFBData __pb__z in (__pb__fbdatas))
      {
        // Each element gets its own field 2 header and length prefix; a null or empty fbdatas list
        // writes no field 2 at all.
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        SubItemToken __pb__token_z = ProtoWriter.StartSubItem(__pb__z, dest);
        WriteGM_EliteFBData(__pb__z, dest);
        ProtoWriter.EndSubItem(__pb__token_z, dest);
      }
    }
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBs)__pb__instance, dest);
  }
  /// <summary>
  /// Reads GM_EliteFBs: field 1 into count, a run of field 2 sub-items as GM_EliteFBData, and
  /// anything else into extension data.
  /// </summary>
  private static object ReadGM_EliteFBs(object __pb__instance, ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
    switch(num) {
      case 1:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBs __pb__NewGM_EliteFBs = new PBMessage.GM_EliteFBs();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBs, source);
          __pb__instance = __pb__NewGM_EliteFBs;
        }
        ((PBMessage.GM_EliteFBs)__pb__instance).count = source.ReadUInt32();
        break;
      case 2:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBs __pb__NewGM_EliteFBs = new PBMessage.GM_EliteFBs();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBs, source);
          __pb__instance = __pb__NewGM_EliteFBs;
        }
        List<PBMessage.GM_EliteFBData> __pb__z = ((PBMessage.GM_EliteFBs)__pb__instance).fbdatas;
        if (__pb__z == null) __pb__z = new List<PBMessage.GM_EliteFBData>();
        // As in ReadGM_DynObjects, the field number is saved so the do-while consumes only
        // consecutive field 2 entries; a different header ends the run and goes back to the outer
        // loop.
        int __pb__fieldNumber = source.FieldNumber;
        do{
          SubItemToken __pb__token_z = ProtoReader.StartSubItem(source);
          // Each element is read from its own sub-item into a new GM_EliteFBData, because null is
          // passed as the instance.
          PBMessage.GM_EliteFBData __pb__item = (PBMessage.GM_EliteFBData)ReadGM_EliteFBData(null, source);
          ProtoReader.EndSubItem(__pb__token_z, source);
          __pb__z.Add(__pb__item);
        }while(source.TryReadFieldHeader(__pb__fieldNumber));
        break;
      default:
        if (__pb__instance == null) {
          PBMessage.GM_EliteFBs __pb__NewGM_EliteFBs = new PBMessage.GM_EliteFBs();
          ProtoReader.NoteObject(__pb__NewGM_EliteFBs, source);
          __pb__instance = __pb__NewGM_EliteFBs;
        }
        source.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_EliteFBs)__pb__instance);
        break;
    }
  }
    // If no fields were read, a new GM_EliteFBs is still created, registered with the reader and
    // returned.
    if (__pb__instance == null) {
      PBMessage.GM_EliteFBs __pb__NewGM_EliteFBs = new PBMessage.GM_EliteFBs();
      ProtoReader.NoteObject(__pb__NewGM_EliteFBs, source);
      __pb__instance = __pb__NewGM_EliteFBs;
    }
    return __pb__instance;
  }
}
