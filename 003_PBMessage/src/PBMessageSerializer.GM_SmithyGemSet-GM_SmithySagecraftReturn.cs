/*
 * Encodes smithy-related protobuf messages for the PBMessageSerializer type model and decodes them
 * back into objects. Each Write method first checks the exact runtime type, then writes fields in
 * ascending field-number order: scalars as varints, and nested messages and list elements as
 * length-delimited records wrapped in StartSubItem/EndSubItem around the child type's own Write
 * method. Each Write ends by appending any stored unknown fields. Each Read method loops over
 * field headers until the reader reports none left, creating the target object on the first field
 * and registering it with NoteObject. It stores unknown field numbers in the object's extension
 * data so that a later Write emits them again.
 */
#pragma warning disable CS1591
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes GMID, HoleID and GemTypeID on every call, zero values included, so a reader always
    /// sets all three. `a` must not be null, because GetType is called on it before anything else.
    /// </summary>
    private static void WriteGM_SmithyGemSet(object a, ProtoBuf.ProtoWriter b)
    {        
        // This is an exact type comparison, so an instance of a subclass of GM_SmithyGemSet is
        // rejected here and ThrowUnexpectedSubtype throws. This method only knows the fields
        // declared on GM_SmithyGemSet.
        if (a.GetType() != typeof(global::PBMessage.GM_SmithyGemSet))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithyGemSet), a.GetType());
        long num1 = ((global::PBMessage.GM_SmithyGemSet) a).GMID;
        // Field 1 with wire type Variant gives the tag byte (1 << 3) | 0 = 8, followed by GMID as
        // a base-128 varint; for example, GMID 300 goes out as the bytes 0xAC 0x02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num1, b);
        int num2 = ((global::PBMessage.GM_SmithyGemSet) a).HoleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        // WriteInt32 sign-extends a negative HoleID to 64 bits, so under standard varint encoding
        // a negative value takes ten bytes, while small non-negative values take one.
        ProtoBuf.ProtoWriter.WriteInt32(num2, b);
        int num3 = ((global::PBMessage.GM_SmithyGemSet) a).GemTypeID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        // This comes after the known fields and re-emits any unknown fields that the default
        // branch of ReadGM_SmithyGemSet captured, so a decode-then-encode round trip keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyGemSet) a, b);
    }
    
    /// <summary>
    /// Fills in `a` when the caller supplies one, otherwise builds a new GM_SmithyGemSet, and
    /// returns that object. The loop stops when ReadFieldHeader returns 0, which marks the end of
    /// this message or of the enclosing sub-item.
    /// </summary>
    private static object ReadGM_SmithyGemSet(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Each case repeats the lazy creation because any field number may arrive first.
                // NoteObject registers the new instance with the reader straight after
                // construction, before any of its fields are assigned.
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSet) a).GMID = b.ReadInt64();
                    break;
                case 2:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSet) a).HoleID = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSet) a).GemTypeID = b.ReadInt32();
                    break;
                
                // Field numbers this message does not define, for example a field 4, are kept
                // rather than failing the read.
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSet();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // AppendExtensionData consumes the current field's payload into the object's
                    // extension store, so the loop can move on to the next header.
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyGemSet) a);
                    break;
            }
        }
        // A payload with no fields at all still yields a new registered instance, so this method
        // never returns null.
        if (a == null)
        {
            global::PBMessage.GM_SmithyGemSet instance = new global::PBMessage.GM_SmithyGemSet();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }
    
    /// <summary>
    /// Result, GMID, HoleID and GemTypeID (fields 1 to 4) are written on every call. The geminfo
    /// sub-message (field 5) is skipped when null and grade (field 6) is skipped when zero, so the
    /// reader sees those as absent and leaves the target's values untouched.
    /// </summary>
    private static void WriteGM_SmithyGemSetReturn(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithyGemSetReturn))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithyGemSetReturn), a.GetType());
        int num1 = ((global::PBMessage.GM_SmithyGemSetReturn) a).Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num1, b);
        long num2 = ((global::PBMessage.GM_SmithyGemSetReturn) a).GMID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num2, b);
        int num3 = ((global::PBMessage.GM_SmithyGemSetReturn) a).HoleID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num3, b);
        int num4 = ((global::PBMessage.GM_SmithyGemSetReturn) a).GemTypeID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num4, b);
        global::PBMessage.GM_ExGemInfo geminfo = ((global::PBMessage.GM_SmithyGemSetReturn) a).geminfo;
        if (geminfo != null)
        {
            // Wire type String marks a length-delimited record, giving the tag (5 << 3) | 2 = 42.
            // StartSubItem and EndSubItem bracket the nested write so that the length of the
            // GM_ExGemInfo body is placed in front of it. The token returned by StartSubItem must
            // be handed back to EndSubItem for the same sub-item.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) geminfo, b);
            PBMessageSerializer.WriteGM_ExGemInfo((object) geminfo, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        int grade = ((global::PBMessage.GM_SmithyGemSetReturn) a).grade;
        // Zero counts as not set: grade 0 emits nothing, while grade 3 emits the tag byte (6 << 3)
        // | 0 = 48 followed by the byte 3.
        if (grade != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(grade, b);
        }
        // Unknown fields captured by ReadGM_SmithyGemSetReturn's default branch go out last, after
        // fields 1 to 6.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyGemSetReturn) a, b);
    }
    
    /// <summary>
    /// Accepts fields in any order, although the writer sends them in ascending order. A scalar
    /// field that appears twice is assigned twice, so the later value wins.
    /// </summary>
    private static object ReadGM_SmithyGemSetReturn(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSetReturn) a).Result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSetReturn) a).GMID = b.ReadInt64();
                    break;
                case 3:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSetReturn) a).HoleID = b.ReadInt32();
                    break;
                case 4:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSetReturn) a).GemTypeID = b.ReadInt32();
                    break;
                // In case 5, the lazy creation must run first so that the cast below has an object
                // to work on.
                case 5:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // The current geminfo, which may be null, is handed to ReadGM_ExGemInfo inside
                    // a StartSubItem/EndSubItem pair. That pair limits the nested read to the
                    // length-prefixed body, so the nested reader stops at its end and does not run
                    // on into this message's later fields.
                    global::PBMessage.GM_SmithyGemSetReturn geminfo1 = (global::PBMessage.GM_SmithyGemSetReturn) a;
                    global::PBMessage.GM_ExGemInfo geminfo2 = ((global::PBMessage.GM_SmithyGemSetReturn) geminfo1).geminfo;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    object obj1 = PBMessageSerializer.ReadGM_ExGemInfo((object) geminfo2, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    // geminfo is replaced only when the nested reader returns a non-null object;
                    // otherwise the value already held stays.
                    if (obj1 != null)
                        geminfo1.geminfo = (global::PBMessage.GM_ExGemInfo) obj1;
                    break;
                // Field 6 is absent when the writer saw grade 0, and in that case grade keeps
                // whatever the new or supplied object already held.
                case 6:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyGemSetReturn) a).grade = b.ReadInt32();
                    break;
                
                // An unrecognised field number is stored as extension data, which
                // WriteGM_SmithyGemSetReturn re-emits after field 6.
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyGemSetReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyGemSetReturn) a);
                    break;
            }
        }
        // When the payload has no fields and no object was supplied, an empty registered instance
        // is still returned, never null.
        if (a == null)
        {
            global::PBMessage.GM_SmithyGemSetReturn instance = new global::PBMessage.GM_SmithyGemSetReturn();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }
    
    /// <summary>
    /// Only GMID is written on every call. The int fields are skipped when zero and each list is
    /// skipped when null. Lists are not packed: every element becomes its own length-delimited
    /// record carrying the list's field number, so three reinforce properties produce three
    /// separate field-3 records in list order. An empty list writes nothing, the same as a null
    /// one.
    /// </summary>
    private static void WriteGM_SmithyInformation(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithyInformation))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithyInformation), a.GetType());
        long num1 = ((global::PBMessage.GM_SmithyInformation) a).GMID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num1, b);
        int reinforcelevel = ((global::PBMessage.GM_SmithyInformation) a).reinforcelevel;
        if (reinforcelevel != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(reinforcelevel, b);
        }
        List<global::PBMessage.GM_Property> reinforcepropertys = ((global::PBMessage.GM_SmithyInformation) a).reinforcepropertys;
        if (reinforcepropertys != null)
        {
            // The loop walks the List<T> enumerator directly and disposes of it in the finally
            // block. Changing reinforcepropertys while the loop runs makes MoveNext throw.
            List<global::PBMessage.GM_Property>.Enumerator enumerator = reinforcepropertys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::PBMessage.GM_Property current = enumerator.Current;
                    // Field 3 with wire type String gives the tag byte (3 << 3) | 2 = 26, which
                    // precedes each element's length and body.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, b);
                    PBMessageSerializer.WriteGM_Property((object) current, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            finally
            {
                ((IDisposable) enumerator).Dispose();
            }
        }
        // sagecraftstone (field 4) and forgelevel (field 5) follow the same rule as
        // reinforcelevel: a value of 0 writes nothing.
        int sagecraftstone = ((global::PBMessage.GM_SmithyInformation) a).sagecraftstone;
        if (sagecraftstone != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(sagecraftstone, b);
        }
        int forgelevel = ((global::PBMessage.GM_SmithyInformation) a).forgelevel;
        if (forgelevel != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(forgelevel, b);
        }
        // forgepropertys uses the same element writer as reinforcepropertys. Only the field
        // number, 6 here against 3 there, tells the two lists apart on the wire.
        List<global::PBMessage.GM_Property> forgepropertys = ((global::PBMessage.GM_SmithyInformation) a).forgepropertys;
        if (forgepropertys != null)
        {
            List<global::PBMessage.GM_Property>.Enumerator enumerator = forgepropertys.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::PBMessage.GM_Property current = enumerator.Current;
                    // Field 6, wire type String, gives the tag byte (6 << 3) | 2 = 50.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, b);
                    PBMessageSerializer.WriteGM_Property((object) current, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            finally
            {
                ((IDisposable) enumerator).Dispose();
            }
        }
        // The addition list is written as field 7 records, one GM_AdditionSlot per record, each
        // encoded by WriteGM_AdditionSlot.
        List<global::PBMessage.GM_AdditionSlot> addition = ((global::PBMessage.GM_SmithyInformation) a).addition;
        if (addition != null)
        {
            List<global::PBMessage.GM_AdditionSlot>.Enumerator enumerator = addition.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::PBMessage.GM_AdditionSlot current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, b);
                    PBMessageSerializer.WriteGM_AdditionSlot((object) current, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            finally
            {
                ((IDisposable) enumerator).Dispose();
            }
        }
        // The gemholes list is written as field 8 records, one GM_GemHole per record, each encoded
        // by WriteGM_GemHole.
        List<global::PBMessage.GM_GemHole> gemholes = ((global::PBMessage.GM_SmithyInformation) a).gemholes;
        if (gemholes != null)
        {
            List<global::PBMessage.GM_GemHole>.Enumerator enumerator = gemholes.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    global::PBMessage.GM_GemHole current = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) current, b);
                    PBMessageSerializer.WriteGM_GemHole((object) current, b);
                    ProtoBuf.ProtoWriter.EndSubItem(token, b);
                }
            }
            finally
            {
                ((IDisposable) enumerator).Dispose();
            }
        }
        // Unknown fields collected by ReadGM_SmithyInformation go out after field 8.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyInformation) a, b);
    }
    
    /// <summary>
    /// Scalars are assigned directly. Each of the four repeated fields is read in an inner loop
    /// that decodes one element per pass and keeps going while the following record has the same
    /// field number.
    /// </summary>
    private static object ReadGM_SmithyInformation(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyInformation) a).GMID = b.ReadInt64();
                    break;
                case 2:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyInformation) a).reinforcelevel = b.ReadInt32();
                    break;
                case 3:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Takes the object's current reinforcepropertys list when there is one, so
                    // elements from a supplied `a` or from an earlier run of field 3 are extended
                    // rather than replaced.
                    List<global::PBMessage.GM_Property> list3 = ((global::PBMessage.GM_SmithyInformation) a).reinforcepropertys ?? new List<global::PBMessage.GM_Property>();
                    // FieldNumber holds the number of the field just read, 3 here.
                    // TryReadFieldHeader at the bottom of the loop consumes the next header only
                    // when it has this same number. Consecutive field-3 records are therefore
                    // taken in one pass, while any other number ends the do-while and is picked up
                    // by the outer ReadFieldHeader.
                    int fieldNumber1 = b.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Passing null makes ReadGM_Property build a fresh object for every
                        // record, so each record becomes its own list entry; for example, three
                        // consecutive field-3 records add three items.
                        global::PBMessage.GM_Property item = (global::PBMessage.GM_Property) PBMessageSerializer.ReadGM_Property((object) null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        ((ICollection<global::PBMessage.GM_Property>) list3).Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber1));
                    break;
                case 4:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyInformation) a).sagecraftstone = b.ReadInt32();
                    break;
                case 5:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyInformation) a).forgelevel = b.ReadInt32();
                    break;
                case 6:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Field 6 repeats the case 3 pattern for forgepropertys, decoding each element
                    // with the same ReadGM_Property.
                    List<global::PBMessage.GM_Property> list2 = ((global::PBMessage.GM_SmithyInformation) a).forgepropertys ?? new List<global::PBMessage.GM_Property>();
                    // The inner loop continues only while headers keep carrying field 6.
                    int fieldNumber2 = b.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::PBMessage.GM_Property item = (global::PBMessage.GM_Property) PBMessageSerializer.ReadGM_Property((object) null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        ((ICollection<global::PBMessage.GM_Property>) list2).Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber2));
                    break;
                case 7:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Field 7 elements are decoded one per record by ReadGM_AdditionSlot,
                    // following the same batch pattern.
                    List<global::PBMessage.GM_AdditionSlot> list1 = ((global::PBMessage.GM_SmithyInformation) a).addition ?? new List<global::PBMessage.GM_AdditionSlot>();
                    int fieldNumber3 = b.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::PBMessage.GM_AdditionSlot item = (global::PBMessage.GM_AdditionSlot) PBMessageSerializer.ReadGM_AdditionSlot((object) null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        ((ICollection<global::PBMessage.GM_AdditionSlot>) list1).Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber3));
                    break;
                case 8:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Field 8 elements are decoded one per record by ReadGM_GemHole, following the
                    // same batch pattern.
                    List<global::PBMessage.GM_GemHole> list = ((global::PBMessage.GM_SmithyInformation) a).gemholes ?? new List<global::PBMessage.GM_GemHole>();
                    int fieldNumber4 = b.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        global::PBMessage.GM_GemHole item = (global::PBMessage.GM_GemHole) PBMessageSerializer.ReadGM_GemHole((object) null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        ((ICollection<global::PBMessage.GM_GemHole>) list).Add(item);
                    }
                    while (b.TryReadFieldHeader(fieldNumber4));
                    break;
                
                // Field numbers above 8, or any other number this message does not define, land in
                // the extension store.
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyInformation();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyInformation) a);
                    break;
            }
        }
        // If no field was present and no object was supplied, an empty GM_SmithyInformation is
        // created and registered here.
        if (a == null)
        {
            global::PBMessage.GM_SmithyInformation instance = new global::PBMessage.GM_SmithyInformation();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }
    
    /// <summary>
    /// Carries a single field, gmid, which is written as field 1 on every call, even when it is 0.
    /// </summary>
    private static void WriteGM_SmithyReInforce(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithyReInforce))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithyReInforce), a.GetType());
        long num1 = ((global::PBMessage.GM_SmithyReInforce) a).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num1, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyReInforce) a, b);
    }
    
    /// <summary>
    /// The only known field is 1 (gmid). Every other number is kept as extension data, and an empty
    /// payload still returns a new instance.
    /// </summary>
    private static object ReadGM_SmithyReInforce(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforce();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyReInforce) a).gmid = b.ReadInt64();
                    break;
                
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforce();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyReInforce) a);
                    break;
            }
        }
        if (a == null)
        {
            global::PBMessage.GM_SmithyReInforce instance = new global::PBMessage.GM_SmithyReInforce();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }
    
    /// <summary>
    /// result and gmid are written on every call. The reinforce sub-message (field 3) is skipped
    /// when null and grade (field 4) is skipped when zero.
    /// </summary>
    private static void WriteGM_SmithyReInforceReturn(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithyReInforceReturn))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithyReInforceReturn), a.GetType());
        int num1 = ((global::PBMessage.GM_SmithyReInforceReturn) a).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num1, b);
        long num2 = ((global::PBMessage.GM_SmithyReInforceReturn) a).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num2, b);
        global::PBMessage.GM_ExReinforceInfo reinforce = ((global::PBMessage.GM_SmithyReInforceReturn) a).reinforce;
        if (reinforce != null)
        {
            // Field 3 with wire type String gives the tag byte (3 << 3) | 2 = 26. The
            // GM_ExReinforceInfo body is written by WriteGM_ExReinforceInfo between StartSubItem
            // and EndSubItem, which places its length before it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) reinforce, b);
            PBMessageSerializer.WriteGM_ExReinforceInfo((object) reinforce, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        int grade = ((global::PBMessage.GM_SmithyReInforceReturn) a).grade;
        if (grade != 0)
        {
            // Written only for a non-zero grade, so a decoded message with grade 0 shows no field
            // 4 at all.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(grade, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyReInforceReturn) a, b);
    }
    
    /// <summary>
    /// Fields may arrive in any order. A repeated scalar overwrites the earlier value, and a
    /// repeated field 3 is passed to the nested reader together with the reinforce value already
    /// held.
    /// </summary>
    private static object ReadGM_SmithyReInforceReturn(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforceReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyReInforceReturn) a).result = b.ReadInt32();
                    break;
                case 2:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforceReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyReInforceReturn) a).gmid = b.ReadInt64();
                    break;
                case 3:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforceReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // After the lazy creation, the current reinforce, possibly null, is handed to
                    // ReadGM_ExReinforceInfo within a sub-item bounded by the record's length
                    // prefix.
                    global::PBMessage.GM_SmithyReInforceReturn forceReturn1 = (global::PBMessage.GM_SmithyReInforceReturn) a;
                    global::PBMessage.GM_ExReinforceInfo forceReturn2 = ((global::PBMessage.GM_SmithyReInforceReturn) forceReturn1).reinforce;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    object obj1 = PBMessageSerializer.ReadGM_ExReinforceInfo((object) forceReturn2, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    // Only a non-null result is stored back into reinforce.
                    if (obj1 != null)
                        forceReturn1.reinforce = (global::PBMessage.GM_ExReinforceInfo) obj1;
                    break;
                case 4:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforceReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithyReInforceReturn) a).grade = b.ReadInt32();
                    break;
                
                // An unrecognised field number is stored as extension data and written again by
                // WriteGM_SmithyReInforceReturn.
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithyReInforceReturn();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithyReInforceReturn) a);
                    break;
            }
        }
        if (a == null)
        {
            global::PBMessage.GM_SmithyReInforceReturn instance = new global::PBMessage.GM_SmithyReInforceReturn();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }
    
    /// <summary>
    /// Writes both int64 fields, GMID as field 1 and AssitGMID as field 2, on every call, so the
    /// reader always sets both, even when they are 0.
    /// </summary>
    private static void WriteGM_SmithySagecraft(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithySagecraft))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithySagecraft), a.GetType());
        long num1 = ((global::PBMessage.GM_SmithySagecraft) a).GMID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num1, b);
        long num2 = ((global::PBMessage.GM_SmithySagecraft) a).AssitGMID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num2, b);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithySagecraft) a, b);
    }
    
    /// <summary>
    /// Reads GMID from field 1 and AssitGMID from field 2 as int64 varints. Any other field goes to
    /// extension data, and an empty payload still yields a new instance.
    /// </summary>
    private static object ReadGM_SmithySagecraft(object a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithySagecraft();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithySagecraft) a).GMID = b.ReadInt64();
                    break;
                case 2:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithySagecraft();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    ((global::PBMessage.GM_SmithySagecraft) a).AssitGMID = b.ReadInt64();
                    break;
                
                default:
                    if (a == null)
                    {
                        object obj = (object) new global::PBMessage.GM_SmithySagecraft();
                        ProtoBuf.ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithySagecraft) a);
                    break;
            }
        }
        if (a == null)
        {
            global::PBMessage.GM_SmithySagecraft instance = new global::PBMessage.GM_SmithySagecraft();
            ProtoBuf.ProtoReader.NoteObject((object) instance, b);
            return (object) instance;
        }
        return a;
    }

    /// <summary>
    /// result and GMID are written on every call. The sagecrafe sub-message (field 3) is skipped
    /// when null and grade (field 4) is skipped when zero, in the same layout as
    /// WriteGM_SmithyReInforceReturn.
    /// </summary>
    private static void WriteGM_SmithySagecraftReturn(object a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(global::PBMessage.GM_SmithySagecraftReturn))
            ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SmithySagecraftReturn), a.GetType());
        int num1 = ((global::PBMessage.GM_SmithySagecraftReturn) a).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(num1, b);
        long num2 = ((global::PBMessage.GM_SmithySagecraftReturn) a).GMID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt64(num2, b);
        global::PBMessage.GM_ExSagecraftInfo sagecrafe = ((global::PBMessage.GM_SmithySagecraftReturn) a).sagecrafe;
        if (sagecrafe != null)
        {
            // Field 3 with wire type String: WriteGM_ExSagecraftInfo writes the nested body
            // between StartSubItem and EndSubItem, which prefix it with its length.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object) sagecrafe, b);
            PBMessageSerializer.WriteGM_ExSagecraftInfo((object) sagecrafe, b);
            ProtoBuf.ProtoWriter.EndSubItem(token, b);
        }
        int grade = ((global::PBMessage.GM_SmithySagecraftReturn) a).grade;
        // A grade of 0 writes nothing, while a non-zero grade writes tag byte (4 << 3) | 0 = 32
        // followed by the value.
        if (grade != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(grade, b);
        }
        // Unknown fields kept on the object go out after field 4.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (global::PBMessage.GM_SmithySagecraftReturn) a, b);
    }
}
#pragma warning restore CS1591
