/*
 * Static protobuf-net read and write routines for NPC shop and pet messages. Each message type has
 * a WriteX, which emits its fields in ascending field-number order, and most have a matching
 * ReadX, which accepts fields in any order. Every reader follows the same pattern: it creates the
 * message lazily on the first field and registers it with NoteObject, keeps unknown fields as
 * extension data, and returns a fresh default instance when the stream has no fields at all.
 * Nested lists go on the wire as one length-delimited field per element, bracketed by StartSubItem
 * and EndSubItem, and the list code calls the element's own Write or Read routine directly.
 * Writers accept only the exact message class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Decodes fields 1 to 6 as int32 values into packid, typeid, grid, objectnum, subkind and
    /// npcid. A non-null value is updated in place, so any field missing from the stream keeps what
    /// the caller's object already held. With null, the object is built when the first field header
    /// is seen.
    /// </summary>
    private static object ReadGM_NpcShop_SellObjectPack(object value, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. It also records the wire type of the field, which the following Read call uses to
        // decode the payload.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                // A field that appears twice is simply assigned twice, so the last occurrence
                // wins: field 1 read as 5 and then as 9 leaves packid at 9.
                case 1:
                    // Each case repeats this lazy construction so the object exists before its
                    // first assignment. NoteObject ties the new instance to the reader's object
                    // tracking, and it runs only when the reader created the object itself.
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).packid = source.ReadInt32();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).typeid = source.ReadInt32();
                    break;
                case 3:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).grid = source.ReadInt32();
                    break;
                case 4:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).objectnum = source.ReadInt32();
                    break;
                case 5:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).subkind = source.ReadInt32();
                    break;
                case 6:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShop_SellObjectPack)value).npcid = source.ReadInt32();
                    break;
                // A field number outside 1 to 6 is not dropped. AppendExtensionData copies its raw
                // bytes into the object's extension store, so a later write can pass them on
                // unchanged.
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShop_SellObjectPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NpcShop_SellObjectPack)value);
                    break;
            }
        }
        // Reached only when the stream held no fields, for example a zero-length sub-item.
        // Building a default instance here means this method never returns null.
        if(value == null)
        {
            value = new PBMessage.GM_NpcShop_SellObjectPack();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Emits npcid, objectid, shoptype, tag, position, sellprice and currencytype as varint fields
    /// 1 to 7. Each is written even when it is zero, so a default object still produces seven
    /// header/value pairs. WriteGM_NpcShopObjectListPack calls this inside a sub-item for each list
    /// element.
    /// </summary>
    private static void WriteGM_NpcShopObjectList(object value, ProtoWriter source)
    {
        // The comparison is on the exact runtime type, so an instance of a derived class makes
        // ThrowUnexpectedSubtype throw before any byte is written.
        if (value.GetType() != typeof(PBMessage.GM_NpcShopObjectList))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShopObjectList), value.GetType());
        int num = ((PBMessage.GM_NpcShopObjectList)value).npcid;
        // A field header packs (field << 3) | wiretype, so field 1 with Variant is the single byte
        // 0x08. A value of 300 then follows as the varint bytes 0xAC 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        // Negative int32 values are sign-extended to 64 bits before varint encoding, so a value of
        // -1 takes ten bytes on the wire.
        ProtoWriter.WriteInt32(num, source);
        int num1 = ((PBMessage.GM_NpcShopObjectList)value).objectid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        int num2 = ((PBMessage.GM_NpcShopObjectList)value).shoptype;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        ProtoWriter.WriteInt32(num2, source);
        int num3 = ((PBMessage.GM_NpcShopObjectList)value).tag;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
        ProtoWriter.WriteInt32(num3, source);
        int num4 = ((PBMessage.GM_NpcShopObjectList)value).position;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, source);
        ProtoWriter.WriteInt32(num4, source);
        int num5 = ((PBMessage.GM_NpcShopObjectList)value).sellprice;
        // Field 6 with Variant gives header byte 0x30, since 6 << 3 is 48 and the Variant wire
        // type adds 0.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, source);
        ProtoWriter.WriteInt32(num5, source);
        int num6 = ((PBMessage.GM_NpcShopObjectList)value).currencytype;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, source);
        ProtoWriter.WriteInt32(num6, source);
        // Writes any unknown fields captured by an earlier read after the known fields, so fields
        // this code does not map survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData((PBMessage.GM_NpcShopObjectList)value, source);
    }

    /// <summary>
    /// Reads the seven fields written by WriteGM_NpcShopObjectList. When
    /// ReadGM_NpcShopObjectListPack calls it, it runs inside a sub-item, so ReadFieldHeader returns
    /// 0 at the end of that element's length-delimited block, not at the end of the whole stream.
    /// </summary>
    private static object ReadGM_NpcShopObjectList(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).npcid = source.ReadInt32();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).objectid = source.ReadInt32();
                    break;
                case 3:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).shoptype = source.ReadInt32();
                    break;
                case 4:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).tag = source.ReadInt32();
                    break;
                case 5:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).position = source.ReadInt32();
                    break;
                case 6:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).sellprice = source.ReadInt32();
                    break;
                // Fields may arrive in any order. A stream that carries field 7 before field 1
                // sets currencytype first and npcid second, and ends with the same object as the
                // written order.
                case 7:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectList)value).currencytype = source.ReadInt32();
                    break;
                // Unknown field numbers are kept as extension data, like the other readers in this
                // class.
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectList();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NpcShopObjectList)value);
                    break;
            }
        }
        // An element encoded as an empty block, length 0, still produces a non-null default object
        // here. The list reader therefore never adds a null entry.
        if(value == null)
        {
            value = new PBMessage.GM_NpcShopObjectList();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes playerid as field 1, then one field-2 entry per element of objectlist. A null list
    /// and an empty list both write no field 2, so the two cases look the same on the wire.
    /// </summary>
    private static void WriteGM_NpcShopObjectListPack(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NpcShopObjectListPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShopObjectListPack), value.GetType());
        int num3 = ((PBMessage.GM_NpcShopObjectListPack)value).playerid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(num3, source);
        List<PBMessage.GM_NpcShopObjectList> objectlist = ((PBMessage.GM_NpcShopObjectListPack)value).objectlist;
        if (objectlist != null)
        {
            foreach (PBMessage.GM_NpcShopObjectList item in objectlist)
            {
                // Field 2 uses WireType.String, the length-delimited type with header byte 0x12,
                // because each element is an embedded message whose byte length must come before
                // its contents.
                ProtoWriter.WriteFieldHeader(2, WireType.String, source);
                // StartSubItem opens a length-prefixed block and returns a token. EndSubItem takes
                // that token back once WriteGM_NpcShopObjectList has written the element's fields,
                // and closes the block so the length matches the bytes written.
                SubItemToken token = ProtoWriter.StartSubItem(item,source);
                WriteGM_NpcShopObjectList(item, source);
                ProtoWriter.EndSubItem(token, source);
            }
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_NpcShopObjectListPack)value, source);
    }
    /// <summary>
    /// Reads playerid from field 1 and a run of embedded GM_NpcShopObjectList messages from field
    /// 2. Everything else goes to extension data.
    /// </summary>
    private static object ReadGM_NpcShopObjectListPack(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectListPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopObjectListPack)value).playerid = source.ReadInt32();
                    break;
                // Repeated elements arrive as separate field-2 entries, each a length-delimited
                // block, and this case consumes consecutive ones in a single pass.
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectListPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    List<PBMessage.GM_NpcShopObjectList> objectlist = ((PBMessage.GM_NpcShopObjectListPack)value).objectlist;
                    if(objectlist == null)
                    {
                        objectlist = new List<PBMessage.GM_NpcShopObjectList>();
                    }
                    // Saves the current field number, 2, so the loop below keeps reading elements
                    // while the next header carries that same number.
                    int num = source.FieldNumber;
                    // The first element's header has already been consumed by ReadFieldHeader,
                    // which is why this is a do-while. TryReadFieldHeader then consumes the next
                    // header only if it matches; otherwise it leaves it for the outer loop. For
                    // example, headers 2, 2, 1 read two elements here and hand field 1 back to the
                    // switch.
                    do
                    {
                        List<PBMessage.GM_NpcShopObjectList> list2 = objectlist;
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that block, so the nested call stops at the element's end. EndSubItem
                        // then restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested reader build a new element for every
                        // entry, so no two list entries share an instance.
                        PBMessage.GM_NpcShopObjectList val = (PBMessage.GM_NpcShopObjectList)ReadGM_NpcShopObjectList(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list2.Add(val);
                    } while (source.TryReadFieldHeader(num));
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopObjectListPack();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NpcShopObjectListPack)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NpcShopObjectListPack();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes npcid as field 1 and shoptype as field 2, both as varints and both even when zero,
    /// followed by any extension data.
    /// </summary>
    private static void WriteGM_NpcShopOLRequest(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NpcShopOLRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShopOLRequest), value.GetType());
        int num = ((PBMessage.GM_NpcShopOLRequest)value).npcid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(num, source);
        int num1 = ((PBMessage.GM_NpcShopOLRequest)value).shoptype;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        ProtoWriter.AppendExtensionData((PBMessage.GM_NpcShopOLRequest)value, source);
    }

    /// <summary>
    /// Mirrors WriteGM_NpcShopOLRequest. Each field number other than 1 and 2 goes to extension
    /// data.
    /// </summary>
    private static object ReadGM_NpcShopOLRequest(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopOLRequest();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopOLRequest)value).npcid = source.ReadInt32();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopOLRequest();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopOLRequest)value).shoptype = source.ReadInt32();
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopOLRequest();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NpcShopOLRequest)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NpcShopOLRequest();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes m_result, num, currencyType, currencyNum, seal and bind unconditionally, but writes
    /// the name string only when it is non-null.
    /// </summary>
    private static void WriteGM_NpcShopReturn(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NpcShopReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShopReturn), value.GetType());
        int num = ((PBMessage.GM_NpcShopReturn)value).m_result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(num, source);
        string name = ((PBMessage.GM_NpcShopReturn)value).name;
        // A null name leaves field 2 out entirely, while an empty string still writes header 0x12
        // followed by length 0.
        if (name != null)
        {
            // WriteString emits the UTF-8 byte count and then the bytes, so a three-letter ASCII
            // name becomes 0x12, 0x03 and three bytes.
            ProtoWriter.WriteFieldHeader(2, WireType.String, source);
            ProtoWriter.WriteString(name, source);
        }
        int num1 = ((PBMessage.GM_NpcShopReturn)value).num;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        int num2 = ((PBMessage.GM_NpcShopReturn)value).currencyType;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, source);
        ProtoWriter.WriteInt32(num2, source);
        int num3 = ((PBMessage.GM_NpcShopReturn)value).currencyNum;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, source);
        ProtoWriter.WriteInt32(num3, source);
        int num4 = ((PBMessage.GM_NpcShopReturn)value).seal;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, source);
        ProtoWriter.WriteInt32(num4, source);
        int num5 = ((PBMessage.GM_NpcShopReturn)value).bind;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, source);
        ProtoWriter.WriteInt32(num5, source);
        ProtoWriter.AppendExtensionData((PBMessage.GM_NpcShopReturn)value, source);
    }

    /// <summary>
    /// Reads the seven fields of GM_NpcShopReturn in any order. Field 2 is the only string field;
    /// the rest are int32.
    /// </summary>
    private static object ReadGM_NpcShopReturn(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).m_result = source.ReadInt32();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    // The string is assigned only when ReadString returns non-null; in every other
                    // case the object's current name is left as it was.
                    PBMessage.GM_NpcShopReturn obj2 = (PBMessage.GM_NpcShopReturn)value;
                    string name = source.ReadString();
                    if(name != null)
                    {
                        obj2.name = name;
                    }
                    break;
                case 3:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).num = source.ReadInt32();
                    break;
                case 4:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).currencyType = source.ReadInt32();
                    break;
                case 5:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).currencyNum = source.ReadInt32();
                    break;
                case 6:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).seal = source.ReadInt32();
                    break;
                case 7:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NpcShopReturn)value).bind = source.ReadInt32();
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NpcShopReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NpcShopReturn)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NpcShopReturn();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// The only field, gmid, is a 64-bit value written as a varint, so a gmid of 2^40 takes six
    /// bytes rather than a fixed eight.
    /// </summary>
    private static void WriteGM_NPetFight(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NPetFight))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetFight), value.GetType());
        long num = ((PBMessage.GM_NPetFight)value).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt64(num, source);
        ProtoWriter.AppendExtensionData((PBMessage.GM_NPetFight)value, source);
    }

    /// <summary>
    /// Reads gmid with ReadInt64 to match the Int64 writer. A repeated field 1 overwrites the
    /// earlier value.
    /// </summary>
    private static object ReadGM_NPetFight(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetFight();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NPetFight)value).gmid = source.ReadInt64();
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetFight();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NPetFight)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NPetFight();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes result as int32 field 1 and gmid as int64 field 2. In GM_NPetFight, gmid is field 1,
    /// so the same bytes decode differently through the two readers.
    /// </summary>
    private static void WriteGM_NPetFightReturn(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NPetFightReturn))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetFightReturn), value.GetType());
        int num1 = ((PBMessage.GM_NPetFightReturn)value).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        long num2 = ((PBMessage.GM_NPetFightReturn)value).gmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt64(num2, source);
        ProtoWriter.AppendExtensionData((PBMessage.GM_NPetFightReturn)value, source);
    }

    /// <summary>
    /// Mirrors WriteGM_NPetFightReturn: field 1 is read as int32 into result and field 2 as int64
    /// into gmid.
    /// </summary>
    private static object ReadGM_NPetFightReturn(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetFightReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NPetFightReturn)value).result = source.ReadInt32();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetFightReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NPetFightReturn)value).gmid = source.ReadInt64();
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetFightReturn();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NPetFightReturn)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NPetFightReturn();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes gmid as int64 field 1 and level as int32 field 2, then name as string field 3 only
    /// when it is non-null.
    /// </summary>
    private static void WriteGM_NPetInfo(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NPetInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetInfo), value.GetType());
        long num = ((PBMessage.GM_NPetInfo)value).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt64(num, source);
        int num1 = ((PBMessage.GM_NPetInfo)value).level;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        string name = ((PBMessage.GM_NPetInfo)value).name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, source);
            ProtoWriter.WriteString(name, source);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_NPetInfo)value, source);
    }

    /// <summary>
    /// Reads gmid, level and name in any order. Because the string is assigned only when it is
    /// non-null, an existing name survives when the reader gets no value.
    /// </summary>
    private static object ReadGM_NPetInfo(object value, ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NPetInfo)value).gmid = source.ReadInt64();
                    break;
                case 2:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    ((PBMessage.GM_NPetInfo)value).level = source.ReadInt32();
                    break;
                case 3:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    // Same guarded string assignment as in ReadGM_NpcShopReturn.
                    PBMessage.GM_NPetInfo obj2 = (PBMessage.GM_NPetInfo)value;
                    string name = source.ReadString();
                    if(name != null)
                    {
                        obj2.name = name;
                    }
                    break;
                default:
                    if(value == null)
                    {
                        value = new PBMessage.GM_NPetInfo();
                        ProtoReader.NoteObject(value, source);
                    }
                    source.AppendExtensionData((PBMessage.GM_NPetInfo)value);
                    break;
            }
        }
        if(value == null)
        {
            value = new PBMessage.GM_NPetInfo();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes count as field 1 from its own member, separately from the list. The number of field-2
    /// entries written is the length of pet, whatever count holds.
    /// </summary>
    private static void WriteGM_NPetInfoList(object value, ProtoWriter source)
    {
        if (value.GetType() != typeof(PBMessage.GM_NPetInfoList))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NPetInfoList), value.GetType());
        int num1 = ((PBMessage.GM_NPetInfoList)value).count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, source);
        ProtoWriter.WriteInt32(num1, source);
        List<PBMessage.GM_NPetInfo> pet = ((PBMessage.GM_NPetInfoList)value).pet;
        // A null pet list writes no field 2 entries; an empty list writes none either.
        if (pet != null)
        {
            foreach (PBMessage.GM_NPetInfo item in pet)
            {
                // Each pet is a length-delimited embedded message under field 2 (header byte
                // 0x12), which WriteGM_NPetInfo fills inside the sub-item bracket.
                ProtoWriter.WriteFieldHeader(2, WireType.String, source);
                SubItemToken token = ProtoWriter.StartSubItem(item,source);
                WriteGM_NPetInfo(item, source);
                ProtoWriter.EndSubItem(token, source);
            }
        }
        // Unknown fields held by the list object itself are appended after all pet entries.
        ProtoWriter.AppendExtensionData((PBMessage.GM_NPetInfoList)value, source);
    }
}
