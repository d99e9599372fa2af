/*
 * Converts auction-related PBMessage objects to and from the protobuf wire format through static
 * Write and Read methods on the serializer. Each Write method checks the exact runtime type, emits
 * the known fields in field-number order, then appends any unknown fields kept from an earlier
 * read. Each Read method loops over field headers until the reader reports zero. It creates the
 * message lazily on the first field and sends unknown numbers into extension data, so they survive
 * a round trip. The query-mine result nests mine items: its writer wraps each item in a
 * length-prefixed sub-item, and its reader bounds ReadGM_AuctionMineItem to that span.
 */
#pragma warning disable CS1591, CS0612, NS1591, NS3021

using System;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Fills a GM_AuctionMineItem from the reader. It reuses the passed instance when it is not
    /// null, so a caller can merge into an existing object; a null argument yields a new one. If a
    /// field number repeats, the last value read wins, because each case simply overwrites the
    /// property.
    /// </summary>
    private static object ReadGM_AuctionMineItem(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero at the end of the message or of the current sub-item span,
        // and that ends the loop. When ReadGM_AuctionQueryMineResult calls this method for a
        // nested item, it therefore stops at the item's boundary rather than at the end of the
        // stream.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field 1 is read with ReadInt64, so its values may go beyond the 32-bit range
                // that fields 2 to 11 are read with.
                case 1:

                    // The object is created only when the first field is seen, and it is
                    // registered with the reader through NoteObject before any value is set. Every
                    // case repeats this guard because any field may arrive first.
                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).gmid = source.ReadInt64();
                    continue;
                case 2:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).type = source.ReadInt32();
                    continue;
                case 3:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).kind = source.ReadInt32();
                    continue;
                case 4:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).profession = source.ReadInt32();
                    continue;
                case 5:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).usedlevel = source.ReadInt32();
                    continue;
                case 6:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).cost = source.ReadInt32();
                    continue;
                case 7:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).count = source.ReadInt32();
                    continue;
                case 8:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).remain = source.ReadInt32();
                    continue;
                case 9:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).indate = source.ReadInt32();
                    continue;
                case 10:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).seal = source.ReadInt32();
                    continue;
                case 11:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionMineItem)__pbn__value).duetime = source.ReadInt32();
                    continue;
                default:

                    // Unknown field numbers, such as 12 for this message, are stored on the object
                    // through IExtensible rather than dropped, so a later write can emit them
                    // again.
                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionMineItem)__pbn__value);
                    continue;
            }
        }
        // An empty message, or an empty sub-item span, never enters a case, so this guard still
        // returns a default-filled instance instead of null.
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionMineItem(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes a GM_AuctionQueryKinds and skips scalars equal to their defaults, so zero costs, zero
    /// levels and an empty key take no bytes. A reader sees the same default for an absent field,
    /// so skipping them does not change the decoded value.
    /// </summary>
    private static void WriteGM_AuctionQueryKinds(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact type comparison, rather than an is-check, sends a derived instance to
        // ThrowUnexpectedSubtype instead of writing only its base fields.
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionQueryKinds)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionQueryKinds), __pbn__value.GetType());
        global::PBMessage.GM_AuctionQueryKinds obj = (global::PBMessage.GM_AuctionQueryKinds)__pbn__value;
        System.Collections.Generic.List<int> lst_kinds = obj.kinds;
        if (lst_kinds != null)
        {
            System.Collections.Generic.List<int>.Enumerator en_kinds = lst_kinds.GetEnumerator();
            // Lists are written unpacked, with one header per element. For kinds [3, 5] the bytes
            // are 08 03 08 05, where 08 is (1 << 3) | 0 for field 1 as a varint. A null or empty
            // list writes nothing.
            while (en_kinds.MoveNext())
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(en_kinds.Current, dest);
            }
        }
        string key_val2 = obj.key;
        // Null and the empty string are both treated as absent. The header for field 2 is (2 << 3)
        // | 2 = 0x12, a length-delimited field.
        if(key_val2 != null && key_val2 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(key_val2, dest);
        }
        int mincost_val3 = obj.mincost;
        // Negative values are still written. As standard int32 varints they take ten bytes each,
        // so a mincost of -1 costs 11 bytes with its header.
        if(mincost_val3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(mincost_val3, dest);
        }
        int maxcost_val4 = obj.maxcost;
        if(maxcost_val4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxcost_val4, dest);
        }
        int minlevel_val5 = obj.minlevel;
        if(minlevel_val5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(minlevel_val5, dest);
        }
        int maxlevel_val6 = obj.maxlevel;
        if(maxlevel_val6 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(maxlevel_val6, dest);
        }
        // Field 7 uses the same unpacked layout as field 1, with a header byte of 0x38 for each
        // element.
        System.Collections.Generic.List<int> lst_profession = obj.profession;
        if (lst_profession != null)
        {
            System.Collections.Generic.List<int>.Enumerator en_profession = lst_profession.GetEnumerator();
            while (en_profession.MoveNext())
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(en_profession.Current, dest);
            }
        }
        System.Collections.Generic.List<int> lst_color = obj.color;
        if (lst_color != null)
        {
            System.Collections.Generic.List<int>.Enumerator en_color = lst_color.GetEnumerator();
            while (en_color.MoveNext())
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(en_color.Current, dest);
            }
        }
        // Unknown fields captured during a read are emitted last, after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads a GM_AuctionQueryKinds. Its repeated int fields are accepted in both the unpacked form
    /// that WriteGM_AuctionQueryKinds produces and the packed form that other protobuf encoders may
    /// send.
    /// </summary>
    private static object ReadGM_AuctionQueryKinds(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends when ReadFieldHeader yields zero. Scalar fields that appear more than once
        // keep the last value read.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    global::PBMessage.GM_AuctionQueryKinds obj_val1 = (global::PBMessage.GM_AuctionQueryKinds)__pbn__value;
                    // When the message already holds a list, values are appended to it, so several
                    // separate occurrences of field 1 in the stream add up rather than replace one
                    // another.
                    var currents = obj_val1.kinds;
                    if (currents == null) currents = new System.Collections.Generic.List<int>();
                    // Wire type String on a repeated int field marks a packed block. Any other
                    // wire type is taken as one plain element.
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        // The do-while first reads the element whose header was already consumed.
                        // TryReadFieldHeader then takes the next header only if it has the same
                        // field number, so a run like 08 03 08 05 is drained in one pass. A header
                        // with a different number is left for the outer loop.
                        do {currents.Add(source.ReadInt32());} while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem reads the length prefix and bounds the reader, and
                        // HasSubValue stays true until that span is used up. For 0A 02 03 05, the
                        // length 2 covers the values 3 and 5. EndSubItem must get the same token
                        // to restore the outer bounds.
                        global::ProtoBuf.SubItemToken pseudoMinToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {currents.Add(source.ReadInt32());}
                        global::ProtoBuf.ProtoReader.EndSubItem(pseudoMinToken, source);
                    }
                    continue;
                }
                case 2:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    global::PBMessage.GM_AuctionQueryKinds obj_key = (global::PBMessage.GM_AuctionQueryKinds)__pbn__value;
                    var tmpkey = source.ReadString();
                    // A null result leaves any earlier key in place; otherwise the last occurrence
                    // of field 2 wins.
                    if (tmpkey != null) obj_key.key = tmpkey;
                    continue;
                case 3:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryKinds)__pbn__value).mincost = source.ReadInt32();
                    continue;
                case 4:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryKinds)__pbn__value).maxcost = source.ReadInt32();
                    continue;
                case 5:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryKinds)__pbn__value).minlevel = source.ReadInt32();
                    continue;
                case 6:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryKinds)__pbn__value).maxlevel = source.ReadInt32();
                    continue;
                case 7:
                {

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    global::PBMessage.GM_AuctionQueryKinds obj_val7 = (global::PBMessage.GM_AuctionQueryKinds)__pbn__value;
                    // Field 7 follows the same packed-or-unpacked rule and the same append
                    // behaviour as field 1.
                    var currents = obj_val7.profession;
                    if (currents == null) currents = new System.Collections.Generic.List<int>();
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do {currents.Add(source.ReadInt32());} while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken pseudoMinToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {currents.Add(source.ReadInt32());}
                        global::ProtoBuf.ProtoReader.EndSubItem(pseudoMinToken, source);
                    }
                    continue;
                }
                case 8:
                {

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    global::PBMessage.GM_AuctionQueryKinds obj_val8 = (global::PBMessage.GM_AuctionQueryKinds)__pbn__value;
                    // Field 8 is handled like fields 1 and 7; a packed block would arrive under
                    // header 0x42.
                    var currents = obj_val8.color;
                    if (currents == null) currents = new System.Collections.Generic.List<int>();
                    if(source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do {currents.Add(source.ReadInt32());} while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken pseudoMinToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {currents.Add(source.ReadInt32());}
                        global::ProtoBuf.ProtoReader.EndSubItem(pseudoMinToken, source);
                    }
                    continue;
                }
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    // Unknown numbers, for example 9 or higher, are kept as extension data for
                    // WriteGM_AuctionQueryKinds to emit again.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionQueryKinds)__pbn__value);
                    continue;
            }
        }
        // An empty input still produces an instance, so callers never receive null from this
        // method.
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryKinds(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes the single roleid field unconditionally, unlike the default-skipping
    /// WriteGM_AuctionQueryKinds, so a roleid of 0 still produces 08 00 on the wire.
    /// </summary>
    private static void WriteGM_AuctionQueryMine(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionQueryMine)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionQueryMine), __pbn__value.GetType());
        global::PBMessage.GM_AuctionQueryMine obj = (global::PBMessage.GM_AuctionQueryMine)__pbn__value;
        int roleid_val1 = obj.roleid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(roleid_val1, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads roleid from field 1. A message without that field yields whatever roleid a new
    /// GM_AuctionQueryMine holds, and for an int with no other initial value this looks the same as
    /// an explicit 0.
    /// </summary>
    private static object ReadGM_AuctionQueryMine(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMine(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryMine)__pbn__value).roleid = source.ReadInt32();
                    continue;
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMine(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    // Any number other than 1 is kept as extension data, not treated as an error.
                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionQueryMine)__pbn__value);
                    continue;
            }
        }
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMine(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes result unconditionally as field 1, then writes each item as a nested message under
    /// field 2.
    /// </summary>
    private static void WriteGM_AuctionQueryMineResult(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionQueryMineResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionQueryMineResult), __pbn__value.GetType());
        global::PBMessage.GM_AuctionQueryMineResult obj = (global::PBMessage.GM_AuctionQueryMineResult)__pbn__value;
        int result_val1 = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(result_val1, dest);
        System.Collections.Generic.List<global::PBMessage.GM_AuctionMineItem> lst_items = obj.items;
        // A null items list writes nothing after result and the extension data.
        if (lst_items != null)
        {
            System.Collections.Generic.List<global::PBMessage.GM_AuctionMineItem>.Enumerator en_items = lst_items.GetEnumerator();
            while (en_items.MoveNext())
            {
                // The header 0x12 marks field 2 as length-delimited. StartSubItem and EndSubItem
                // around WriteGM_AuctionMineItem produce the length prefix for the item's bytes,
                // so the token from StartSubItem must reach the matching EndSubItem.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                var tok_items_en_items = global::ProtoBuf.ProtoWriter.StartSubItem(en_items.Current, dest);
                PBMessageSerializer.WriteGM_AuctionMineItem(en_items.Current, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_items_en_items, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads result and the list of nested mine items. Unlike the int lists, field 2 is read only
    /// as length-delimited sub-items, one item per occurrence.
    /// </summary>
    private static object ReadGM_AuctionQueryMineResult(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMineResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionQueryMineResult)__pbn__value).result = source.ReadInt32();
                    continue;
                case 2:
                {

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMineResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    global::PBMessage.GM_AuctionQueryMineResult obj_val2 = (global::PBMessage.GM_AuctionQueryMineResult)__pbn__value;
                    // As with the int lists, an existing list is appended to when the message
                    // already holds one.
                    var currents = obj_val2.items;
                    if (currents == null) currents = new System.Collections.Generic.List<global::PBMessage.GM_AuctionMineItem>();
                    int fieldNumber2 = source.FieldNumber;
                    do {
                        // tmp_currents starts at null on every pass, so ReadGM_AuctionMineItem
                        // builds a fresh item instead of merging into the previous one.
                        global::PBMessage.GM_AuctionMineItem tmp_currents = null;
                        // StartSubItem bounds the reader to this item's length, so the item
                        // reader's header loop ends at the item boundary. EndSubItem then restores
                        // the outer span before the next header is tried.
                        global::ProtoBuf.SubItemToken currents_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        tmp_currents = (global::PBMessage.GM_AuctionMineItem)global::PBMessageSerializer.ReadGM_AuctionMineItem(tmp_currents, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(currents_token, source);
                        // An item with no fields still adds a default-filled entry, because
                        // ReadGM_AuctionMineItem returns an instance even when its span is empty.
                        currents.Add(tmp_currents);
                    } while (source.TryReadFieldHeader(fieldNumber2));
                    continue;
                }
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMineResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionQueryMineResult)__pbn__value);
                    continue;
            }
        }
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionQueryMineResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes type, cost and duration as fields 1 to 3, each one even when it is zero, then any
    /// preserved unknown fields.
    /// </summary>
    private static void WriteGM_AuctionSaleGold(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionSaleGold)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionSaleGold), __pbn__value.GetType());
        global::PBMessage.GM_AuctionSaleGold obj = (global::PBMessage.GM_AuctionSaleGold)__pbn__value;
        int type_val1 = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(type_val1, dest);
        int cost_val2 = obj.cost;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(cost_val2, dest);
        int duration_val3 = obj.duration;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(duration_val3, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Each field overwrites its property. Absent fields keep the values of the passed-in or newly
    /// created instance, so merging into an existing object changes only the fields that are
    /// present on the wire.
    /// </summary>
    private static object ReadGM_AuctionSaleGold(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGold(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleGold)__pbn__value).type = source.ReadInt32();
                    continue;
                case 2:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGold(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleGold)__pbn__value).cost = source.ReadInt32();
                    continue;
                case 3:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGold(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleGold)__pbn__value).duration = source.ReadInt32();
                    continue;
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGold(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionSaleGold)__pbn__value);
                    continue;
            }
        }
        // With no fields at all, the result is a new GM_AuctionSaleGold with its initial values.
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGold(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes result as field 1 and type as field 2. ReadGM_AuctionSaleGoldResult uses the same
    /// numbers, so swapping them on one side only would put each value into the other property.
    /// </summary>
    private static void WriteGM_AuctionSaleGoldResult(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionSaleGoldResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionSaleGoldResult), __pbn__value.GetType());
        global::PBMessage.GM_AuctionSaleGoldResult obj = (global::PBMessage.GM_AuctionSaleGoldResult)__pbn__value;
        int result_val1 = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(result_val1, dest);
        int type_val2 = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(type_val2, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads the two fields written by WriteGM_AuctionSaleGoldResult; any other number goes to
    /// extension data.
    /// </summary>
    private static object ReadGM_AuctionSaleGoldResult(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGoldResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleGoldResult)__pbn__value).result = source.ReadInt32();
                    continue;
                case 2:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGoldResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleGoldResult)__pbn__value).type = source.ReadInt32();
                    continue;
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGoldResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionSaleGoldResult)__pbn__value);
                    continue;
            }
        }
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleGoldResult(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes type, count, cost and duration as fields 1 to 4, unconditionally and in that order.
    /// ReadGM_AuctionSaleMulti uses the same numbering, so a change to either side must be matched
    /// on the other.
    /// </summary>
    private static void WriteGM_AuctionSaleMulti(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionSaleMulti)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionSaleMulti), __pbn__value.GetType());
        global::PBMessage.GM_AuctionSaleMulti obj = (global::PBMessage.GM_AuctionSaleMulti)__pbn__value;
        int type_val1 = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(type_val1, dest);
        // For a count of 100 this writes header 0x10, which is (2 << 3) | 0, followed by the
        // single varint byte 0x64.
        int count_val2 = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(count_val2, dest);
        int cost_val3 = obj.cost;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(cost_val3, dest);
        int duration_val4 = obj.duration;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(duration_val4, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }

    /// <summary>
    /// Reads fields 1 to 4 into type, count, cost and duration; the last occurrence of each wins.
    /// </summary>
    private static object ReadGM_AuctionSaleMulti(object __pbn__value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleMulti)__pbn__value).type = source.ReadInt32();
                    continue;
                case 2:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleMulti)__pbn__value).count = source.ReadInt32();
                    continue;
                case 3:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleMulti)__pbn__value).cost = source.ReadInt32();
                    continue;
                case 4:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    ((global::PBMessage.GM_AuctionSaleMulti)__pbn__value).duration = source.ReadInt32();
                    continue;
                default:

                    if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

                    source.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_AuctionSaleMulti)__pbn__value);
                    continue;
            }
        }
        // An empty input returns a new GM_AuctionSaleMulti rather than null.
        if(__pbn__value == null) { __pbn__value = new global::PBMessage.GM_AuctionSaleMulti(); global::ProtoBuf.ProtoReader.NoteObject(__pbn__value, source); }

        return __pbn__value;
    }

    /// <summary>
    /// Writes type, count and result as fields 1 to 3. Here result is field 3, whereas in
    /// GM_AuctionSaleGoldResult and GM_AuctionQueryMineResult it is field 1.
    /// </summary>
    private static void WriteGM_AuctionSaleMultiResult(object __pbn__value, global::ProtoBuf.ProtoWriter dest)
    {
        if(__pbn__value.GetType() != typeof(global::PBMessage.GM_AuctionSaleMultiResult)) ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AuctionSaleMultiResult), __pbn__value.GetType());
        global::PBMessage.GM_AuctionSaleMultiResult obj = (global::PBMessage.GM_AuctionSaleMultiResult)__pbn__value;
        int type_val1 = obj.type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(type_val1, dest);
        int count_val2 = obj.count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(count_val2, dest);
        int result_val3 = obj.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(result_val3, dest);
        // Preserved unknown fields go last, as in every writer in this file.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
    }
}
