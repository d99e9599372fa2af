#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges fields into value when the caller passes an existing GM_AllGangInvite, otherwise
    /// builds a new one: field 1 is count as a varint Int32, and field 2 holds repeated
    /// GM_GangInvite sub-messages. Any other field is kept as extension data. The result is never
    /// null.
    /// </summary>
    private static object ReadGM_AllGangInvite(object value, ProtoBuf.ProtoReader source)
    {
        int field;
        // The loop ends when ReadFieldHeader returns 0 or less, which marks the end of the current
        // message or sub-item. A zero-byte message skips the loop entirely and falls through to
        // the empty-instance step at the bottom.
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                // The object is created only once a field arrives, so an instance passed in by the
                // caller is updated in place rather than replaced. NoteObject registers the new
                // instance with the reader before any nested reads happen.
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangInvite();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllGangInvite)value).count = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangInvite();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Takes the list held in invites, or a fresh local list when that field is null.
                // Each decoded GM_GangInvite below is added to this local reference.
                var tmp5 = ((global::PBMessage.GM_AllGangInvite)value).invites;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_GangInvite>();
                }

                // ReadFieldHeader has already consumed the header of the first element, which is
                // why this is a do-while. The field number is saved so that TryReadFieldHeader
                // keeps consuming headers only while they repeat this same field. Example: three
                // invites written back to back are read in a single pass of this case, while an
                // invite that arrives after a field 1 re-enters case 2 later.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // StartSubItem reads the length prefix and limits the reader to that
                    // sub-message, so the nested reader's own header loop stops at the
                    // sub-message's end. EndSubItem must follow with the returned token to restore
                    // the outer limit.
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the nested reader build a fresh item for each element
                    // instead of merging into an earlier one.
                    var newItem = (global::PBMessage.GM_GangInvite)ReadGM_GangInvite(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            // Any field number not handled above is kept as raw extension data so a later write
            // can reproduce it. The cast requires the message type to implement IExtensible and
            // throws InvalidCastException otherwise.
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangInvite();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        // Even when no fields arrive, the caller still gets an empty, registered instance.
        if (value == null)
        {
            value = new global::PBMessage.GM_AllGangInvite();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes gmid as field 1 (Int64 varint), then each GM_GangLog in logs as field 2, then any
    /// extension data.
    /// </summary>
    private static void WriteGM_AllGangLog(object value, global::ProtoBuf.ProtoWriter dest)
    {
        // The check compares the exact runtime type, so a subclass of GM_AllGangLog goes to
        // ThrowUnexpectedSubtype instead of being written with this layout.
        if (value.GetType() != typeof(global::PBMessage.GM_AllGangLog))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangLog), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllGangLog)value;
        // gmid is written unconditionally, even when it is zero. The field 1 varint header encodes
        // as the tag byte 8, that is (1 << 3) | 0.
        var tmp = obj.gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt64(tmp, dest);
        var tmp2 = obj.logs;
        // A null or empty logs list writes nothing for field 2, so that field is simply absent
        // from the output.
        if (tmp2 != null)
        {
            foreach (var obj2 in tmp2)
            {
                // Each element gets its own field 2 header with the length-delimited wire type,
                // tag byte 18 = (2 << 3) | 2. This is the unpacked layout that the matching
                // reader's do-while consumes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem let the writer produce the length prefix for the
                // nested message. They must bracket exactly one nested write and share the same
                // token.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_GangLog(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        // This runs last and replays any unknown fields collected by AppendExtensionData during an
        // earlier read, so those fields survive a read-then-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 with ReadInt64 to match the Int64 writer, and reads field 2 as repeated
    /// GM_GangLog sub-messages. Other fields become extension data.
    /// </summary>
    private static object ReadGM_AllGangLog(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangLog();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllGangLog)value).gmid = source.ReadInt64();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangLog();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses logs, or a fresh local list when that field is null, as the target for the
                // items decoded below.
                var tmp5 = ((global::PBMessage.GM_AllGangLog)value).logs;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_GangLog>();
                }

                // A run of consecutive field 2 entries is consumed here in one pass. A later run
                // re-enters this case.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_GangLog)ReadGM_GangLog(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            // Unknown field numbers are preserved rather than skipped, which requires
            // GM_AllGangLog to be IExtensible.
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangLog();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        // The result is an empty instance when the input held no fields.
        if (value == null)
        {
            value = new global::PBMessage.GM_AllGangLog();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes roleId as field 1 (Int32 varint), then each GM_GangRole in roles as field 2, then
    /// extension data.
    /// </summary>
    private static void WriteGM_AllGangRole(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllGangRole))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangRole), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllGangRole)value;
        // Example: roleId 150 encodes as 08 96 01. A negative Int32 in a varint is sign-extended
        // and takes ten bytes under the protobuf encoding.
        var tmp = obj.roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        var tmp2 = obj.roles;
        if (tmp2 != null)
        {
            // List order is kept on the wire, and the reader rebuilds its list in the same order.
            foreach (var obj2 in tmp2)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_GangRole(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 is roleId as Int32, and field 2 holds repeated GM_GangRole sub-messages decoded by
    /// ReadGM_GangRole. Other fields become extension data.
    /// </summary>
    private static object ReadGM_AllGangRole(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangRole();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllGangRole)value).roleId = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangRole();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses roles, or a fresh local list when that field is null, as the target for the
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllGangRole)value).roles;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_GangRole>();
                }

                // Saves the current field number so that TryReadFieldHeader only consumes further
                // field 2 headers.
                int fieldNumber = source.FieldNumber;
                do
                {
                    // Each StartSubItem is closed by EndSubItem after ReadGM_GangRole returns,
                    // before the next header is tried.
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_GangRole)ReadGM_GangRole(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllGangRole();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields go into extension data on the GM_AllGangRole instance.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllGangRole();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Uses the same layout as GM_AllGangInvite, with count as field 1 and invites as field 2, but
    /// each element is a GM_InviteData written by WriteGM_InviteData.
    /// </summary>
    private static void WriteGM_AllInviteData(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllInviteData))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllInviteData), value.GetType());
        }

        // The cast is safe to perform only after the exact-type check above.
        var obj = (global::PBMessage.GM_AllInviteData)value;
        var tmp = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        var tmp2 = obj.invites;
        if (tmp2 != null)
        {
            foreach (var obj2 in tmp2)
            {
                // Tag byte 18 precedes each element, followed by its length and the bytes from
                // WriteGM_InviteData.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_InviteData(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 is count, and field 2 holds repeated GM_InviteData sub-messages read with
    /// ReadGM_InviteData. Other fields become extension data.
    /// </summary>
    private static object ReadGM_AllInviteData(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllInviteData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllInviteData)value).count = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllInviteData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses invites, or a fresh local list when that field is null, as the target for
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllInviteData)value).invites;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_InviteData>();
                }

                // Consecutive field 2 elements are read in one pass of this do-while.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_InviteData)ReadGM_InviteData(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllInviteData();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields are kept as extension data.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllInviteData();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// The only field is the repeated limitSucs at number 1. With a null or empty list, only
    /// extension data is written, which may be zero bytes.
    /// </summary>
    private static void WriteGM_AllLimitSuc(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllLimitSuc))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllLimitSuc), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllLimitSuc)value;
        var tmp = obj.limitSucs;
        if (tmp != null)
        {
            foreach (var obj2 in tmp)
            {
                // Field 1 here is length-delimited (tag byte 10), not a varint as in the other
                // messages.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_LimitSuc(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 as repeated GM_LimitSuc sub-messages. A zero-length input returns a new empty
    /// instance.
    /// </summary>
    private static object ReadGM_AllLimitSuc(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllLimitSuc();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses limitSucs, or a fresh local list when that field is null, as the target for
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllLimitSuc)value).limitSucs;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_LimitSuc>();
                }

                // The first element's header is already consumed, and further field 1 headers are
                // taken only while they repeat.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_LimitSuc)ReadGM_LimitSuc(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllLimitSuc();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Every other field number becomes extension data.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllLimitSuc();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the single Int32 field m_tasktypeID. Because the field is written unconditionally, a
    /// value of 0 still produces the two bytes 08 00.
    /// </summary>
    private static void WriteGM_AllocTask(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllocTask))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllocTask), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllocTask)value;
        var tmp = obj.m_tasktypeID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 into m_tasktypeID. A repeated field 1 overwrites the earlier value, and other
    /// fields become extension data.
    /// </summary>
    private static object ReadGM_AllocTask(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllocTask();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllocTask)value).m_tasktypeID = source.ReadInt32();
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllocTask();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields are kept on the instance for a later write.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        // An empty input yields a new GM_AllocTask with its field left at its default value.
        if (value == null)
        {
            value = new global::PBMessage.GM_AllocTask();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes each GM_GangPresentRank in ranks as field 1, a length-delimited sub-message produced
    /// by WriteGM_GangPresentRank.
    /// </summary>
    private static void WriteGM_AllPresent(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllPresent))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllPresent), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllPresent)value;
        var tmp = obj.ranks;
        if (tmp != null)
        {
            foreach (var obj2 in tmp)
            {
                // Each rank gets its own header, so the output has one field 1 entry per list
                // element.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_GangPresentRank(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads repeated field 1 as GM_GangPresentRank sub-messages. Other fields become extension
    /// data.
    /// </summary>
    private static object ReadGM_AllPresent(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllPresent();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses ranks, or a fresh local list when that field is null, as the target for
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllPresent)value).ranks;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_GangPresentRank>();
                }

                // Keeps consuming headers only while they repeat field 1.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_GangPresentRank)ReadGM_GangPresentRank(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllPresent();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllPresent();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes roleid as field 1 (Int32 varint), then each GM_RoleSuitItem in suit as field 2, then
    /// extension data.
    /// </summary>
    private static void WriteGM_AllRoleSuitInfo(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllRoleSuitInfo))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllRoleSuitInfo), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllRoleSuitInfo)value;
        var tmp = obj.roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        var tmp2 = obj.suit;
        if (tmp2 != null)
        {
            foreach (var obj2 in tmp2)
            {
                // Each suit item is length-delimited under tag byte 18.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_RoleSuitItem(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 is roleid, and field 2 holds repeated GM_RoleSuitItem sub-messages read with
    /// ReadGM_RoleSuitItem.
    /// </summary>
    private static object ReadGM_AllRoleSuitInfo(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllRoleSuitInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllRoleSuitInfo)value).roleid = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllRoleSuitInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses suit, or a fresh local list when that field is null, as the target for
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllRoleSuitInfo)value).suit;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_RoleSuitItem>();
                }

                // Consecutive field 2 entries are read in one pass.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_RoleSuitItem)ReadGM_RoleSuitItem(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllRoleSuitInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields become extension data.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllRoleSuitInfo();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes roleId as field 1 (Int32 varint), then each GM_treasureData in treasures as field 2,
    /// then extension data.
    /// </summary>
    private static void WriteGM_AllTreasure(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AllTreasure))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllTreasure), value.GetType());
        }

        var obj = (global::PBMessage.GM_AllTreasure)value;
        var tmp = obj.roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        var tmp2 = obj.treasures;
        if (tmp2 != null)
        {
            foreach (var obj2 in tmp2)
            {
                // Tag byte 18 precedes each treasure, followed by its length-prefixed body from
                // WriteGM_treasureData.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj2, dest);
                WriteGM_treasureData(obj2, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Field 1 is roleId, and field 2 holds repeated GM_treasureData sub-messages read with
    /// ReadGM_treasureData.
    /// </summary>
    private static object ReadGM_AllTreasure(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllTreasure();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AllTreasure)value).roleId = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllTreasure();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Uses treasures, or a fresh local list when that field is null, as the target for
                // decoded items.
                var tmp5 = ((global::PBMessage.GM_AllTreasure)value).treasures;
                if (tmp5 == null)
                {
                    tmp5 = new global::System.Collections.Generic.List<global::PBMessage.GM_treasureData>();
                }

                // Keeps consuming headers only while they repeat field 2.
                int fieldNumber = source.FieldNumber;
                do
                {
                    var tok = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    var newItem = (global::PBMessage.GM_treasureData)ReadGM_treasureData(null, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(tok, source);
                    tmp5.Add(newItem);
                } while (source.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AllTreasure();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Unknown fields become extension data.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        if (value == null)
        {
            value = new global::PBMessage.GM_AllTreasure();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the single Int32 field roleid as field 1 varint, followed by extension data.
    /// </summary>
    private static void WriteGM_AngelBless(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AngelBless))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AngelBless), value.GetType());
        }

        var obj = (global::PBMessage.GM_AngelBless)value;
        var tmp = obj.roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads field 1 into roleid. A repeated field 1 means the last value wins, and other fields
    /// become extension data.
    /// </summary>
    private static object ReadGM_AngelBless(object value, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AngelBless();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                ((global::PBMessage.GM_AngelBless)value).roleid = source.ReadInt32();
                break;
            default:
                if (value == null)
                {
                    value = new global::PBMessage.GM_AngelBless();
                    global::ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        // An empty input still yields a new GM_AngelBless instance.
        if (value == null)
        {
            value = new global::PBMessage.GM_AngelBless();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes three Int32 varints in field order: result as 1, angel as 2 and blesstype as 3, all
    /// unconditionally. Example: result 1, angel 0 and blesstype 2 give 08 01 10 00 18 02.
    /// </summary>
    private static void WriteGM_AngelBlessReturn(object value, global::ProtoBuf.ProtoWriter dest)
    {
        if (value.GetType() != typeof(global::PBMessage.GM_AngelBlessReturn))
        {
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AngelBlessReturn), value.GetType());
        }

        var obj = (global::PBMessage.GM_AngelBlessReturn)value;
        var tmp = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp, dest);
        var tmp2 = obj.angel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        var tmp3 = obj.blesstype;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);

        // Extension data follows the three known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
