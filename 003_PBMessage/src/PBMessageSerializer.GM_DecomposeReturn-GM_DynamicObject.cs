/*
 * Hand-coded protobuf-net serialization for a group of message classes, written as one Write and
 * one Read method per message. Each Write checks the runtime type, then writes a field header and
 * value for each field in field-number order, and ends with any extension data. Each Read loops
 * over field headers until the reader returns zero, creating the object on the first field, and
 * routes field numbers it does not know into extension data, so a read-then-write round trip keeps
 * them. The nested GM_ExAppendAttr message is framed with StartSubItem/EndSubItem and handed to
 * its own Write/Read pair.
 */
using ProtoBuf;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// value must be non-null, since GetType on null throws NullReferenceException before any bytes
  /// are written. Fields 1 to 3 are written even when zero, so a reader always sees them on the
  /// wire, while field 4 is optional.
  /// </summary>
  private static void WriteGM_DecomposeReturn(object value, ProtoWriter writer) {
    // The comparison is exact, so a subclass of GM_DecomposeReturn is also passed to
    // ThrowUnexpectedSubtype rather than being written as its base type.
    if (value.GetType() != typeof(GM_DecomposeReturn)) {
      ThrowUnexpectedSubtype(typeof(GM_DecomposeReturn), value.GetType());
    }
    GM_DecomposeReturn message = (GM_DecomposeReturn)value;
    // Variant is the varint wire type. A negative int32 such as -1 still takes the full ten-byte
    // varint under the protobuf encoding, because it is sign-extended to 64 bits.
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.PackID, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.Grid, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.Result, writer);
    string products = message.products;
    // Both null and "" are skipped. A message with products == "" is written as fields 1 to 3
    // only, and reading it back leaves products at whatever the new object's default is.
    if (products != null && products != "") {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      ProtoWriter.WriteString(products, writer);
    }
    // Unknown fields captured by ReadGM_DecomposeReturn are emitted after the known fields, so
    // data from a newer sender survives a pass through this code.
    ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// value is either null or an existing instance to merge into. The loop ends when ReadFieldHeader
  /// returns 0, which marks the end of the current message or sub-item.
  /// </summary>
  private static object ReadGM_DecomposeReturn(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      // The object is only created once a field is actually present. NoteObject registers the new
      // instance with the reader straight after construction, before any of its fields are filled.
      if (value == null) {
        value = new GM_DecomposeReturn();
        ProtoReader.NoteObject(value, reader);
      }
      // If a caller passes a merge target of another type, this cast throws InvalidCastException
      // on the first field.
      GM_DecomposeReturn message = (GM_DecomposeReturn)value;
      switch (field) {
        case 1:
          message.PackID = reader.ReadInt32();
          break;
        case 2:
          message.Grid = reader.ReadInt32();
          break;
        case 3:
          message.Result = reader.ReadInt32();
          break;
        case 4: {
          string products = reader.ReadString();
          // The null guard keeps any existing products value on a merge target instead of
          // overwriting it with null.
          if (products != null) {
            message.products = products;
          }
          break;
        }
        default:
          // Field numbers other than 1 to 4 are kept on the message rather than dropped, which is
          // what lets the matching Write method re-emit them.
          reader.AppendExtensionData(message);
          break;
      }
    }
    // An empty payload, with no fields at all, still yields a fresh GM_DecomposeReturn, so callers
    // get a non-null result for empty input.
    if (value == null) {
      value = new GM_DecomposeReturn();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  private static void WriteGM_DeleteId(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DeleteId)) {
      ThrowUnexpectedSubtype(typeof(GM_DeleteId), value.GetType());
    }
    // GM_DeleteId carries a single int32, which is written unconditionally, so a deleteid of 0
    // still produces a field-1 entry.
    GM_DeleteId message = (GM_DeleteId)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.deleteid, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Same lazy-create loop as the other readers. Only field 1 is recognised, and everything else
  /// goes to extension data.
  /// </summary>
  private static object ReadGM_DeleteId(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DeleteId();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DeleteId message = (GM_DeleteId)value;
      switch (field) {
        case 1:
          message.deleteid = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DeleteId();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  /// <summary>
  /// m_accountID and m_roleID are always written, while m_areaid is optional.
  /// </summary>
  private static void WriteGM_DeleteRoleNotify(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DeleteRoleNotify)) {
      ThrowUnexpectedSubtype(typeof(GM_DeleteRoleNotify), value.GetType());
    }
    GM_DeleteRoleNotify message = (GM_DeleteRoleNotify)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_accountID, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_roleID, writer);
    int areaId = message.m_areaid;
    // Zero is treated as absent here. With m_areaid = 0 only fields 1 and 2 go out, and a reader
    // then leaves m_areaid at its existing or default value rather than setting it explicitly.
    if (areaId != 0) {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(areaId, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
  }

  private static object ReadGM_DeleteRoleNotify(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DeleteRoleNotify();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DeleteRoleNotify message = (GM_DeleteRoleNotify)value;
      switch (field) {
        case 1:
          message.m_accountID = reader.ReadInt32();
          break;
        case 2:
          message.m_roleID = reader.ReadInt32();
          break;
        case 3:
          message.m_areaid = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DeleteRoleNotify();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  /// <summary>
  /// Two unconditional varint fields, packid then grid, followed by extension data.
  /// </summary>
  private static void WriteGM_DesealEquip(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DesealEquip)) {
      ThrowUnexpectedSubtype(typeof(GM_DesealEquip), value.GetType());
    }
    GM_DesealEquip message = (GM_DesealEquip)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.packid, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.grid, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Fields can arrive in any order. Each case assigns its property directly, so a repeated field
  /// number leaves the last value read.
  /// </summary>
  private static object ReadGM_DesealEquip(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DesealEquip();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DesealEquip message = (GM_DesealEquip)value;
      switch (field) {
        case 1:
          message.packid = reader.ReadInt32();
          break;
        case 2:
          message.grid = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DesealEquip();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  private static void WriteGM_DesealEquipReturn(object value, ProtoWriter writer) {
    // The exact-type check runs before the cast so that a mismatched object is reported through
    // ThrowUnexpectedSubtype.
    if (value.GetType() != typeof(GM_DesealEquipReturn)) {
      ThrowUnexpectedSubtype(typeof(GM_DesealEquipReturn), value.GetType());
    }
    GM_DesealEquipReturn message = (GM_DesealEquipReturn)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.result, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.packid, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.grid, writer);
    // The nested attribute message is written only when present, so a null appendattr produces no
    // field 4 at all.
    GM_ExAppendAttr appendattr = message.appendattr;
    if ((object)appendattr != null) {
      // Sub-messages use the length-delimited String wire type. StartSubItem opens a
      // length-prefixed region that EndSubItem closes, so the token from one must be handed to the
      // other with no other writes in between except the nested message.
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(appendattr, writer);
      WriteGM_ExAppendAttr(appendattr, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    int grade = message.grade;
    // grade is omitted when zero, like m_areaid, so a decoded grade of 0 cannot be told apart from
    // one that was never sent.
    if (grade != 0) {
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(grade, writer);
    }
    ProtoWriter.AppendExtensionData(message, writer);
  }

  private static object ReadGM_DesealEquipReturn(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DesealEquipReturn();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DesealEquipReturn message = (GM_DesealEquipReturn)value;
      switch (field) {
        case 1:
          message.result = reader.ReadInt32();
          break;
        case 2:
          message.packid = reader.ReadInt32();
          break;
        case 3:
          message.grid = reader.ReadInt32();
          break;
        case 4: {
          // The current appendattr is passed as the merge target. If field 4 appears twice, the
          // second occurrence updates the same object instead of replacing it.
          GM_ExAppendAttr existing = message.appendattr;
          // ReadGM_ExAppendAttr runs inside this sub-item, so its own ReadFieldHeader loop stops
          // at the sub-item's end rather than consuming the rest of the outer message.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          GM_ExAppendAttr appendattr = (GM_ExAppendAttr)ReadGM_ExAppendAttr(existing, reader);
          ProtoReader.EndSubItem(token, reader);
          // Keeps the existing reference when the nested read yields null.
          if ((object)appendattr != null) {
            message.appendattr = appendattr;
          }
          break;
        }
        case 5:
          message.grade = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    // A message with no fields still produces a non-null GM_DesealEquipReturn whose appendattr
    // stays at its default.
    if (value == null) {
      value = new GM_DesealEquipReturn();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  /// <summary>
  /// A single unconditional int32 field followed by extension data.
  /// </summary>
  private static void WriteGM_DestroyFBReturn(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DestroyFBReturn)) {
      ThrowUnexpectedSubtype(typeof(GM_DestroyFBReturn), value.GetType());
    }
    GM_DestroyFBReturn message = (GM_DestroyFBReturn)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.fbID, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  private static object ReadGM_DestroyFBReturn(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DestroyFBReturn();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DestroyFBReturn message = (GM_DestroyFBReturn)value;
      switch (field) {
        case 1:
          message.fbID = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DestroyFBReturn();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  private static void WriteGM_DissolveTeam(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DissolveTeam)) {
      ThrowUnexpectedSubtype(typeof(GM_DissolveTeam), value.GetType());
    }
    GM_DissolveTeam message = (GM_DissolveTeam)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    // teamID is written as uint32, so values above int.MaxValue, such as 3000000000, encode as a
    // plain five-byte varint with no sign extension.
    ProtoWriter.WriteUInt32(message.teamID, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  private static object ReadGM_DissolveTeam(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DissolveTeam();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DissolveTeam message = (GM_DissolveTeam)value;
      switch (field) {
        case 1:
          // The read side uses ReadUInt32 to match, which keeps the full unsigned range on a round
          // trip.
          message.teamID = reader.ReadUInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DissolveTeam();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  /// <summary>
  /// All three fields are written unconditionally in the order seal, bind, indate, even when zero.
  /// </summary>
  private static void WriteGM_DressBase(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DressBase)) {
      ThrowUnexpectedSubtype(typeof(GM_DressBase), value.GetType());
    }
    GM_DressBase message = (GM_DressBase)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.seal, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.bind, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.indate, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Recognises fields 1 to 3. Other field numbers are stored as extension data on the GM_DressBase
  /// instance.
  /// </summary>
  private static object ReadGM_DressBase(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_DressBase();
        ProtoReader.NoteObject(value, reader);
      }
      GM_DressBase message = (GM_DressBase)value;
      switch (field) {
        case 1:
          message.seal = reader.ReadInt32();
          break;
        case 2:
          message.bind = reader.ReadInt32();
          break;
        case 3:
          message.indate = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_DressBase();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  private static void WriteGM_Durability(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_Durability)) {
      ThrowUnexpectedSubtype(typeof(GM_Durability), value.GetType());
    }
    GM_Durability message = (GM_Durability)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.equipId, writer);
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    // gmid is 64-bit and uses WriteInt64, and ReadGM_Durability reads it back with ReadInt64, so
    // both sides must agree on the width.
    ProtoWriter.WriteInt64(message.gmid, writer);
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.currentDurability, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.repairSpend, writer);
    ProtoWriter.AppendExtensionData(message, writer);
  }

  /// <summary>
  /// Fields 1, 3 and 4 are int32 and field 2 is int64. A mismatch between the wire type and the
  /// expected width is left for ProtoReader to deal with.
  /// </summary>
  private static object ReadGM_Durability(object value, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      if (value == null) {
        value = new GM_Durability();
        ProtoReader.NoteObject(value, reader);
      }
      GM_Durability message = (GM_Durability)value;
      switch (field) {
        case 1:
          message.equipId = reader.ReadInt32();
          break;
        case 2:
          message.gmid = reader.ReadInt64();
          break;
        case 3:
          message.currentDurability = reader.ReadInt32();
          break;
        case 4:
          message.repairSpend = reader.ReadInt32();
          break;
        default:
          reader.AppendExtensionData(message);
          break;
      }
    }
    if (value == null) {
      value = new GM_Durability();
      ProtoReader.NoteObject(value, reader);
    }
    return value;
  }

  /// <summary>
  /// Writes eighteen fields. The int32 fields are always written, and the three string fields are
  /// skipped only when null.
  /// </summary>
  private static void WriteGM_DynamicObject(object value, ProtoWriter writer) {
    if (value.GetType() != typeof(GM_DynamicObject)) {
      ThrowUnexpectedSubtype(typeof(GM_DynamicObject), value.GetType());
    }
    GM_DynamicObject message = (GM_DynamicObject)value;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_TypeID, writer);
    string name = message.m_Name;
    // Unlike products in GM_DecomposeReturn, an empty m_Name is not skipped: "" is written as a
    // zero-length field 2, so a reader sets it to "" rather than leaving it unset.
    if (name != null) {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    }
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_UsedLevel, writer);
    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_ActObject, writer);
    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_Kind, writer);
    ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_SubKind, writer);
    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_Color, writer);
    ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_Weight, writer);
    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_StackLimit, writer);
    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_BagLimit, writer);
    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_PickType, writer);
    ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_GetType, writer);
    ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_BuyGold, writer);
    // Field 14 sits between the integer fields 13 and 15, so the headers stay in ascending
    // field-number order.
    string icon = message.m_Icon;
    if (icon != null) {
      ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
      ProtoWriter.WriteString(icon, writer);
    }
    ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_SellGold, writer);
    ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_ValidTime, writer);
    ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
    ProtoWriter.WriteInt32(message.m_CanDecompose, writer);
    // m_Describe follows the same null-only rule as m_Name and m_Icon.
    string describe = message.m_Describe;
    if (describe != null) {
      ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
      ProtoWriter.WriteString(describe, writer);
    }
    // Extension data goes after field 18, the highest known field.
    ProtoWriter.AppendExtensionData(message, writer);
  }
}
