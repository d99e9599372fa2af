/*
 * Converts NPC shop messages to and from the protobuf wire format through protobuf-net's low-level
 * ProtoReader and ProtoWriter, as one part of a hand-written TypeModel. Each Write method checks
 * that it got exactly its own message type, writes every field in ascending field-number order as
 * a varint or as a length-prefixed sub-message, and then re-emits any unknown fields kept from an
 * earlier read. Each Read method loops over field headers until the current message or sub-message
 * ends. It creates the target object the first time a field arrives, sends unknown fields into
 * extension storage, and returns an empty object when the input has no fields. The list-bearing
 * messages nest calls: the pack writers and readers call the element methods inside a
 * StartSubItem/EndSubItem pair.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Builds a GM_NpcShop_BuyObjectPack from the reader's current position, or fills the instance
    /// passed in. Reading stops when ReadFieldHeader returns 0, which happens at the end of the
    /// stream or at the end of the enclosing sub-item. The caller therefore controls how much is
    /// consumed by where it places this call.
    /// </summary>
    private static object ReadGM_NpcShop_BuyObjectPack(object instance,ProtoReader reader)
    {
        // Holds the field number of the header just read. Fields may arrive in any order, and the
        // switch dispatches on this number alone.
        int num;
        // The loop runs once per field on the wire. A field that appears twice is assigned twice,
        // so for these scalar members the last value read wins.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                // Field 1 is read with ReadInt64, so the full 64-bit varint range is taken. The
                // same field number is read with ReadInt32 in the FixOneObjectPack and
                // SellListPack readers below.
                case 1:
                    {
                        // The object is created lazily, on the first field that needs it. A caller
                        // that passes an existing instance gets its fields overwritten in place
                        // rather than getting a new object.
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
                            // Registers the new object with the reader before any field is set.
                            // protobuf-net uses this for object-reference tracking, so it has to
                            // happen at creation time.
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_BuyObjectPack)instance).typeid = reader.ReadInt64();
                        continue;
                    }
                // The remaining known fields follow the same pattern: create the object if needed,
                // then overwrite one int member from a varint.
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_BuyObjectPack)instance).objectnum = reader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_BuyObjectPack)instance).flag = reader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_BuyObjectPack)instance).subkind = reader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_BuyObjectPack)instance).npcid = reader.ReadInt32();
                        continue;
                    }
                // Any field number not listed above falls here. It is kept rather than skipped, so
                // data from a newer schema survives a read followed by a write.
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_BuyObjectPack();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        // Stores the raw unknown field in the object's extension data. The cast
                        // requires the message type to implement ProtoBuf.IExtensible and throws
                        // InvalidCastException if it does not.
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        // Reached with a null instance only when no field was read at all, for example on a
        // zero-length sub-message. Callers then still receive a registered object with default
        // member values instead of null.
        var value = instance;
        if (value == null)
        {
            var vv = new PBMessage.GM_NpcShop_BuyObjectPack();
            ProtoReader.NoteObject(vv, reader);
            value = vv;
        }
        instance=value;
        return instance;
    }
    /// <summary>
    /// Writes the single typeid field of GM_NpcShop_FixOneObjectPack, followed by any extension
    /// data kept from a previous read.
    /// </summary>
    private static void WriteGM_NpcShop_FixOneObjectPack(object message, ProtoWriter writer)
    {
        // An exact type comparison, so a subclass of the message is rejected through
        // ThrowUnexpectedSubtype instead of being written as its base type.
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_FixOneObjectPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_FixOneObjectPack), message.GetType());
        int typeid = ((PBMessage.GM_NpcShop_FixOneObjectPack)message).typeid;
        // Field 1 with varint wire type produces the header byte (1 << 3) | 0 = 8. The value is
        // written even when it is 0, so the field is always present on the wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(typeid, writer);
        // Unknown fields collected by the matching Read method are appended after the known ones.
        // This keeps their bytes in the output.
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_FixOneObjectPack)message), writer);
    }
    /// <summary>
    /// Reads GM_NpcShop_FixOneObjectPack. Only field 1 is known and it is read as a 32-bit varint;
    /// every other field number goes to extension data.
    /// </summary>
    private static object ReadGM_NpcShop_FixOneObjectPack(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_FixOneObjectPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_FixOneObjectPack)instance).typeid = reader.ReadInt32();
                        continue;
                    }
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_FixOneObjectPack();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        var value = instance;
        if (value == null)
        {
            var vv = new PBMessage.GM_NpcShop_FixOneObjectPack();
            ProtoReader.NoteObject(vv, reader);
            value = vv;
        }
        instance =value;
        return instance;
    }
    /// <summary>
    /// Writes the four int fields of GM_NpcShop_QuickSell_Result as varints numbered 1 to 4. Each
    /// is written unconditionally, zeros included. A negative int written as a varint takes ten
    /// bytes, because protobuf sign-extends it to 64 bits.
    /// </summary>
    private static void WriteGM_NpcShop_QuickSell_Result(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_QuickSell_Result))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSell_Result), message.GetType());
        int goldnum = ((PBMessage.GM_NpcShop_QuickSell_Result)message).goldnum;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(goldnum, writer);
        int equipnum = ((PBMessage.GM_NpcShop_QuickSell_Result)message).equipnum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(equipnum, writer);
        // The local named num carries the state member, which goes out as field 3.
        int num = ((PBMessage.GM_NpcShop_QuickSell_Result)message).state;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        // moreGold is field 4. The field numbers here must stay in step with the cases in
        // ReadGM_NpcShop_QuickSell_Result, or values land in the wrong members.
        int moreGold = ((PBMessage.GM_NpcShop_QuickSell_Result)message).moreGold;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(moreGold, writer);
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_QuickSell_Result)message), writer);
    }
    /// <summary>
    /// Reads GM_NpcShop_QuickSell_Result. Fields 1 to 4 map to goldnum, equipnum, state and
    /// moreGold, and anything else goes to extension data.
    /// </summary>
    private static object ReadGM_NpcShop_QuickSell_Result(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSell_Result();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSell_Result)instance).goldnum = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSell_Result();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSell_Result)instance).equipnum = reader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSell_Result();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSell_Result)instance).state = reader.ReadInt32();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSell_Result();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSell_Result)instance).moreGold = reader.ReadInt32();
                        continue;
                    }
                // An unrecognised field number, such as a field 5 from a newer sender, is kept as
                // extension data so that it is rewritten on the next write.
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_QuickSell_Result();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        var value = instance;
        if (value == null)
        {
            var vv = new PBMessage.GM_NpcShop_QuickSell_Result();
            ProtoReader.NoteObject(vv, reader);
            value = vv;
        }
        instance =value;
        return instance;
    }
    /// <summary>
    /// Writes one GM_NpcShop_QuickSellObject. This is called directly and also per element from
    /// WriteGM_NpcShop_QuickSellPack, where the caller has already opened the enclosing sub-item.
    /// </summary>
    private static void WriteGM_NpcShop_QuickSellObject(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_QuickSellObject))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSellObject), message.GetType());
        // gmid is a long and goes out as a 64-bit varint. A value above int range still
        // round-trips, because the reader uses ReadInt64 for field 1.
        long gmid = ((PBMessage.GM_NpcShop_QuickSellObject)message).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gmid, writer);
        int num = ((PBMessage.GM_NpcShop_QuickSellObject)message).num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_QuickSellObject)message), writer);
    }
    /// <summary>
    /// Reads one GM_NpcShop_QuickSellObject. As an element of QuickSellPack it is called with a
    /// null instance inside a sub-item, so ReadFieldHeader returns 0 at the element's length
    /// boundary and the loop stops there.
    /// </summary>
    private static object ReadGM_NpcShop_QuickSellObject(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSellObject();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSellObject)instance).gmid = reader.ReadInt64();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSellObject();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSellObject)instance).num = reader.ReadInt32();
                        continue;
                    }
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_QuickSellObject();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        var value = instance;
        if (value == null)
        {
            var vv = new PBMessage.GM_NpcShop_QuickSellObject();
            ProtoReader.NoteObject(vv, reader);
            value = vv;
        }
        instance =value;
        return instance;
    }
    /// <summary>
    /// Writes GM_NpcShop_QuickSellPack: state as field 1, npcid as field 2, then each list element
    /// as a separate length-prefixed field 3.
    /// </summary>
    private static void WriteGM_NpcShop_QuickSellPack(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_QuickSellPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_QuickSellPack), message.GetType());
        {
            // The braces only scope the locals; both ints are written even when they are 0.
            int state = ((PBMessage.GM_NpcShop_QuickSellPack)message).state;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state, writer);
        }
        {
            int npcid = ((PBMessage.GM_NpcShop_QuickSellPack)message).npcid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(npcid, writer);
        }
        // A null list and an empty list both write nothing for field 3, so a reader cannot tell
        // them apart.
        List<PBMessage.GM_NpcShop_QuickSellObject> list = ((PBMessage.GM_NpcShop_QuickSellPack)message).list;
        if (list != null)
        {
            // Uses List's struct enumerator directly. Changing the list while it is being written
            // makes MoveNext throw InvalidOperationException.
            List<PBMessage.GM_NpcShop_QuickSellObject>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_NpcShop_QuickSellObject current = enumerator.Current;
                // Field 3 with length-delimited wire type gives the header byte (3 << 3) | 2 = 26.
                // The header is repeated once per element, which is how protobuf encodes an
                // unpacked repeated message field.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                // Opens a length-prefixed region for the element. protobuf-net fills in the length
                // once the matching EndSubItem is called, so the returned token has to reach that
                // call.
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                // Element bodies are written by the element writer, so that method's field
                // numbering is what appears inside each sub-message.
                PBMessageSerializer.WriteGM_NpcShop_QuickSellObject(current, writer);
                // Closes the element's region. Skipping or misordering this call would leave the
                // length prefix wrong and break everything written after it.
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data from a previous read is appended after the repeated field, so unknown
        // fields follow the known ones in the output.
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_QuickSellPack)message), writer);
    }
    /// <summary>
    /// Reads GM_NpcShop_QuickSellPack. Scalar fields 1 and 2 are assigned directly, and field 3
    /// gathers a run of sub-messages into a list of QuickSellObject.
    /// </summary>
    private static object ReadGM_NpcShop_QuickSellPack(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSellPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSellPack)instance).state = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSellPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_QuickSellPack)instance).npcid = reader.ReadInt32();
                        continue;
                    }
                // Field 3 is a repeated sub-message; one arrival of this case can consume several
                // consecutive elements.
                case 3:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_QuickSellPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        // When the instance already holds a list, new elements are added to it.
                        // Reading into a populated object therefore accumulates elements instead
                        // of replacing them.
                        List<PBMessage.GM_NpcShop_QuickSellObject> value = ((PBMessage.GM_NpcShop_QuickSellPack)instance).list;
                        if (value == null)
                        {
                            List<PBMessage.GM_NpcShop_QuickSellObject> list = new List<PBMessage.GM_NpcShop_QuickSellObject>();
                            value = list;
                        }
                        // Saves the field number so that the loop below can keep taking headers as
                        // long as they repeat this same field.
                        int fieldNumber = reader.FieldNumber;
                        // The do-while reads the element whose header has already been consumed,
                        // then TryReadFieldHeader takes the next header only if it carries the
                        // same field number. Example: headers 3, 3, 1 read two elements here, and
                        // field 1 is handled on the next outer iteration.
                        do
                        {
                            List<PBMessage.GM_NpcShop_QuickSellObject> list = value;
                            // Limits the reader to the element's length prefix, so the nested read
                            // sees the end of the sub-message as end of input.
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // A null instance is passed so that each element becomes a new object,
                            // registered on its first field or at the end of the nested read.
                            PBMessage.GM_NpcShop_QuickSellObject item = (PBMessage.GM_NpcShop_QuickSellObject)PBMessageSerializer.ReadGM_NpcShop_QuickSellObject(null, reader);
                            // Ends the sub-item and returns the reader to the outer message.
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_QuickSellPack();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        // Same empty-input fallback as the other readers: zero fields read still yields a new
        // default pack.
        var value2 = instance;
        if (value2 == null)
        {
            var vv = new PBMessage.GM_NpcShop_QuickSellPack();
            ProtoReader.NoteObject(vv, reader);
            value2 = vv;
        }
        instance = value2;
        return instance;
    }
    /// <summary>
    /// Writes GM_NpcShop_SellListAllPack: playerid as field 1, count as field 2, then one
    /// length-prefixed field 3 per selllist entry.
    /// </summary>
    private static void WriteGM_NpcShop_SellListAllPack(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_SellListAllPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_SellListAllPack), message.GetType());
        {
            int playerid = ((PBMessage.GM_NpcShop_SellListAllPack)message).playerid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(playerid, writer);
        }
        {
            // count is written as stored; nothing in this method compares it with the number of
            // selllist entries written below.
            int count = ((PBMessage.GM_NpcShop_SellListAllPack)message).count;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(count, writer);
        }
        // Null or empty selllist writes no field 3 at all.
        List<PBMessage.GM_NpcShop_SellListPack> selllist = ((PBMessage.GM_NpcShop_SellListAllPack)message).selllist;
        if (selllist != null)
        {
            List<PBMessage.GM_NpcShop_SellListPack>.Enumerator enumerator = selllist.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_NpcShop_SellListPack current = enumerator.Current;
                // Each entry uses header byte 26, the same encoding as the QuickSellPack list.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                // The entry body comes from WriteGM_NpcShop_SellListPack, between the StartSubItem
                // and EndSubItem of this iteration.
                PBMessageSerializer.WriteGM_NpcShop_SellListPack(current, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Unknown fields kept from a previous read are appended after the list.
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_SellListAllPack)message), writer);
    }
    /// <summary>
    /// Reads GM_NpcShop_SellListAllPack, with field 3 gathered as a list of GM_NpcShop_SellListPack
    /// in the same way as the QuickSellPack reader.
    /// </summary>
    private static object ReadGM_NpcShop_SellListAllPack(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListAllPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListAllPack)instance).playerid = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListAllPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListAllPack)instance).count = reader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListAllPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        // Elements are added to an existing selllist when the instance already has
                        // one.
                        List<PBMessage.GM_NpcShop_SellListPack> value = ((PBMessage.GM_NpcShop_SellListAllPack)instance).selllist;
                        if (value == null)
                        {
                            List<PBMessage.GM_NpcShop_SellListPack> list = new List<PBMessage.GM_NpcShop_SellListPack>();
                            value = list;
                        }
                        // Consecutive field-3 headers are consumed by the do-while below. If
                        // another field interrupts them, the outer loop re-enters this case for
                        // the next run.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_NpcShop_SellListPack> list = value;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Each element is read fresh from null within its own sub-item bounds.
                            PBMessage.GM_NpcShop_SellListPack item = (PBMessage.GM_NpcShop_SellListPack)PBMessageSerializer.ReadGM_NpcShop_SellListPack(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_SellListAllPack();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        var value2 = instance;
        if (value2 == null)
        {
            var vv = new PBMessage.GM_NpcShop_SellListAllPack();
            ProtoReader.NoteObject(vv, reader);
            value2 = vv;
        }
        instance = value2;
        return instance;
    }
    /// <summary>
    /// Writes the seven fields of GM_NpcShop_SellListPack in order 1 to 7, all as varints and all
    /// unconditionally.
    /// </summary>
    private static void WriteGM_NpcShop_SellListPack(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_SellListPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_SellListPack), message.GetType());
        int typeid = ((PBMessage.GM_NpcShop_SellListPack)message).typeid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(typeid, writer);
        int objectnum = ((PBMessage.GM_NpcShop_SellListPack)message).objectnum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(objectnum, writer);
        // gmid is field 3 and the only 64-bit member; it is written with WriteInt64 and read back
        // with ReadInt64.
        long gmid = ((PBMessage.GM_NpcShop_SellListPack)message).gmid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gmid, writer);
        int currencyType = ((PBMessage.GM_NpcShop_SellListPack)message).currencyType;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(currencyType, writer);
        int currencyNum = ((PBMessage.GM_NpcShop_SellListPack)message).currencyNum;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(currencyNum, writer);
        // num holds seal (field 6) and num2 holds bind (field 7).
        int num = ((PBMessage.GM_NpcShop_SellListPack)message).seal;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_NpcShop_SellListPack)message).bind;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_SellListPack)message), writer);
    }
    /// <summary>
    /// Reads GM_NpcShop_SellListPack. Fields 1 to 7 map to typeid, objectnum, gmid, currencyType,
    /// currencyNum, seal and bind. It is also the element reader for SellListAllPack.
    /// </summary>
    private static object ReadGM_NpcShop_SellListPack(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).typeid = reader.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).objectnum = reader.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).gmid = reader.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).currencyType = reader.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).currencyNum = reader.ReadInt32();
                        continue;
                    }
                case 6:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).seal = reader.ReadInt32();
                        continue;
                    }
                case 7:
                    {
                        if (instance == null)
                        {
                            var vv = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv, reader);
                            instance = (vv);
                        }
                        ((PBMessage.GM_NpcShop_SellListPack)instance).bind = reader.ReadInt32();
                        continue;
                    }
                // Unknown field numbers, 8 or above for instance, are kept as extension data.
                default:
                    {
                        var vv = instance;
                        if (vv == null)
                        {
                            var vv2 = new PBMessage.GM_NpcShop_SellListPack();
                            ProtoReader.NoteObject(vv2, reader);
                            vv = vv2;
                            instance = vv;
                        }
                        reader.AppendExtensionData(((ProtoBuf.IExtensible)vv));
                        continue;
                    }
            }
        var value = instance;
        if (value == null)
        {
            var vv = new PBMessage.GM_NpcShop_SellListPack();
            ProtoReader.NoteObject(vv, reader);
            value = vv;
        }
        instance =value;
        return instance;
    }
    /// <summary>
    /// Writes the six int fields of GM_NpcShop_SellObjectPack as varints numbered 1 to 6, then any
    /// extension data.
    /// </summary>
    private static void WriteGM_NpcShop_SellObjectPack(object message, ProtoWriter writer)
    {
        if (message.GetType() != typeof(PBMessage.GM_NpcShop_SellObjectPack))
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_SellObjectPack), message.GetType());
        int packid = ((PBMessage.GM_NpcShop_SellObjectPack)message).packid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(packid, writer);
        int typeid = ((PBMessage.GM_NpcShop_SellObjectPack)message).typeid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(typeid, writer);
        int grid = ((PBMessage.GM_NpcShop_SellObjectPack)message).grid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(grid, writer);
        // Example: an objectnum of 300 is written as header byte (4 << 3) | 0 = 32, followed by
        // the varint bytes 0xAC 0x02.
        int objectnum = ((PBMessage.GM_NpcShop_SellObjectPack)message).objectnum;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(objectnum, writer);
        int subkind = ((PBMessage.GM_NpcShop_SellObjectPack)message).subkind;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(subkind, writer);
        // npcid is field 6 here, but field 5 in the BuyObjectPack reader; field numbers are fixed
        // per message type and are not shared between types.
        int npcid = ((PBMessage.GM_NpcShop_SellObjectPack)message).npcid;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(npcid, writer);
        // Appends extension data last, matching the other writers.
        ProtoWriter.AppendExtensionData(((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_SellObjectPack)message), writer);
    }
}
