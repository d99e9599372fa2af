/*
 * Converts a group of game message types between their objects and the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write method checks the object's exact runtime
 * type. It then emits the fields in ascending field-number order, wraps each nested message in a
 * length-prefixed sub-item written by that element type's own writer, and appends any stored
 * extension data last. Each Read method loops over field headers and creates its target lazily,
 * registering it with NoteObject. Unknown field numbers go to extension data, and a default
 * instance is returned when the input holds no fields. The methods are static and share no state
 * beyond the reader or writer passed in.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    private static object ReadGM_FBScenePackage(object _value, ProtoReader source)
    {
        // ReadFieldHeader returns a positive field number for each field, and zero once the
        // current message or sub-item is exhausted, which ends the loop.
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                // Field 1 is read as a varint into an unsigned 32-bit value.
                case 1:
                    // Each case creates the target only when it is still null, so a
                    // caller-supplied instance is updated in place rather than replaced.
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBScenePackage();
                        // Registers the freshly created instance with the reader before any field
                        // is assigned, in the same way at every creation point in this file.
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBScenePackage)_value).battleType = source.ReadUInt32();
                    break;
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBScenePackage();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBScenePackage)_value).userdata = source.ReadUInt32();
                    break;
                case 3:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FBScenePackage();
                            ProtoReader.NoteObject(_value, source);
                        }
                        // The repeated uint field may arrive in either packed or unpacked form, so
                        // the wire type of the current header decides which loop reads it.
                        List<uint> list = ((PBMessage.GM_FBScenePackage)_value).fbTypeID;
                        if (list == null)
                            list = new List<uint>();
                        // A non-String wire type means unpacked form, where each element carries
                        // its own header. For values 1 and 2, the bytes 0x18 0x01 0x18 0x02 yield
                        // two reads on this path.
                        if (source.WireType != WireType.String)
                        {
                            // Remembers the current field number so the loop keeps consuming only
                            // consecutive headers of this same field.
                            int packedFieldNumber = source.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same field number; otherwise it leaves that header for the outer
                            // while loop.
                            do
                            {
                                list.Add(source.ReadUInt32());
                            } while (source.TryReadFieldHeader(packedFieldNumber));
                        }
                        else
                        {
                            // String wire type means packed form: one length prefix followed by
                            // bare varints. For example, 0x1A 0x02 0x01 0x02 carries the values 1
                            // and 2. StartSubItem limits reading to those 2 bytes.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // HasSubValue reports whether bytes remain inside the packed block, so
                            // the loop stops exactly at the block's end.
                            while (ProtoReader.HasSubValue(WireType.Variant, source))
                                list.Add(source.ReadUInt32());
                            // EndSubItem closes the bounded region so that reading resumes after
                            // the packed block.
                            ProtoReader.EndSubItem(subItemToken, source);
                        }
                        break;
                    }
                case 4:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FBScenePackage();
                            ProtoReader.NoteObject(_value, source);
                        }
                        // Strings cannot be packed, so every filename entry arrives with its own
                        // length-delimited header, which is field 4 with header byte 0x22.
                        List<string> list = ((PBMessage.GM_FBScenePackage)_value).filename;
                        if (list == null)
                            list = new List<string>();
                        // Consecutive entries for field 4 are drained here. If the field reappears
                        // after another field, this case runs again and re-fetches the list from
                        // the object.
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            list.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                case 5:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBScenePackage();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBScenePackage)_value).endtime = source.ReadUInt32();
                    break;
                // Any field number other than the handled ones lands here.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBScenePackage();
                        ProtoReader.NoteObject(_value, source);
                    }
                    // Hands the unread field to the object's extension storage through IExtensible
                    // rather than dropping it, so the field can be re-emitted by a writer that
                    // appends extension data.
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FBScenePackage)_value);
                    break;
            }
        }
        // Reached when the input had no fields at all, for example a zero-length sub-item. The
        // caller still receives a non-null instance.
        if (_value == null)
        {
            _value = new PBMessage.GM_FBScenePackage();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Serialises a GM_FBSingleInfo as four varint int32 fields, numbered 1 to 4, followed by any
    /// extension data.
    /// </summary>
    private static void WriteGM_FBSingleInfo(object obj, ProtoWriter dest)
    {
        // The exact-type comparison rejects subclasses as well as unrelated types, passing both
        // types to ThrowUnexpectedSubtype.
        if (obj.GetType() != typeof(PBMessage.GM_FBSingleInfo))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FBSingleInfo), obj.GetType());
        // Every field here is written unconditionally, zero included. With fbTypeID 0 the output
        // still contains 0x08 0x00.
        int fbTypeID = ((PBMessage.GM_FBSingleInfo)obj).fbTypeID;
        // The header byte is the field number shifted left three bits combined with the wire type,
        // so field 1 varint is 0x08 and field 2 varint is 0x10.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(fbTypeID, dest);
        int fbID = ((PBMessage.GM_FBSingleInfo)obj).fbID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(fbID, dest);
        int playerCount = ((PBMessage.GM_FBSingleInfo)obj).playerCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(playerCount, dest);
        int battletype = ((PBMessage.GM_FBSingleInfo)obj).battletype;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        // A negative int32 written as a varint is sign-extended and occupies ten bytes. A
        // battletype of -1, for example, costs 11 bytes including its header.
        ProtoWriter.WriteInt32(battletype, dest);
        // Extension data goes after the known fields, so unknown fields captured by
        // ReadGM_FBSingleInfo are written back out.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FBSingleInfo)obj, dest);
    }

    /// <summary>
    /// Reads up to four varint int32 fields into a GM_FBSingleInfo. A field repeated in the input
    /// overwrites the earlier value, because each case is a plain assignment.
    /// </summary>
    private static object ReadGM_FBSingleInfo(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBSingleInfo();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBSingleInfo)_value).fbTypeID = source.ReadInt32();
                    break;
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBSingleInfo();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBSingleInfo)_value).fbID = source.ReadInt32();
                    break;
                case 3:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBSingleInfo();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBSingleInfo)_value).playerCount = source.ReadInt32();
                    break;
                case 4:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBSingleInfo();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBSingleInfo)_value).battletype = source.ReadInt32();
                    break;
                // Unknown fields are preserved here so that WriteGM_FBSingleInfo's
                // AppendExtensionData call can emit them again.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBSingleInfo();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FBSingleInfo)_value);
                    break;
            }
        }
        // An empty input still yields an instance, with every field at the value the new object
        // starts with.
        if (_value == null)
        {
            _value = new PBMessage.GM_FBSingleInfo();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes the two int32 fields of GM_FBUnlock. For fbtypeid 3 and hardlevel 2 the body is 0x08
    /// 0x03 0x10 0x02, followed by any extension data.
    /// </summary>
    private static void WriteGM_FBUnlock(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FBUnlock))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FBUnlock), obj.GetType());
        // No default-value skipping is done here; zero values are always emitted.
        int fbtypeid = ((PBMessage.GM_FBUnlock)obj).fbtypeid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(fbtypeid, dest);
        int hardlevel = ((PBMessage.GM_FBUnlock)obj).hardlevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(hardlevel, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FBUnlock)obj, dest);
    }

    /// <summary>
    /// Reads GM_FBUnlock fields 1 and 2 as int32 varints. It is the reading counterpart of
    /// WriteGM_FBUnlock.
    /// </summary>
    private static object ReadGM_FBUnlock(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBUnlock();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBUnlock)_value).fbtypeid = source.ReadInt32();
                    break;
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBUnlock();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBUnlock)_value).hardlevel = source.ReadInt32();
                    break;
                // Fields beyond 1 and 2 are kept through IExtensible so they survive a
                // read-then-write round trip.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBUnlock();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FBUnlock)_value);
                    break;
            }
        }
        // Guarantees a non-null return even when the sub-item was empty.
        if (_value == null)
        {
            _value = new PBMessage.GM_FBUnlock();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes two repeated GM_UnlockState lists, fields 1 and 3, around the unsigned count in field
    /// 2. This keeps ascending field order.
    /// </summary>
    private static void WriteGM_FBUnlockReturn(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FBUnlockReturn))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FBUnlockReturn), obj.GetType());
        // A null list writes nothing for field 1. An empty list behaves the same way, because the
        // enumerator yields no items.
        List<PBMessage.GM_UnlockState> list = ((PBMessage.GM_FBUnlockReturn)obj).unlockstate;
        if (list != null)
        {
            using (List<PBMessage.GM_UnlockState>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PBMessage.GM_UnlockState state = enumerator.Current;
                    // Each element gets its own header with length-delimited wire type, giving
                    // header byte 0x0A. Repeated messages are never packed.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem reserves the length prefix. EndSubItem later fills it in from
                    // the bytes that WriteGM_UnlockState produced between the two calls.
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(state, dest);
                    WriteGM_UnlockState(state, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        // The unsigned value is always written. For example, 300 encodes as 0x10 0xAC 0x02.
        uint unlocksum = ((PBMessage.GM_FBUnlockReturn)obj).unlocksum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(unlocksum, dest);
        // laststate follows the same per-element sub-item pattern as unlockstate, under field 3
        // with header byte 0x1A.
        List<PBMessage.GM_UnlockState> laststate = ((PBMessage.GM_FBUnlockReturn)obj).laststate;
        if (laststate != null)
        {
            using (List<PBMessage.GM_UnlockState>.Enumerator enumerator = laststate.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PBMessage.GM_UnlockState state = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(state, dest);
                    WriteGM_UnlockState(state, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        // Extension data is appended after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FBUnlockReturn)obj, dest);
    }

    /// <summary>
    /// Reads a GM_FBUnlockReturn, decoding each unlockstate and laststate element through
    /// ReadGM_UnlockState.
    /// </summary>
    private static object ReadGM_FBUnlockReturn(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FBUnlockReturn();
                            ProtoReader.NoteObject(_value, source);
                        }
                        // Elements for field 1 are collected from the run of consecutive field-1
                        // headers that starts here.
                        List<PBMessage.GM_UnlockState> list = ((PBMessage.GM_FBUnlockReturn)_value).unlockstate;
                        if (list == null)
                            list = new List<PBMessage.GM_UnlockState>();
                        // The loop relies on TryReadFieldHeader to detect when the next header is
                        // no longer field 1.
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_UnlockState> items = list;
                            // StartSubItem reads the element's length prefix and bounds the nested
                            // read, so ReadGM_UnlockState sees only that element's bytes.
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // Passing null makes the element reader build a new GM_UnlockState for
                            // each element, instead of merging into an existing one.
                            PBMessage.GM_UnlockState item = (PBMessage.GM_UnlockState)PBMessageSerializer.ReadGM_UnlockState((object)null, source);
                            // EndSubItem must follow the nested read so that the reader leaves the
                            // element's region and can pick up the next header.
                            ProtoReader.EndSubItem(subItemToken, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                // Field 2 is a single uint varint. A later occurrence overwrites an earlier one.
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBUnlockReturn();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FBUnlockReturn)_value).unlocksum = source.ReadUInt32();
                    break;
                case 3:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FBUnlockReturn();
                            ProtoReader.NoteObject(_value, source);
                        }
                        // laststate is read exactly like unlockstate, but under field 3.
                        List<PBMessage.GM_UnlockState> list = ((PBMessage.GM_FBUnlockReturn)_value).laststate;
                        if (list == null)
                            list = new List<PBMessage.GM_UnlockState>();
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_UnlockState> items = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // Each laststate element is decoded as a fresh GM_UnlockState inside
                            // its own bounded sub-item.
                            PBMessage.GM_UnlockState item = (PBMessage.GM_UnlockState)PBMessageSerializer.ReadGM_UnlockState((object)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                // Unrecognised fields go to extension storage rather than being lost.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FBUnlockReturn();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FBUnlockReturn)_value);
                    break;
            }
        }
        if (_value == null)
        {
            _value = new PBMessage.GM_FBUnlockReturn();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes one property/changevalue pair, as int32 varints in fields 1 and 2. Notification
    /// writers call it for each element of their change lists.
    /// </summary>
    private static void WriteGM_FightDataChangeItem(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FightDataChangeItem))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FightDataChangeItem), obj.GetType());
        // The property value is always written, even when zero.
        int property = ((PBMessage.GM_FightDataChangeItem)obj).property;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(property, dest);
        // A negative changevalue takes ten varint bytes, because int32 values are sign-extended on
        // the wire.
        int changevalue = ((PBMessage.GM_FightDataChangeItem)obj).changevalue;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(changevalue, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeItem)obj, dest);
    }

    /// <summary>
    /// Decodes one property/changevalue pair. The notification readers call it with a null target
    /// inside a bounded sub-item.
    /// </summary>
    private static object ReadGM_FightDataChangeItem(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // When called from a list reader, `_value` starts null, so the first field
                    // creates the instance.
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeItem();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightDataChangeItem)_value).property = source.ReadInt32();
                    break;
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeItem();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightDataChangeItem)_value).changevalue = source.ReadInt32();
                    break;
                // Unknown fields inside a change item are kept on that item, not on the enclosing
                // notification.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeItem();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeItem)_value);
                    break;
            }
        }
        if (_value == null)
        {
            _value = new PBMessage.GM_FightDataChangeItem();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes a GM_FightDataChangeNotify, whose only known field is the repeated changeitems list
    /// under field 1.
    /// </summary>
    private static void WriteGM_FightDataChangeNotify(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FightDataChangeNotify))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FightDataChangeNotify), obj.GetType());
        // A null list contributes no bytes, so the output may consist of extension data only, or
        // be empty.
        List<PBMessage.GM_FightDataChangeItem> list = ((PBMessage.GM_FightDataChangeNotify)obj).changeitems;
        if (list != null)
        {
            using (List<PBMessage.GM_FightDataChangeItem>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PBMessage.GM_FightDataChangeItem changeItem = enumerator.Current;
                    // Each change item is written as a separate length-delimited field-1 entry,
                    // with header byte 0x0A.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // The token ties the length prefix to this element. The prefix is completed by
                    // EndSubItem once WriteGM_FightDataChangeItem has returned.
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(changeItem, dest);
                    WriteGM_FightDataChangeItem(changeItem, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeNotify)obj, dest);
    }

    /// <summary>
    /// Reads a GM_FightDataChangeNotify, building one GM_FightDataChangeItem per field-1 entry.
    /// </summary>
    private static object ReadGM_FightDataChangeNotify(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FightDataChangeNotify();
                            ProtoReader.NoteObject(_value, source);
                        }
                        // The run of consecutive field-1 headers is drained in the loop below.
                        List<PBMessage.GM_FightDataChangeItem> list = ((PBMessage.GM_FightDataChangeNotify)_value).changeitems;
                        if (list == null)
                            list = new List<PBMessage.GM_FightDataChangeItem>();
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_FightDataChangeItem> items = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // The element reader receives null, so every element is a new object
                            // read only within its sub-item bounds.
                            PBMessage.GM_FightDataChangeItem item = (PBMessage.GM_FightDataChangeItem)PBMessageSerializer.ReadGM_FightDataChangeItem((object)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                // Any field other than 1 is stored as extension data on the notification.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeNotify();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeNotify)_value);
                    break;
            }
        }
        // An empty message still yields a GM_FightDataChangeNotify instance.
        if (_value == null)
        {
            _value = new PBMessage.GM_FightDataChangeNotify();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes the same changeitems list as WriteGM_FightDataChangeNotify, and then adds two uint
    /// fields identifying a role.
    /// </summary>
    private static void WriteGM_FightDataChangeNotifyInFB(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FightDataChangeNotifyInFB))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FightDataChangeNotifyInFB), obj.GetType());
        // The changeitems list comes first, matching field 1, so that fields are emitted in
        // ascending order.
        List<PBMessage.GM_FightDataChangeItem> list = ((PBMessage.GM_FightDataChangeNotifyInFB)obj).changeitems;
        if (list != null)
        {
            using (List<PBMessage.GM_FightDataChangeItem>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PBMessage.GM_FightDataChangeItem changeItem = enumerator.Current;
                    // The length-delimited header for field 1 is written before each element's
                    // sub-item.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(changeItem, dest);
                    WriteGM_FightDataChangeItem(changeItem, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        // roleID is always emitted as a varint under field 2, with header byte 0x10, even when it
        // is zero.
        uint roleID = ((PBMessage.GM_FightDataChangeNotifyInFB)obj).roleID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(roleID, dest);
        // roleType follows under field 3, with header byte 0x18, also unconditionally.
        uint roleType = ((PBMessage.GM_FightDataChangeNotifyInFB)obj).roleType;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(roleType, dest);
        // Extension data is appended last.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeNotifyInFB)obj, dest);
    }

    /// <summary>
    /// Reads changeitems, roleID and roleType. It shares the element reader with
    /// ReadGM_FightDataChangeNotify.
    /// </summary>
    private static object ReadGM_FightDataChangeNotifyInFB(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FightDataChangeNotifyInFB();
                            ProtoReader.NoteObject(_value, source);
                        }
                        List<PBMessage.GM_FightDataChangeItem> list = ((PBMessage.GM_FightDataChangeNotifyInFB)_value).changeitems;
                        if (list == null)
                            list = new List<PBMessage.GM_FightDataChangeItem>();
                        // The field number is captured so that only consecutive field-1 entries
                        // are consumed here.
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_FightDataChangeItem> items = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // Each element is decoded fresh from its own bounded region.
                            PBMessage.GM_FightDataChangeItem item = (PBMessage.GM_FightDataChangeItem)PBMessageSerializer.ReadGM_FightDataChangeItem((object)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                // roleID is read as an unsigned varint.
                case 2:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeNotifyInFB();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightDataChangeNotifyInFB)_value).roleID = source.ReadUInt32();
                    break;
                // roleType is read the same way under field 3.
                case 3:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeNotifyInFB();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightDataChangeNotifyInFB)_value).roleType = source.ReadUInt32();
                    break;
                // Unknown fields are preserved on the notification.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightDataChangeNotifyInFB();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FightDataChangeNotifyInFB)_value);
                    break;
            }
        }
        if (_value == null)
        {
            _value = new PBMessage.GM_FightDataChangeNotifyInFB();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }

    /// <summary>
    /// Writes a GM_FightMatchResult. Unlike the other writers in this file, it skips fields 3 to 5
    /// when they hold empty or zero values.
    /// </summary>
    private static void WriteGM_FightMatchResult(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_FightMatchResult))
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_FightMatchResult), obj.GetType());
        // The boolean is always written, as varint 0 or 1, so true becomes 0x08 0x01.
        bool result = ((PBMessage.GM_FightMatchResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(result, dest);
        // Each targetinfo element is written as a field-2 sub-item through WriteGM_TopFightInfo.
        List<PBMessage.GM_TopFightInfo> list = ((PBMessage.GM_FightMatchResult)obj).targetinfo;
        if (list != null)
        {
            using (List<PBMessage.GM_TopFightInfo>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    PBMessage.GM_TopFightInfo fightInfo = enumerator.Current;
                    // The header byte 0x12 marks field 2 as length-delimited.
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken subItemToken = ProtoWriter.StartSubItem(fightInfo, dest);
                    WriteGM_TopFightInfo(fightInfo, dest);
                    ProtoWriter.EndSubItem(subItemToken, dest);
                }
            }
        }
        // targetname is written only when it is neither null nor empty. A message with result
        // true, no targets, an empty name and zero numbers encodes as just 0x08 0x01.
        string str = ((PBMessage.GM_FightMatchResult)obj).targetname;
        if (str != null)
        {
            if (str != "")
            {
                // Strings are length-delimited, using header byte 0x1A for field 3.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
        }
        // Zero is skipped, so a reader never sees field 4 in that case and keeps whatever value
        // its instance already holds.
        int targetpower = ((PBMessage.GM_FightMatchResult)obj).targetpower;
        if (targetpower != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(targetpower, dest);
        }
        // honorval follows the same rule; a value of -1 is not skipped and costs ten varint bytes.
        int honorval = ((PBMessage.GM_FightMatchResult)obj).honorval;
        if (honorval != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(honorval, dest);
        }
        // Extension data is appended after all known fields.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_FightMatchResult)obj, dest);
    }

    /// <summary>
    /// Reads a GM_FightMatchResult. Fields 3 to 5, which the writer skips when empty or zero, are
    /// simply absent on the wire and leave the instance as it is.
    /// </summary>
    private static object ReadGM_FightMatchResult(object _value, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightMatchResult();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightMatchResult)_value).result = source.ReadBoolean();
                    break;
                case 2:
                    {
                        if (_value == null)
                        {
                            _value = new PBMessage.GM_FightMatchResult();
                            ProtoReader.NoteObject(_value, source);
                        }
                        List<PBMessage.GM_TopFightInfo> list = ((PBMessage.GM_FightMatchResult)_value).targetinfo;
                        if (list == null)
                            list = new List<PBMessage.GM_TopFightInfo>();
                        // Consecutive field-2 entries are consumed in the loop below.
                        int packedFieldNumber = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_TopFightInfo> items = list;
                            SubItemToken subItemToken = ProtoReader.StartSubItem(source);
                            // Each GM_TopFightInfo is read through a null target and so created
                            // fresh within its sub-item bounds.
                            PBMessage.GM_TopFightInfo item = (PBMessage.GM_TopFightInfo)PBMessageSerializer.ReadGM_TopFightInfo((object)null, source);
                            ProtoReader.EndSubItem(subItemToken, source);
                            items.Add(item);
                        } while (source.TryReadFieldHeader(packedFieldNumber));
                        break;
                    }
                case 3:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightMatchResult();
                        ProtoReader.NoteObject(_value, source);
                    }
                    // Case 3 uses a local variable; the null check below guards the assignment.
                    PBMessage.GM_FightMatchResult message = (PBMessage.GM_FightMatchResult)_value;
                    // The string is assigned only when ReadString returns non-null; otherwise
                    // targetname keeps its previous value.
                    string str = source.ReadString();
                    if (str != null)
                        message.targetname = str;
                    break;
                // targetpower is read as an int32 varint.
                case 4:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightMatchResult();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightMatchResult)_value).targetpower = source.ReadInt32();
                    break;
                // honorval is read the same way under field 5.
                case 5:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightMatchResult();
                        ProtoReader.NoteObject(_value, source);
                    }
                    ((PBMessage.GM_FightMatchResult)_value).honorval = source.ReadInt32();
                    break;
                // Fields other than 1 to 5 are preserved as extension data.
                default:
                    if (_value == null)
                    {
                        _value = new PBMessage.GM_FightMatchResult();
                        ProtoReader.NoteObject(_value, source);
                    }
                    source.AppendExtensionData((IExtensible)(PBMessage.GM_FightMatchResult)_value);
                    break;
            }
        }
        // Returns a default GM_FightMatchResult when no field was present.
        if (_value == null)
        {
            _value = new PBMessage.GM_FightMatchResult();
            ProtoReader.NoteObject(_value, source);
        }
        return _value;
    }
}
