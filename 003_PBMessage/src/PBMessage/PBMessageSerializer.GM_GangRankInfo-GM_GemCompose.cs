/*
 * Converts game message objects to and from the protocol buffer wire format, with one hand-written
 * writer and reader per message type and each reader paired with its writer by field number and
 * wire type. The writers emit their fields in ascending field-number order and finish by replaying
 * any unknown fields kept on the object. The readers loop over field headers, create the target
 * object on first use unless one was passed in to merge into, and route each number to a member
 * or, if unlisted, to the object's extension data. Nested and repeated members recurse through the
 * same static methods, so the writer and reader of a type must stay in step when a field is added
 * or renumbered. Each reader returns an object even for an empty message.
 */
#pragma warning disable 1591
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills a GM_GangRankInfo from the reader, merging into obj when the caller passes one and
  /// creating a new instance otherwise. It handles only field numbers 1, 2, 4, 5 and 6, so a field
  /// 3 on the wire lands in the default branch and is kept as extension data rather than lost.
  /// </summary>
  static object ReadGM_GangRankInfo(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    // ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item, which ends
    // the loop; each case must consume its value fully, or the next header read starts mid-value.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        // Unknown field numbers are stored on the object rather than skipped, so a later write
        // through AppendExtensionData can send them on unchanged.
        default:
          // The object is created lazily and registered with the reader via NoteObject before any
          // value is assigned, so a message of only unknown fields still gets an instance to hold
          // them.
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          reader.AppendExtensionData((GM_GangRankInfo)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          ((GM_GangRankInfo)obj).m_people = reader.ReadInt32();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          var xserializertypevar2 = ((GM_GangRankInfo)obj);
          {
          var x = reader.ReadString();
          // The name is assigned only when ReadString gives a non-null value; otherwise the value
          // already on a merged object stays.
          if(x != null)
            xserializertypevar2.m_gangName = x;
          
          }
          break;
        // No case 3 here: the numbering skips it, and a sender's field 3 falls to the default
        // branch.
        case 4:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          ((GM_GangRankInfo)obj).m_level = reader.ReadInt32();
          break;
        case 5:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          ((GM_GangRankInfo)obj).m_value = reader.ReadInt32();
          break;
        case 6:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
          ((GM_GangRankInfo)obj).m_place = reader.ReadInt32();
          break;
      }
    // A message with no fields at all never enters the switch; this creates the instance so the
    // caller never gets null back for an empty payload.
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRankInfo(), reader);
    return obj;
  }

  /// <summary>
  /// Writes a GM_GangRole as fields 1 to 11, skipping 4, in the same numbering that ReadGM_GangRole
  /// expects.
  /// </summary>
  static void WriteGM_GangRole(object obj, ProtoBuf.ProtoWriter writer) {
    // The check compares exact runtime types, so a subclass of GM_GangRole is rejected with an
    // exception rather than written with its extra members dropped.
    if(obj.GetType() != typeof(GM_GangRole))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangRole), obj.GetType());
    var value0 = ((GM_GangRole)obj).roleId;
    // A field header is one varint of (field number shifted left 3) OR wire type; field 1 as
    // Variant (wire type 0) gives the byte 8, and field 11 gives 88. Negative Int32 values still
    // use Variant and take ten bytes each.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
    var value2 = ((GM_GangRole)obj).rank;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
    var value4 = ((GM_GangRole)obj).name;
    // A null name writes nothing for field 3; the reader then leaves name at whatever the new or
    // merged object already holds, so null and absent are the same on the wire.
    if(value4 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(value4, writer);
    }
    var value6 = ((GM_GangRole)obj).lv;
    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
    var value8 = ((GM_GangRole)obj).vocation;
    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value8, writer);
    var value10 = ((GM_GangRole)obj).job;
    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value10, writer);
    var value12 = ((GM_GangRole)obj).lastLogin;
    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value12, writer);
    var value14 = ((GM_GangRole)obj).hisRichies;
    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value14, writer);
    var value16 = ((GM_GangRole)obj).power;
    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value16, writer);
    var value18 = ((GM_GangRole)obj).richies;
    // Unlike the other integers, richies is written only when nonzero; a zero value sends no field
    // 11, and the reader keeps the object's existing value, which is 0 on a fresh instance.
    if(value18 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value18, writer);
    }
    // Extension data goes last so the captured unknown fields follow the known ones in the output.
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GangRole)obj, writer);
  }

  /// <summary>
  /// Mirrors WriteGM_GangRole field for field; a field 4 from another sender is kept as extension
  /// data through the default branch.
  /// </summary>
  static object ReadGM_GangRole(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          reader.AppendExtensionData((GM_GangRole)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).roleId = reader.ReadInt32();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).rank = reader.ReadInt32();
          break;
        case 3:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          var xserializertypevar2 = ((GM_GangRole)obj);
          {
          var x = reader.ReadString();
          if(x != null)
            xserializertypevar2.name = x;
          
          }
          break;
        case 5:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).lv = reader.ReadInt32();
          break;
        case 6:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).vocation = reader.ReadInt32();
          break;
        case 7:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).job = reader.ReadInt32();
          break;
        case 8:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).lastLogin = reader.ReadInt32();
          break;
        case 9:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).hisRichies = reader.ReadInt32();
          break;
        case 10:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).power = reader.ReadInt32();
          break;
        case 11:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
          ((GM_GangRole)obj).richies = reader.ReadInt32();
          break;
      }
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRole(), reader);
    return obj;
  }

  /// <summary>
  /// Fields 1 and 2 are always written, while job and isAgree are left out when zero; reading an
  /// operation with those fields absent leaves them at the object's current values.
  /// </summary>
  static void WriteGM_GangRoleOperate(object obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(GM_GangRoleOperate))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangRoleOperate), obj.GetType());
    var value0 = ((GM_GangRoleOperate)obj).roleId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
    var value2 = ((GM_GangRoleOperate)obj).operId;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
    var value4 = ((GM_GangRoleOperate)obj).job;
    if(value4 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
    }
    var value6 = ((GM_GangRoleOperate)obj).isAgree;
    if(value6 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GangRoleOperate)obj, writer);
  }

  /// <summary>
  /// Reads the four GM_GangRoleOperate fields; the same rules as the other readers apply for lazy
  /// creation, merging into a passed object and keeping unknown fields.
  /// </summary>
  static object ReadGM_GangRoleOperate(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
          reader.AppendExtensionData((GM_GangRoleOperate)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
          ((GM_GangRoleOperate)obj).roleId = reader.ReadInt32();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
          ((GM_GangRoleOperate)obj).operId = reader.ReadInt32();
          break;
        case 3:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
          ((GM_GangRoleOperate)obj).job = reader.ReadInt32();
          break;
        case 4:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
          ((GM_GangRoleOperate)obj).isAgree = reader.ReadInt32();
          break;
      }
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangRoleOperate(), reader);
    return obj;
  }

  /// <summary>
  /// Writes gmid as a 64-bit varint under field 1 and then each shop item as its own
  /// length-delimited field 2 entry, so the list is sent as repeated nested messages in list order.
  /// </summary>
  static void WriteGM_GangShop(object obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(GM_GangShop))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangShop), obj.GetType());
    var value0 = ((GM_GangShop)obj).gmid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(value0, writer);
    var lstshopItem1 = ((GM_GangShop)obj).shopItem;
    // A null list and an empty list both produce no field 2 entries, so the reader cannot tell
    // them apart.
    if(lstshopItem1 != null)
      foreach(var item1 in lstshopItem1)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        // StartSubItem and EndSubItem must bracket the nested write because the item's length
        // prefix is fixed only once its content is known; a missing EndSubItem leaves the output
        // malformed.
        var token = ProtoBuf.ProtoWriter.StartSubItem(item1, writer);
        PBMessageSerializer.WriteGM_GangItem(item1, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GangShop)obj, writer);
  }

  /// <summary>
  /// Reads gmid and any number of consecutive field 2 entries, each decoded as a nested
  /// GM_GangItem.
  /// </summary>
  static object ReadGM_GangShop(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangShop(), reader);
          reader.AppendExtensionData((GM_GangShop)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangShop(), reader);
          ((GM_GangShop)obj).gmid = reader.ReadInt64();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangShop(), reader);
          var lstshopItem1 = ((GM_GangShop)obj).shopItem;
          if(lstshopItem1 == null)
            lstshopItem1 = new System.Collections.Generic.List<PBMessage.GM_GangItem>();
          var item1 = default(PBMessage.GM_GangItem);
          // The current field number is saved so the loop below can ask whether the next header
          // repeats the same field.
          var fieldNumber1 = reader.FieldNumber;
          // The outer loop has already consumed the first element's header, so the body runs once
          // before TryReadFieldHeader checks for a further field 2; that call consumes the header
          // only when the number matches, leaving any other field for the outer loop.
          do
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes ReadGM_GangItem build a fresh element per entry, so items never
            // share an instance.
            item1 = (PBMessage.GM_GangItem)PBMessageSerializer.ReadGM_GangItem(null, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            lstshopItem1.Add(item1);
          }
          while(reader.TryReadFieldHeader(fieldNumber1));
          break;
      }
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangShop(), reader);
    return obj;
  }

  /// <summary>
  /// Writes gmid, name, rank and power as fields 1 to 4; name is left out when null while the
  /// numbers are always sent, zeros included.
  /// </summary>
  static void WriteGM_GangSimpleInfo(object obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(GM_GangSimpleInfo))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangSimpleInfo), obj.GetType());
    var value0 = ((GM_GangSimpleInfo)obj).gmid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt64(value0, writer);
    var value2 = ((GM_GangSimpleInfo)obj).name;
    if(value2 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString(value2, writer);
    }
    var value4 = ((GM_GangSimpleInfo)obj).rank;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
    var value6 = ((GM_GangSimpleInfo)obj).power;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value6, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GangSimpleInfo)obj, writer);
  }

  /// <summary>
  /// Reads the four GM_GangSimpleInfo fields with gmid taken as a 64-bit value to match the
  /// writer's WriteInt64.
  /// </summary>
  static object ReadGM_GangSimpleInfo(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
          reader.AppendExtensionData((GM_GangSimpleInfo)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
          ((GM_GangSimpleInfo)obj).gmid = reader.ReadInt64();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
          var xserializertypevar2 = ((GM_GangSimpleInfo)obj);
          {
          var x = reader.ReadString();
          if(x != null)
            xserializertypevar2.name = x;
          
          }
          break;
        case 3:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
          ((GM_GangSimpleInfo)obj).rank = reader.ReadInt32();
          break;
        case 4:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
          ((GM_GangSimpleInfo)obj).power = reader.ReadInt32();
          break;
      }
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSimpleInfo(), reader);
    return obj;
  }

  /// <summary>
  /// Writes resetCost and then three integer lists as repeated Variant fields 2, 3 and 4, one
  /// header per element; nothing in the encoding ties the nth entry of one list to the nth of
  /// another beyond their order.
  /// </summary>
  static void WriteGM_GangSkill(object obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(GM_GangSkill))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GangSkill), obj.GetType());
    var value0 = ((GM_GangSkill)obj).resetCost;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
    var lstid1 = ((GM_GangSkill)obj).id;
    if(lstid1 != null)
      foreach(var item1 in lstid1)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(item1, writer);
      }
    var lstlv1 = ((GM_GangSkill)obj).lv;
    if(lstlv1 != null)
      foreach(var item1 in lstlv1)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(item1, writer);
      }
    var lstposId1 = ((GM_GangSkill)obj).posId;
    if(lstposId1 != null)
      foreach(var item1 in lstposId1)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(item1, writer);
      }
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GangSkill)obj, writer);
  }

  /// <summary>
  /// Reads resetCost and appends every incoming element of fields 2, 3 and 4 to its list, accepting
  /// both the unpacked form this file writes and the packed form.
  /// </summary>
  static object ReadGM_GangSkill(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
          reader.AppendExtensionData((GM_GangSkill)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
          ((GM_GangSkill)obj).resetCost = reader.ReadInt32();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
          var lstid1 = ((GM_GangSkill)obj).id;
          if(lstid1 == null)
            lstid1 = new System.Collections.Generic.List<int>();
          // A String wire type here means the values arrive packed in one length-delimited block;
          // any other wire type means one varint per header, as WriteGM_GangSkill sends them.
          if(reader.WireType != ProtoBuf.WireType.String)
          {
            var fieldNumber1 = reader.FieldNumber;
            do
              lstid1.Add(reader.ReadInt32());
            while(reader.TryReadFieldHeader(fieldNumber1));
          }
          else
          {
            // In the packed branch HasSubValue keeps reading varints until the block's length is
            // used up; for example, a block of length 3 holding the bytes 1, 2 and 3 adds the
            // values 1, 2 and 3.
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              lstid1.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          
          }
          break;
        case 3:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
          var lstlv1 = ((GM_GangSkill)obj).lv;
          if(lstlv1 == null)
            lstlv1 = new System.Collections.Generic.List<int>();
          if(reader.WireType != ProtoBuf.WireType.String)
          {
            var fieldNumber1 = reader.FieldNumber;
            do
              lstlv1.Add(reader.ReadInt32());
            while(reader.TryReadFieldHeader(fieldNumber1));
          }
          else
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              lstlv1.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          
          }
          break;
        case 4:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
          var lstposId1 = ((GM_GangSkill)obj).posId;
          if(lstposId1 == null)
            lstposId1 = new System.Collections.Generic.List<int>();
          if(reader.WireType != ProtoBuf.WireType.String)
          {
            var fieldNumber1 = reader.FieldNumber;
            do
              lstposId1.Add(reader.ReadInt32());
            while(reader.TryReadFieldHeader(fieldNumber1));
          }
          else
          {
            var token = ProtoBuf.ProtoReader.StartSubItem(reader);
            while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
              lstposId1.Add(reader.ReadInt32());
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
          
          }
          break;
      }
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GangSkill(), reader);
    return obj;
  }

  /// <summary>
  /// Writes the three integers of a GM_GemCompose as Variant fields 1 to 3, always including zeros.
  /// </summary>
  static void WriteGM_GemCompose(object obj, ProtoBuf.ProtoWriter writer) {
    if(obj.GetType() != typeof(GM_GemCompose))
      ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(GM_GemCompose), obj.GetType());
    var value0 = ((GM_GemCompose)obj).composertype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
    var value2 = ((GM_GemCompose)obj).atype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
    var value4 = ((GM_GemCompose)obj).btype;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
    ProtoBuf.ProtoWriter.WriteInt32(value4, writer);
    ProtoBuf.ProtoWriter.AppendExtensionData((GM_GemCompose)obj, writer);
  }

  /// <summary>
  /// Reads the three GM_GemCompose integers; any other field number is kept as extension data.
  /// </summary>
  static object ReadGM_GemCompose(object obj, ProtoBuf.ProtoReader reader) {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      switch (fieldNumber)
      {
        default:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GemCompose(), reader);
          reader.AppendExtensionData((GM_GemCompose)obj);
          break;
        case 1:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GemCompose(), reader);
          ((GM_GemCompose)obj).composertype = reader.ReadInt32();
          break;
        case 2:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GemCompose(), reader);
          ((GM_GemCompose)obj).atype = reader.ReadInt32();
          break;
        case 3:
          if(obj == null)
            ProtoBuf.ProtoReader.NoteObject(obj = new GM_GemCompose(), reader);
          ((GM_GemCompose)obj).btype = reader.ReadInt32();
          break;
      }
    // As in the other readers, an empty message still yields a new GM_GemCompose with default
    // field values.
    if(obj == null)
      ProtoBuf.ProtoReader.NoteObject(obj = new GM_GemCompose(), reader);
    return obj;
  }

}

#pragma warning restore 1591
