/*
 * Encodes and decodes a group of flat protobuf messages whose fields are all 32-bit integers, plus
 * GM_RunicPack, which holds one integer and five repeated lists of those messages. Each writer
 * checks the exact runtime type, writes its fields in ascending field-number order as varints,
 * then appends any extension data captured earlier. Each reader loops over field headers, creates
 * its target object lazily on the first field, stores unknown field numbers as extension data, and
 * returns a fresh instance if the stream held no fields. The GM_RunicPack routines call the
 * per-message routines for every list element and wrap each element as a length-delimited
 * sub-item, so nesting on the writer side matches the reader side. The methods are static and keep
 * no state of their own; all position and buffering state lives in the ProtoWriter or ProtoReader
 * passed in.
 */
using System;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Writes id, type and titleId as fields 1, 2 and 3 in that order, each unconditionally, so a
    /// zero value still costs a header byte plus one value byte on the wire. obj must be non-null,
    /// because the type check calls obj.GetType() first.
    /// </summary>
    private static void WriteGM_RoleTitleChange(object obj, ProtoWriter writer)
    {
        // Only an instance of exactly GM_RoleTitleChange gets past this check. Any other runtime
        // type, a derived one included, is handed to ThrowUnexpectedSubtype with both types,
        // because the field list below covers only this class's own fields.
        if (obj.GetType() != typeof(GM_RoleTitleChange))
        {
            ThrowUnexpectedSubtype(typeof(GM_RoleTitleChange), obj.GetType());
        }
        var num = ((GM_RoleTitleChange) obj).id;
        // A header packs the field number and wire type as (field << 3) | wireType. For field 1
        // with Variant (0) that is the single byte 0x08, and an id of 150 then follows as the two
        // varint bytes 0x96 0x01.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        var type = ((GM_RoleTitleChange) obj).type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        var titleId = ((GM_RoleTitleChange) obj).titleId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(titleId, writer);
        // Writes back any unknown fields that the reader stored on this object through
        // AppendExtensionData. Fields from a newer schema therefore survive a read-then-write
        // round trip.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// obj is either an existing instance to merge into or null. While it is null, nothing is
    /// allocated until a field actually arrives. The return value is the object that was filled,
    /// which may be a new one.
    /// </summary>
    private static object ReadGM_RoleTitleChange(object obj, ProtoReader reader)
    {
        // ReadFieldHeader returns 0 at the end of the current message or the enclosing sub-item,
        // which stops the loop without reading past this message's bounds.
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            // The nested ifs dispatch on the field number, so fields may arrive in any order. If
            // the same number appears twice, the later value overwrites the earlier one. For
            // example, fields 1=5 then 1=7 leave id at 7.
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        // Any field number other than 1, 2 or 3 ends up here, including numbers
                        // this schema never defines.
                        if (obj == null)
                        {
                            // This lazy-creation block is repeated in every branch, so the first
                            // field of any kind allocates the instance. NoteObject registers the
                            // new instance with the reader before any of its fields are filled.
                            var gm_RoleTitleChange = new GM_RoleTitleChange();
                            ProtoReader.NoteObject(gm_RoleTitleChange, reader);
                            obj = gm_RoleTitleChange;
                        }

                        // The reader copies the raw unknown field onto the object instead of
                        // dropping it, so WriteGM_RoleTitleChange can emit it again later.
                        reader.AppendExtensionData((IExtensible) obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var gm_RoleTitleChange2 = new GM_RoleTitleChange();
                            ProtoReader.NoteObject(gm_RoleTitleChange2, reader);
                            obj = gm_RoleTitleChange2;
                        }

                        ((GM_RoleTitleChange) obj).titleId = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RoleTitleChange3 = new GM_RoleTitleChange();
                        ProtoReader.NoteObject(gm_RoleTitleChange3, reader);
                        obj = gm_RoleTitleChange3;
                    }

                    ((GM_RoleTitleChange) obj).type = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RoleTitleChange4 = new GM_RoleTitleChange();
                    ProtoReader.NoteObject(gm_RoleTitleChange4, reader);
                    obj = gm_RoleTitleChange4;
                }

                ((GM_RoleTitleChange) obj).id = reader.ReadInt32();
            }
        }

        // A message with zero fields, such as a zero-length sub-item, never enters any branch, so
        // obj is still null when the loop ends. The code below then creates and registers an empty
        // instance, so callers never receive null.
        if (obj != null)
        {
            return obj;
        }

        var gm_RoleTitleChange5 = new GM_RoleTitleChange();
        ProtoReader.NoteObject(gm_RoleTitleChange5, reader);
        return gm_RoleTitleChange5;
    }

    /// <summary>
    /// Writes queueId, cooling and maxCooling as fields 1, 2 and 3, each unconditionally, followed
    /// by any stored extension data. The same exact-type check as the other writers applies.
    /// </summary>
    private static void WriteGM_RunicCooling(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicCooling))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicCooling), obj.GetType());
        }

        var queueId = ((GM_RunicCooling) obj).queueId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteInt32 on a Variant field sign-extends negative numbers to 64 bits under the
        // protobuf encoding. A queueId of -1 therefore takes ten bytes after the header, while 1
        // takes one.
        ProtoWriter.WriteInt32(queueId, writer);
        var cooling = ((GM_RunicCooling) obj).cooling;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(cooling, writer);
        var maxCooling = ((GM_RunicCooling) obj).maxCooling;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(maxCooling, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Maps field 1 to queueId, 2 to cooling and 3 to maxCooling, and treats anything else as
    /// extension data. GM_RunicPack calls this with obj null once per element of its cooling list.
    /// </summary>
    private static object ReadGM_RunicCooling(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        // An unknown field still forces the instance into existence, so its
                        // extension data has an object to attach to.
                        if (obj == null)
                        {
                            var gm_RunicCooling = new GM_RunicCooling();
                            ProtoReader.NoteObject(gm_RunicCooling, reader);
                            obj = gm_RunicCooling;
                        }

                        reader.AppendExtensionData((IExtensible) obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var gm_RunicCooling2 = new GM_RunicCooling();
                            ProtoReader.NoteObject(gm_RunicCooling2, reader);
                            obj = gm_RunicCooling2;
                        }

                        ((GM_RunicCooling) obj).maxCooling = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicCooling3 = new GM_RunicCooling();
                        ProtoReader.NoteObject(gm_RunicCooling3, reader);
                        obj = gm_RunicCooling3;
                    }

                    ((GM_RunicCooling) obj).cooling = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicCooling4 = new GM_RunicCooling();
                    ProtoReader.NoteObject(gm_RunicCooling4, reader);
                    obj = gm_RunicCooling4;
                }

                ((GM_RunicCooling) obj).queueId = reader.ReadInt32();
            }
        }

        // If no field was seen, a new registered instance is returned below, so an empty element
        // inside GM_RunicPack still yields a list entry.
        if (obj != null)
        {
            return obj;
        }

        var gm_RunicCooling5 = new GM_RunicCooling();
        ProtoReader.NoteObject(gm_RunicCooling5, reader);
        return gm_RunicCooling5;
    }

    /// <summary>
    /// Writes type as field 1 and cooling as field 2, both always present. cooling has field number
    /// 2 here, while in GM_RunicCooling the value named cooling is also field 2 but queueId holds
    /// field 1.
    /// </summary>
    private static void WriteGM_RunicDrawBox(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicDrawBox))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicDrawBox), obj.GetType());
        }

        var type = ((GM_RunicDrawBox) obj).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        var cooling = ((GM_RunicDrawBox) obj).cooling;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(cooling, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads type from field 1 and cooling from field 2. Every other field number is kept as
    /// extension data on the instance.
    /// </summary>
    private static object ReadGM_RunicDrawBox(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            if (fieldNumber != 1)
            {
                // With only two known fields, any number other than 1 or 2, including 3, falls
                // into the extension-data path.
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        var gm_RunicDrawBox = new GM_RunicDrawBox();
                        ProtoReader.NoteObject(gm_RunicDrawBox, reader);
                        obj = gm_RunicDrawBox;
                    }

                    reader.AppendExtensionData((IExtensible) obj);
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicDrawBox2 = new GM_RunicDrawBox();
                        ProtoReader.NoteObject(gm_RunicDrawBox2, reader);
                        obj = gm_RunicDrawBox2;
                    }

                    ((GM_RunicDrawBox) obj).cooling = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicDrawBox3 = new GM_RunicDrawBox();
                    ProtoReader.NoteObject(gm_RunicDrawBox3, reader);
                    obj = gm_RunicDrawBox3;
                }

                ((GM_RunicDrawBox) obj).type = reader.ReadInt32();
            }
        }

        if (obj != null)
        {
            return obj;
        }

        var gm_RunicDrawBox4 = new GM_RunicDrawBox();
        ProtoReader.NoteObject(gm_RunicDrawBox4, reader);
        return gm_RunicDrawBox4;
    }

    /// <summary>
    /// Writes roleId, type and race as fields 1 to 3 unconditionally. isGoldOpen goes out as field
    /// 4 only when it is nonzero.
    /// </summary>
    private static void WriteGM_RunicDrawBoxOperate(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicDrawBoxOperate))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicDrawBoxOperate), obj.GetType());
        }

        var roleId = ((GM_RunicDrawBoxOperate) obj).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        var type = ((GM_RunicDrawBoxOperate) obj).type;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(type, writer);
        var race = ((GM_RunicDrawBoxOperate) obj).race;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(race, writer);
        var isGoldOpen = ((GM_RunicDrawBoxOperate) obj).isGoldOpen;
        // isGoldOpen 0 writes no bytes for field 4. isGoldOpen 1 writes header 0x20 ((4 << 3) | 0)
        // and the value byte 0x01. A reader that sees no field 4 never assigns isGoldOpen, so the
        // field keeps whatever value the instance had when the read began.
        if (isGoldOpen != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isGoldOpen, writer);
        }

        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4 into roleId, type, race and isGoldOpen. When obj is supplied, any field
    /// absent from the stream keeps its existing value, which matters for isGoldOpen because the
    /// writer omits it when it is zero.
    /// </summary>
    private static object ReadGM_RunicDrawBoxOperate(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        // Field 4 is the deepest known branch. Anything past it, such as field 5,
                        // is preserved as extension data.
                        if (fieldNumber != 4)
                        {
                            if (obj == null)
                            {
                                var gm_RunicDrawBoxOperate = new GM_RunicDrawBoxOperate();
                                ProtoReader.NoteObject(gm_RunicDrawBoxOperate, reader);
                                obj = gm_RunicDrawBoxOperate;
                            }

                            reader.AppendExtensionData((IExtensible) obj);
                        }
                        else
                        {
                            if (obj == null)
                            {
                                var gm_RunicDrawBoxOperate2 = new GM_RunicDrawBoxOperate();
                                ProtoReader.NoteObject(gm_RunicDrawBoxOperate2, reader);
                                obj = gm_RunicDrawBoxOperate2;
                            }

                            ((GM_RunicDrawBoxOperate) obj).isGoldOpen = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var gm_RunicDrawBoxOperate3 = new GM_RunicDrawBoxOperate();
                            ProtoReader.NoteObject(gm_RunicDrawBoxOperate3, reader);
                            obj = gm_RunicDrawBoxOperate3;
                        }

                        ((GM_RunicDrawBoxOperate) obj).race = reader.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicDrawBoxOperate4 = new GM_RunicDrawBoxOperate();
                        ProtoReader.NoteObject(gm_RunicDrawBoxOperate4, reader);
                        obj = gm_RunicDrawBoxOperate4;
                    }

                    ((GM_RunicDrawBoxOperate) obj).type = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicDrawBoxOperate5 = new GM_RunicDrawBoxOperate();
                    ProtoReader.NoteObject(gm_RunicDrawBoxOperate5, reader);
                    obj = gm_RunicDrawBoxOperate5;
                }

                ((GM_RunicDrawBoxOperate) obj).roleId = reader.ReadInt32();
            }
        }

        if (obj != null)
        {
            return obj;
        }

        var gm_RunicDrawBoxOperate6 = new GM_RunicDrawBoxOperate();
        ProtoReader.NoteObject(gm_RunicDrawBoxOperate6, reader);
        return gm_RunicDrawBoxOperate6;
    }

    /// <summary>
    /// Writes part as field 1 and race as field 2, both always present, then any extension data.
    /// GM_RunicPack calls this once per entry of its equip list, inside a sub-item.
    /// </summary>
    private static void WriteGM_RunicEquip(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicEquip))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicEquip), obj.GetType());
        }

        var part = ((GM_RunicEquip) obj).part;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(part, writer);
        var race = ((GM_RunicEquip) obj).race;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(race, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads part from field 1 and race from field 2 by overwriting. Other numbers become extension
    /// data, and an empty message still yields a new instance.
    /// </summary>
    private static object ReadGM_RunicEquip(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        var gm_RunicEquip = new GM_RunicEquip();
                        ProtoReader.NoteObject(gm_RunicEquip, reader);
                        obj = gm_RunicEquip;
                    }

                    reader.AppendExtensionData((IExtensible) obj);
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicEquip2 = new GM_RunicEquip();
                        ProtoReader.NoteObject(gm_RunicEquip2, reader);
                        obj = gm_RunicEquip2;
                    }

                    ((GM_RunicEquip) obj).race = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicEquip3 = new GM_RunicEquip();
                    ProtoReader.NoteObject(gm_RunicEquip3, reader);
                    obj = gm_RunicEquip3;
                }

                ((GM_RunicEquip) obj).part = reader.ReadInt32();
            }
        }

        if (obj != null)
        {
            return obj;
        }

        var gm_RunicEquip4 = new GM_RunicEquip();
        ProtoReader.NoteObject(gm_RunicEquip4, reader);
        return gm_RunicEquip4;
    }

    /// <summary>
    /// Writes typeId as field 1 and num as field 2 unconditionally. This is the element writer for
    /// GM_RunicPack's runics list.
    /// </summary>
    private static void WriteGM_RunicGrid(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicGrid))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicGrid), obj.GetType());
        }

        var typeId = ((GM_RunicGrid) obj).typeId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(typeId, writer);
        var num = ((GM_RunicGrid) obj).num;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads typeId from field 1 and num from field 2. The same lazy-creation and empty-message
    /// rules as the other flat readers apply.
    /// </summary>
    private static object ReadGM_RunicGrid(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (obj == null)
                    {
                        var gm_RunicGrid = new GM_RunicGrid();
                        ProtoReader.NoteObject(gm_RunicGrid, reader);
                        obj = gm_RunicGrid;
                    }

                    reader.AppendExtensionData((IExtensible) obj);
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicGrid2 = new GM_RunicGrid();
                        ProtoReader.NoteObject(gm_RunicGrid2, reader);
                        obj = gm_RunicGrid2;
                    }

                    ((GM_RunicGrid) obj).num = reader.ReadInt32();
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicGrid3 = new GM_RunicGrid();
                    ProtoReader.NoteObject(gm_RunicGrid3, reader);
                    obj = gm_RunicGrid3;
                }

                ((GM_RunicGrid) obj).typeId = reader.ReadInt32();
            }
        }

        if (obj != null)
        {
            return obj;
        }

        var gm_RunicGrid4 = new GM_RunicGrid();
        ProtoReader.NoteObject(gm_RunicGrid4, reader);
        return gm_RunicGrid4;
    }

    /// <summary>
    /// Writes roleId as field 1, then one length-delimited entry per element for runics (2),
    /// statues (3), equip (4), cooling (5) and drawBox (6), in that order, then extension data.
    /// Entries from one list always come out back to back, which lets the reader consume each run
    /// in a single inner loop.
    /// </summary>
    private static void WriteGM_RunicPack(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicPack))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicPack), obj.GetType());
        }

        var roleId = ((GM_RunicPack) obj).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        var runics = ((GM_RunicPack) obj).runics;
        // A null list is skipped. An empty list also writes nothing, so null and empty look the
        // same on the wire and a reader cannot tell them apart.
        if (runics != null)
        {
            var enumerator = runics.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var gm_RunicGrid = enumerator.Current;
                // WireType.String is the length-delimited wire type, so each element starts with
                // header 0x12 ((2 << 3) | 2) followed by a byte length and the element's own
                // fields. A list of three grids produces three separate field-2 entries, not one
                // packed block.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                // StartSubItem opens a nested region and returns a token. EndSubItem must receive
                // that same token after the element is written, and sub-items must close in the
                // reverse order of opening, or the length prefixes come out wrong.
                var token = ProtoWriter.StartSubItem(gm_RunicGrid, writer);
                // The element goes through the same per-type writer, so that writer's exact-type
                // check also applies to every list element.
                WriteGM_RunicGrid(gm_RunicGrid, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // statues are written the same way under field 3, each element through WriteGM_RunicStatue
        // inside its own sub-item.
        var statues = ((GM_RunicPack) obj).statues;
        if (statues != null)
        {
            var enumerator2 = statues.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                var gm_RunicStatue = enumerator2.Current;
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                var token2 = ProtoWriter.StartSubItem(gm_RunicStatue, writer);
                WriteGM_RunicStatue(gm_RunicStatue, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }

        // equip entries go out as field 4, each as a nested GM_RunicEquip message.
        var equip = ((GM_RunicPack) obj).equip;
        if (equip != null)
        {
            var enumerator3 = equip.GetEnumerator();
            while (enumerator3.MoveNext())
            {
                var gm_RunicEquip = enumerator3.Current;
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                var token3 = ProtoWriter.StartSubItem(gm_RunicEquip, writer);
                WriteGM_RunicEquip(gm_RunicEquip, writer);
                ProtoWriter.EndSubItem(token3, writer);
            }
        }

        // cooling entries go out as field 5, each as a nested GM_RunicCooling message.
        var cooling = ((GM_RunicPack) obj).cooling;
        if (cooling != null)
        {
            var enumerator4 = cooling.GetEnumerator();
            while (enumerator4.MoveNext())
            {
                var gm_RunicCooling = enumerator4.Current;
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                var token4 = ProtoWriter.StartSubItem(gm_RunicCooling, writer);
                WriteGM_RunicCooling(gm_RunicCooling, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }

        // drawBox entries go out as field 6, the last known field, so extension data always
        // follows them.
        var drawBox = ((GM_RunicPack) obj).drawBox;
        if (drawBox != null)
        {
            var enumerator5 = drawBox.GetEnumerator();
            while (enumerator5.MoveNext())
            {
                var gm_RunicDrawBox = enumerator5.Current;
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                var token5 = ProtoWriter.StartSubItem(gm_RunicDrawBox, writer);
                WriteGM_RunicDrawBox(gm_RunicDrawBox, writer);
                ProtoWriter.EndSubItem(token5, writer);
            }
        }

        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }

    /// <summary>
    /// Reads roleId from field 1 and each repeated message field from 2 to 6 by decoding nested
    /// elements. Unknown fields are stored as extension data, and a message with no fields yields a
    /// new empty instance.
    /// </summary>
    private static object ReadGM_RunicPack(object obj, ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            var fieldNumber = reader.FieldNumber;
            // fieldNumber2 and token are declared once and reused by every list branch below. Each
            // branch assigns them before it uses them.
            int fieldNumber2;
            SubItemToken token;
            if (fieldNumber != 1)
            {
                if (fieldNumber != 2)
                {
                    if (fieldNumber != 3)
                    {
                        if (fieldNumber != 4)
                        {
                            if (fieldNumber != 5)
                            {
                                if (fieldNumber != 6)
                                {
                                    if (obj == null)
                                    {
                                        var gm_RunicPack = new GM_RunicPack();
                                        ProtoReader.NoteObject(gm_RunicPack, reader);
                                        obj = gm_RunicPack;
                                    }

                                    reader.AppendExtensionData((IExtensible) obj);
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        var gm_RunicPack2 = new GM_RunicPack();
                                        ProtoReader.NoteObject(gm_RunicPack2, reader);
                                        obj = gm_RunicPack2;
                                    }

                                    var gm_RunicPack3 = (GM_RunicPack) obj;
                                    var drawBox = gm_RunicPack3.drawBox;
                                    if (drawBox == null)
                                    {
                                        drawBox = new System.Collections.Generic.List<GM_RunicDrawBox>();
                                    }

                                    // The current field number is saved so the do-while loop below
                                    // can keep consuming further entries that carry the same
                                    // number.
                                    fieldNumber2 = reader.FieldNumber;
                                    // Each pass opens the length-delimited sub-item, decodes one
                                    // element into a fresh object (obj null), closes the sub-item,
                                    // and appends the element. TryReadFieldHeader consumes the
                                    // next header only if it is field 6. For example, three
                                    // drawBox entries in a row are read in one run, but an
                                    // interleaved field 1 ends the run, and a later field 6 starts
                                    // a new one.
                                    do
                                    {
                                        token = ProtoReader.StartSubItem(reader);
                                        var value = (GM_RunicDrawBox) ReadGM_RunicDrawBox(null, reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        drawBox.Add(value);
                                    } while (reader.TryReadFieldHeader(fieldNumber2));
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    var gm_RunicPack4 = new GM_RunicPack();
                                    ProtoReader.NoteObject(gm_RunicPack4, reader);
                                    obj = gm_RunicPack4;
                                }

                                var gm_RunicPack5 = (GM_RunicPack) obj;
                                var cooling = gm_RunicPack5.cooling;
                                if (cooling == null)
                                {
                                    cooling = new System.Collections.Generic.List<GM_RunicCooling>();
                                }

                                // Same run-reading pattern as drawBox, for field 5 and
                                // GM_RunicCooling elements.
                                fieldNumber2 = reader.FieldNumber;
                                do
                                {
                                    token = ProtoReader.StartSubItem(reader);
                                    var value2 = (GM_RunicCooling) ReadGM_RunicCooling(null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    cooling.Add(value2);
                                } while (reader.TryReadFieldHeader(fieldNumber2));
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                var gm_RunicPack6 = new GM_RunicPack();
                                ProtoReader.NoteObject(gm_RunicPack6, reader);
                                obj = gm_RunicPack6;
                            }

                            var gm_RunicPack7 = (GM_RunicPack) obj;
                            var equip = gm_RunicPack7.equip;
                            if (equip == null)
                            {
                                equip = new System.Collections.Generic.List<GM_RunicEquip>();
                            }

                            // Same run-reading pattern for field 4 and GM_RunicEquip elements.
                            // Each element is decoded inside its own sub-item bounds, so it cannot
                            // read past its length prefix.
                            fieldNumber2 = reader.FieldNumber;
                            do
                            {
                                token = ProtoReader.StartSubItem(reader);
                                var value3 = (GM_RunicEquip) ReadGM_RunicEquip(null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                equip.Add(value3);
                            } while (reader.TryReadFieldHeader(fieldNumber2));
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            var gm_RunicPack8 = new GM_RunicPack();
                            ProtoReader.NoteObject(gm_RunicPack8, reader);
                            obj = gm_RunicPack8;
                        }

                        var gm_RunicPack9 = (GM_RunicPack) obj;
                        var statues = gm_RunicPack9.statues;
                        if (statues == null)
                        {
                            statues = new System.Collections.Generic.List<GM_RunicStatue>();
                        }

                        // Same run-reading pattern for field 3, with each element decoded by
                        // ReadGM_RunicStatue.
                        fieldNumber2 = reader.FieldNumber;
                        do
                        {
                            token = ProtoReader.StartSubItem(reader);
                            var value4 = (GM_RunicStatue) ReadGM_RunicStatue(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            statues.Add(value4);
                        } while (reader.TryReadFieldHeader(fieldNumber2));
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        var gm_RunicPack10 = new GM_RunicPack();
                        ProtoReader.NoteObject(gm_RunicPack10, reader);
                        obj = gm_RunicPack10;
                    }

                    var gm_RunicPack11 = (GM_RunicPack) obj;
                    var runics = gm_RunicPack11.runics;
                    if (runics == null)
                    {
                        runics = new System.Collections.Generic.List<GM_RunicGrid>();
                    }

                    // Same run-reading pattern for field 2, with each element decoded by
                    // ReadGM_RunicGrid.
                    fieldNumber2 = reader.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(reader);
                        var value5 = (GM_RunicGrid) ReadGM_RunicGrid(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        runics.Add(value5);
                    } while (reader.TryReadFieldHeader(fieldNumber2));
                }
            }
            else
            {
                if (obj == null)
                {
                    var gm_RunicPack12 = new GM_RunicPack();
                    ProtoReader.NoteObject(gm_RunicPack12, reader);
                    obj = gm_RunicPack12;
                }

                ((GM_RunicPack) obj).roleId = reader.ReadInt32();
            }
        }

        // When at least one field was read, the object built or supplied is returned. Otherwise an
        // empty registered GM_RunicPack is created below.
        if (obj != null)
        {
            return obj;
        }

        var gm_RunicPack13 = new GM_RunicPack();
        ProtoReader.NoteObject(gm_RunicPack13, reader);
        return gm_RunicPack13;
    }

    /// <summary>
    /// Writes race and grade as fields 1 and 2 unconditionally. lv, exp and nextExp go out as
    /// fields 3 to 5 only when they are nonzero, and extension data follows. GM_RunicPack calls
    /// this once per element of statues, inside a sub-item.
    /// </summary>
    private static void WriteGM_RunicStatue(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GM_RunicStatue))
        {
            ThrowUnexpectedSubtype(typeof(GM_RunicStatue), obj.GetType());
        }

        var race = ((GM_RunicStatue) obj).race;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(race, writer);
        var grade = ((GM_RunicStatue) obj).grade;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(grade, writer);
        var lv = ((GM_RunicStatue) obj).lv;
        // A statue with lv 0, exp 0 and nextExp 0 encodes as just the two header-value pairs for
        // race and grade, four bytes for small values. With lv 3 it adds header 0x18 and value
        // 0x03.
        if (lv != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lv, writer);
        }

        var exp = ((GM_RunicStatue) obj).exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(exp, writer);
        }

        var nextExp = ((GM_RunicStatue) obj).nextExp;
        if (nextExp != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(nextExp, writer);
        }

        // Extension data comes last. Any unknown fields kept from an earlier read follow field 5,
        // or follow field 2 when all three optional fields were zero.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
