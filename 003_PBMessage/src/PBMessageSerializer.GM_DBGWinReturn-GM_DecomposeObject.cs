/*
 * Converts a set of PBMessage types to and from the protobuf wire format as pairs of static Write
 * and Read methods on the PBMessageSerializer type model. Each writer first checks the exact
 * runtime type. It then writes every scalar field under its field number, even when the value is
 * zero, and writes repeated sub-messages as length-delimited entries by calling the item's writer
 * between StartSubItem and EndSubItem. It ends by appending any extension data the object carries.
 * Each reader loops over field headers until the current scope ends and creates the target object
 * on the first field it sees, or at the end, so it never returns null. Fields are assigned by
 * number, and unknown numbers are stored as extension data. The Info and List readers call their
 * Item readers with a null value inside a sub-item scope, so each list entry is built fresh from
 * its own length-prefixed block.
 */
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a GM_DBGWinReturn from the reader's current scope. When the caller passes an existing
    /// object, the incoming fields are merged into it. Otherwise a new instance is created as soon
    /// as the first field header arrives.
    /// </summary>
    private static object ReadGM_DBGWinReturn(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or 0 once the current message or sub-item
        // scope has no bytes left. Valid field numbers are positive, so the test > 0 both
        // continues the loop and ends it at the boundary.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                // The instance is created and registered with NoteObject only when a field
                // actually arrives, and before any field is assigned, so the reader can track it
                // for reference handling. Every case repeats this block because any field may be
                // the first on the wire.
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                var list = ((global::PBMessage.GM_DBGWinReturn)value).dbgWinPackage ?? new global::System.Collections.Generic.List<string>();
                // The number of the header just consumed is kept so that TryReadFieldHeader can
                // tell whether the next header continues the same repeated field.
                var __fieldNumber = source.FieldNumber;
                // A repeated string field is written as separate entries, each with its own
                // header. The do/while reads the entry whose header is already consumed and then
                // keeps reading while the next header has the same number. Three consecutive
                // field-1 entries "a", "b", "c" therefore take three passes of this loop. A header
                // with another number is left unread for the outer while loop to handle.
                do { list.Add(source.ReadString()); } while (source.TryReadFieldHeader(__fieldNumber));
                break;
            // Field 2 is a varint read as a boolean. As in every scalar case here, a repeated
            // occurrence of the same field simply overwrites the earlier value, so the last one on
            // the wire wins.
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBGWinReturn)value).isopen = (bool)source.ReadBoolean();
                break;
            // Fields 3 through 6 are read with ReadUInt32, so each holds an unsigned value from 0
            // to 4294967295.
            case 3:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBGWinReturn)value).width = (uint)source.ReadUInt32();
                break;
            case 4:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBGWinReturn)value).hight = (uint)source.ReadUInt32();
                break;
            case 5:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBGWinReturn)value).fbtypeid = (uint)source.ReadUInt32();
                break;
            case 6:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBGWinReturn)value).fbid = (uint)source.ReadUInt32();
                break;
            // An unrecognized field number is not discarded. Its raw data is attached to the
            // object through IExtensible, so a writer that calls AppendExtensionData can emit it
            // again unchanged.
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DBGWinReturn)value);
                break;
            }
        }
        // If the loop ends before any field is read, for example on a zero-length payload, a fresh
        // registered instance with default values is returned. A non-null value passed in is
        // returned untouched in that case.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DBGWinReturn();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes GM_DBReinforceInfo as field 1 (count), then one nested field-2 message per reinforce
    /// entry, then any stored extension data. A null value throws at value.GetType() before
    /// anything is written.
    /// </summary>
    private static void WriteGM_DBReinforceInfo(object value, global::ProtoBuf.ProtoWriter dest)
    {
        // The comparison is on the exact runtime type, so a subclass instance is rejected through
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if(value.GetType() != typeof(global::PBMessage.GM_DBReinforceInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBReinforceInfo), value.GetType());
        }
        {
            // count is written even when it is zero. The header byte is 0x08 (field 1 shifted left
            // by 3, OR wire type Variant 0), so a count of 5 costs the two bytes 08 05. A negative
            // int32 is sign-extended into a ten-byte varint.
            var tmp = ((global::PBMessage.GM_DBReinforceInfo)value).count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // A null list writes nothing for field 2, and an empty list writes nothing as well, so a
        // reader cannot tell the two apart.
        if(((global::PBMessage.GM_DBReinforceInfo)value).reinforce != null)
        {
            {
                var list__ = ((global::PBMessage.GM_DBReinforceInfo)value).reinforce;
                foreach(var oneItem__ in list__)
                {
                    // Each element gets its own header with WireType.String, which marks it
                    // length-delimited: field 2 gives header byte 0x12 (2 << 3 | 2). Writing one
                    // header per element is what the reader's TryReadFieldHeader loop expects.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed scope and returns a token. The item
                    // writer fills that scope, and EndSubItem, given the same token, closes it and
                    // settles the length. The three calls must stay paired and in this order.
                    var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oneItem__, dest);
                    WriteGM_DBReinforceItem(oneItem__, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest);
                }
            }
        }
        // Unknown fields kept by ReadGM_DBReinforceInfo's default branch are written back after
        // the known fields, so they survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DBReinforceInfo)value), dest);
    }
    /// <summary>
    /// Mirrors WriteGM_DBReinforceInfo: field 1 is an int32 count and field 2 is a run of nested
    /// GM_DBReinforceItem messages. Any other number becomes extension data.
    /// </summary>
    private static object ReadGM_DBReinforceInfo(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            // count is taken from the wire as is. Nothing here compares it with the number of
            // reinforce entries read under field 2.
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceInfo)value).count = (int)source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                var list = ((global::PBMessage.GM_DBReinforceInfo)value).reinforce ?? new global::System.Collections.Generic.List<global::PBMessage.GM_DBReinforceItem>();
                // The field number is saved so that the loop below consumes every consecutive
                // field-2 entry in one pass.
                var __fieldNumber = source.FieldNumber;
                // Each entry is parsed inside its own sub-item scope. StartSubItem reads the
                // length prefix and limits the reader so that ReadGM_DBReinforceItem's loop stops
                // at the entry's end. EndSubItem then restores the outer scope. Passing null makes
                // every entry a new GM_DBReinforceItem rather than merging entries into one
                // object.
                do { var __optionSub = global::ProtoBuf.ProtoReader.StartSubItem(source);var __optionVal = (global::PBMessage.GM_DBReinforceItem)ReadGM_DBReinforceItem(null, source); global::ProtoBuf.ProtoReader.EndSubItem(__optionSub, source);list.Add(__optionVal); } while (source.TryReadFieldHeader(__fieldNumber));
                break;
            // Unknown fields of the info message are kept here, separately from those of its
            // items, which each item reader keeps on the item itself.
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DBReinforceInfo)value);
                break;
            }
        }
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DBReinforceInfo();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes the six scalar fields of GM_DBReinforceItem in order 1 to 6, then its extension data.
    /// The field numbers and wire types must match the case labels in ReadGM_DBReinforceItem, or
    /// values land in the wrong members when read back.
    /// </summary>
    private static void WriteGM_DBReinforceItem(object value, global::ProtoBuf.ProtoWriter dest)
    {
        // Exact-type guard as in the info writer. It runs once per list element, because
        // WriteGM_DBReinforceInfo calls this method for each item.
        if(value.GetType() != typeof(global::PBMessage.GM_DBReinforceItem))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBReinforceItem), value.GetType());
        }
        {
            // gmid is a long written as a varint by WriteInt64. After header 0x08, a value of 300
            // encodes as AC 02: the low seven bits give 0x2C with the continuation bit set, and
            // the remaining bits give 0x02.
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }
        {
            // The other fields are int32 varints written unconditionally. An all-zero item
            // therefore still costs twelve bytes, one header byte and one value byte for each of
            // fields 1 to 6, plus its length prefix in the parent.
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).roleid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).reinforce;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).star;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBReinforceItem)value).starvalue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // Extension data is written per item, so unknown fields read into one list entry go back
        // out inside that same entry's length-delimited block.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DBReinforceItem)value), dest);
    }
    /// <summary>
    /// Called with value null from ReadGM_DBReinforceInfo, with the reader limited to one entry's
    /// bytes, so the while loop ends at the entry boundary and not at the end of the outer message.
    /// </summary>
    private static object ReadGM_DBReinforceItem(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            // Field 1 is read with ReadInt64, matching the 64-bit writer. The cases for fields 2
            // to 6 all use ReadInt32.
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).gmid = (long)source.ReadInt64();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).type = (int)source.ReadInt32();
                break;
            case 3:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).roleid = (int)source.ReadInt32();
                break;
            case 4:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).reinforce = (int)source.ReadInt32();
                break;
            case 5:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).star = (int)source.ReadInt32();
                break;
            case 6:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBReinforceItem)value).starvalue = (int)source.ReadInt32();
                break;
            // Field numbers above 6, or any number not listed, are stored on the item as extension
            // data.
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DBReinforceItem)value);
                break;
            }
        }
        // A zero-length nested entry leaves the loop at once and still yields a default item with
        // all fields zero, so the list reader always adds a non-null element.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DBReinforceItem();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Same layout as WriteGM_DBReinforceInfo, but field 2 holds GM_DBSagecraftItem entries written
    /// by WriteGM_DBSagecraftItem.
    /// </summary>
    private static void WriteGM_DBSagecraftInfo(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.GM_DBSagecraftInfo))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBSagecraftInfo), value.GetType());
        }
        {
            // count is serialized on its own and not derived from the sagecraft list. A count of 0
            // alongside three items is written exactly as 0 followed by the three items.
            var tmp = ((global::PBMessage.GM_DBSagecraftInfo)value).count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // Null and empty lists both produce no field-2 output at all.
        if(((global::PBMessage.GM_DBSagecraftInfo)value).sagecraft != null)
        {
            {
                var list__ = ((global::PBMessage.GM_DBSagecraftInfo)value).sagecraft;
                foreach(var oneItem__ in list__)
                {
                    // Each sagecraft entry carries its own 0x12 header, so a list of n items
                    // writes n headers and n length prefixes.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    // The token ties this sub-item to its EndSubItem call. The item writer must
                    // not close the scope itself.
                    var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oneItem__, dest);
                    WriteGM_DBSagecraftItem(oneItem__, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest);
                }
            }
        }
        // Any unknown fields captured on read are appended last, after all the list entries.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DBSagecraftInfo)value), dest);
    }
    /// <summary>
    /// Reader for GM_DBSagecraftInfo, built the same way as ReadGM_DBReinforceInfo but delegating
    /// each field-2 entry to ReadGM_DBSagecraftItem.
    /// </summary>
    private static object ReadGM_DBSagecraftInfo(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBSagecraftInfo)value).count = (int)source.ReadInt32();
                break;
            // The first field-2 header has already been consumed by the outer loop when this case
            // runs, which is why the loop below is a do/while.
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                var list = ((global::PBMessage.GM_DBSagecraftInfo)value).sagecraft ?? new global::System.Collections.Generic.List<global::PBMessage.GM_DBSagecraftItem>();
                var __fieldNumber = source.FieldNumber;
                // Each entry's bytes are bounded by its length prefix between StartSubItem and
                // EndSubItem. An entry with trailing unknown fields has them attached to that
                // item, not to the info object.
                do { var __optionSub = global::ProtoBuf.ProtoReader.StartSubItem(source);var __optionVal = (global::PBMessage.GM_DBSagecraftItem)ReadGM_DBSagecraftItem(null, source); global::ProtoBuf.ProtoReader.EndSubItem(__optionSub, source);list.Add(__optionVal); } while (source.TryReadFieldHeader(__fieldNumber));
                break;
            // Unknown numbers at the info level, including a field 3 from a longer schema, are
            // preserved as extension data.
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DBSagecraftInfo)value);
                break;
            }
        }
        // Returns a default instance when the scope held no fields, so callers never receive null.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DBSagecraftInfo();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes GM_DBSagecraftItem fields 1 to 4, with gmid as a 64-bit varint and the rest as int32,
    /// then its extension data.
    /// </summary>
    private static void WriteGM_DBSagecraftItem(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.GM_DBSagecraftItem))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBSagecraftItem), value.GetType());
        }
        {
            // gmid goes out through WriteInt64, so ids beyond the int32 range round-trip intact.
            var tmp = ((global::PBMessage.GM_DBSagecraftItem)value).gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBSagecraftItem)value).type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DBSagecraftItem)value).roleid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            // stone is field 4, so its header byte is 0x20 (4 << 3 | 0). A stone of 7 is written
            // as 20 07.
            var tmp = ((global::PBMessage.GM_DBSagecraftItem)value).stone;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DBSagecraftItem)value), dest);
    }
    /// <summary>
    /// Fills a GM_DBSagecraftItem. Its cases 1 to 4 match the numbers used by
    /// WriteGM_DBSagecraftItem.
    /// </summary>
    private static object ReadGM_DBSagecraftItem(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            // gmid is read as a long to match the writer's WriteInt64.
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBSagecraftItem)value).gmid = (long)source.ReadInt64();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBSagecraftItem)value).type = (int)source.ReadInt32();
                break;
            case 3:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBSagecraftItem)value).roleid = (int)source.ReadInt32();
                break;
            case 4:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DBSagecraftItem)value).stone = (int)source.ReadInt32();
                break;
            // Extension data goes onto this item, so it follows the item through a round trip
            // inside its own sub-message.
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DBSagecraftItem)value);
                break;
            }
        }
        // Guarantees a non-null item even for an empty nested block.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DBSagecraftItem();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes GM_DebrisExchItem as two int32 varints, blesstype as field 1 and debrisnum as field
    /// 2, then its extension data.
    /// </summary>
    private static void WriteGM_DebrisExchItem(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.GM_DebrisExchItem))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DebrisExchItem), value.GetType());
        }
        {
            // Headers are 0x08 for blesstype and 0x10 for debrisnum. blesstype 3 with debrisnum 20
            // encodes as 08 03 10 14.
            var tmp = ((global::PBMessage.GM_DebrisExchItem)value).blesstype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DebrisExchItem)value).debrisnum;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DebrisExchItem)value), dest);
    }
    /// <summary>
    /// Reads the two fields back by number and keeps any unknown field as extension data. The wire
    /// order of fields 1 and 2 does not matter.
    /// </summary>
    private static object ReadGM_DebrisExchItem(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            // Only the last occurrence of field 1 is kept if it appears more than once.
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DebrisExchItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DebrisExchItem)value).blesstype = (int)source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DebrisExchItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DebrisExchItem)value).debrisnum = (int)source.ReadInt32();
                break;
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DebrisExchItem();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DebrisExchItem)value);
                break;
            }
        }
        // An empty entry yields blesstype 0 and debrisnum 0.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DebrisExchItem();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes Gm_DebrisExchList: count as field 1, then each element of item as a nested field-2
    /// GM_DebrisExchItem, then extension data.
    /// </summary>
    private static void WriteGm_DebrisExchList(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.Gm_DebrisExchList))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.Gm_DebrisExchList), value.GetType());
        }
        {
            // count is written as stored, even zero, and independently of how many entries item
            // holds.
            var tmp = ((global::PBMessage.Gm_DebrisExchList)value).count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        // No field-2 bytes are produced when item is null or has no elements.
        if(((global::PBMessage.Gm_DebrisExchList)value).item != null)
        {
            {
                var list__ = ((global::PBMessage.Gm_DebrisExchList)value).item;
                foreach(var oneItem__ in list__)
                {
                    // The length-delimited header 0x12 precedes every element, and the element's
                    // bytes sit inside the sub-item scope opened next.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    var token__ = global::ProtoBuf.ProtoWriter.StartSubItem(oneItem__, dest);
                    // Delegates to the item writer, which repeats the exact-type check for each
                    // element.
                    WriteGM_DebrisExchItem(oneItem__, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__, dest);
                }
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.Gm_DebrisExchList)value), dest);
    }
    /// <summary>
    /// Reader counterpart of WriteGm_DebrisExchList. Field-2 entries are parsed by
    /// ReadGM_DebrisExchItem inside their own sub-item scopes.
    /// </summary>
    private static object ReadGm_DebrisExchList(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.Gm_DebrisExchList();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.Gm_DebrisExchList)value).count = (int)source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.Gm_DebrisExchList();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                var list = ((global::PBMessage.Gm_DebrisExchList)value).item ?? new global::System.Collections.Generic.List<global::PBMessage.GM_DebrisExchItem>();
                // The field number kept here lets TryReadFieldHeader continue through a contiguous
                // run of item entries and stop at the first header with another number.
                var __fieldNumber = source.FieldNumber;
                // A run of two field-2 entries is read as two separate sub-items, each producing a
                // new GM_DebrisExchItem through ReadGM_DebrisExchItem(null, source).
                do { var __optionSub = global::ProtoBuf.ProtoReader.StartSubItem(source);var __optionVal = (global::PBMessage.GM_DebrisExchItem)ReadGM_DebrisExchItem(null, source); global::ProtoBuf.ProtoReader.EndSubItem(__optionSub, source);list.Add(__optionVal); } while (source.TryReadFieldHeader(__fieldNumber));
                break;
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.Gm_DebrisExchList();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.Gm_DebrisExchList)value);
                break;
            }
        }
        // A list message with no fields comes back as a default instance, never null.
        if (value == null) {
            var __newValueObj = new global::PBMessage.Gm_DebrisExchList();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes GM_Decompose as PackID (field 1) and Grid (field 2), both int32 varints, then
    /// extension data.
    /// </summary>
    private static void WriteGM_Decompose(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.GM_Decompose))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Decompose), value.GetType());
        }
        {
            var tmp = ((global::PBMessage.GM_Decompose)value).PackID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            // Grid is written even when zero: header 0x10 followed by 00.
            var tmp = ((global::PBMessage.GM_Decompose)value).Grid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_Decompose)value), dest);
    }
    /// <summary>
    /// Reads PackID and Grid by field number, and keeps unknown numbers as extension data.
    /// </summary>
    private static object ReadGM_Decompose(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_Decompose();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_Decompose)value).PackID = (int)source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_Decompose();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_Decompose)value).Grid = (int)source.ReadInt32();
                break;
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_Decompose();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_Decompose)value);
                break;
            }
        }
        // Returns a default GM_Decompose, with PackID and Grid both 0, when no fields were
        // present.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_Decompose();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
    /// <summary>
    /// Writes GM_DecomposeObject as Type (field 1) and Count (field 2), both int32 varints, then
    /// extension data.
    /// </summary>
    private static void WriteGM_DecomposeObject(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if(value.GetType() != typeof(global::PBMessage.GM_DecomposeObject))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DecomposeObject), value.GetType());
        }
        {
            // Type 1 with Count 10 encodes as 08 01 10 0A: header, value, header, value.
            var tmp = ((global::PBMessage.GM_DecomposeObject)value).Type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        {
            var tmp = ((global::PBMessage.GM_DecomposeObject)value).Count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_DecomposeObject)value), dest);
    }
    /// <summary>
    /// Reads Type and Count back by number, and stores any other field as extension data on the
    /// object.
    /// </summary>
    private static object ReadGM_DecomposeObject(object value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DecomposeObject();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DecomposeObject)value).Type = (int)source.ReadInt32();
                break;
            case 2:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DecomposeObject();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                ((global::PBMessage.GM_DecomposeObject)value).Count = (int)source.ReadInt32();
                break;
            default:
                if (value == null) {
                    var __newValueObj = new global::PBMessage.GM_DecomposeObject();
                    global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
                    value = __newValueObj;
                }
                source.AppendExtensionData((global::PBMessage.GM_DecomposeObject)value);
                break;
            }
        }
        // An empty scope yields a default GM_DecomposeObject, with Type and Count both 0.
        if (value == null) {
            var __newValueObj = new global::PBMessage.GM_DecomposeObject();
            global::ProtoBuf.ProtoReader.NoteObject(__newValueObj, source);
            value = __newValueObj;
        }
        return value;
    }
}
