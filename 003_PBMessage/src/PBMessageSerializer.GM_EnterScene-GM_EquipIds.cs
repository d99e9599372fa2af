public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes a GM_EnterScene by writing each element of entryInfo as its own length-delimited
    /// field 1, then any stored extension data. A null entryInfo and an empty list give the same
    /// output: no field 1 at all. Because the reader re-creates missing elements from absent
    /// fields, the receiver cannot tell whether the list was null or empty.
    /// </summary>
    private static void WriteGM_EnterScene(object obj, ProtoBuf.ProtoWriter writer)
    {
        // Compares Type objects by reference, so only an exact GM_EnterScene passes. An instance
        // of a derived type fails the check even though it would cast, and ThrowUnexpectedSubtype
        // raises instead of writing a partial message.
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EnterScene)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EnterScene), obj.GetType());
        }
        System.Collections.Generic.List<PBMessage.GM_RoleEntryInfo> entries = ((PBMessage.GM_EnterScene)obj).entryInfo;
        if (entries != null)
        {
            // The List enumerator throws InvalidOperationException from MoveNext if entryInfo is
            // modified while this loop runs. Callers must not change the list during
            // serialization.
            System.Collections.Generic.List<PBMessage.GM_RoleEntryInfo>.Enumerator enumerator = entries.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_RoleEntryInfo entry = enumerator.Current;
                // Repeated message fields are not packed in protobuf, so every element repeats the
                // header with number 1 and wire type String. For example, a list of three entries
                // produces three separate field-1 records.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem opens a length-prefixed region for the nested message and returns
                // the token that EndSubItem needs to close it. The order header, start, nested
                // write, end must be kept; writing the header after StartSubItem or skipping
                // EndSubItem corrupts the length prefix.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(entry, writer);
                // Delegates the element body to the GM_RoleEntryInfo writer, so element fields are
                // encoded by that method's own field numbers inside this sub-item.
                WriteGM_RoleEntryInfo(entry, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Written after the known fields so that unknown fields captured by the reader's default
        // branch are re-emitted on the next write. This preserves fields that this serializer has
        // no case for.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EnterScene)obj, writer);
    }

    /// <summary>
    /// Deserializes a GM_EnterScene, either filling the passed obj or, when obj is null, creating
    /// one on the first field it meets. The loop runs until ReadFieldHeader returns 0, which marks
    /// the end of the message or of the enclosing sub-item.
    /// </summary>
    private static object ReadGM_EnterScene(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Creates the instance only when a field actually arrives and obj was
                        // null. NoteObject registers the new instance with the reader before its
                        // fields are filled, as the library's reference tracking expects.
                        if (obj == null)
                        {
                            PBMessage.GM_EnterScene created = new PBMessage.GM_EnterScene();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Takes the existing entryInfo list, so reading into an already populated
                        // object appends after its current elements rather than clearing them.
                        System.Collections.Generic.List<PBMessage.GM_RoleEntryInfo> list = ((PBMessage.GM_EnterScene)obj).entryInfo;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<PBMessage.GM_RoleEntryInfo>();
                        }
                        // Remembers the current field number so the do-loop below can consume a
                        // run of consecutive repeats of the same field in one pass.
                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<PBMessage.GM_RoleEntryInfo> target = list;
                            // StartSubItem reads the length prefix and bounds the reader to it.
                            // This makes the nested ReadFieldHeader loop stop at the element's end
                            // instead of running into the next sibling field.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passes null so every element is built as a fresh GM_RoleEntryInfo;
                            // elements are never merged into one another.
                            PBMessage.GM_RoleEntryInfo item = (PBMessage.GM_RoleEntryInfo)ReadGM_RoleEntryInfo(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Elements are added in wire order, so the list order matches the
                            // order in which the writer emitted them.
                            target.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                // Unknown field numbers are not discarded. AppendExtensionData stores the raw
                // field on the object, and the writer's final AppendExtensionData emits it again.
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EnterScene created = new PBMessage.GM_EnterScene();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EnterScene)obj);
                        break;
                    }
            }
        }
        // Reached when the input held no fields at all, such as an empty sub-item. The method
        // still returns a new instance, so callers never receive null from this reader.
        if (obj == null)
        {
            PBMessage.GM_EnterScene created = new PBMessage.GM_EnterScene();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipCompose as a single varint field 1 holding dsttype, followed by extension
    /// data. dsttype is written even when it is zero.
    /// </summary>
    private static void WriteGM_EquipCompose(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipCompose)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipCompose), obj.GetType());
        }
        int dsttype = ((PBMessage.GM_EquipCompose)obj).dsttype;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // WriteInt32 on a Variant field sign-extends negatives, so a negative dsttype such as -1
        // takes ten bytes on the wire, while 0 to 127 take one.
        ProtoBuf.ProtoWriter.WriteInt32(dsttype, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipCompose)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipCompose into obj or into a new instance. The lazy creation and
    /// NoteObject pattern is the same as in the other readers here.
    /// </summary>
    private static object ReadGM_EquipCompose(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipCompose created = new PBMessage.GM_EquipCompose();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipCompose)obj).dsttype = reader.ReadInt32();
                        break;
                    }
                // Any number other than 1 is kept as extension data rather than skipped, so it
                // survives a read-then-write round trip.
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipCompose created = new PBMessage.GM_EquipCompose();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipCompose)obj);
                        break;
                    }
            }
        }
        // An empty message still yields an instance whose dsttype is whatever the constructor
        // leaves, since no assignment happens.
        if (obj == null)
        {
            PBMessage.GM_EquipCompose created = new PBMessage.GM_EquipCompose();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipComposeReturn using field numbers 2 and 3 only. Field 1 is never written
    /// by this method.
    /// </summary>
    private static void WriteGM_EquipComposeReturn(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipComposeReturn)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipComposeReturn), obj.GetType());
        }
        int result = ((PBMessage.GM_EquipComposeReturn)obj).result;
        // result goes out as field 2 and dsttype as field 3, both unconditionally, so zero values
        // are present on the wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int dsttype = ((PBMessage.GM_EquipComposeReturn)obj).dsttype;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(dsttype, writer);
        // Extension data follows the known fields, so an unknown field, including a field 1
        // captured by the reader, is written after fields 2 and 3.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipComposeReturn)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipComposeReturn. The case numbers must stay equal to the writer's 2 and
    /// 3, or values written by one side land in extension data on the other.
    /// </summary>
    private static object ReadGM_EquipComposeReturn(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipComposeReturn created = new PBMessage.GM_EquipComposeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipComposeReturn)obj).result = reader.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipComposeReturn created = new PBMessage.GM_EquipComposeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipComposeReturn)obj).dsttype = reader.ReadInt32();
                        break;
                    }
                // A field 1 arriving here falls into this branch, because there is no case for it,
                // and is kept as extension data.
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipComposeReturn created = new PBMessage.GM_EquipComposeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipComposeReturn)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipComposeReturn created = new PBMessage.GM_EquipComposeReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipFashion as one varint field 1 carrying grid, always written even when
    /// zero, then extension data.
    /// </summary>
    private static void WriteGM_EquipFashion(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipFashion)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipFashion), obj.GetType());
        }
        int grid = ((PBMessage.GM_EquipFashion)obj).grid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipFashion)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipFashion. Repeated field-1 records overwrite grid, so the last value
    /// wins.
    /// </summary>
    private static object ReadGM_EquipFashion(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashion created = new PBMessage.GM_EquipFashion();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipFashion)obj).grid = reader.ReadInt32();
                        break;
                    }
                // Unmatched fields are stored through the IExtensible cast; the message type must
                // implement IExtensible for this cast to succeed.
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashion created = new PBMessage.GM_EquipFashion();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipFashion)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipFashion created = new PBMessage.GM_EquipFashion();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipFashionResult. result is always written, while grid and place are written
    /// only when non-zero. For example, result=1, grid=0, place=5 produces fields 1 and 3 only.
    /// </summary>
    private static void WriteGM_EquipFashionResult(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipFashionResult)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipFashionResult), obj.GetType());
        }
        int result = ((PBMessage.GM_EquipFashionResult)obj).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int grid = ((PBMessage.GM_EquipFashionResult)obj).grid;
        // Omitting a zero grid shortens the message. On read, the missing field 2 leaves grid at
        // the value the object already had, which for a fresh instance is its constructed value.
        if (grid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
        }
        int place = ((PBMessage.GM_EquipFashionResult)obj).place;
        // The same zero-skipping rule applies to place, as field 3.
        if (place != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(place, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipFashionResult)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipFashionResult. Fields absent from the input are not assigned, so when
    /// an existing obj is passed, its old grid or place survives if the writer skipped a zero.
    /// </summary>
    private static object ReadGM_EquipFashionResult(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashionResult created = new PBMessage.GM_EquipFashionResult();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipFashionResult)obj).result = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashionResult created = new PBMessage.GM_EquipFashionResult();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipFashionResult)obj).grid = reader.ReadInt32();
                        break;
                    }
                // Assigns place from field 3. As with the other scalar cases, a repeat overwrites
                // the earlier value.
                case 3:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashionResult created = new PBMessage.GM_EquipFashionResult();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipFashionResult)obj).place = reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipFashionResult created = new PBMessage.GM_EquipFashionResult();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipFashionResult)obj);
                        break;
                    }
            }
        }
        // With no fields read, a fresh instance is returned, so even an empty payload gives a
        // usable object.
        if (obj == null)
        {
            PBMessage.GM_EquipFashionResult created = new PBMessage.GM_EquipFashionResult();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipGradeItem: gmid as a 64-bit varint field 1, and grade as a 32-bit varint
    /// field 2, both always written.
    /// </summary>
    private static void WriteGM_EquipGradeItem(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipGradeItem)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeItem), obj.GetType());
        }
        long gmid = ((PBMessage.GM_EquipGradeItem)obj).gmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // gmid is a long, so WriteInt64 is used; writing it with WriteInt32 would not fit values
        // above the int range.
        ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
        int grade = ((PBMessage.GM_EquipGradeItem)obj).grade;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeItem)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipGradeItem. This reader is also called by ReadGM_EquipGradeReturn with
    /// null for each list element, so each call there builds a new item.
    /// </summary>
    private static object ReadGM_EquipGradeItem(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeItem created = new PBMessage.GM_EquipGradeItem();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipGradeItem)obj).gmid = reader.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeItem created = new PBMessage.GM_EquipGradeItem();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipGradeItem)obj).grade = reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeItem created = new PBMessage.GM_EquipGradeItem();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeItem)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipGradeItem created = new PBMessage.GM_EquipGradeItem();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipGradeRequest as a single always-written varint field 1 holding roleid,
    /// then extension data.
    /// </summary>
    private static void WriteGM_EquipGradeRequest(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipGradeRequest)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeRequest), obj.GetType());
        }
        int roleid = ((PBMessage.GM_EquipGradeRequest)obj).roleid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(roleid, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeRequest)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipGradeRequest. A repeated field 1 overwrites roleid, and other numbers
    /// become extension data.
    /// </summary>
    private static object ReadGM_EquipGradeRequest(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeRequest created = new PBMessage.GM_EquipGradeRequest();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipGradeRequest)obj).roleid = reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeRequest created = new PBMessage.GM_EquipGradeRequest();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeRequest)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipGradeRequest created = new PBMessage.GM_EquipGradeRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipGradeReturn: result as field 1, then each element of items as its own
    /// length-delimited field 2 written by WriteGM_EquipGradeItem. A null or empty items list
    /// writes no field 2.
    /// </summary>
    private static void WriteGM_EquipGradeReturn(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipGradeReturn)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipGradeReturn), obj.GetType());
        }
        int result = ((PBMessage.GM_EquipGradeReturn)obj).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        System.Collections.Generic.List<PBMessage.GM_EquipGradeItem> items = ((PBMessage.GM_EquipGradeReturn)obj).items;
        if (items != null)
        {
            System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>.Enumerator enumerator = items.GetEnumerator();
            while (enumerator.MoveNext())
            {
                PBMessage.GM_EquipGradeItem item = enumerator.Current;
                // The header precedes StartSubItem for every element, matching the repeated,
                // unpacked layout that the reader's do-loop expects.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                WriteGM_EquipGradeItem(item, writer);
                // EndSubItem must receive the token from the matching StartSubItem, so the length
                // prefix for this item is finalized before the next item opens.
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeReturn)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipGradeReturn. result is a plain overwrite, while field 2 feeds a loop
    /// that gathers consecutive item records.
    /// </summary>
    private static object ReadGM_EquipGradeReturn(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeReturn created = new PBMessage.GM_EquipGradeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipGradeReturn)obj).result = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeReturn created = new PBMessage.GM_EquipGradeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Uses the existing items list, so reading into a populated object appends
                        // to it rather than replacing its contents.
                        System.Collections.Generic.List<PBMessage.GM_EquipGradeItem> list = ((PBMessage.GM_EquipGradeReturn)obj).items;
                        if (list == null)
                        {
                            list = new System.Collections.Generic.List<PBMessage.GM_EquipGradeItem>();
                        }
                        // Holds the field number, 2, so TryReadFieldHeader below continues only
                        // while the next record is also field 2.
                        int field = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<PBMessage.GM_EquipGradeItem> target = list;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element is read inside its own sub-item bounds, with null as
                            // the target, so every element is a new GM_EquipGradeItem.
                            PBMessage.GM_EquipGradeItem item = (PBMessage.GM_EquipGradeItem)ReadGM_EquipGradeItem(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(item);
                        } while (reader.TryReadFieldHeader(field));
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipGradeReturn created = new PBMessage.GM_EquipGradeReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipGradeReturn)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipGradeReturn created = new PBMessage.GM_EquipGradeReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipHerit: srcgmid and dstgmid as 64-bit varints in fields 1 and 2, and
    /// usemoney as a 32-bit varint in field 3. All three are always written.
    /// </summary>
    private static void WriteGM_EquipHerit(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipHerit)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipHerit), obj.GetType());
        }
        long srcgmid = ((PBMessage.GM_EquipHerit)obj).srcgmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(srcgmid, writer);
        long dstgmid = ((PBMessage.GM_EquipHerit)obj).dstgmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(dstgmid, writer);
        int usemoney = ((PBMessage.GM_EquipHerit)obj).usemoney;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(usemoney, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipHerit)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipHerit. Field numbers and integer widths mirror the writer: 1 and 2 use
    /// ReadInt64, and 3 uses ReadInt32.
    /// </summary>
    private static object ReadGM_EquipHerit(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHerit created = new PBMessage.GM_EquipHerit();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHerit)obj).srcgmid = reader.ReadInt64();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHerit created = new PBMessage.GM_EquipHerit();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHerit)obj).dstgmid = reader.ReadInt64();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHerit created = new PBMessage.GM_EquipHerit();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHerit)obj).usemoney = reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHerit created = new PBMessage.GM_EquipHerit();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipHerit)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipHerit created = new PBMessage.GM_EquipHerit();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipHeritReturn: result, srcgmid and dstgmid as varint fields 1 to 3, then
    /// the optional nested messages srcinfo (field 4) and dstinfo (field 5). A null nested message
    /// is omitted entirely.
    /// </summary>
    private static void WriteGM_EquipHeritReturn(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipHeritReturn)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipHeritReturn), obj.GetType());
        }
        int result = ((PBMessage.GM_EquipHeritReturn)obj).result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        long srcgmid = ((PBMessage.GM_EquipHeritReturn)obj).srcgmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(srcgmid, writer);
        long dstgmid = ((PBMessage.GM_EquipHeritReturn)obj).dstgmid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt64(dstgmid, writer);
        PBMessage.GM_EquipUpgradeItem srcinfo = ((PBMessage.GM_EquipHeritReturn)obj).srcinfo;
        // One token variable serves both nested messages, because each StartSubItem is closed by
        // its EndSubItem before the next one opens.
        ProtoBuf.SubItemToken token;
        if (srcinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(srcinfo, writer);
            // Both nested messages use WriteGM_EquipUpgradeItem, so fields 4 and 5 share one inner
            // layout and differ only in their outer field number.
            WriteGM_EquipUpgradeItem(srcinfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        PBMessage.GM_EquipUpgradeItem dstinfo = ((PBMessage.GM_EquipHeritReturn)obj).dstinfo;
        if (dstinfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            token = ProtoBuf.ProtoWriter.StartSubItem(dstinfo, writer);
            WriteGM_EquipUpgradeItem(dstinfo, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipHeritReturn)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipHeritReturn. Scalars 1 to 3 overwrite their fields, while fields 4 and
    /// 5 are read as sub-items into srcinfo and dstinfo.
    /// </summary>
    private static object ReadGM_EquipHeritReturn(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHeritReturn)obj).result = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHeritReturn)obj).srcgmid = reader.ReadInt64();
                        break;
                    }
                case 3:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipHeritReturn)obj).dstgmid = reader.ReadInt64();
                        break;
                    }
                case 4:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        PBMessage.GM_EquipHeritReturn message = (PBMessage.GM_EquipHeritReturn)obj;
                        // The current srcinfo is handed to the nested reader as its starting
                        // object. On a second field-4 record, the earlier value is therefore
                        // passed in rather than a null.
                        PBMessage.GM_EquipUpgradeItem existing = message.srcinfo;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBMessage.GM_EquipUpgradeItem item = (PBMessage.GM_EquipUpgradeItem)ReadGM_EquipUpgradeItem(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // srcinfo is replaced only when the nested reader returns non-null, so a
                        // null result leaves the previous srcinfo in place.
                        if (item != null)
                        {
                            message.srcinfo = item;
                        }
                        break;
                    }
                case 5:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        PBMessage.GM_EquipHeritReturn message = (PBMessage.GM_EquipHeritReturn)obj;
                        // Same handling as field 4, applied to dstinfo: the existing value is
                        // passed in, and only a non-null result is stored.
                        PBMessage.GM_EquipUpgradeItem existing = message.dstinfo;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        PBMessage.GM_EquipUpgradeItem item = (PBMessage.GM_EquipUpgradeItem)ReadGM_EquipUpgradeItem(existing, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (item != null)
                        {
                            message.dstinfo = item;
                        }
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipHeritReturn)obj);
                        break;
                    }
            }
        }
        if (obj == null)
        {
            PBMessage.GM_EquipHeritReturn created = new PBMessage.GM_EquipHeritReturn();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GM_EquipIds: equipId is always written as field 1, and current is written as
    /// field 2 only when non-zero. For example, equipId=3, current=0 emits field 1 alone.
    /// </summary>
    private static void WriteGM_EquipIds(object obj, ProtoBuf.ProtoWriter writer)
    {
        if (object.ReferenceEquals(obj.GetType(), typeof(PBMessage.GM_EquipIds)) == false)
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_EquipIds), obj.GetType());
        }
        int equipId = ((PBMessage.GM_EquipIds)obj).equipId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(equipId, writer);
        int current = ((PBMessage.GM_EquipIds)obj).current;
        // Skipping a zero current means the reader never assigns it. The receiving object keeps
        // its constructed or pre-existing value for current.
        if (current != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(current, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipIds)obj, writer);
    }

    /// <summary>
    /// Deserializes GM_EquipIds, overwriting equipId and current as their fields appear and keeping
    /// other numbers as extension data.
    /// </summary>
    private static object ReadGM_EquipIds(object obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipIds created = new PBMessage.GM_EquipIds();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipIds)obj).equipId = reader.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipIds created = new PBMessage.GM_EquipIds();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_EquipIds)obj).current = reader.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (obj == null)
                        {
                            PBMessage.GM_EquipIds created = new PBMessage.GM_EquipIds();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_EquipIds)obj);
                        break;
                    }
            }
        }
        // An input with no fields returns a fresh GM_EquipIds rather than null, just like every
        // other reader here.
        if (obj == null)
        {
            PBMessage.GM_EquipIds created = new PBMessage.GM_EquipIds();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
