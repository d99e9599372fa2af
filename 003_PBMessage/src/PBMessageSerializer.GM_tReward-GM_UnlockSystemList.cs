public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{

  /// <summary>
  /// Reads a GM_tReward body field by field until ReadFieldHeader returns 0 at the end of the
  /// message or enclosing sub-item. A value passed in has its members overwritten by the fields
  /// read here, so the call merges into an existing instance. A null value is replaced by a new
  /// instance as soon as the first field arrives.
  /// </summary>
  private static object ReadGM_tReward(object value, ProtoBuf.ProtoReader source)
  {
    // Holds the current field number. Numbers 1 to 3 map to roleid, cdkeyType and rewardId, and
    // every other number goes to the default case.
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          // The null check is repeated in every case because any field may be the first on the
          // wire. NoteObject registers the new instance with the reader right after construction,
          // before any member is filled.
          if(value == null)
          {
            value = new PBMessage.GM_tReward();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_tReward)value).roleid = source.ReadInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_tReward();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_tReward)value).cdkeyType = source.ReadInt32();
          break;
        case 3:
          if(value == null)
          {
            value = new PBMessage.GM_tReward();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_tReward)value).rewardId = source.ReadInt32();
          break;
        // Unknown field numbers are not dropped: AppendExtensionData stores them on the instance
        // as extension data. The cast requires the message type to implement IExtensible.
        default:
          if(value == null)
          {
            value = new PBMessage.GM_tReward();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_tReward)value);
          break;
      }

    // An empty body with no field headers still yields a new, registered instance, so every path
    // returns a non-null object.
    if(value == null)
    {
      value = new PBMessage.GM_tReward();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes field 1 (result), then one field-2 entry per element of equipdGmids, then any stored
  /// extension data, in that order.
  /// </summary>
  private static void WriteGM_tSingleResult(object value, ProtoBuf.ProtoWriter dest)
  {
    // Only the exact type passes; a derived runtime type makes ThrowUnexpectedSubtype throw
    // instead of being written as the base type.
    if(value.GetType() != typeof(PBMessage.GM_tSingleResult)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_tSingleResult), value.GetType());
    int num = ((PBMessage.GM_tSingleResult)value).result;
    // result is written even when it is zero. The header is (1 << 3) | 0 = 0x08 followed by the
    // varint, and a negative int32 takes ten bytes as a varint.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    global::System.Collections.Generic.List<long> equipdGmids = ((PBMessage.GM_tSingleResult)value).equipdGmids;
    // A null list writes nothing, exactly like an empty list, so the reader cannot tell the two
    // apart.
    if(equipdGmids != null)
    {
      // Each element gets its own header, so the list goes out unpacked. Three ids produce three
      // separate field-2 entries, each starting with header byte 0x10.
      global::System.Collections.Generic.List<long>.Enumerator enumerator = equipdGmids.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          long current = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt64(current, dest);
        }
      }
      finally
      {
        // The finally block disposes the enumerator even when a write throws partway, in which
        // case dest holds only part of the list.
        enumerator.Dispose();
      }
    }
    // Extension data captured on read is written back after the known fields, so unknown fields
    // survive a read-then-write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_tSingleResult)value, dest);
  }
  /// <summary>
  /// Reads GM_tSingleResult, accepting field 2 either packed in one length-delimited block or as
  /// repeated single entries.
  /// </summary>
  private static object ReadGM_tSingleResult(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_tSingleResult();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_tSingleResult)value).result = source.ReadInt32();
          break;
        case 2:
          {
            if(value == null)
            {
              value = new PBMessage.GM_tSingleResult();
              ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Starts from the instance's existing list, so values read here are added after the
            // elements already in it. When that member is null, a new list is created instead.
            global::System.Collections.Generic.List<long> list = ((PBMessage.GM_tSingleResult)value).equipdGmids;
            if(list == null) list = new global::System.Collections.Generic.List<long>();

            // WireType String means the packed form: one length-delimited block of back-to-back
            // varints. For example, ids 1, 2 and 3 arrive as 0x12 0x03 0x01 0x02 0x03.
            if(source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              // HasSubValue stays true while bytes remain inside the block. EndSubItem then
              // restores the outer message's limit.
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))

                list.Add(source.ReadInt64());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else
            {
              // In the unpacked form the outer loop has already consumed the first element's
              // header. The do-while therefore reads one value before it looks for another header.
              int fieldNumber = source.FieldNumber;
              // TryReadFieldHeader consumes the next header only when it carries the same field
              // number. Any other header is left for the outer switch, so interleaved fields still
              // reach their own cases.
              do
                list.Add(source.ReadInt64());
              while (source.TryReadFieldHeader(fieldNumber));

            }
            break;
          }
        default:
          if(value == null)
          {
            value = new PBMessage.GM_tSingleResult();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_tSingleResult)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_tSingleResult();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes place as field 1, always, even when zero, followed by any extension data.
  /// </summary>
  private static void WriteGM_UnEquipFashion(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnEquipFashion)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnEquipFashion), value.GetType());
    int num = ((PBMessage.GM_UnEquipFashion)value).place;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnEquipFashion)value, dest);
  }
  /// <summary>
  /// Reads place from field 1. When the field is absent, place keeps whatever value the instance
  /// already had.
  /// </summary>
  private static object ReadGM_UnEquipFashion(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashion();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnEquipFashion)value).place = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashion();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnEquipFashion)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnEquipFashion();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes result unconditionally, then place and grid only when they are nonzero, then extension
  /// data.
  /// </summary>
  private static void WriteGM_UnEquipFashionReslut(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnEquipFashionReslut)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnEquipFashionReslut), value.GetType());
    int num = ((PBMessage.GM_UnEquipFashionReslut)value).result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    int num2 = ((PBMessage.GM_UnEquipFashionReslut)value).place;
    // A zero place is omitted entirely. For example, place 0 and grid 5 produce only headers 0x08
    // (result) and 0x18 (grid). A reader merging into an existing instance then keeps that
    // instance's old place instead of receiving zero.
    if(num2 != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = ((PBMessage.GM_UnEquipFashionReslut)value).grid;
    if(num3 != 0)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnEquipFashionReslut)value, dest);
  }
  /// <summary>
  /// Reads result, place and grid from fields 1 to 3. Because the writer skips zero place and grid,
  /// those members are only set when the sender's values were nonzero.
  /// </summary>
  private static object ReadGM_UnEquipFashionReslut(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashionReslut();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnEquipFashionReslut)value).result = source.ReadInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashionReslut();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnEquipFashionReslut)value).place = source.ReadInt32();
          break;
        case 3:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashionReslut();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnEquipFashionReslut)value).grid = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnEquipFashionReslut();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnEquipFashionReslut)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnEquipFashionReslut();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes gmid as an int64 varint in field 1, always, followed by extension data.
  /// </summary>
  private static void WriteGM_UnLockBless(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnLockBless)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnLockBless), value.GetType());
    long num = ((PBMessage.GM_UnLockBless)value).gmid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    // A negative gmid is encoded as a ten-byte varint. The reader must use ReadInt64 so the full
    // 64-bit value comes back.
    ProtoBuf.ProtoWriter.WriteInt64(num, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnLockBless)value, dest);
  }
  /// <summary>
  /// Reads gmid from field 1 as int64, matching the width the writer uses.
  /// </summary>
  private static object ReadGM_UnLockBless(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnLockBless();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnLockBless)value).gmid = source.ReadInt64();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnLockBless();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnLockBless)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnLockBless();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes result in field 1, then blessdata as a nested message in field 2 when it is non-null,
  /// then extension data.
  /// </summary>
  private static void WriteGM_UnLockBlessReturn(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnLockBlessReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnLockBlessReturn), value.GetType());
    int num = ((PBMessage.GM_UnLockBlessReturn)value).result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    PBMessage.GM_BlessData blessdata = ((PBMessage.GM_UnLockBlessReturn)value).blessdata;
    if(blessdata != null)
    {
      // Wire type String gives header 0x12 for a length-prefixed nested message. StartSubItem and
      // EndSubItem bracket the body written by WriteGM_BlessData so that its length prefix
      // matches, and the three calls must stay paired in this order.
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(blessdata, dest);
      WriteGM_BlessData(blessdata, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnLockBlessReturn)value, dest);
  }
  /// <summary>
  /// Reads result from field 1 and a nested GM_BlessData from field 2. Unknown fields go to
  /// extension data.
  /// </summary>
  private static object ReadGM_UnLockBlessReturn(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnLockBlessReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnLockBlessReturn)value).result = source.ReadInt32();
          break;
        case 2:
          {
            if(value == null)
            {
              value = new PBMessage.GM_UnLockBlessReturn();
              ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // The existing blessdata is passed to ReadGM_BlessData. A second field-2 block
            // therefore merges into the same nested object rather than starting a fresh one.
            PBMessage.GM_UnLockBlessReturn message = (PBMessage.GM_UnLockBlessReturn)value;
            PBMessage.GM_BlessData existing = message.blessdata;
            // StartSubItem limits the reader to the block's length. ReadGM_BlessData's own loop
            // then stops at the block's end instead of reading the outer message's fields, and
            // EndSubItem restores the outer limit.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            PBMessage.GM_BlessData blessdata = (PBMessage.GM_BlessData)ReadGM_BlessData(existing, source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            // blessdata is replaced only when the nested read returns an object.
            if(blessdata != null) message.blessdata = blessdata;

            break;
          }
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnLockBlessReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnLockBlessReturn)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnLockBlessReturn();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes PackID as field 1 and Count as field 2, both always, followed by extension data.
  /// </summary>
  private static void WriteGM_UnlockGrid(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnlockGrid)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnlockGrid), value.GetType());
    int num = ((PBMessage.GM_UnlockGrid)value).PackID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    int num2 = ((PBMessage.GM_UnlockGrid)value).Count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockGrid)value, dest);
  }
  /// <summary>
  /// Reads PackID from field 1 and Count from field 2. Any other field number goes to extension
  /// data.
  /// </summary>
  private static object ReadGM_UnlockGrid(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGrid();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockGrid)value).PackID = source.ReadInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGrid();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockGrid)value).Count = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGrid();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockGrid)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnlockGrid();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes Result, PackID and Count as fields 1 to 3, each always, even when zero.
  /// </summary>
  private static void WriteGM_UnlockGridReturn(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnlockGridReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnlockGridReturn), value.GetType());
    int num = ((PBMessage.GM_UnlockGridReturn)value).Result;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    int num2 = ((PBMessage.GM_UnlockGridReturn)value).PackID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    int num3 = ((PBMessage.GM_UnlockGridReturn)value).Count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockGridReturn)value, dest);
  }
  /// <summary>
  /// Reads Result, PackID and Count from fields 1 to 3. A field that is absent leaves the
  /// instance's member unchanged.
  /// </summary>
  private static object ReadGM_UnlockGridReturn(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGridReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockGridReturn)value).Result = source.ReadInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGridReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockGridReturn)value).PackID = source.ReadInt32();
          break;
        case 3:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGridReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockGridReturn)value).Count = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockGridReturn();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockGridReturn)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnlockGridReturn();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes fbtypeid and unlockstate as unsigned varints in fields 1 and 2, then each rankrecord
  /// element as its own field-3 entry, then extension data.
  /// </summary>
  private static void WriteGM_UnlockState(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnlockState)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnlockState), value.GetType());
    uint num = ((PBMessage.GM_UnlockState)value).fbtypeid;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    // WriteUInt32 keeps values above int.MaxValue as positive five-byte varints. The reader pairs
    // it with ReadUInt32 so they come back unchanged.
    ProtoBuf.ProtoWriter.WriteUInt32(num, dest);
    uint num2 = ((PBMessage.GM_UnlockState)value).unlockstate;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteUInt32(num2, dest);
    global::System.Collections.Generic.List<int> rankrecord = ((PBMessage.GM_UnlockState)value).rankrecord;
    if(rankrecord != null)
    {
      global::System.Collections.Generic.List<int>.Enumerator enumerator = rankrecord.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          // One header per element (0x18 for field 3), so rankrecord is always written unpacked. A
          // null list writes no field-3 entries.
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockState)value, dest);
  }
  /// <summary>
  /// Reads GM_UnlockState. Field 3 is accepted in both packed and unpacked form, although the
  /// writer here only produces the unpacked form.
  /// </summary>
  private static object ReadGM_UnlockState(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockState();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockState)value).fbtypeid = source.ReadUInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockState();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockState)value).unlockstate = source.ReadUInt32();
          break;
        case 3:
          {
            if(value == null)
            {
              value = new PBMessage.GM_UnlockState();
              ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Values read here are added after any elements the instance's rankrecord already
            // holds. A null member gives a new list.
            global::System.Collections.Generic.List<int> list = ((PBMessage.GM_UnlockState)value).rankrecord;
            if(list == null) list = new global::System.Collections.Generic.List<int>();

            // Packed form: a single length-delimited block of int32 varints, read until the block
            // is exhausted.
            if(source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))

                list.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else
            {
              // Unpacked form: the first value follows the header already consumed. More values
              // are read for as long as the next header is again field 3.
              int fieldNumber = source.FieldNumber;
              do
                list.Add(source.ReadInt32());
              while (source.TryReadFieldHeader(fieldNumber));

            }
            break;
          }
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockState();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockState)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnlockState();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes enumID as field 1 and isSpecialEffect as field 2, both as int32 and both always,
  /// followed by extension data.
  /// </summary>
  private static void WriteGM_UnlockSystem(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnlockSystem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnlockSystem), value.GetType());
    int num = ((PBMessage.GM_UnlockSystem)value).enumID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    int num2 = ((PBMessage.GM_UnlockSystem)value).isSpecialEffect;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockSystem)value, dest);
  }
  /// <summary>
  /// Reads enumID and isSpecialEffect from fields 1 and 2. Any other field number goes to extension
  /// data.
  /// </summary>
  private static object ReadGM_UnlockSystem(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockSystem();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockSystem)value).enumID = source.ReadInt32();
          break;
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockSystem();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockSystem)value).isSpecialEffect = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockSystem();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockSystem)value);
          break;
      }

    if(value == null)
    {
      value = new PBMessage.GM_UnlockSystem();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

  /// <summary>
  /// Writes each enumID element as its own field-1 entry, then count as field 2, then extension
  /// data.
  /// </summary>
  private static void WriteGM_UnlockSystemList(object value, ProtoBuf.ProtoWriter dest)
  {
    if(value.GetType() != typeof(PBMessage.GM_UnlockSystemList)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UnlockSystemList), value.GetType());
    global::System.Collections.Generic.List<int> enumID = ((PBMessage.GM_UnlockSystemList)value).enumID;
    if(enumID != null)
    {
      global::System.Collections.Generic.List<int>.Enumerator enumerator = enumID.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          int current = enumerator.Current;
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // count is written unconditionally and taken as stored. Nothing here ties it to the number of
    // elements in enumID.
    int num = ((PBMessage.GM_UnlockSystemList)value).count;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockSystemList)value, dest);
  }
  /// <summary>
  /// Reads GM_UnlockSystemList. Field 1 may be packed or unpacked, and field 2 sets count.
  /// </summary>
  private static object ReadGM_UnlockSystemList(object value, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0)
      switch(field)
      {
        case 1:
          {
            if(value == null)
            {
              value = new PBMessage.GM_UnlockSystemList();
              ProtoBuf.ProtoReader.NoteObject(value, source);
            }
            // Values read here are added after any elements already in the instance's enumID list.
            // A null member gives a new list.
            global::System.Collections.Generic.List<int> list = ((PBMessage.GM_UnlockSystemList)value).enumID;
            if(list == null) list = new global::System.Collections.Generic.List<int>();

            // Packed form: field 1 arrives as header 0x0A followed by a length and back-to-back
            // varints.
            if(source.WireType == ProtoBuf.WireType.String)
            {
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
              while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))

                list.Add(source.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(token, source);
            }
            else
            {
              // Unpacked form: the loop keeps reading while each following header is field 1.
              // Interleaved count fields are left for the outer switch.
              int fieldNumber = source.FieldNumber;
              do
                list.Add(source.ReadInt32());
              while (source.TryReadFieldHeader(fieldNumber));

            }
            break;
          }
        // Field 2 sets count directly. A later field 2 in the same body overwrites an earlier one.
        case 2:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockSystemList();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }

          ((PBMessage.GM_UnlockSystemList)value).count = source.ReadInt32();
          break;
        default:
          if(value == null)
          {
            value = new PBMessage.GM_UnlockSystemList();
            ProtoBuf.ProtoReader.NoteObject(value, source);
          }
          source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_UnlockSystemList)value);
          break;
      }

    // An empty body still returns a new, registered instance.
    if(value == null)
    {
      value = new PBMessage.GM_UnlockSystemList();
      ProtoBuf.ProtoReader.NoteObject(value, source);
    }
    return value;
  }

}
