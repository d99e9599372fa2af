public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Serializes a GM_TradeLockFail as fields 1 to 3 in ascending order, then any unknown fields the
  /// object carries. result is always written, while packid and grid are left out when zero.
  /// Example: result 5, packid 0 and grid 7 give the bytes 08 05 18 07. Here 08 is (1 &lt;&lt; 3) |
  /// 0, field 1 as a varint, and 18 is (3 &lt;&lt; 3) | 0 for field 3.
  /// </summary>
  private static void WriteGM_TradeLockFail(object t, global::ProtoBuf.ProtoWriter writer)
  {
    // The check compares the exact runtime type, not assignability, so a subclass instance is
    // rejected even though the casts below would accept it. t must be non-null because GetType is
    // called on it.
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_TradeLockFail))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_TradeLockFail),
          t.GetType());
    }
    // Field 1 is written even when result is zero, so the output always holds at least a header
    // byte and one value byte. A negative result is sign-extended to a 10-byte varint by the
    // protobuf int32 encoding, so -1 costs 11 bytes with its header.
    int num1 = ((global::PBMessage.GM_TradeLockFail)t).result;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
    int num2 = ((global::PBMessage.GM_TradeLockFail)t).packid;
    // A zero packid is skipped. A reader that finds no field 2 keeps whatever packid the object
    // already holds, so the bytes cannot tell an explicit zero from an absent value.
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    }
    int num3 = ((global::PBMessage.GM_TradeLockFail)t).grid;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
    }
    // Writes out, after the known fields, the fields that ReadGM_TradeLockFail stored through
    // AppendExtensionData because it did not recognise their numbers. This lets unknown data
    // survive a read/write round trip.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Fills a GM_TradeLockFail from the reader. obj may be an existing instance, which is then
  /// overwritten field by field. If obj is null, an instance is created at the first field or at
  /// the end. The return value is never null.
  /// </summary>
  private static object ReadGM_TradeLockFail(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    // ReadFieldHeader returns the next field number, and a value of zero or less ends the loop at
    // the end of the input or of the enclosing sub-item. Fields may arrive in any order. A
    // repeated number simply overwrites the earlier value, so the last one wins.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        // Every branch repeats this lazy creation because any field may be the first one read.
        // NoteObject registers the new instance with the reader before any value is stored into
        // it.
        if (obj == null)
        {
          global::PBMessage.GM_TradeLockFail _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLockFail(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLockFail)obj).result = reader.ReadInt32();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLockFail _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLockFail(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLockFail)obj).packid = reader.ReadInt32();
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLockFail _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLockFail(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLockFail)obj).grid = reader.ReadInt32();
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLockFail _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLockFail(),
              reader);
          obj = _tmp;
        }
        // Any field number other than 1, 2 or 3 is kept in the object's extension storage rather
        // than dropped. WriteGM_TradeLockFail appends it again on output.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    // A message with no fields, such as a zero-length sub-item, still yields a new instance, so
    // callers never receive null.
    if (obj == null)
    {
      global::PBMessage.GM_TradeLockFail _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_TradeLockFail(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_TradeLogItem as three varint fields, each written even when zero. gmid is a
  /// long written with WriteInt64, while type and count are ints. WriteGM_TradeLogRecord calls this
  /// for every entry of contenta and contentb, inside a length-prefixed sub-item that the caller
  /// opens and closes.
  /// </summary>
  private static void WriteGM_TradeLogItem(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_TradeLogItem))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_TradeLogItem),
          t.GetType());
    }
    // Example: gmid 300 encodes as header 08 followed by AC 02. 300 is 0x12C: its low seven bits
    // 0x2C get the continuation bit to make 0xAC, and 300 >> 7 = 2 follows as 02.
    long num1 = ((global::PBMessage.GM_TradeLogItem)t).gmid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num1, writer);
    int num2 = ((global::PBMessage.GM_TradeLogItem)t).type;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    int num3 = ((global::PBMessage.GM_TradeLogItem)t).count;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_TradeLogItem with the same field loop as the other readers. When
  /// ReadGM_TradeLogRecord calls it, obj is null and the reader is bounded to the item's sub-item.
  /// The loop therefore stops at the item's end instead of consuming the rest of the record.
  /// </summary>
  private static object ReadGM_TradeLogItem(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogItem _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogItem(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogItem)obj).gmid = reader.ReadInt64();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogItem _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogItem(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogItem)obj).type = reader.ReadInt32();
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogItem _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogItem(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogItem)obj).count = reader.ReadInt32();
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogItem _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogItem(),
              reader);
          obj = _tmp;
        }
        // Unknown numbers inside an item go into the item's own extension data, not into that of
        // the enclosing record.
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    if (obj == null)
    {
      global::PBMessage.GM_TradeLogItem _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_TradeLogItem(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_TradeLogRecord as seven scalar fields, then two optional nested peer messages,
  /// then two repeated item lists. Scalars 1 to 7 are written even when zero. tradeid, tradetime,
  /// silvera and silverb are 64-bit varints and the rest are 32-bit. Nested values use
  /// WireType.String, the protobuf length-delimited type, so each one is preceded by its byte
  /// length.
  /// </summary>
  private static void WriteGM_TradeLogRecord(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_TradeLogRecord))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_TradeLogRecord),
          t.GetType());
    }
    long num1 = ((global::PBMessage.GM_TradeLogRecord)t).tradeid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num1, writer);
    int num2 = ((global::PBMessage.GM_TradeLogRecord)t).serverid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    long num3 = ((global::PBMessage.GM_TradeLogRecord)t).tradetime;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num3, writer);
    int num4 = ((global::PBMessage.GM_TradeLogRecord)t).rolea;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
    int num5 = ((global::PBMessage.GM_TradeLogRecord)t).roleb;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
    long num6 = ((global::PBMessage.GM_TradeLogRecord)t).silvera;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num6, writer);
    long num7 = ((global::PBMessage.GM_TradeLogRecord)t).silverb;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num7, writer);
    // A null peerainfo writes nothing for field 8. On reading, the record's peerainfo then stays
    // as the target object already had it.
    global::PBMessage.GMTradePeerInfo peerAInfo = ((global::PBMessage.GM_TradeLogRecord)t).peerainfo;
    if (peerAInfo != null)
    {
      // The header for field 8 as length-delimited is (8 << 3) | 2 = 0x42.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
      // StartSubItem and EndSubItem must be paired with the same token around exactly one nested
      // write. The length prefix of the nested bytes is settled when EndSubItem runs, so skipping
      // it leaves the writer with an open sub-item.
      global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoWriter.StartSubItem(peerAInfo, writer);
      WriteGMTradePeerInfo(peerAInfo, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, writer);
    }
    // peerbinfo goes out the same way under field 9, whose header is (9 << 3) | 2 = 0x4A. It
    // always follows peerainfo in the output.
    global::PBMessage.GMTradePeerInfo peerBInfo = ((global::PBMessage.GM_TradeLogRecord)t).peerbinfo;
    if (peerBInfo != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
      global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoWriter.StartSubItem(peerBInfo, writer);
      WriteGMTradePeerInfo(peerBInfo, writer);
      global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, writer);
    }
    // Each list entry is written as its own field 10 occurrence with its own length prefix, in
    // list order. An empty list and a null list both write nothing, so a reader sees the two cases
    // the same way.
    global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem> contentA = ((global::PBMessage.GM_TradeLogRecord)t).contenta;
    if (contentA != null)
    {
      global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem>.Enumerator enum1 = contentA.GetEnumerator();
      while (enum1.MoveNext())
      {
        global::PBMessage.GM_TradeLogItem _item1 = (global::PBMessage.GM_TradeLogItem)enum1.Current;
        {
          // Field 10 as length-delimited has the header (10 << 3) | 2 = 0x52. Field 11 below uses
          // 0x5A.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoWriter.StartSubItem(_item1, writer);
          WriteGM_TradeLogItem(_item1, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, writer);
        }
      }
    }
    global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem> contentB = ((global::PBMessage.GM_TradeLogRecord)t).contentb;
    if (contentB != null)
    {
      global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem>.Enumerator enum2 = contentB.GetEnumerator();
      while (enum2.MoveNext())
      {
        global::PBMessage.GM_TradeLogItem _item1 = (global::PBMessage.GM_TradeLogItem)enum2.Current;
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoWriter.StartSubItem(_item1, writer);
          WriteGM_TradeLogItem(_item1, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, writer);
        }
      }
    }
    // Unknown fields kept from an earlier read come last, after every field 11 entry.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_TradeLogRecord. Fields 1 to 7 are assigned directly. Fields 8 and 9 are read as
  /// nested GMTradePeerInfo messages, and fields 10 and 11 are read as runs of GM_TradeLogItem
  /// entries. Any other number goes to extension data. Each nested read sits between StartSubItem
  /// and EndSubItem, so the inner reader stops at the nested message's end and control returns to
  /// this loop.
  /// </summary>
  private static object ReadGM_TradeLogRecord(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).tradeid = reader.ReadInt64();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).serverid = reader.ReadInt32();
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).tradetime = reader.ReadInt64();
      }
      else if (field == 4)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).rolea = reader.ReadInt32();
      }
      else if (field == 5)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).roleb = reader.ReadInt32();
      }
      else if (field == 6)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).silvera = reader.ReadInt64();
      }
      else if (field == 7)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeLogRecord)obj).silverb = reader.ReadInt64();
      }
      else if (field == 8)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        global::PBMessage.GM_TradeLogRecord record = (global::PBMessage.GM_TradeLogRecord)obj;
        // The peer already on the record is passed in. A second occurrence of field 8 therefore
        // hands ReadGMTradePeerInfo the earlier object instead of null.
        global::PBMessage.GMTradePeerInfo existing = record.peerainfo;
        // StartSubItem reads the length prefix and limits the reader to that many bytes.
        // EndSubItem with the same token must follow the nested read so that reading resumes in
        // the record just after the peer.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        global::PBMessage.GMTradePeerInfo peer = (global::PBMessage.GMTradePeerInfo)ReadGMTradePeerInfo(existing, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        // Only a non-null result replaces peerainfo. Otherwise the field keeps its previous value.
        if (peer != null)
        {
          record.peerainfo = peer;
        }
      }
      else if (field == 9)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        // Field 9 mirrors field 8 for peerbinfo: the existing peer is passed in, and the field is
        // only replaced by a non-null result.
        global::PBMessage.GM_TradeLogRecord record = (global::PBMessage.GM_TradeLogRecord)obj;
        global::PBMessage.GMTradePeerInfo existing = record.peerbinfo;
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        global::PBMessage.GMTradePeerInfo peer = (global::PBMessage.GMTradePeerInfo)ReadGMTradePeerInfo(existing, reader);
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        if (peer != null)
        {
          record.peerbinfo = peer;
        }
      }
      else if (field == 10)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem> list = ((global::PBMessage.GM_TradeLogRecord)obj).contenta;
        if (list == null)
        {
          list = new global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem>();
        }
        // FieldNumber is the number just read by the outer loop (10 here). It is kept so the loop
        // below can go on consuming consecutive entries with that same number.
        int num1 = ((global::ProtoBuf.ProtoReader)reader).FieldNumber;
        // The outer loop has already consumed the first entry's header, hence the do/while.
        // TryReadFieldHeader takes the next header only if it is field 10 again, and otherwise
        // leaves it for the outer loop. Example: the headers 10, 10, 11, 10 read two items here,
        // then field 11, then one more item in a later pass.
        do
        {
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // Each entry is read from null, so ReadGM_TradeLogItem creates a fresh instance for
          // every element.
          global::PBMessage.GM_TradeLogItem item = (global::PBMessage.GM_TradeLogItem)ReadGM_TradeLogItem(null, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          list.Add(item);
        }
        while (reader.TryReadFieldHeader(num1));
      }
      else if (field == 11)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem> list = ((global::PBMessage.GM_TradeLogRecord)obj).contentb;
        if (list == null)
        {
          list = new global::System.Collections.Generic.List<global::PBMessage.GM_TradeLogItem>();
        }
        // The same run-reading pattern applies to the field 11 entries, keyed on 11.
        int num1 = ((global::ProtoBuf.ProtoReader)reader).FieldNumber;
        do
        {
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          global::PBMessage.GM_TradeLogItem item = (global::PBMessage.GM_TradeLogItem)ReadGM_TradeLogItem(null, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          list.Add(item);
        }
        while (reader.TryReadFieldHeader(num1));
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeLogRecord _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeLogRecord(),
              reader);
          obj = _tmp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    // A record with no fields at all comes back as a new instance rather than null.
    if (obj == null)
    {
      global::PBMessage.GM_TradeLogRecord _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_TradeLogRecord(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_TradeMessage. tradeid is always written as a 64-bit varint in field 1, and
  /// peerid is written in field 2 only when non-zero, followed by unknown fields. Example: tradeid
  /// 300 and peerid 0 give 08 AC 02 and nothing for field 2.
  /// </summary>
  private static void WriteGM_TradeMessage(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_TradeMessage))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_TradeMessage),
          t.GetType());
    }
    long num1 = ((global::PBMessage.GM_TradeMessage)t).tradeid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt64(num1, writer);
    int num2 = ((global::PBMessage.GM_TradeMessage)t).peerid;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_TradeMessage with the same lazy-creation loop. When field 2 is missing, peerid
  /// stays at whatever the new or passed-in object already holds. A reused obj with a non-zero
  /// peerid therefore keeps it.
  /// </summary>
  private static object ReadGM_TradeMessage(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeMessage _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeMessage(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeMessage)obj).tradeid = reader.ReadInt64();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeMessage _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeMessage(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_TradeMessage)obj).peerid = reader.ReadInt32();
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_TradeMessage _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_TradeMessage(),
              reader);
          obj = _tmp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    if (obj == null)
    {
      global::PBMessage.GM_TradeMessage _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_TradeMessage(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes one GM_treaReward as typeId and typeNum, both written even when zero. It is the
  /// element writer for the rewards list of GM_treasureAllReward.
  /// </summary>
  private static void WriteGM_treaReward(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_treaReward))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_treaReward),
          t.GetType());
    }
    int num1 = ((global::PBMessage.GM_treaReward)t).typeId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
    int num2 = ((global::PBMessage.GM_treaReward)t).typeNum;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_treaReward. For a list element, obj is null and the reader is bounded to that
  /// element's sub-item, so the loop ends at the element's end.
  /// </summary>
  private static object ReadGM_treaReward(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treaReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treaReward(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treaReward)obj).typeId = reader.ReadInt32();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treaReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treaReward(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treaReward)obj).typeNum = reader.ReadInt32();
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_treaReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treaReward(),
              reader);
          obj = _tmp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    if (obj == null)
    {
      global::PBMessage.GM_treaReward _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_treaReward(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_treasureAllReward. roleID and gold are always written as varints in fields 1
  /// and 2. Each reward then follows as a separate length-delimited field 3 entry, and unknown
  /// fields come last.
  /// </summary>
  private static void WriteGM_treasureAllReward(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_treasureAllReward))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_treasureAllReward),
          t.GetType());
    }
    int num1 = ((global::PBMessage.GM_treasureAllReward)t).roleID;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
    int num2 = ((global::PBMessage.GM_treasureAllReward)t).gold;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    // A null list writes no field 3 at all. A list of two rewards produces two field 3
    // occurrences, each with header (3 << 3) | 2 = 0x1A followed by that reward's length and
    // bytes.
    global::System.Collections.Generic.List<global::PBMessage.GM_treaReward> rewards = ((global::PBMessage.GM_treasureAllReward)t).rewards;
    if (rewards != null)
    {
      global::System.Collections.Generic.List<global::PBMessage.GM_treaReward>.Enumerator enum1 = rewards.GetEnumerator();
      while (enum1.MoveNext())
      {
        global::PBMessage.GM_treaReward _item1 = (global::PBMessage.GM_treaReward)enum1.Current;
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoWriter.StartSubItem(_item1, writer);
          WriteGM_treaReward(_item1, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, writer);
        }
      }
    }
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_treasureAllReward. Fields 1 and 2 are assigned directly. Each run of field 3
  /// entries is read one element at a time through ReadGM_treaReward.
  /// </summary>
  private static object ReadGM_treasureAllReward(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureAllReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureAllReward(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treasureAllReward)obj).roleID = reader.ReadInt32();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureAllReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureAllReward(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treasureAllReward)obj).gold = reader.ReadInt32();
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureAllReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureAllReward(),
              reader);
          obj = _tmp;
        }
        global::System.Collections.Generic.List<global::PBMessage.GM_treaReward> list = ((global::PBMessage.GM_treasureAllReward)obj).rewards;
        if (list == null)
        {
          list = new global::System.Collections.Generic.List<global::PBMessage.GM_treaReward>();
        }
        // This is the same run loop keyed on 3. TryReadFieldHeader stops as soon as the next
        // header has a different number or the input ends.
        int num1 = ((global::ProtoBuf.ProtoReader)reader).FieldNumber;
        do
        {
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
          // A null obj gives each element its own new GM_treaReward.
          global::PBMessage.GM_treaReward item = (global::PBMessage.GM_treaReward)ReadGM_treaReward(null, reader);
          global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
          list.Add(item);
        }
        while (reader.TryReadFieldHeader(num1));
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureAllReward _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureAllReward(),
              reader);
          obj = _tmp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    if (obj == null)
    {
      global::PBMessage.GM_treasureAllReward _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_treasureAllReward(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_treasureData as treasureId, posX and posY in fields 1 to 3, all written even
  /// when zero, followed by unknown fields.
  /// </summary>
  private static void WriteGM_treasureData(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_treasureData))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_treasureData),
          t.GetType());
    }
    int num1 = ((global::PBMessage.GM_treasureData)t).treasureId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
    // posX and posY are plain int32 varints, not zigzag-encoded. A negative coordinate such as -1
    // therefore takes 10 value bytes, while 1 takes one.
    int num2 = ((global::PBMessage.GM_treasureData)t).posX;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    int num3 = ((global::PBMessage.GM_treasureData)t).posY;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
  
  /// <summary>
  /// Reads a GM_treasureData. Repeated numbers overwrite earlier values and unknown numbers go to
  /// extension data. A message with no fields still yields a new instance.
  /// </summary>
  private static object ReadGM_treasureData(object obj, global::ProtoBuf.ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      if (field == 1)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureData _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureData(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treasureData)obj).treasureId = reader.ReadInt32();
      }
      else if (field == 2)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureData _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureData(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treasureData)obj).posX = reader.ReadInt32();
      }
      else if (field == 3)
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureData _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureData(),
              reader);
          obj = _tmp;
        }
        ((global::PBMessage.GM_treasureData)obj).posY = reader.ReadInt32();
      }
      else
      {
        if (obj == null)
        {
          global::PBMessage.GM_treasureData _tmp;
          global::ProtoBuf.ProtoReader.NoteObject(
              _tmp = new global::PBMessage.GM_treasureData(),
              reader);
          obj = _tmp;
        }
        reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
      }
    }
    if (obj == null)
    {
      global::PBMessage.GM_treasureData _tmp;
      global::ProtoBuf.ProtoReader.NoteObject(
          _tmp = new global::PBMessage.GM_treasureData(),
          reader);
      obj = _tmp;
    }
    return obj;
  }
  
  /// <summary>
  /// Serializes a GM_tReward as roleid, cdkeyType and rewardId in fields 1 to 3, each written even
  /// when zero. It uses the same exact-type check as the other writers.
  /// </summary>
  private static void WriteGM_tReward(object t, global::ProtoBuf.ProtoWriter writer)
  {
    if ((object)t.GetType()
        != (object)typeof(global::PBMessage.GM_tReward))
    {
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
          typeof(global::PBMessage.GM_tReward),
          t.GetType());
    }
    int num1 = ((global::PBMessage.GM_tReward)t).roleid;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
    int num2 = ((global::PBMessage.GM_tReward)t).cdkeyType;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
    int num3 = ((global::PBMessage.GM_tReward)t).rewardId;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
    // Unknown fields attached to the object are written last, after field 3.
    global::ProtoBuf.ProtoWriter.AppendExtensionData(
        (global::ProtoBuf.IExtensible)t,
        writer);
  }
}
