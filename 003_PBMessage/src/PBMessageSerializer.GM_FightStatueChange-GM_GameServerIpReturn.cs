/*
 * Hand-written protobuf-net serialization for a run of PBMessage types. Each WriteX method checks
 * the exact runtime type, then writes each known field under a fixed field number and wire type.
 * It then appends any extension data the object holds. Each ReadX method loops over field headers,
 * dispatches on the field number and creates the instance lazily on the first field it meets.
 * Fields it does not recognise go into the object's extension store, so they survive a
 * read-then-write round trip. GM_FlashSaleData nests GM_FlashSaleObject elements as
 * length-delimited sub-items, and its Write and Read methods call the GM_FlashSaleObject methods
 * between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
  /// <summary>
  /// Writes GM_FightStatueChange. Field 1 (battlestate) is always emitted, even when false, as a
  /// varint 0 or 1. Field 2 (lastsec) is left out when it is zero, so a zero costs no bytes. A
  /// reader that sees no field 2 simply never assigns lastsec, leaving whatever the constructor
  /// set. For example, battlestate true and lastsec 0 produce only the two bytes 0x08 0x01.
  /// </summary>
  private static void WriteGM_FightStatueChange(object value, ProtoWriter writer)
  {
    // The exact-type comparison rejects subclasses through ThrowUnexpectedSubtype, because this
    // method writes only the fields declared on this type and would silently drop any a subtype
    // adds.
    if (value.GetType() != typeof(PBMessage.GM_FightStatueChange))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FightStatueChange), value.GetType());
    bool battlestate = ((PBMessage.GM_FightStatueChange) value).battlestate;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(battlestate, writer);
    int lastsec = ((PBMessage.GM_FightStatueChange) value).lastsec;
    // Zero is the skipped default here. Only a non-zero lastsec reaches the wire, as header 0x10
    // followed by the varint.
    if (lastsec != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(lastsec, writer);
    }
    // Appending extension data after the known fields re-emits any unknown fields that a Read
    // method stored on this object. Without this step, fields this code does not understand would
    // be lost when a message is read and written again.
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FightStatueChange) value, writer);
  }

  /// <summary>
  /// Reads GM_FightStatueChange. value is either an existing instance to merge into or null. The
  /// loop runs until ReadFieldHeader returns a non-positive key, which marks the end of the message
  /// or of the current sub-item. A field number that appears twice is assigned twice, so the last
  /// occurrence wins.
  /// </summary>
  private static object ReadGM_FightStatueChange(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          // Every branch repeats this lazy creation, so an instance exists before any field or
          // extension data is stored. NoteObject registers the new instance with the reader at the
          // moment it is created.
          if (value == null)
          {
            PBMessage.GM_FightStatueChange instance = new PBMessage.GM_FightStatueChange();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          // Any field number other than 1 or 2 is handed to AppendExtensionData. That call
          // consumes the field's payload from the reader and stores it on the object, so the loop
          // can move on to the next header.
          reader.AppendExtensionData((IExtensible) (PBMessage.GM_FightStatueChange) value);
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FightStatueChange instance = new PBMessage.GM_FightStatueChange();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_FightStatueChange) value).lastsec = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FightStatueChange instance = new PBMessage.GM_FightStatueChange();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FightStatueChange) value).battlestate = reader.ReadBoolean();
      }
    }
    // Empty input yields no headers at all. In that case a fresh instance is still created and
    // returned, so the caller never receives null from a read.
    if (value == null)
    {
      PBMessage.GM_FightStatueChange instance = new PBMessage.GM_FightStatueChange();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FightStatueChange) value;
  }

  /// <summary>
  /// Writes GM_FinishFB: a single unsigned field 1 (fbid), always emitted even when zero, as a
  /// varint after header 0x08. For example, fbid 300 is written as 0x08 0xAC 0x02.
  /// </summary>
  private static void WriteGM_FinishFB(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FinishFB))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FinishFB), value.GetType());
    uint fbid = ((PBMessage.GM_FinishFB) value).fbid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(fbid, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FinishFB) value, writer);
  }

  /// <summary>
  /// Reads GM_FinishFB by the same pattern. Key 1 fills fbid through ReadUInt32, and any other key
  /// is stored as extension data.
  /// </summary>
  private static object ReadGM_FinishFB(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (value == null)
        {
          PBMessage.GM_FinishFB instance = new PBMessage.GM_FinishFB();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        reader.AppendExtensionData((IExtensible) (PBMessage.GM_FinishFB) value);
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FinishFB instance = new PBMessage.GM_FinishFB();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FinishFB) value).fbid = reader.ReadUInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FinishFB instance = new PBMessage.GM_FinishFB();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FinishFB) value;
  }

  /// <summary>
  /// Writes GM_FinishOne: boxCopyCount as field 1, always emitted. Because it is an int32 varint, a
  /// negative count is sign-extended and takes ten bytes on the wire, while small positive counts
  /// take one.
  /// </summary>
  private static void WriteGM_FinishOne(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FinishOne))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FinishOne), value.GetType());
    int boxCopyCount = ((PBMessage.GM_FinishOne) value).boxCopyCount;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(boxCopyCount, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FinishOne) value, writer);
  }

  /// <summary>
  /// Reads GM_FinishOne. Key 1 sets boxCopyCount, and the loop and lazy creation match the other
  /// readers here.
  /// </summary>
  private static object ReadGM_FinishOne(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (value == null)
        {
          PBMessage.GM_FinishOne instance = new PBMessage.GM_FinishOne();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        reader.AppendExtensionData((IExtensible) (PBMessage.GM_FinishOne) value);
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FinishOne instance = new PBMessage.GM_FinishOne();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FinishOne) value).boxCopyCount = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FinishOne instance = new PBMessage.GM_FinishOne();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FinishOne) value;
  }

  /// <summary>
  /// Writes GM_FlashSaleData in field order. Field 1 (lefttime) comes first, then field 2 once for
  /// each list element, then field 3 (totalprise). The two ints are always written, even when zero.
  /// A null or empty objects list contributes nothing, so both read back with no field 2 at all.
  /// </summary>
  private static void WriteGM_FlashSaleData(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FlashSaleData))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FlashSaleData), value.GetType());
    int lefttime = ((PBMessage.GM_FlashSaleData) value).lefttime;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(lefttime, writer);
    List<PBMessage.GM_FlashSaleObject> objects = ((PBMessage.GM_FlashSaleData) value).objects;
    if (objects != null)
    {
      List<PBMessage.GM_FlashSaleObject>.Enumerator enumerator = objects.GetEnumerator();
      while (enumerator.MoveNext())
      {
        PBMessage.GM_FlashSaleObject current = enumerator.Current;
        // Every element gets its own field-2 header with the length-delimited wire type. Messages
        // cannot be packed, so a list of three elements produces three separate field-2 entries.
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // StartSubItem opens a length-prefixed region. EndSubItem closes it and fixes the length
        // once the nested writer has finished. The order of header, StartSubItem, element body and
        // EndSubItem must be kept, or the length prefix would not match the bytes it covers.
        SubItemToken token = ProtoWriter.StartSubItem((object) current, writer);
        PBMessageSerializer.WriteGM_FlashSaleObject(current, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    }
    // totalprise is written after the list. Readers dispatch on the field number, so this order is
    // not required for decoding, but it does keep the byte layout stable.
    int totalprise = ((PBMessage.GM_FlashSaleData) value).totalprise;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(totalprise, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FlashSaleData) value, writer);
  }

  /// <summary>
  /// Reads GM_FlashSaleData. Keys 1 and 3 set the two ints, key 2 collects one or more consecutive
  /// sub-messages, and every other key goes to extension data.
  /// </summary>
  private static object ReadGM_FlashSaleData(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (key != 3)
          {
            if (value == null)
            {
              PBMessage.GM_FlashSaleData instance = new PBMessage.GM_FlashSaleData();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            reader.AppendExtensionData((IExtensible) (PBMessage.GM_FlashSaleData) value);
          }
          else
          {
            if (value == null)
            {
              PBMessage.GM_FlashSaleData instance = new PBMessage.GM_FlashSaleData();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            ((PBMessage.GM_FlashSaleData) value).totalprise = reader.ReadInt32();
          }
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FlashSaleData instance = new PBMessage.GM_FlashSaleData();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          List<PBMessage.GM_FlashSaleObject> gmFlashSaleObjectList = ((PBMessage.GM_FlashSaleData) value).objects ?? new List<PBMessage.GM_FlashSaleObject>();
          // The current field number is kept so the do/while can consume a run of consecutive
          // field-2 entries. TryReadFieldHeader advances only when the next header has that same
          // number. A different header is left in place for the outer loop to dispatch.
          int fieldNumber = reader.FieldNumber;
          do
          {
            List<PBMessage.GM_FlashSaleObject> currentList = gmFlashSaleObjectList;
            // StartSubItem reads the element's length prefix and limits the reader to those bytes.
            // ReadGM_FlashSaleObject is passed null, so it builds a fresh element, and its own
            // header loop stops at that limit. EndSubItem then checks the element was fully
            // consumed and restores the outer limit.
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            List<PBMessage.GM_FlashSaleObject> targetList = currentList;
            PBMessage.GM_FlashSaleObject flashSaleObject = (PBMessage.GM_FlashSaleObject) PBMessageSerializer.ReadGM_FlashSaleObject((object) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            // An element is added only after EndSubItem succeeds, so a truncated or over-long
            // element throws before it is added.
            targetList.Add(flashSaleObject);
          }
          while (reader.TryReadFieldHeader(fieldNumber));
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FlashSaleData instance = new PBMessage.GM_FlashSaleData();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FlashSaleData) value).lefttime = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FlashSaleData instance = new PBMessage.GM_FlashSaleData();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FlashSaleData) value;
  }

  /// <summary>
  /// Writes GM_FlashSaleObject as four int32 varint fields, numbered 1 to 4 in that order, with no
  /// zero-skipping. Every element therefore costs at least eight bytes inside its sub-item. For
  /// example, objectid 7, count 1, prisebefore 100 and prisenow 80 encode as 08 07 10 01 18 64 20
  /// 50.
  /// </summary>
  private static void WriteGM_FlashSaleObject(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FlashSaleObject))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FlashSaleObject), value.GetType());
    int objectid = ((PBMessage.GM_FlashSaleObject) value).objectid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(objectid, writer);
    int count = ((PBMessage.GM_FlashSaleObject) value).count;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(count, writer);
    int prisebefore = ((PBMessage.GM_FlashSaleObject) value).prisebefore;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(prisebefore, writer);
    int prisenow = ((PBMessage.GM_FlashSaleObject) value).prisenow;
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(prisenow, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FlashSaleObject) value, writer);
  }

  /// <summary>
  /// Reads GM_FlashSaleObject, either from a top-level stream or as one element inside
  /// GM_FlashSaleData. When nested, ReadFieldHeader returns zero at the end of the sub-item, which
  /// ends this loop. Keys 1 to 4 map to objectid, count, prisebefore and prisenow.
  /// </summary>
  private static object ReadGM_FlashSaleObject(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (key != 3)
          {
            if (key != 4)
            {
              if (value == null)
              {
                PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
                ProtoReader.NoteObject((object) instance, reader);
                value = (object) instance;
              }
              reader.AppendExtensionData((IExtensible) (PBMessage.GM_FlashSaleObject) value);
            }
            else
            {
              if (value == null)
              {
                PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
                ProtoReader.NoteObject((object) instance, reader);
                value = (object) instance;
              }
              ((PBMessage.GM_FlashSaleObject) value).prisenow = reader.ReadInt32();
            }
          }
          else
          {
            if (value == null)
            {
              PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            ((PBMessage.GM_FlashSaleObject) value).prisebefore = reader.ReadInt32();
          }
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_FlashSaleObject) value).count = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FlashSaleObject) value).objectid = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FlashSaleObject instance = new PBMessage.GM_FlashSaleObject();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FlashSaleObject) value;
  }

  /// <summary>
  /// Writes GM_FlopResult. Field 1 (result) is always emitted, while field 2 (objectID) is left out
  /// when it is zero.
  /// </summary>
  private static void WriteGM_FlopResult(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FlopResult))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FlopResult), value.GetType());
    int result = ((PBMessage.GM_FlopResult) value).result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
    int objectID = ((PBMessage.GM_FlopResult) value).objectID;
    // A zero objectID writes nothing. After a read, the reader cannot tell an explicit zero from
    // an absent value.
    if (objectID != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(objectID, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FlopResult) value, writer);
  }

  /// <summary>
  /// Reads GM_FlopResult. Key 1 sets result, key 2 sets objectID, and other keys go to extension
  /// data.
  /// </summary>
  private static object ReadGM_FlopResult(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (value == null)
          {
            PBMessage.GM_FlopResult instance = new PBMessage.GM_FlopResult();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          reader.AppendExtensionData((IExtensible) (PBMessage.GM_FlopResult) value);
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FlopResult instance = new PBMessage.GM_FlopResult();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_FlopResult) value).objectID = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FlopResult instance = new PBMessage.GM_FlopResult();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FlopResult) value).result = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FlopResult instance = new PBMessage.GM_FlopResult();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FlopResult) value;
  }

  /// <summary>
  /// Writes GM_Friend. id (field 1) is always written. The nine other fields are written only when
  /// they hold a non-zero number or a non-empty name. For example, a friend with id 5, level 3 and
  /// everything else zero or null encodes as 0x08 0x05 0x28 0x03, where 0x28 is field 5 with the
  /// varint wire type.
  /// </summary>
  private static void WriteGM_Friend(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_Friend))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Friend), value.GetType());
    int id = ((PBMessage.GM_Friend) value).id;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(id, writer);
    int title = ((PBMessage.GM_Friend) value).title;
    if (title != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(title, writer);
    }
    string name = ((PBMessage.GM_Friend) value).name;
    // Both a null name and an empty name are skipped. Either way the reader never assigns name, so
    // it keeps the value the constructor gave it.
    if (name != null && name != string.Empty)
    {
      // The name is written length-delimited: header 0x1A, then the UTF-8 byte count, then the
      // bytes.
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    }
    int profession = ((PBMessage.GM_Friend) value).profession;
    if (profession != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(profession, writer);
    }
    int level = ((PBMessage.GM_Friend) value).level;
    if (level != 0)
    {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(level, writer);
    }
    int experience = ((PBMessage.GM_Friend) value).experience;
    if (experience != 0)
    {
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
      ProtoWriter.WriteInt32(experience, writer);
    }
    int pvplevel = ((PBMessage.GM_Friend) value).pvplevel;
    if (pvplevel != 0)
    {
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
      ProtoWriter.WriteInt32(pvplevel, writer);
    }
    int fight = ((PBMessage.GM_Friend) value).fight;
    if (fight != 0)
    {
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
      ProtoWriter.WriteInt32(fight, writer);
    }
    int flag = ((PBMessage.GM_Friend) value).flag;
    if (flag != 0)
    {
      ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
      ProtoWriter.WriteInt32(flag, writer);
    }
    int fb = ((PBMessage.GM_Friend) value).fb;
    if (fb != 0)
    {
      ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
      ProtoWriter.WriteInt32(fb, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_Friend) value, writer);
  }

  /// <summary>
  /// Reads GM_Friend. The nested comparisons map keys 1 to 10 onto id, title, name, profession,
  /// level, experience, pvplevel, fight, flag and fb in that order. Any other positive key is kept
  /// as extension data. Fields missing from the stream are left untouched, which matters when an
  /// existing instance is passed in to merge.
  /// </summary>
  private static object ReadGM_Friend(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (key != 3)
          {
            if (key != 4)
            {
              if (key != 5)
              {
                if (key != 6)
                {
                  if (key != 7)
                  {
                    if (key != 8)
                    {
                      if (key != 9)
                      {
                        if (key != 10)
                        {
                          if (value == null)
                          {
                            PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                            ProtoReader.NoteObject((object) instance, reader);
                            value = (object) instance;
                          }
                          reader.AppendExtensionData((IExtensible) (PBMessage.GM_Friend) value);
                        }
                        else
                        {
                          if (value == null)
                          {
                            PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                            ProtoReader.NoteObject((object) instance, reader);
                            value = (object) instance;
                          }
                          ((PBMessage.GM_Friend) value).fb = reader.ReadInt32();
                        }
                      }
                      else
                      {
                        if (value == null)
                        {
                          PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                          ProtoReader.NoteObject((object) instance, reader);
                          value = (object) instance;
                        }
                        ((PBMessage.GM_Friend) value).flag = reader.ReadInt32();
                      }
                    }
                    else
                    {
                      if (value == null)
                      {
                        PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                        ProtoReader.NoteObject((object) instance, reader);
                        value = (object) instance;
                      }
                      ((PBMessage.GM_Friend) value).fight = reader.ReadInt32();
                    }
                  }
                  else
                  {
                    if (value == null)
                    {
                      PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                      ProtoReader.NoteObject((object) instance, reader);
                      value = (object) instance;
                    }
                    ((PBMessage.GM_Friend) value).pvplevel = reader.ReadInt32();
                  }
                }
                else
                {
                  if (value == null)
                  {
                    PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                    ProtoReader.NoteObject((object) instance, reader);
                    value = (object) instance;
                  }
                  ((PBMessage.GM_Friend) value).experience = reader.ReadInt32();
                }
              }
              else
              {
                if (value == null)
                {
                  PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                  ProtoReader.NoteObject((object) instance, reader);
                  value = (object) instance;
                }
                ((PBMessage.GM_Friend) value).level = reader.ReadInt32();
              }
            }
            else
            {
              if (value == null)
              {
                PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
                ProtoReader.NoteObject((object) instance, reader);
                value = (object) instance;
              }
              ((PBMessage.GM_Friend) value).profession = reader.ReadInt32();
            }
          }
          else
          {
            if (value == null)
            {
              PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            // The name is assigned only when ReadString returns a non-null string. Otherwise the
            // name already on the object stays as it is.
            PBMessage.GM_Friend gmFriend = (PBMessage.GM_Friend) value;
            string str = reader.ReadString();
            if (str != null)
              gmFriend.name = str;
          }
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_Friend) value).title = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_Friend) value).id = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_Friend instance = new PBMessage.GM_Friend();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_Friend) value;
  }

  /// <summary>
  /// Writes GM_FriendFBState: playerid, friendid and infb as int32 fields 1 to 3, always emitted
  /// even when zero. A zero infb is therefore sent explicitly rather than omitted.
  /// </summary>
  private static void WriteGM_FriendFBState(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FriendFBState))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FriendFBState), value.GetType());
    int playerid = ((PBMessage.GM_FriendFBState) value).playerid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(playerid, writer);
    int friendid = ((PBMessage.GM_FriendFBState) value).friendid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(friendid, writer);
    int infb = ((PBMessage.GM_FriendFBState) value).infb;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(infb, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FriendFBState) value, writer);
  }

  /// <summary>
  /// Reads GM_FriendFBState. Keys 1, 2 and 3 fill playerid, friendid and infb, and other keys go to
  /// extension data.
  /// </summary>
  private static object ReadGM_FriendFBState(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (key != 3)
          {
            if (value == null)
            {
              PBMessage.GM_FriendFBState instance = new PBMessage.GM_FriendFBState();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            reader.AppendExtensionData((IExtensible) (PBMessage.GM_FriendFBState) value);
          }
          else
          {
            if (value == null)
            {
              PBMessage.GM_FriendFBState instance = new PBMessage.GM_FriendFBState();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            ((PBMessage.GM_FriendFBState) value).infb = reader.ReadInt32();
          }
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FriendFBState instance = new PBMessage.GM_FriendFBState();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_FriendFBState) value).friendid = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FriendFBState instance = new PBMessage.GM_FriendFBState();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FriendFBState) value).playerid = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FriendFBState instance = new PBMessage.GM_FriendFBState();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FriendFBState) value;
  }

  /// <summary>
  /// Writes GM_FriendLoginState with the same layout as GM_FriendFBState, except that field 3 is
  /// online. All three ints are always written.
  /// </summary>
  private static void WriteGM_FriendLoginState(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_FriendLoginState))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_FriendLoginState), value.GetType());
    int playerid = ((PBMessage.GM_FriendLoginState) value).playerid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(playerid, writer);
    int friendid = ((PBMessage.GM_FriendLoginState) value).friendid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(friendid, writer);
    int online = ((PBMessage.GM_FriendLoginState) value).online;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(online, writer);
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_FriendLoginState) value, writer);
  }

  /// <summary>
  /// Reads GM_FriendLoginState. Keys 1 to 3 set playerid, friendid and online, and the loop and
  /// fallback creation match the other readers.
  /// </summary>
  private static object ReadGM_FriendLoginState(object value, ProtoReader reader)
  {
    int key;
    while ((key = reader.ReadFieldHeader()) > 0)
    {
      if (key != 1)
      {
        if (key != 2)
        {
          if (key != 3)
          {
            if (value == null)
            {
              PBMessage.GM_FriendLoginState instance = new PBMessage.GM_FriendLoginState();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            reader.AppendExtensionData((IExtensible) (PBMessage.GM_FriendLoginState) value);
          }
          else
          {
            if (value == null)
            {
              PBMessage.GM_FriendLoginState instance = new PBMessage.GM_FriendLoginState();
              ProtoReader.NoteObject((object) instance, reader);
              value = (object) instance;
            }
            ((PBMessage.GM_FriendLoginState) value).online = reader.ReadInt32();
          }
        }
        else
        {
          if (value == null)
          {
            PBMessage.GM_FriendLoginState instance = new PBMessage.GM_FriendLoginState();
            ProtoReader.NoteObject((object) instance, reader);
            value = (object) instance;
          }
          ((PBMessage.GM_FriendLoginState) value).friendid = reader.ReadInt32();
        }
      }
      else
      {
        if (value == null)
        {
          PBMessage.GM_FriendLoginState instance = new PBMessage.GM_FriendLoginState();
          ProtoReader.NoteObject((object) instance, reader);
          value = (object) instance;
        }
        ((PBMessage.GM_FriendLoginState) value).playerid = reader.ReadInt32();
      }
    }
    if (value == null)
    {
      PBMessage.GM_FriendLoginState instance = new PBMessage.GM_FriendLoginState();
      ProtoReader.NoteObject((object) instance, reader);
      value = (object) instance;
    }
    return (object) (PBMessage.GM_FriendLoginState) value;
  }

  /// <summary>
  /// Writes GM_GameServerIpReturn. The result (field 1) and the port (field 4) are always written.
  /// The two strings, fields 2 and 3, are skipped only when null. Unlike the name in GM_Friend, an
  /// empty string is still written, as a header followed by a zero length. For example, an empty
  /// m_ServerIP becomes 0x12 0x00.
  /// </summary>
  private static void WriteGM_GameServerIpReturn(object value, ProtoWriter writer)
  {
    if (value.GetType() != typeof(PBMessage.GM_GameServerIpReturn))
      TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GameServerIpReturn), value.GetType());
    int result = ((PBMessage.GM_GameServerIpReturn) value).m_Result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
    string serverIp = ((PBMessage.GM_GameServerIpReturn) value).m_ServerIP;
    // This is only a null check, so an empty address still reaches the wire and reads back as an
    // empty string rather than an absent field.
    if (serverIp != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(serverIp, writer);
    }
    string password = ((PBMessage.GM_GameServerIpReturn) value).m_Password;
    if (password != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(password, writer);
    }
    int portNumber = ((PBMessage.GM_GameServerIpReturn) value).m_PortNumber;
    // The port is written as a varint after header 0x20. For example, 8080 takes two bytes, 0x90
    // 0x3F.
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(portNumber, writer);
    // Extension data goes last, after field 4. Unknown fields that a reader stored on this object
    // are therefore appended unchanged.
    ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_GameServerIpReturn) value, writer);
  }
}
