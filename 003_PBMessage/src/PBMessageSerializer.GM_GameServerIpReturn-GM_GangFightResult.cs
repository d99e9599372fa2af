/*
 * Converts a set of game-protocol message objects to and from the protobuf wire format, with one
 * Write and one Read method per message type, driven by protobuf-net's ProtoWriter and
 * ProtoReader. Each writer first checks the object's exact type, then emits its fields in
 * field-number order and finally any unknown-field data the object kept. Each reader loops over
 * field headers and dispatches on the field number, creating the target object the first time it
 * is needed. Nested messages and repeated members are handled by calling the matching Write or
 * Read method of the element type between StartSubItem and EndSubItem, so the methods call one
 * another for nested data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
  #region Read/Write methods
  /// <summary>
  /// Fills a GM_GameServerIpReturn from the reader, either into the object passed in as value or
  /// into a new one, and returns it; fields 1 and 4 are int32 varints and fields 2 and 3 are
  /// strings.
  /// </summary>
  static object ReadGM_GameServerIpReturn(object value, ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-message, which ends the
    // loop; a field repeated in the input overwrites the earlier value.
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            // The object is created only when the first field arrives. NoteObject registers it
            // with the reader, as protobuf-net does for objects it may need to refer back to.
            global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GameServerIpReturn)value).m_Result = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
          }
          global::PBMessage.GM_GameServerIpReturn typed_value = (global::PBMessage.GM_GameServerIpReturn)value;
          string str = source.ReadString();
          // A null string from the reader leaves the member as it was rather than clearing it.
          if(str != null)
          {
            typed_value.m_ServerIP = str;
          }
          break;
        }
        case 3:
        {
          if(value == null)
          {
            global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
          }
          global::PBMessage.GM_GameServerIpReturn typed_value = (global::PBMessage.GM_GameServerIpReturn)value;
          string str = source.ReadString();
          if(str != null)
          {
            typed_value.m_Password = str;
          }
          break;
        }
        case 4:
        {
          if(value == null)
          {
            global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GameServerIpReturn)value).m_PortNumber = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
          }
          // Fields this reader does not know are stored as extension data on the object, so that
          // the matching writer can emit them again and they are kept when the message is read and
          // re-sent.
          source.AppendExtensionData((global::PBMessage.GM_GameServerIpReturn)value);
          break;
        }
      }
    }
    // An empty message has no fields, so no case created the object; one is made here so callers
    // get an object, not null, when value was null.
    if(value == null)
    {
      global::PBMessage.GM_GameServerIpReturn local = new global::PBMessage.GM_GameServerIpReturn(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangApplyInfo: field 1 always, then every element of the two lists as a
  /// length-prefixed sub-message under fields 2 and 3, then field 4 only when non-zero.
  /// </summary>
  static void WriteGM_GangApplyInfo(object obj, ProtoWriter dest)
  {
    // Only the exact type is accepted; a derived type makes ThrowUnexpectedSubtype throw, since
    // this writer knows only the base type's fields.
    if(obj.GetType() != typeof(global::PBMessage.GM_GangApplyInfo))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangApplyInfo), obj.GetType());
    int num = ((global::PBMessage.GM_GangApplyInfo)obj).result;
    // A field header is the field number shifted left three bits, OR'd with the wire type, so
    // field 1 as a Variant is the byte 0x08; result = 5 is then written as 0x08 0x05. A negative
    // int32 takes ten bytes as a varint.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    List<global::PBMessage.GM_GangSimpleInfo> list0 = ((global::PBMessage.GM_GangApplyInfo)obj).gangsinfo;
    // A null list writes nothing. Otherwise each element gets its own header with the same field
    // number (0x12 for field 2 as String), so the list is repeated, not packed.
    if(list0 != null)
    {
      foreach(global::PBMessage.GM_GangSimpleInfo sitem in list0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        // StartSubItem and EndSubItem wrap the nested write so the writer can put the
        // sub-message's byte length before its body; the two calls must always be paired.
        SubItemToken stoken = ProtoWriter.StartSubItem(sitem, dest);
        WriteGM_GangSimpleInfo(sitem, dest);
        ProtoWriter.EndSubItem(stoken, dest);
      }
    }
    List<global::PBMessage.GM_GangSimpleInfo> list1 = ((global::PBMessage.GM_GangApplyInfo)obj).myganginfo;
    if(list1 != null)
    {
      foreach(global::PBMessage.GM_GangSimpleInfo sitem in list1)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
        SubItemToken stoken = ProtoWriter.StartSubItem(sitem, dest);
        WriteGM_GangSimpleInfo(sitem, dest);
        ProtoWriter.EndSubItem(stoken, dest);
      }
    }
    int num2 = ((global::PBMessage.GM_GangApplyInfo)obj).totalapply;
    // A zero count is not written at all, so on read the member keeps whatever the new or
    // passed-in object already held.
    if(num2 != (int)0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
    }
    // Extension data captured by the reader is written after the known fields.
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangApplyInfo)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangApplyInfo; fields 1 and 4 are int32, fields 2 and 3 hold repeated
  /// GM_GangSimpleInfo sub-messages.
  /// </summary>
  static object ReadGM_GangApplyInfo(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangApplyInfo)value).result = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
          }
          // When the object already has a gangsinfo list, the decoded items are appended to it, so
          // reading into an existing object adds to the elements it had.
          List<global::PBMessage.GM_GangSimpleInfo> list = ((global::PBMessage.GM_GangApplyInfo)value).gangsinfo as List<global::PBMessage.GM_GangSimpleInfo>;
          if(list == null)
          {
            list = new List<global::PBMessage.GM_GangSimpleInfo>();
          }
          // The field number of the header just read is saved so the loop below can keep taking
          // elements while the next header has the same number.
          int fieldNumber = ((ProtoReader)source).FieldNumber;
          do
          {
            // StartSubItem reads the length prefix and limits the reader to that many bytes, so
            // the nested reader's loop stops at the end of this element.
            SubItemToken stoken = ProtoReader.StartSubItem(source);
            // Passing null makes the element reader create a fresh GM_GangSimpleInfo for every
            // element.
            global::PBMessage.GM_GangSimpleInfo item = (global::PBMessage.GM_GangSimpleInfo)ReadGM_GangSimpleInfo(null, source);
            ProtoReader.EndSubItem(stoken, source);
            list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          break;
        }
        case 3:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
          }
          // Same pattern as field 2, for the myganginfo list under field 3.
          List<global::PBMessage.GM_GangSimpleInfo> list = ((global::PBMessage.GM_GangApplyInfo)value).myganginfo as List<global::PBMessage.GM_GangSimpleInfo>;
          if(list == null)
          {
            list = new List<global::PBMessage.GM_GangSimpleInfo>();
          }
          int fieldNumber = ((ProtoReader)source).FieldNumber;
          do
          {
            SubItemToken stoken = ProtoReader.StartSubItem(source);
            global::PBMessage.GM_GangSimpleInfo item = (global::PBMessage.GM_GangSimpleInfo)ReadGM_GangSimpleInfo(null, source);
            ProtoReader.EndSubItem(stoken, source);
            list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          break;
        }
        case 4:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangApplyInfo)value).totalapply = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangApplyInfo)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangApplyInfo local = new global::PBMessage.GM_GangApplyInfo(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangBadge: badgeId as field 1 and has as field 2, both always written, even when
  /// zero.
  /// </summary>
  static void WriteGM_GangBadge(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangBadge))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangBadge), obj.GetType());
    int num = ((global::PBMessage.GM_GangBadge)obj).badgeId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    int num2 = ((global::PBMessage.GM_GangBadge)obj).has;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num2, dest);
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangBadge)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangBadge; fields 1 and 2 are int32 varints and any other field goes into extension
  /// data.
  /// </summary>
  static object ReadGM_GangBadge(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBadge local = new global::PBMessage.GM_GangBadge(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangBadge)value).badgeId = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBadge local = new global::PBMessage.GM_GangBadge(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangBadge)value).has = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBadge local = new global::PBMessage.GM_GangBadge(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangBadge)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangBadge local = new global::PBMessage.GM_GangBadge(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangBuyRequest as three always-present int32 fields: roleId 1, itemId 2, count 3.
  /// For example, count = 2 ends as 0x18 0x02.
  /// </summary>
  static void WriteGM_GangBuyRequest(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangBuyRequest))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangBuyRequest), obj.GetType());
    int num = ((global::PBMessage.GM_GangBuyRequest)obj).roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    int num2 = ((global::PBMessage.GM_GangBuyRequest)obj).itemId;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num2, dest);
    int num3 = ((global::PBMessage.GM_GangBuyRequest)obj).count;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num3, dest);
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangBuyRequest)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangBuyRequest; a field missing from the input leaves that member as the object
  /// holds it.
  /// </summary>
  static object ReadGM_GangBuyRequest(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBuyRequest local = new global::PBMessage.GM_GangBuyRequest(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangBuyRequest)value).roleId = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBuyRequest local = new global::PBMessage.GM_GangBuyRequest(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangBuyRequest)value).itemId = source.ReadInt32();
          break;
        }
        case 3:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBuyRequest local = new global::PBMessage.GM_GangBuyRequest(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangBuyRequest)value).count = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangBuyRequest local = new global::PBMessage.GM_GangBuyRequest(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangBuyRequest)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangBuyRequest local = new global::PBMessage.GM_GangBuyRequest(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangDataChange: roleId is always written, while signFlag, skillLevel and
  /// gangContribute are written only when non-zero. For example, roleId 7 with the rest zero gives
  /// just 0x08 0x07.
  /// </summary>
  static void WriteGM_GangDataChange(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangDataChange))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangDataChange), obj.GetType());
    int num = ((global::PBMessage.GM_GangDataChange)obj).roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    int num2 = ((global::PBMessage.GM_GangDataChange)obj).signFlag;
    if(num2 != (int)0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = ((global::PBMessage.GM_GangDataChange)obj).skillLevel;
    if(num3 != (int)0)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num3, dest);
    }
    int num4 = ((global::PBMessage.GM_GangDataChange)obj).gangContribute;
    if(num4 != (int)0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(num4, dest);
    }
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangDataChange)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangDataChange; the three optional fields are set only when present in the input.
  /// </summary>
  static object ReadGM_GangDataChange(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangDataChange)value).roleId = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangDataChange)value).signFlag = source.ReadInt32();
          break;
        }
        case 3:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangDataChange)value).skillLevel = source.ReadInt32();
          break;
        }
        case 4:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangDataChange)value).gangContribute = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangDataChange)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangDataChange local = new global::PBMessage.GM_GangDataChange(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangFightPeople as its peopledata list, each element a length-prefixed
  /// GM_GangFightPeopleCount under field 1; a null or empty list yields only extension data.
  /// </summary>
  static void WriteGM_GangFightPeople(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangFightPeople))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangFightPeople), obj.GetType());
    List<global::PBMessage.GM_GangFightPeopleCount> list0 = ((global::PBMessage.GM_GangFightPeople)obj).peopledata;
    if(list0 != null)
    {
      foreach(global::PBMessage.GM_GangFightPeopleCount sitem in list0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken stoken = ProtoWriter.StartSubItem(sitem, dest);
        WriteGM_GangFightPeopleCount(sitem, dest);
        ProtoWriter.EndSubItem(stoken, dest);
      }
    }
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangFightPeople)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangFightPeople; runs of consecutive field-1 entries are read in one inner loop and
  /// any other field goes to extension data.
  /// </summary>
  static object ReadGM_GangFightPeople(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightPeople local = new global::PBMessage.GM_GangFightPeople(); ProtoReader.NoteObject(local, source); value = local;
          }
          // An existing peopledata list on the object has the decoded elements appended.
          List<global::PBMessage.GM_GangFightPeopleCount> list = ((global::PBMessage.GM_GangFightPeople)value).peopledata as List<global::PBMessage.GM_GangFightPeopleCount>;
          if(list == null)
          {
            list = new List<global::PBMessage.GM_GangFightPeopleCount>();
          }
          // TryReadFieldHeader consumes the next header only when it carries this same number;
          // otherwise it leaves the header for the outer ReadFieldHeader loop.
          int fieldNumber = ((ProtoReader)source).FieldNumber;
          do
          {
            SubItemToken stoken = ProtoReader.StartSubItem(source);
            global::PBMessage.GM_GangFightPeopleCount item = (global::PBMessage.GM_GangFightPeopleCount)ReadGM_GangFightPeopleCount(null, source);
            ProtoReader.EndSubItem(stoken, source);
            list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightPeople local = new global::PBMessage.GM_GangFightPeople(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangFightPeople)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangFightPeople local = new global::PBMessage.GM_GangFightPeople(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangFightPeopleCount as camp (field 1) and people (field 2), both always written.
  /// </summary>
  static void WriteGM_GangFightPeopleCount(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangFightPeopleCount))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangFightPeopleCount), obj.GetType());
    int num = ((global::PBMessage.GM_GangFightPeopleCount)obj).camp;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    int num2 = ((global::PBMessage.GM_GangFightPeopleCount)obj).people;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num2, dest);
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangFightPeopleCount)obj, dest);
  }
	
  /// <summary>
  /// Reads a GM_GangFightPeopleCount; called with null for each list element, so it returns a new
  /// object each time.
  /// </summary>
  static object ReadGM_GangFightPeopleCount(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightPeopleCount local = new global::PBMessage.GM_GangFightPeopleCount(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightPeopleCount)value).camp = source.ReadInt32();
          break;
        }
        case 2:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightPeopleCount local = new global::PBMessage.GM_GangFightPeopleCount(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightPeopleCount)value).people = source.ReadInt32();
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightPeopleCount local = new global::PBMessage.GM_GangFightPeopleCount(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangFightPeopleCount)value);
          break;
        }
      }
    }
    if(value == null)
    {
      global::PBMessage.GM_GangFightPeopleCount local = new global::PBMessage.GM_GangFightPeopleCount(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  /// <summary>
  /// Writes a GM_GangFightResult using fields 1 and 3 to 8; there is no field 2. The ourteam list
  /// is repeated under field 1, ints are always written, and each string only when not null.
  /// </summary>
  static void WriteGM_GangFightResult(object obj, ProtoWriter dest)
  {
    if(obj.GetType() != typeof(global::PBMessage.GM_GangFightResult))
    TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangFightResult), obj.GetType());
    List<global::PBMessage.GM_GangFightResultMember> list0 = ((global::PBMessage.GM_GangFightResult)obj).ourteam;
    if(list0 != null)
    {
      foreach(global::PBMessage.GM_GangFightResultMember sitem in list0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
        SubItemToken stoken = ProtoWriter.StartSubItem(sitem, dest);
        WriteGM_GangFightResultMember(sitem, dest);
        ProtoWriter.EndSubItem(stoken, dest);
      }
    }
    // usetime, result, ourpeople and otherpeople are written even when zero.
    int num = ((global::PBMessage.GM_GangFightResult)obj).usetime;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num, dest);
    int num2 = ((global::PBMessage.GM_GangFightResult)obj).result;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num2, dest);
    int num3 = ((global::PBMessage.GM_GangFightResult)obj).ourpeople;
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num3, dest);
    string str = ((global::PBMessage.GM_GangFightResult)obj).ourname;
    // A null name is left out of the output; an empty string is still written, as a header with
    // length 0.
    if(str != null)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
      ProtoWriter.WriteString(str, dest);
    }
    int num4 = ((global::PBMessage.GM_GangFightResult)obj).otherpeople;
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
    ProtoWriter.WriteInt32(num4, dest);
    string str2 = ((global::PBMessage.GM_GangFightResult)obj).othername;
    if(str2 != null)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
      ProtoWriter.WriteString(str2, dest);
    }
    ProtoWriter.AppendExtensionData((global::PBMessage.GM_GangFightResult)obj, dest);
  }

  /// <summary>
  /// Reads a GM_GangFightResult; a field 2 in the input has no case here, so it goes to extension
  /// data like any unknown field.
  /// </summary>
  static object ReadGM_GangFightResult(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    {
      switch(num)
      {
        case 1:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          // An existing ourteam list on the object has the decoded GM_GangFightResultMember
          // elements appended.
          List<global::PBMessage.GM_GangFightResultMember> list = ((global::PBMessage.GM_GangFightResult)value).ourteam as List<global::PBMessage.GM_GangFightResultMember>;
          if(list == null)
          {
            list = new List<global::PBMessage.GM_GangFightResultMember>();
          }
          int fieldNumber = ((ProtoReader)source).FieldNumber;
          do
          {
            SubItemToken stoken = ProtoReader.StartSubItem(source);
            global::PBMessage.GM_GangFightResultMember item = (global::PBMessage.GM_GangFightResultMember)ReadGM_GangFightResultMember(null, source);
            ProtoReader.EndSubItem(stoken, source);
            list.Add(item);
          }
          while(source.TryReadFieldHeader(fieldNumber));
          break;
        }
        case 3:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightResult)value).usetime = source.ReadInt32();
          break;
        }
        case 4:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightResult)value).result = source.ReadInt32();
          break;
        }
        case 5:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightResult)value).ourpeople = source.ReadInt32();
          break;
        }
        case 6:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          global::PBMessage.GM_GangFightResult typed_value = (global::PBMessage.GM_GangFightResult)value;
          string str = source.ReadString();
          // Only a non-null string replaces ourname.
          if(str != null)
          {
            typed_value.ourname = str;
          }
          break;
        }
        case 7:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          ((global::PBMessage.GM_GangFightResult)value).otherpeople = source.ReadInt32();
          break;
        }
        case 8:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          global::PBMessage.GM_GangFightResult typed_value = (global::PBMessage.GM_GangFightResult)value;
          string str = source.ReadString();
          if(str != null)
          {
            typed_value.othername = str;
          }
          break;
        }
        default:
        {
          if(value == null)
          {
            global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
          }
          source.AppendExtensionData((global::PBMessage.GM_GangFightResult)value);
          break;
        }
      }
    }
    // With no fields read and value null, an empty GM_GangFightResult is created and returned.
    if(value == null)
    {
      global::PBMessage.GM_GangFightResult local = new global::PBMessage.GM_GangFightResult(); ProtoReader.NoteObject(local, source); value = local;
    }
    return value;
  }
  #endregion

}
