public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {

  /// <summary>
  /// Writes a GM_UPDATE_EXP as protobuf fields 1, 2 and 3 in ascending order, each as a varint,
  /// then appends any extension data the instance carries. Every field is written even when its
  /// value is zero, so ReadGM_UPDATE_EXP gets all three values back.
  /// </summary>
  private static void WriteGM_UPDATE_EXP(object a, ProtoBuf.ProtoWriter b) {
    // The check compares exact runtime types, so an instance of a derived type is rejected with an
    // exception instead of being written as this message. Because the check comes first, nothing
    // has been written to b when it throws.
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_EXP)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_EXP), a.GetType());
    int fieldValue = ((global::PBMessage.GM_UPDATE_EXP)(a)).exp;
    // The header packs field number and wire type as (1 << 3) | 0, which gives the single byte
    // 0x08. With exp = 300 the whole field encodes as 08 AC 02, because 300 needs two seven-bit
    // varint groups.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    // WriteInt32 follows the standard protobuf int32 varint encoding, so a negative exp such as -1
    // takes ten bytes on the wire instead of one.
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    int fieldValue0 = ((global::PBMessage.GM_UPDATE_EXP)(a)).expup;
    // Field 2 gets header byte 0x10 and field 3 gets 0x18. These numbers must match the case
    // labels in ReadGM_UPDATE_EXP. Otherwise a value would land in the wrong member or be kept as
    // extension data.
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue0, b);
    int fieldValue1 = ((global::PBMessage.GM_UPDATE_EXP)(a)).level;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue1, b);
    // Unknown fields kept on the instance during a read are written back after the known fields.
    // This lets data from field numbers this serializer does not list survive a read-then-write
    // cycle.
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_EXP)(a)), b);
  }

  /// <summary>
  /// Reads a GM_UPDATE_EXP from b into a, or into a new instance when a is null, and returns it.
  /// Passing an existing instance merges: fields present in the input overwrite members, and absent
  /// fields keep whatever a already held.
  /// </summary>
  private static object ReadGM_UPDATE_EXP(object a, ProtoBuf.ProtoReader b) {
    int num;
    // ReadFieldHeader yields the next field number and returns zero at the end of the message,
    // which ends the loop. An empty message skips the loop entirely.
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        // Any field number other than 1, 2 or 3 ends up here. The instance is created first so the
        // unknown field has an object to be stored on, and WriteGM_UPDATE_EXP later appends that
        // data back.
        default:
          // Creation waits until a field is actually met. NoteObject is called right after
          // construction, so the reader is told about the same instance that this method fills and
          // returns.
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_EXP(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_EXP)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_EXP(), b);
            ((global::PBMessage.GM_UPDATE_EXP)(a)).exp = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_EXP(), b);
            ((global::PBMessage.GM_UPDATE_EXP)(a)).expup = b.ReadInt32();
            break;
          }
        case 3:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_EXP(), b);
            ((global::PBMessage.GM_UPDATE_EXP)(a)).level = b.ReadInt32();
            break;
          }
      }
    }
    // This runs when the input held no fields and a was null. Creating the instance here means the
    // method never returns null, and an empty message yields an object holding the constructor's
    // defaults.
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_EXP(), b);
    return a;
  }

  /// <summary>
  /// GM_UPDATE_GOLD carries a single int32, gold, as field 1. It follows the same steps as the
  /// other writers here: exact type check, header 0x08, varint value, then stored extension data.
  /// </summary>
  private static void WriteGM_UPDATE_GOLD(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_GOLD)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_GOLD), a.GetType());
    int fieldValue = ((global::PBMessage.GM_UPDATE_GOLD)(a)).gold;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    // A gold value of 0 is still emitted, as the two bytes 08 00, because no step here skips
    // default values.
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_GOLD)(a)), b);
  }

  /// <summary>
  /// Field 1 fills gold and every other field number is kept as extension data. The instance is
  /// created at the first field, or after the loop if the message was empty.
  /// </summary>
  private static object ReadGM_UPDATE_GOLD(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_GOLD(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_GOLD)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_GOLD(), b);
            ((global::PBMessage.GM_UPDATE_GOLD)(a)).gold = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_GOLD(), b);
    return a;
  }

  private static void WriteGM_UPDATE_HP(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_HP)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_HP), a.GetType());
    // hpnow goes out as field 1 and hp as field 2. GM_UPDATE_MP below uses the opposite order,
    // with mp first and mpnow second. The field numbers, not the member names, decide where each
    // value lands when read.
    int fieldValue = ((global::PBMessage.GM_UPDATE_HP)(a)).hpnow;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    int fieldValue0 = ((global::PBMessage.GM_UPDATE_HP)(a)).hp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue0, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_HP)(a)), b);
  }

  /// <summary>
  /// Field 1 fills hpnow and field 2 fills hp. A message holding only 10 02 sets hp to 2 and leaves
  /// hpnow at its constructor value, or at its prior value when an existing instance is passed in.
  /// </summary>
  private static object ReadGM_UPDATE_HP(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_HP(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_HP)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_HP(), b);
            ((global::PBMessage.GM_UPDATE_HP)(a)).hpnow = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_HP(), b);
            ((global::PBMessage.GM_UPDATE_HP)(a)).hp = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_HP(), b);
    return a;
  }

  private static void WriteGM_UPDATE_INTELLECT(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_INTELLECT)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_INTELLECT), a.GetType());
    // When intellect is 150 the encoded field is 08 96 01, since values above 127 need a second
    // varint byte.
    int fieldValue = ((global::PBMessage.GM_UPDATE_INTELLECT)(a)).intellect;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_INTELLECT)(a)), b);
  }

  /// <summary>
  /// A field 2 arriving for this one-field message is not an error. It falls into the default
  /// branch and is kept as extension data, then written out again by WriteGM_UPDATE_INTELLECT.
  /// </summary>
  private static object ReadGM_UPDATE_INTELLECT(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_INTELLECT(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_INTELLECT)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_INTELLECT(), b);
            ((global::PBMessage.GM_UPDATE_INTELLECT)(a)).intellect = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_INTELLECT(), b);
    return a;
  }

  private static void WriteGM_UPDATE_MONEY(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_MONEY)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_MONEY), a.GetType());
    // money is a long written with WriteInt64, unlike the int32 fields elsewhere in this class. A
    // value beyond int32 range such as 5000000000 therefore keeps all its bits and encodes as a
    // five-byte varint after the 0x08 header.
    long fieldValue = ((global::PBMessage.GM_UPDATE_MONEY)(a)).money;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt64(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_MONEY)(a)), b);
  }

  /// <summary>
  /// The matching read uses ReadInt64 for field 1, mirroring WriteInt64 above, so amounts larger
  /// than int32 can hold come back unchanged.
  /// </summary>
  private static object ReadGM_UPDATE_MONEY(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MONEY(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_MONEY)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MONEY(), b);
            ((global::PBMessage.GM_UPDATE_MONEY)(a)).money = b.ReadInt64();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MONEY(), b);
    return a;
  }

  private static void WriteGM_UPDATE_MP(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_MP)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_MP), a.GetType());
    // mp is field 1 with header 0x08, and mpnow is field 2 with header 0x10. With mp = 100 and
    // mpnow = 40 the body is 08 64 10 28.
    int fieldValue = ((global::PBMessage.GM_UPDATE_MP)(a)).mp;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    int fieldValue0 = ((global::PBMessage.GM_UPDATE_MP)(a)).mpnow;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue0, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_MP)(a)), b);
  }

  /// <summary>
  /// Reads mp from field 1 and mpnow from field 2. Other numbers go to extension data, and when the
  /// same field repeats the last value read wins.
  /// </summary>
  private static object ReadGM_UPDATE_MP(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MP(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_MP)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MP(), b);
            ((global::PBMessage.GM_UPDATE_MP)(a)).mp = b.ReadInt32();
            break;
          }
        case 2:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MP(), b);
            ((global::PBMessage.GM_UPDATE_MP)(a)).mpnow = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_MP(), b);
    return a;
  }

  private static void WriteGM_UPDATE_SCORE(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_SCORE)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_SCORE), a.GetType());
    // score = 1 encodes as 08 01; any value from 0 to 127 fits in one varint byte after the
    // header.
    int fieldValue = ((global::PBMessage.GM_UPDATE_SCORE)(a)).score;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_SCORE)(a)), b);
  }

  /// <summary>
  /// A message containing only unknown fields still produces an instance: the default branch
  /// creates it before storing the data, so score keeps its initial value.
  /// </summary>
  private static object ReadGM_UPDATE_SCORE(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SCORE(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_SCORE)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SCORE(), b);
            ((global::PBMessage.GM_UPDATE_SCORE)(a)).score = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SCORE(), b);
    return a;
  }

  private static void WriteGM_UPDATE_SPIRIT(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_SPIRIT)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_SPIRIT), a.GetType());
    // A negative spirit such as -1 is written as ten bytes because int32 varints sign-extend to 64
    // bits. A reader that expects positive values must still accept that length.
    int fieldValue = ((global::PBMessage.GM_UPDATE_SPIRIT)(a)).spirit;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_SPIRIT)(a)), b);
  }

  /// <summary>
  /// Field 1 sets spirit. Passing a non-null a updates that object in place, and the same reference
  /// is returned.
  /// </summary>
  private static object ReadGM_UPDATE_SPIRIT(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SPIRIT(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_SPIRIT)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SPIRIT(), b);
            ((global::PBMessage.GM_UPDATE_SPIRIT)(a)).spirit = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_SPIRIT(), b);
    return a;
  }

  private static void WriteGM_UPDATE_STAMINA(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_STAMINA)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_STAMINA), a.GetType());
    // stamina = 128 is the smallest value needing two bytes, and it encodes as 08 80 01.
    int fieldValue = ((global::PBMessage.GM_UPDATE_STAMINA)(a)).stamina;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_STAMINA)(a)), b);
  }

  /// <summary>
  /// The reader loops until ReadFieldHeader returns zero, so stamina takes the value of the last
  /// field 1 in the message.
  /// </summary>
  private static object ReadGM_UPDATE_STAMINA(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STAMINA(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_STAMINA)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STAMINA(), b);
            ((global::PBMessage.GM_UPDATE_STAMINA)(a)).stamina = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STAMINA(), b);
    return a;
  }

  private static void WriteGM_UPDATE_STRENGTH(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_STRENGTH)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_STRENGTH), a.GetType());
    // strength = 200 encodes as 08 C8 01: the low seven bits 0x48 are combined with the
    // continuation flag to give 0xC8, followed by the remaining 1.
    int fieldValue = ((global::PBMessage.GM_UPDATE_STRENGTH)(a)).strength;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_STRENGTH)(a)), b);
  }

  /// <summary>
  /// Only field 1 maps to strength; anything else is kept as extension data on the same instance.
  /// </summary>
  private static object ReadGM_UPDATE_STRENGTH(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STRENGTH(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_STRENGTH)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STRENGTH(), b);
            ((global::PBMessage.GM_UPDATE_STRENGTH)(a)).strength = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_STRENGTH(), b);
    return a;
  }

  private static void WriteGM_UPDATE_TIREDVALUE(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATE_TIREDVALUE)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATE_TIREDVALUE), a.GetType());
    // tiredvalue = 0 is written explicitly as 08 00, so the reader sees field 1 even when the
    // value is zero.
    int fieldValue = ((global::PBMessage.GM_UPDATE_TIREDVALUE)(a)).tiredvalue;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATE_TIREDVALUE)(a)), b);
  }

  /// <summary>
  /// When field 1 is absent, tiredvalue is not touched, so a reused instance keeps its previous
  /// value.
  /// </summary>
  private static object ReadGM_UPDATE_TIREDVALUE(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_TIREDVALUE(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATE_TIREDVALUE)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_TIREDVALUE(), b);
            ((global::PBMessage.GM_UPDATE_TIREDVALUE)(a)).tiredvalue = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATE_TIREDVALUE(), b);
    return a;
  }

  private static void WriteGM_UPDATEFightVal(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATEFightVal)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATEFightVal), a.GetType());
    // fightval = 16384 needs three varint bytes, 80 80 01, because it is 2 to the 14th power, just
    // past the two-byte limit of 16383.
    int fieldValue = ((global::PBMessage.GM_UPDATEFightVal)(a)).fightval;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATEFightVal)(a)), b);
  }

  /// <summary>
  /// Field 1 fills fightval. Like the other readers here, it creates the instance at the first
  /// field of any number.
  /// </summary>
  private static object ReadGM_UPDATEFightVal(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEFightVal(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATEFightVal)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEFightVal(), b);
            ((global::PBMessage.GM_UPDATEFightVal)(a)).fightval = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEFightVal(), b);
    return a;
  }

  private static void WriteGM_UpdateGangRichies(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UpdateGangRichies)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UpdateGangRichies), a.GetType());
    // richies = 127 is the largest value that still fits in one byte after the header, as 08 7F.
    int fieldValue = ((global::PBMessage.GM_UpdateGangRichies)(a)).richies;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UpdateGangRichies)(a)), b);
  }

  /// <summary>
  /// Field 1 sets richies; other field numbers are kept as extension data on the returned instance.
  /// </summary>
  private static object ReadGM_UpdateGangRichies(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UpdateGangRichies(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UpdateGangRichies)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UpdateGangRichies(), b);
            ((global::PBMessage.GM_UpdateGangRichies)(a)).richies = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UpdateGangRichies(), b);
    return a;
  }

  private static void WriteGM_UPDATEHONOR(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UPDATEHONOR)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UPDATEHONOR), a.GetType());
    // honor = 300 encodes as 08 AC 02, the same layout as the exp example above.
    int fieldValue = ((global::PBMessage.GM_UPDATEHONOR)(a)).honor;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UPDATEHONOR)(a)), b);
  }

  /// <summary>
  /// If a is null and the message is empty, the final check creates a fresh GM_UPDATE_HONOR, so
  /// callers always get an instance back.
  /// </summary>
  private static object ReadGM_UPDATEHONOR(object a, ProtoBuf.ProtoReader b) {
    int num;
    while ((num = b.ReadFieldHeader()) > 0) {
      switch (num) {
        default:
          if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEHONOR(), b);
          b.AppendExtensionData(((global::PBMessage.GM_UPDATEHONOR)(a)));
          break;
        case 1:
          {
            if (a == null) ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEHONOR(), b);
            ((global::PBMessage.GM_UPDATEHONOR)(a)).honor = b.ReadInt32();
            break;
          }
      }
    }
    if (a == null)
      ProtoBuf.ProtoReader.NoteObject(a = new global::PBMessage.GM_UPDATEHONOR(), b);
    return a;
  }

  /// <summary>
  /// Writes objectID as field 1 and smallRoleID as field 2, then any stored extension data. With
  /// objectID = 1 and smallRoleID = 2 the body is 08 01 10 02.
  /// </summary>
  private static void WriteGM_UseAssignCard(object a, ProtoBuf.ProtoWriter b) {
    if (a.GetType() != typeof(global::PBMessage.GM_UseAssignCard)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseAssignCard), a.GetType());
    int fieldValue = ((global::PBMessage.GM_UseAssignCard)(a)).objectID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue, b);
    // smallRoleID is emitted after objectID, so the fields stay in ascending field-number order,
    // matching every other writer in this class.
    int fieldValue0 = ((global::PBMessage.GM_UseAssignCard)(a)).smallRoleID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
    ProtoBuf.ProtoWriter.WriteInt32(fieldValue0, b);
    ProtoBuf.ProtoWriter.AppendExtensionData(((global::PBMessage.GM_UseAssignCard)(a)), b);
  }

}
