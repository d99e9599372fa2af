    /*
     * Reads and writes a group of game messages for protobuf-net as part of a TypeModel subclass.
     * Each Write method first checks the exact runtime type. It then emits every known member as a
     * field header followed by its value, and finally re-emits any unknown fields stored on the
     * object. Each Read method loops over field headers until the reader reports the end of the
     * current message or sub-item. Readers create the target object on the first field, register
     * it with the reader through NoteObject, and still build one when no field arrives, so a read
     * never returns null. Nested lists are written as one length-delimited sub-item per element
     * and read back by calling the element's Read method between StartSubItem and EndSubItem; this
     * is how GM_CDKeyResult reaches GM_CDKEYRewardInfo and, through it, GM_CEKEYRewardObj.
     */
    #pragma warning disable CS1591, CS0612, CS3021, IDE1006
using PBMessage;
  public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// Fills a GM_Buff from the reader, or updates the object passed in when the caller supplies
    /// one. Fields may arrive in any order, and a later occurrence of the same number overwrites
    /// the earlier value. Numbers 1 to 6 and 8 to 12 map to members; there is no case for 7, so an
    /// incoming field 7 goes to the default branch and is kept as extension data.
    /// </summary>
    private static object ReadGM_Buff(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
      // ends the loop; a positive result is the field number. For example, the header byte 0x08
      // means field 1 with varint wire type, so it lands in case 1 and is read into buffId.
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            {
              // The object is created on the first field seen rather than before the loop, so a
              // caller-supplied object is kept and merged into. Every case repeats this guard
              // because any field can be the first one on the wire.
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                // NoteObject registers the new object with the reader before any of its members
                // are read, so the reader knows which object is currently being built.
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).buffId = __pbn__reader.ReadInt32();
              continue;
            }
          // existTime is read with ReadSingle, which reads a 32-bit float; posX, posZ, vecX and
          // vecZ below are read the same way, while the id and count members use integer reads.
          case 2:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).existTime = __pbn__reader.ReadSingle();
              continue;
            }
          case 3:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).repeat_times = __pbn__reader.ReadInt32();
              continue;
            }
          case 4:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).roleID = __pbn__reader.ReadUInt32();
              continue;
            }
          // roleType and skillid, like roleID, are read as unsigned 32-bit values, so a value
          // above int.MaxValue arrives intact instead of turning negative.
          case 5:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).roleType = __pbn__reader.ReadUInt32();
              continue;
            }
          case 6:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).skillid = __pbn__reader.ReadUInt32();
              continue;
            }
          // Numbering jumps from 6 to 8 here; a field 7 on the wire is not read into any member
          // and ends up in extension data.
          case 8:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).posX = __pbn__reader.ReadSingle();
              continue;
            }
          case 9:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).posZ = __pbn__reader.ReadSingle();
              continue;
            }
          case 10:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).vecX = __pbn__reader.ReadSingle();
              continue;
            }
          case 11:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).vecZ = __pbn__reader.ReadSingle();
              continue;
            }
          // time is the only 64-bit member in this message and is read with ReadInt64, so values
          // beyond the int range keep their full width.
          case 12:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_Buff) __pbn__value).time = __pbn__reader.ReadInt64();
              continue;
            }
          // Any number without a case, including 7, is stored on the object through IExtensible so
          // that a later write can emit it again. If the message type does not implement
          // IExtensible, the cast throws InvalidCastException.
          default:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
              continue;
            }
        }
      // Reached with a null value only when no field header was read, for example when the message
      // or sub-item has zero length. An empty GM_Buff is still built and noted, so callers always
      // get a usable object.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_Buff next = new global::PBMessage.GM_Buff();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes GM_Buy: m_roleID as field 1, then each m_buy entry as field 2, then stored extension
    /// data. m_roleID is written even when it is 0, so a zero role id still costs two bytes: header
    /// 0x08 and value 0x00.
    /// </summary>
    private static void WriteGM_Buy(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      // The Type objects are compared exactly, so a subclass of GM_Buy is rejected through
      // ThrowUnexpectedSubtype instead of being written with the base layout and silently losing
      // its extra members.
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_Buy))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_Buy), __pbn__obj.GetType());
      uint mRoleId = ((global::PBMessage.GM_Buy) __pbn__obj).m_roleID;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteUInt32(mRoleId, __pbn__writer);
      System.Collections.Generic.List<global::PBMessage.GM_SingleBuy> mBuy = ((global::PBMessage.GM_Buy) __pbn__obj).m_buy;
      // A null list writes nothing, and an empty list writes nothing either; on the wire both look
      // the same, so a reader cannot tell them apart.
      if (mBuy != null)
      {
        foreach (global::PBMessage.GM_SingleBuy __pb__instance in mBuy)
        {
          // Each element gets its own field-2 header (byte 0x12: field 2, length-delimited) rather
          // than one packed block, so a list of three items produces three headers, each followed
          // by its own length and body.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __pbn__writer);
          // StartSubItem and EndSubItem bracket the nested write so the writer can give the
          // element its length prefix. The token returned here must go to the matching EndSubItem
          // before the next element starts.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__pb__instance, __pbn__writer);
          PBMessageSerializer.WriteGM_SingleBuy(__pb__instance, __pbn__writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, __pbn__writer);
        }
      }
      // Unknown fields captured by an earlier read are appended after the known ones. This lets a
      // read followed by a write keep field numbers that this code has no case for.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_Buy) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Nested ifs act as a switch. Field 1 reads m_roleID, field 2 reads a run of GM_SingleBuy
    /// items, and any other number becomes extension data on the object.
    /// </summary>
    private static object ReadGM_Buy(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_Buy next = new global::PBMessage.GM_Buy();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            // Unknown numbers are kept here in the same way as in the other readers; the cast to
            // IExtensible requires GM_Buy to implement it.
            __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
          }
          else
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_Buy next = new global::PBMessage.GM_Buy();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            // The list is taken from the object, and decoded items are appended to it. A field 2
            // that shows up again after another field therefore adds to the existing entries
            // instead of replacing them.
            System.Collections.Generic.List<global::PBMessage.GM_SingleBuy> mBuy = ((global::PBMessage.GM_Buy) (object) __pbn__value).m_buy;
            if (mBuy == null)
              mBuy = new System.Collections.Generic.List<global::PBMessage.GM_SingleBuy>();
            // num2 records the field number just read, which is always 2 in this branch, so the
            // do-while can keep consuming headers that repeat it.
            int num2 = ((global::ProtoBuf.ProtoReader) (object) __pbn__reader).FieldNumber;
            // The body runs at least once because a field-2 header has already been consumed.
            // TryReadFieldHeader(num2) moves past the next header only if it is also field 2;
            // otherwise it leaves that header for the outer ReadFieldHeader. For example, headers
            // 2, 2, 1 give two items here, and then field 1 is handled by the outer loop.
            do
            {
              System.Collections.Generic.List<global::PBMessage.GM_SingleBuy> gmSingleBuyList = mBuy;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(__pbn__reader);
              // Passing null makes ReadGM_SingleBuy build a new element for every entry. Its own
              // ReadFieldHeader loop stops at the limit set by StartSubItem, so it cannot read
              // past the element's length into the parent's next field.
              global::PBMessage.GM_SingleBuy gmSingleBuy = (global::PBMessage.GM_SingleBuy) PBMessageSerializer.ReadGM_SingleBuy((object) null, __pbn__reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, __pbn__reader);
              gmSingleBuyList.Add(gmSingleBuy);
            }
            while (__pbn__reader.TryReadFieldHeader(num2));
          }
        }
        else
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_Buy next = new global::PBMessage.GM_Buy();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          ((global::PBMessage.GM_Buy) __pbn__value).m_roleID = __pbn__reader.ReadUInt32();
        }
      }
      // Handles an empty GM_Buy message, with no fields at all, by returning a newly built and
      // noted object instead of null.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_Buy next = new global::PBMessage.GM_Buy();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes GM_BuyResult, which has only one list member. When result is null or empty, the
    /// output consists of nothing but stored extension data, if there is any.
    /// </summary>
    private static void WriteGM_BuyResult(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_BuyResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_BuyResult), __pbn__obj.GetType());
      System.Collections.Generic.List<global::PBMessage.GM_SingleResult> result = ((global::PBMessage.GM_BuyResult) __pbn__obj).result;
      if (result != null)
      {
        foreach (global::PBMessage.GM_SingleResult __pb__instance in result)
        {
          // Field 1 with length-delimited wire type gives the header byte 0x0A. It is repeated
          // before every GM_SingleResult, each written through WriteGM_SingleResult inside its own
          // sub-item.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, __pbn__writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__pb__instance, __pbn__writer);
          PBMessageSerializer.WriteGM_SingleResult(__pb__instance, __pbn__writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, __pbn__writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_BuyResult) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Field 1 is the repeated GM_SingleResult list, and every other number is kept as extension
    /// data. The structure matches ReadGM_Buy minus the scalar field.
    /// </summary>
    private static object ReadGM_BuyResult(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_BuyResult next = new global::PBMessage.GM_BuyResult();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
        }
        else
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_BuyResult next = new global::PBMessage.GM_BuyResult();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          // Decoded results go into the list the object already holds, so split runs of field 1
          // accumulate in one list.
          System.Collections.Generic.List<global::PBMessage.GM_SingleResult> result = ((global::PBMessage.GM_BuyResult) (object) __pbn__value).result;
          if (result == null)
            result = new System.Collections.Generic.List<global::PBMessage.GM_SingleResult>();
          // Remembers field number 1 so that the inner loop takes all consecutive field-1 entries
          // in one pass.
          int num2 = ((global::ProtoBuf.ProtoReader) (object) __pbn__reader).FieldNumber;
          // Every pass opens the sub-item, decodes one GM_SingleResult starting from null, closes
          // the sub-item, and then adds it. EndSubItem has to run before the next
          // TryReadFieldHeader so the reader is back at the parent's level.
          do
          {
            System.Collections.Generic.List<global::PBMessage.GM_SingleResult> gmSingleResultList = result;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(__pbn__reader);
            global::PBMessage.GM_SingleResult gmSingleResult = (global::PBMessage.GM_SingleResult) PBMessageSerializer.ReadGM_SingleResult((object) null, __pbn__reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, __pbn__reader);
            gmSingleResultList.Add(gmSingleResult);
          }
          while (__pbn__reader.TryReadFieldHeader(num2));
        }
      }
      if (__pbn__value == null)
      {
        global::PBMessage.GM_BuyResult next = new global::PBMessage.GM_BuyResult();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes GM_BuyTiredResult's three int32 members as fields 1, 2 and 3, always and in that
    /// order, even when they are zero. A negative value is sign-extended to 64 bits in the varint
    /// form, so m_result of -1 takes ten value bytes plus its one-byte header.
    /// </summary>
    private static void WriteGM_BuyTiredResult(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_BuyTiredResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_BuyTiredResult), __pbn__obj.GetType());
      int mResult = ((global::PBMessage.GM_BuyTiredResult) __pbn__obj).m_result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(mResult, __pbn__writer);
      int hasbuyTimes = ((global::PBMessage.GM_BuyTiredResult) __pbn__obj).hasbuy_times;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(hasbuyTimes, __pbn__writer);
      int nextneedgold = ((global::PBMessage.GM_BuyTiredResult) __pbn__obj).nextneedgold;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(nextneedgold, __pbn__writer);
      // Extension data goes last, after the three known fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_BuyTiredResult) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Reads GM_BuyTiredResult. Fields 1, 2 and 3 are read as int32 into m_result, hasbuy_times and
    /// nextneedgold, and any other number is kept as extension data.
    /// </summary>
    private static object ReadGM_BuyTiredResult(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_BuyTiredResult next = new global::PBMessage.GM_BuyTiredResult();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_BuyTiredResult) __pbn__value).m_result = __pbn__reader.ReadInt32();
              continue;
            }
          case 2:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_BuyTiredResult next = new global::PBMessage.GM_BuyTiredResult();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_BuyTiredResult) __pbn__value).hasbuy_times = __pbn__reader.ReadInt32();
              continue;
            }
          case 3:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_BuyTiredResult next = new global::PBMessage.GM_BuyTiredResult();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_BuyTiredResult) __pbn__value).nextneedgold = __pbn__reader.ReadInt32();
              continue;
            }
          // Unknown fields are kept on the object rather than skipped, and the cast requires
          // GM_BuyTiredResult to implement IExtensible.
          default:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_BuyTiredResult next = new global::PBMessage.GM_BuyTiredResult();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
              continue;
            }
        }
      // An empty message still yields a GM_BuyTiredResult, with members left as the new object
      // holds them.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_BuyTiredResult next = new global::PBMessage.GM_BuyTiredResult();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes GM_BuyTopFightTimeRet, which has a single int32 result as field 1. It is written
    /// unconditionally, so the smallest output is the two bytes 0x08 0x00.
    /// </summary>
    private static void WriteGM_BuyTopFightTimeRet(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_BuyTopFightTimeRet))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_BuyTopFightTimeRet), __pbn__obj.GetType());
      int result = ((global::PBMessage.GM_BuyTopFightTimeRet) __pbn__obj).result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, __pbn__writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_BuyTopFightTimeRet) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Field 1 fills result, and anything else becomes extension data. Repeated field-1 headers
    /// overwrite each other, so the last one wins.
    /// </summary>
    private static object ReadGM_BuyTopFightTimeRet(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_BuyTopFightTimeRet next = new global::PBMessage.GM_BuyTopFightTimeRet();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
        }
        else
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_BuyTopFightTimeRet next = new global::PBMessage.GM_BuyTopFightTimeRet();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          ((global::PBMessage.GM_BuyTopFightTimeRet) __pbn__value).result = __pbn__reader.ReadInt32();
        }
      }
      // A zero-length message returns a newly built GM_BuyTopFightTimeRet rather than null.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_BuyTopFightTimeRet next = new global::PBMessage.GM_BuyTopFightTimeRet();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes result as field 1, then each reward as a field-2 sub-item through
    /// WriteGM_CDKEYRewardInfo. That method in turn nests GM_CEKEYRewardObj entries, so a single
    /// message can carry two levels of length-delimited sub-items.
    /// </summary>
    private static void WriteGM_CDKeyResult(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_CDKeyResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_CDKeyResult), __pbn__obj.GetType());
      int result = ((global::PBMessage.GM_CDKeyResult) __pbn__obj).result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, __pbn__writer);
      System.Collections.Generic.List<global::PBMessage.GM_CDKEYRewardInfo> reward = ((global::PBMessage.GM_CDKeyResult) __pbn__obj).reward;
      if (reward != null)
      {
        foreach (global::PBMessage.GM_CDKEYRewardInfo __pb__instance in reward)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __pbn__writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__pb__instance, __pbn__writer);
          PBMessageSerializer.WriteGM_CDKEYRewardInfo(__pb__instance, __pbn__writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, __pbn__writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_CDKeyResult) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Reads GM_CDKeyResult. Field 1 is result, field 2 is a run of GM_CDKEYRewardInfo entries, and
    /// other numbers become extension data.
    /// </summary>
    private static object ReadGM_CDKeyResult(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_CDKeyResult next = new global::PBMessage.GM_CDKeyResult();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
          }
          else
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_CDKeyResult next = new global::PBMessage.GM_CDKeyResult();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            // Rewards are appended to the list the object already holds, so field-2 runs split by
            // other fields all end up in the same list.
            System.Collections.Generic.List<global::PBMessage.GM_CDKEYRewardInfo> reward = ((global::PBMessage.GM_CDKeyResult) (object) __pbn__value).reward;
            if (reward == null)
              reward = new System.Collections.Generic.List<global::PBMessage.GM_CDKEYRewardInfo>();
            // Remembers the current field number (2) for the TryReadFieldHeader loop that follows.
            int num2 = ((global::ProtoBuf.ProtoReader) (object) __pbn__reader).FieldNumber;
            do
            {
              System.Collections.Generic.List<global::PBMessage.GM_CDKEYRewardInfo> cdkeyRewardInfoList = reward;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(__pbn__reader);
              // Each reward is decoded from null inside its own sub-item. ReadGM_CDKEYRewardInfo
              // reads its own nested objs list in the same way before this call returns.
              global::PBMessage.GM_CDKEYRewardInfo cdkeyRewardInfo = (global::PBMessage.GM_CDKEYRewardInfo) PBMessageSerializer.ReadGM_CDKEYRewardInfo((object) null, __pbn__reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, __pbn__reader);
              cdkeyRewardInfoList.Add(cdkeyRewardInfo);
            }
            while (__pbn__reader.TryReadFieldHeader(num2));
          }
        }
        else
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_CDKeyResult next = new global::PBMessage.GM_CDKeyResult();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          ((global::PBMessage.GM_CDKeyResult) __pbn__value).result = __pbn__reader.ReadInt32();
        }
      }
      // An empty GM_CDKeyResult message returns a newly built object rather than null.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_CDKeyResult next = new global::PBMessage.GM_CDKeyResult();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Unlike the other writers here, this one skips gold, money and exp when they are 0. For
    /// example, gold 0, money 50, exp 0 and no objs produce only the two bytes 0x10 0x32. A reader
    /// then leaves gold and exp as a newly built GM_CDKEYRewardInfo holds them.
    /// </summary>
    private static void WriteGM_CDKEYRewardInfo(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_CDKEYRewardInfo))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_CDKEYRewardInfo), __pbn__obj.GetType());
      int gold = ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__obj).gold;
      // A zero gold writes no header at all, so zero and absent are the same on the wire; money
      // and exp below follow the same rule.
      if (gold != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(gold, __pbn__writer);
      }
      int money = ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__obj).money;
      if (money != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __pbn__writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(money, __pbn__writer);
      }
      int exp = ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__obj).exp;
      if (exp != 0)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, __pbn__writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(exp, __pbn__writer);
      }
      // objs is field 4. Each entry is written as a length-delimited sub-item through
      // WriteGM_CEKEYRewardObj, and a null or empty list writes nothing.
      System.Collections.Generic.List<global::PBMessage.GM_CEKEYRewardObj> objs = ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__obj).objs;
      if (objs != null)
      {
        foreach (global::PBMessage.GM_CEKEYRewardObj __pb__instance in objs)
        {
          // Field 4 with length-delimited wire type gives the header byte 0x22, repeated once per
          // reward object.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, __pbn__writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__pb__instance, __pbn__writer);
          PBMessageSerializer.WriteGM_CEKEYRewardObj(__pb__instance, __pbn__writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, __pbn__writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_CDKEYRewardInfo) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Reads GM_CDKEYRewardInfo in switch form. Cases 1 to 3 read int32 values, case 4 reads a run
    /// of nested GM_CEKEYRewardObj entries, and the default keeps unknown fields.
    /// </summary>
    private static object ReadGM_CDKEYRewardInfo(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__value).gold = __pbn__reader.ReadInt32();
              continue;
            }
          case 2:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__value).money = __pbn__reader.ReadInt32();
              continue;
            }
          case 3:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_CDKEYRewardInfo) __pbn__value).exp = __pbn__reader.ReadInt32();
              continue;
            }
          case 4:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              // Reward objects are appended to the list the object already holds, so field-4 runs
              // split by other fields accumulate.
              System.Collections.Generic.List<global::PBMessage.GM_CEKEYRewardObj> objs = ((global::PBMessage.GM_CDKEYRewardInfo) (object) __pbn__value).objs;
              if (objs == null)
                objs = new System.Collections.Generic.List<global::PBMessage.GM_CEKEYRewardObj>();
              // Remembers the current field number (4) so that consecutive field-4 headers are
              // consumed by the inner loop.
              int num2 = ((global::ProtoBuf.ProtoReader) (object) __pbn__reader).FieldNumber;
              do
              {
                System.Collections.Generic.List<global::PBMessage.GM_CEKEYRewardObj> cekeyRewardObjList = objs;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(__pbn__reader);
                // Each element starts from null, so every entry in objs is a separate
                // GM_CEKEYRewardObj read up to the end of its own sub-item.
                global::PBMessage.GM_CEKEYRewardObj cekeyRewardObj = (global::PBMessage.GM_CEKEYRewardObj) PBMessageSerializer.ReadGM_CEKEYRewardObj((object) null, __pbn__reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, __pbn__reader);
                cekeyRewardObjList.Add(cekeyRewardObj);
              }
              while (__pbn__reader.TryReadFieldHeader(num2));
              // When the next header is not field 4, TryReadFieldHeader leaves it unread, and
              // continue hands it back to the outer ReadFieldHeader.
              continue;
            }
          default:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
              continue;
            }
        }
      // A zero-length sub-item still produces a GM_CDKEYRewardInfo, which the caller adds to its
      // reward list.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_CDKEYRewardInfo next = new global::PBMessage.GM_CDKEYRewardInfo();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes connect as field 1, always, even when 0, then each m_reward entry as a field-2
    /// sub-item through WriteGM_tReward, then extension data.
    /// </summary>
    private static void WriteGM_cdkeyRewards(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_cdkeyRewards))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_cdkeyRewards), __pbn__obj.GetType());
      int connect = ((global::PBMessage.GM_cdkeyRewards) __pbn__obj).connect;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(connect, __pbn__writer);
      System.Collections.Generic.List<global::PBMessage.GM_tReward> mReward = ((global::PBMessage.GM_cdkeyRewards) __pbn__obj).m_reward;
      if (mReward != null)
      {
        foreach (global::PBMessage.GM_tReward __pb__instance in mReward)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, __pbn__writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(__pb__instance, __pbn__writer);
          PBMessageSerializer.WriteGM_tReward(__pb__instance, __pbn__writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, __pbn__writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_cdkeyRewards) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Reads GM_cdkeyRewards. Field 1 is connect, field 2 is a run of GM_tReward items, and other
    /// numbers become extension data.
    /// </summary>
    private static object ReadGM_cdkeyRewards(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
      {
        if (num != 1)
        {
          if (num != 2)
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_cdkeyRewards next = new global::PBMessage.GM_cdkeyRewards();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
          }
          else
          {
            if (__pbn__value == null)
            {
              global::PBMessage.GM_cdkeyRewards next = new global::PBMessage.GM_cdkeyRewards();
              global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
              __pbn__value = (object) next;
            }
            System.Collections.Generic.List<global::PBMessage.GM_tReward> mReward = ((global::PBMessage.GM_cdkeyRewards) (object) __pbn__value).m_reward;
            if (mReward == null)
              mReward = new System.Collections.Generic.List<global::PBMessage.GM_tReward>();
            // Remembers field number 2 so the do-while keeps reading consecutive reward entries.
            int num2 = ((global::ProtoBuf.ProtoReader) (object) __pbn__reader).FieldNumber;
            do
            {
              System.Collections.Generic.List<global::PBMessage.GM_tReward> gmTRewardList = mReward;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(__pbn__reader);
              // Each GM_tReward is decoded from null inside its own sub-item, which bounds
              // ReadGM_tReward to that entry's length.
              global::PBMessage.GM_tReward gmTReward = (global::PBMessage.GM_tReward) PBMessageSerializer.ReadGM_tReward((object) null, __pbn__reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token, __pbn__reader);
              gmTRewardList.Add(gmTReward);
            }
            while (__pbn__reader.TryReadFieldHeader(num2));
          }
        }
        else
        {
          if (__pbn__value == null)
          {
            global::PBMessage.GM_cdkeyRewards next = new global::PBMessage.GM_cdkeyRewards();
            global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
            __pbn__value = (object) next;
          }
          ((global::PBMessage.GM_cdkeyRewards) __pbn__value).connect = __pbn__reader.ReadInt32();
        }
      }
      // An empty GM_cdkeyRewards message returns a newly built and noted object.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_cdkeyRewards next = new global::PBMessage.GM_cdkeyRewards();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }

    /// <summary>
    /// Writes objid and count as fields 1 and 2, both always written even when zero, so the
    /// smallest body is the four bytes 0x08 0x00 0x10 0x00; the parent then writes that body after
    /// header 0x22 and length 4.
    /// </summary>
    private static void WriteGM_CEKEYRewardObj(object __pbn__obj, global::ProtoBuf.ProtoWriter __pbn__writer)
    {
      if ((object) __pbn__obj.GetType() != (object) typeof (global::PBMessage.GM_CEKEYRewardObj))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_CEKEYRewardObj), __pbn__obj.GetType());
      int objid = ((global::PBMessage.GM_CEKEYRewardObj) __pbn__obj).objid;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(objid, __pbn__writer);
      int count = ((global::PBMessage.GM_CEKEYRewardObj) __pbn__obj).count;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, __pbn__writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(count, __pbn__writer);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_CEKEYRewardObj) __pbn__obj, __pbn__writer);
    }

    /// <summary>
    /// Reads GM_CEKEYRewardObj. ReadGM_CDKEYRewardInfo calls it with null for each list entry, and
    /// its loop ends at the sub-item limit that caller set up.
    /// </summary>
    private static object ReadGM_CEKEYRewardObj(object __pbn__value, global::ProtoBuf.ProtoReader __pbn__reader)
    {
      int num;
      while ((num = __pbn__reader.ReadFieldHeader()) > 0)
        switch (num)
        {
          case 1:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CEKEYRewardObj next = new global::PBMessage.GM_CEKEYRewardObj();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_CEKEYRewardObj) __pbn__value).objid = __pbn__reader.ReadInt32();
              continue;
            }
          case 2:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CEKEYRewardObj next = new global::PBMessage.GM_CEKEYRewardObj();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              ((global::PBMessage.GM_CEKEYRewardObj) __pbn__value).count = __pbn__reader.ReadInt32();
              continue;
            }
          default:
            {
              if (__pbn__value == null)
              {
                global::PBMessage.GM_CEKEYRewardObj next = new global::PBMessage.GM_CEKEYRewardObj();
                global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
                __pbn__value = (object) next;
              }
              __pbn__reader.AppendExtensionData((global::ProtoBuf.IExtensible) __pbn__value);
              continue;
            }
        }
      // An empty sub-item still yields an object, so a zero-length entry adds a GM_CEKEYRewardObj
      // to the parent's objs list with members left as a new object holds them.
      if (__pbn__value == null)
      {
        global::PBMessage.GM_CEKEYRewardObj next = new global::PBMessage.GM_CEKEYRewardObj();
        global::ProtoBuf.ProtoReader.NoteObject(next, __pbn__reader);
        __pbn__value = (object) next;
      }
      return __pbn__value;
    }
  }
