/*
 * Converts a set of message classes to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, one Write and one Read method per class. Each Write method first
 * checks that the object is exactly the expected class. It then writes each field as a header
 * followed by a value, in ascending field-number order, and finishes with any unknown fields
 * stored on the object. Each Read method loops over field headers until the reader reports none
 * left and creates its instance lazily, registering it with NoteObject. GM_VIPVendorOpen nests the
 * others: its record and object lists go through the record and object Write/Read methods inside
 * sub-item tokens. The methods keep no shared state beyond the writer or reader passed to them.
 */
#pragma warning disable CS1591, CS0612, CS3021
using PBMessage;
    public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes the single uint field value as field 1, even when it is zero, followed by stored
        /// extension data. For example, value 300 produces the tag byte 08 and then the varint AC
        /// 02, because 300 splits into the 7-bit groups 0101100 (sent first, with the continuation
        /// bit set) and 10.
        /// </summary>
        private static void WriteGM_VIPBUY(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The comparison is an exact type test rather than an "is" test, so a subclass of
            // GM_VIPBUY is rejected just like an unrelated type, and ThrowUnexpectedSubtype throws
            // before anything is written.
            if(obj.GetType() != typeof(PBMessage.GM_VIPBUY)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPBUY), obj.GetType());
            uint value = ((PBMessage.GM_VIPBUY)obj).value;
            // The header must come before its value. The wire type given here must agree with the
            // ReadUInt32 call in ReadGM_VIPBUY, or a reader would misinterpret the bytes that
            // follow.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
            // Re-emits the raw unknown fields that the default branch of ReadGM_VIPBUY captured. A
            // message round-tripped through this class therefore keeps fields it has no member
            // for. They are placed after the known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPBUY)obj, writer);
        }
        /// <summary>
        /// When obj is null, a new instance is built. When obj is given, incoming fields are merged
        /// into that object and it is returned. If field 1 appears more than once, the last
        /// occurrence wins.
        /// </summary>
        private static object ReadGM_VIPBUY(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once the current message or sub-item has no more fields,
            // which ends the loop. Every case ends with continue to go back for the next header.
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                // The instance is created only when the first field arrives. This check is
                // repeated in every case because any field number can be the first one on the
                // wire.
                if(obj == null)
                {
                    PBMessage.GM_VIPBUY instance = new PBMessage.GM_VIPBUY();
                    // Registers the new instance with the reader before any of its fields are
                    // filled in, so the reader's object tracking knows about it from the start.
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPBUY)obj).value = reader.ReadUInt32();
                continue;
            // Any field number without its own case lands here instead of being an error.
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPBUY instance = new PBMessage.GM_VIPBUY();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                // Stores the unknown field's data in the object's extension store, so
                // WriteGM_VIPBUY can write it back out later.
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPBUY)obj);
                continue;
            }
            // Reached with obj still null only when the message had no fields at all. An empty
            // instance is still created and noted, so a caller passing null never gets null back.
            if(obj == null)
            {
                PBMessage.GM_VIPBUY result = new PBMessage.GM_VIPBUY();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes id, type and viplv as fields 1, 2 and 3, always, even when they are zero. For
        /// example, id 5, type 0 and viplv 3 give 08 05 10 00 18 03, where 10 and 18 are the varint
        /// tags for fields 2 and 3. A negative int32 is sign-extended to ten bytes.
        /// </summary>
        private static void WriteGM_VIPChange(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact-type guard: any object other than a GM_VIPChange itself throws before output
            // begins.
            if(obj.GetType() != typeof(PBMessage.GM_VIPChange)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPChange), obj.GetType());
            int id = ((PBMessage.GM_VIPChange)obj).id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
            int type = ((PBMessage.GM_VIPChange)obj).type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            int viplv = ((PBMessage.GM_VIPChange)obj).viplv;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(viplv, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPChange)obj, writer);
        }
        /// <summary>
        /// The case numbers 1 to 3 mirror the numbers used in WriteGM_VIPChange. Fields may arrive
        /// in any order. A field absent from the input leaves whatever value the instance already
        /// held.
        /// </summary>
        private static object ReadGM_VIPChange(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            // The same lazy-creation block appears in each case below, because the first field
            // seen decides when the instance is made.
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_VIPChange instance = new PBMessage.GM_VIPChange();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPChange)obj).id = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_VIPChange instance = new PBMessage.GM_VIPChange();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPChange)obj).type = reader.ReadInt32();
                continue;
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_VIPChange instance = new PBMessage.GM_VIPChange();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPChange)obj).viplv = reader.ReadInt32();
                continue;
            // Unknown field numbers are kept as extension data rather than dropped.
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPChange instance = new PBMessage.GM_VIPChange();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPChange)obj);
                continue;
            }
            // An input with no fields still yields a fresh GM_VIPChange.
            if(obj == null)
            {
                PBMessage.GM_VIPChange result = new PBMessage.GM_VIPChange();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes objectid as field 1 in every case, but writes count as field 2 only when it is
        /// non-zero. For example, objectid 7 with count 0 produces just 08 07, while count 2 adds
        /// 10 02.
        /// </summary>
        private static void WriteGM_VIPObject(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_VIPObject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPObject), obj.GetType());
            int objectid = ((PBMessage.GM_VIPObject)obj).objectid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objectid, writer);
            int count = ((PBMessage.GM_VIPObject)obj).count;
            // Skipping a zero count means ReadGM_VIPObject never touches count for such input. A
            // new instance keeps its initial value, and an existing object passed in keeps its
            // previous count.
            if(count != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
            }
            // Unknown fields saved during reading are written after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPObject)obj, writer);
        }
        /// <summary>
        /// Also called with null from ReadGM_VIPVendorOpen for each element of its object list,
        /// inside a sub-item, so that its loop ends at the end of that element.
        /// </summary>
        private static object ReadGM_VIPObject(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            // Field 1 holds objectid.
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_VIPObject instance = new PBMessage.GM_VIPObject();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPObject)obj).objectid = reader.ReadInt32();
                continue;
            // Field 2 holds count. When the writer omitted it because it was zero, this case never
            // runs.
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_VIPObject instance = new PBMessage.GM_VIPObject();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPObject)obj).count = reader.ReadInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPObject instance = new PBMessage.GM_VIPObject();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPObject)obj);
                continue;
            }
            if(obj == null)
            {
                PBMessage.GM_VIPObject result = new PBMessage.GM_VIPObject();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes record_count (1), each record entry (2), isVIP (3), coin (4) and each object
        /// entry (5), in that order, then the extension data. Scalar fields are always written.
        /// Each list element becomes its own length-delimited field entry, written by delegating to
        /// the element's Write method.
        /// </summary>
        private static void WriteGM_VIPVendorOpen(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_VIPVendorOpen)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorOpen), obj.GetType());
            // Written from its own member, independently of how many entries the record list
            // holds.
            uint recordCount = ((PBMessage.GM_VIPVendorOpen)obj).record_count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(recordCount, writer);
            {
                System.Collections.Generic.List<PBMessage.GM_VIPVendorRecord> records = ((PBMessage.GM_VIPVendorOpen)obj).record;
                // A null list writes no field-2 entries at all, and so does an empty one. There is
                // no packed form: one header is written per element.
                if(records != null)
                {
                    foreach(PBMessage.GM_VIPVendorRecord item in records)
                    {
                        // WireType.String marks a length-delimited entry, so the tag byte for
                        // field 2 is 12 (field number shifted left by three, plus wire type 2).
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        // The nested message body must sit between StartSubItem and EndSubItem.
                        // This lets the writer produce the length prefix of the embedded message.
                        // Each EndSubItem must receive the token from its own StartSubItem, in
                        // nesting order.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        // The element is serialized by the record writer, which applies its own
                        // exact-type check to the item.
                        PBMessageSerializer.WriteGM_VIPVendorRecord(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // isVIP is an int, not a bool, and is always written as a field-3 varint.
            int isVIP = ((PBMessage.GM_VIPVendorOpen)obj).isVIP;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(isVIP, writer);
            // coin is a uint, written with WriteUInt32 to match the ReadUInt32 in case 4 of the
            // reader.
            uint coin = ((PBMessage.GM_VIPVendorOpen)obj).coin;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteUInt32(coin, writer);
            {
                // The @ prefix is needed because object is a C# keyword. Field 5 follows the same
                // per-element sub-item pattern as field 2, using WriteGM_VIPObject.
                System.Collections.Generic.List<PBMessage.GM_VIPObject> objects = ((PBMessage.GM_VIPVendorOpen)obj).@object;
                if(objects != null)
                {
                    foreach(PBMessage.GM_VIPObject item in objects)
                    {
                        // The tag byte for field 5 with wire type 2 is 2A.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                        PBMessageSerializer.WriteGM_VIPObject(item, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Any unknown fields captured from an earlier read come last.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorOpen)obj, writer);
        }
        /// <summary>
        /// Reads the scalar fields directly. The two repeated fields are read by looping over
        /// nested sub-items and handing each one to the element's Read method.
        /// </summary>
        private static object ReadGM_VIPVendorOpen(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorOpen)obj).record_count = reader.ReadUInt32();
                continue;
            // Field 2 is a repeated nested record.
            case 2:
                {
                    if(obj == null)
                    {
                        PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    // Items read in this case are added to records.
                    System.Collections.Generic.List<PBMessage.GM_VIPVendorRecord> records = ((PBMessage.GM_VIPVendorOpen)obj).record;
                    if(records == null) records = new System.Collections.Generic.List<PBMessage.GM_VIPVendorRecord>();
                    // Remembers the current field number so the inner loop can recognise
                    // consecutive repeats of the same field.
                    int fieldNumber = reader.FieldNumber;
                    // The outer loop has already consumed the first element's header, so the body
                    // must run at least once. TryReadFieldHeader consumes the next header only if
                    // it carries the same number. Otherwise it leaves the header for the outer
                    // loop. For example, fields 2, 2, 2, 3 read three records in one pass and then
                    // hand field 3 back to the switch. Fields 2, 3, 2 enter this case twice.
                    do
                    {
                        // StartSubItem limits the reader to the length-prefixed element.
                        // ReadGM_VIPVendorRecord's ReadFieldHeader therefore returns 0 at the
                        // element's end instead of running into the parent's fields. EndSubItem
                        // then moves back to the parent.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes every element a fresh GM_VIPVendorRecord, instead of
                        // merging into an existing one.
                        PBMessage.GM_VIPVendorRecord item = (PBMessage.GM_VIPVendorRecord)PBMessageSerializer.ReadGM_VIPVendorRecord(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        records.Add(item);
                    }while(reader.TryReadFieldHeader(fieldNumber));
                }
                continue;
            // Field 3 holds isVIP.
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorOpen)obj).isVIP = reader.ReadInt32();
                continue;
            // Field 4 holds coin.
            case 4:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorOpen)obj).coin = reader.ReadUInt32();
                continue;
            // Field 5 is the repeated object list, read the same way as field 2 but through
            // ReadGM_VIPObject.
            case 5:
                {
                    if(obj == null)
                    {
                        PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    System.Collections.Generic.List<PBMessage.GM_VIPObject> objects = ((PBMessage.GM_VIPVendorOpen)obj).@object;
                    if(objects == null) objects = new System.Collections.Generic.List<PBMessage.GM_VIPObject>();
                    // Captured for the same consecutive-repeat test as in field 2.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // Scopes the reader to one GM_VIPObject element, so its field loop stops
                        // at the element boundary.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBMessage.GM_VIPObject item = (PBMessage.GM_VIPObject)PBMessageSerializer.ReadGM_VIPObject(null, reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        objects.Add(item);
                    }while(reader.TryReadFieldHeader(fieldNumber));
                }
                continue;
            // Unknown fields, including ones with a mismatched number, are kept as extension data.
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorOpen instance = new PBMessage.GM_VIPVendorOpen();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorOpen)obj);
                continue;
            }
            // An empty message still returns a new GM_VIPVendorOpen.
            if(obj == null)
            {
                PBMessage.GM_VIPVendorOpen result = new PBMessage.GM_VIPVendorOpen();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes getobjectid (field 1) always, gettime (field 2) only when it is not null, and
        /// count (field 3) only when it is non-zero. For example, getobjectid 2, gettime null and
        /// count 4 give 08 02 18 04.
        /// </summary>
        private static void WriteGM_VIPVendorRecord(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_VIPVendorRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorRecord), obj.GetType());
            int getobjectid = ((PBMessage.GM_VIPVendorRecord)obj).getobjectid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(getobjectid, writer);
            string gettime = ((PBMessage.GM_VIPVendorRecord)obj).gettime;
            // A null gettime writes nothing. An empty but non-null string is still written, as
            // field 2 with a zero length prefix.
            if(gettime != null)
            {
                // Strings are length-delimited, so the tag byte for field 2 is 12.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(gettime, writer);
            }
            int count = ((PBMessage.GM_VIPVendorRecord)obj).count;
            // A zero count is left off the wire, so a reader keeps the instance's existing count.
            if(count != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorRecord)obj, writer);
        }
        /// <summary>
        /// Used directly, and by ReadGM_VIPVendorOpen with null for each record element inside a
        /// sub-item.
        /// </summary>
        private static object ReadGM_VIPVendorRecord(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorRecord instance = new PBMessage.GM_VIPVendorRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorRecord)obj).getobjectid = reader.ReadInt32();
                continue;
            // The braces give this case its own scope for the record and gettime locals.
            case 2:
                {
                    if(obj == null)
                    {
                        PBMessage.GM_VIPVendorRecord instance = new PBMessage.GM_VIPVendorRecord();
                        ProtoBuf.ProtoReader.NoteObject(instance, reader);
                        obj = instance;
                    }
                    PBMessage.GM_VIPVendorRecord record = (PBMessage.GM_VIPVendorRecord)obj;
                    string gettime = reader.ReadString();
                    // gettime is assigned only when ReadString returns a non-null value. Otherwise
                    // the value the instance already had stays in place.
                    if(gettime != null) record.gettime = gettime;
                }
                continue;
            // Field 3 holds count.
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorRecord instance = new PBMessage.GM_VIPVendorRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorRecord)obj).count = reader.ReadInt32();
                continue;
            // Unknown fields are preserved for the next write.
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorRecord instance = new PBMessage.GM_VIPVendorRecord();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorRecord)obj);
                continue;
            }
            if(obj == null)
            {
                PBMessage.GM_VIPVendorRecord result = new PBMessage.GM_VIPVendorRecord();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes objectid, result and count as fields 1, 2 and 3, each in every case, even when
        /// zero. For example, all three set to 1 give 08 01 10 01 18 01.
        /// </summary>
        private static void WriteGM_VIPVendorResult(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Rejects anything that is not exactly a GM_VIPVendorResult.
            if(obj.GetType() != typeof(PBMessage.GM_VIPVendorResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_VIPVendorResult), obj.GetType());
            int objectid = ((PBMessage.GM_VIPVendorResult)obj).objectid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(objectid, writer);
            int result = ((PBMessage.GM_VIPVendorResult)obj).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            int count = ((PBMessage.GM_VIPVendorResult)obj).count;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorResult)obj, writer);
        }
        /// <summary>
        /// Field numbers 1 to 3 map to objectid, result and count, matching the writer.
        /// </summary>
        private static object ReadGM_VIPVendorResult(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorResult instance = new PBMessage.GM_VIPVendorResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorResult)obj).objectid = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorResult instance = new PBMessage.GM_VIPVendorResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorResult)obj).result = reader.ReadInt32();
                continue;
            case 3:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorResult instance = new PBMessage.GM_VIPVendorResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_VIPVendorResult)obj).count = reader.ReadInt32();
                continue;
            // Unrecognised fields become extension data.
            default:
                if(obj == null)
                {
                    PBMessage.GM_VIPVendorResult instance = new PBMessage.GM_VIPVendorResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_VIPVendorResult)obj);
                continue;
            }
            // The instance is named result here. It is unrelated to the result field read in case
            // 2.
            if(obj == null)
            {
                PBMessage.GM_VIPVendorResult result = new PBMessage.GM_VIPVendorResult();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes wishCount as field 1 and restCount as field 2, both always, then the extension
        /// data.
        /// </summary>
        private static void WriteGM_WishWell_OpenResult(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_WishWell_OpenResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishWell_OpenResult), obj.GetType());
            int wishCount = ((PBMessage.GM_WishWell_OpenResult)obj).wishCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(wishCount, writer);
            int restCount = ((PBMessage.GM_WishWell_OpenResult)obj).restCount;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(restCount, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_WishWell_OpenResult)obj, writer);
        }
        /// <summary>
        /// Reads wishCount from field 1 and restCount from field 2, in whatever order they arrive.
        /// A repeated field keeps its last value.
        /// </summary>
        private static object ReadGM_WishWell_OpenResult(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_OpenResult instance = new PBMessage.GM_WishWell_OpenResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_WishWell_OpenResult)obj).wishCount = reader.ReadInt32();
                continue;
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_OpenResult instance = new PBMessage.GM_WishWell_OpenResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_WishWell_OpenResult)obj).restCount = reader.ReadInt32();
                continue;
            // Unknown fields are kept rather than dropped.
            default:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_OpenResult instance = new PBMessage.GM_WishWell_OpenResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_WishWell_OpenResult)obj);
                continue;
            }
            // A message with no fields still produces a GM_WishWell_OpenResult.
            if(obj == null)
            {
                PBMessage.GM_WishWell_OpenResult result = new PBMessage.GM_WishWell_OpenResult();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes result as an int32 varint in field 1 and useBDJ as a boolean varint in field 2,
        /// both always. true becomes 1 and false becomes 0. For example, result 0 with useBDJ true
        /// gives 08 00 10 01.
        /// </summary>
        private static void WriteGM_WishWell_Result(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_WishWell_Result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_WishWell_Result), obj.GetType());
            int result = ((PBMessage.GM_WishWell_Result)obj).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            bool useBDJ = ((PBMessage.GM_WishWell_Result)obj).useBDJ;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteBoolean(useBDJ, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_WishWell_Result)obj, writer);
        }
        /// <summary>
        /// Reads the int result from field 1 and the boolean useBDJ from field 2, matching the
        /// varint encoding used by WriteGM_WishWell_Result.
        /// </summary>
        private static object ReadGM_WishWell_Result(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_Result instance = new PBMessage.GM_WishWell_Result();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_WishWell_Result)obj).result = reader.ReadInt32();
                continue;
            // Field 2 is read with ReadBoolean, mirroring WriteBoolean on the write side.
            case 2:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_Result instance = new PBMessage.GM_WishWell_Result();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_WishWell_Result)obj).useBDJ = reader.ReadBoolean();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_WishWell_Result instance = new PBMessage.GM_WishWell_Result();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_WishWell_Result)obj);
                continue;
            }
            // Returns an empty instance when no fields were present.
            if(obj == null)
            {
                PBMessage.GM_WishWell_Result result = new PBMessage.GM_WishWell_Result();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes flag as field 1 in every case, even when zero, so a zero flag still appears on
        /// the wire as 08 00.
        /// </summary>
        private static void WriteGM_YuXBao_BuyFoundFlag(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_YuXBao_BuyFoundFlag)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_BuyFoundFlag), obj.GetType());
            int flag = ((PBMessage.GM_YuXBao_BuyFoundFlag)obj).flag;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(flag, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_YuXBao_BuyFoundFlag)obj, writer);
        }
        /// <summary>
        /// Only field 1 is known. Every other field number becomes extension data.
        /// </summary>
        private static object ReadGM_YuXBao_BuyFoundFlag(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_YuXBao_BuyFoundFlag instance = new PBMessage.GM_YuXBao_BuyFoundFlag();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_YuXBao_BuyFoundFlag)obj).flag = reader.ReadInt32();
                continue;
            default:
                if(obj == null)
                {
                    PBMessage.GM_YuXBao_BuyFoundFlag instance = new PBMessage.GM_YuXBao_BuyFoundFlag();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_YuXBao_BuyFoundFlag)obj);
                continue;
            }
            // An empty input still yields a GM_YuXBao_BuyFoundFlag.
            if(obj == null)
            {
                PBMessage.GM_YuXBao_BuyFoundFlag result = new PBMessage.GM_YuXBao_BuyFoundFlag();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes foundType as field 1 in every case, followed by stored extension data.
        /// </summary>
        private static void WriteGM_YuXBao_BuyFoundRequest(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(obj.GetType() != typeof(PBMessage.GM_YuXBao_BuyFoundRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_BuyFoundRequest), obj.GetType());
            int foundType = ((PBMessage.GM_YuXBao_BuyFoundRequest)obj).foundType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(foundType, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_YuXBao_BuyFoundRequest)obj, writer);
        }
        /// <summary>
        /// Reads foundType from field 1. Later occurrences overwrite earlier ones.
        /// </summary>
        private static object ReadGM_YuXBao_BuyFoundRequest(object obj, global::ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0) switch(field)
            {
            case 1:
                if(obj == null)
                {
                    PBMessage.GM_YuXBao_BuyFoundRequest instance = new PBMessage.GM_YuXBao_BuyFoundRequest();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                ((PBMessage.GM_YuXBao_BuyFoundRequest)obj).foundType = reader.ReadInt32();
                continue;
            // Unknown fields are saved for a later write.
            default:
                if(obj == null)
                {
                    PBMessage.GM_YuXBao_BuyFoundRequest instance = new PBMessage.GM_YuXBao_BuyFoundRequest();
                    ProtoBuf.ProtoReader.NoteObject(instance, reader);
                    obj = instance;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_YuXBao_BuyFoundRequest)obj);
                continue;
            }
            // An empty message returns a new request instance.
            if(obj == null)
            {
                PBMessage.GM_YuXBao_BuyFoundRequest result = new PBMessage.GM_YuXBao_BuyFoundRequest();
                ProtoBuf.ProtoReader.NoteObject(result, reader);
                obj = result;
            }
            return obj;
        }

        /// <summary>
        /// Writes result (field 1) and foundType (field 2) always, and lackGold (field 3) only when
        /// it is non-zero. For example, result 1, foundType 2 and lackGold 0 give 08 01 10 02. A
        /// lackGold of 5 appends 18 05.
        /// </summary>
        private static void WriteGM_YuXBao_BuyFoundResponse(object obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Exact-type guard: a subclass or other type throws before any bytes are written.
            if(obj.GetType() != typeof(PBMessage.GM_YuXBao_BuyFoundResponse)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_BuyFoundResponse), obj.GetType());
            int result = ((PBMessage.GM_YuXBao_BuyFoundResponse)obj).result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            int foundType = ((PBMessage.GM_YuXBao_BuyFoundResponse)obj).foundType;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(foundType, writer);
            int lackGold = ((PBMessage.GM_YuXBao_BuyFoundResponse)obj).lackGold;
            // A zero lackGold is omitted, so a reader of this message leaves lackGold at whatever
            // value its instance already holds.
            if(lackGold != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(lackGold, writer);
            }
            // Unknown fields carried on the object are written after the three known fields.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_YuXBao_BuyFoundResponse)obj, writer);
        }
    }
