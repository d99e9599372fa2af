/*
 * Converts a set of PBMessage message classes to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as part of the partial PBMessageSerializer type
 * model. Each Write method first rejects any object whose runtime type is not exactly its message
 * class. It then emits each field as a header followed by its value, and ends by appending the
 * extension data kept on the object, so unknown fields survive a round trip. Each Read method
 * loops over field headers until the reader reports none, creating the message on the first field
 * and registering it with NoteObject. It routes known field numbers to the matching member and all
 * others to extension data, and returns an empty instance when the message had no fields.
 * GM_BattleAction's nested messages are framed by paired StartSubItem/EndSubItem calls around the
 * GM_NetRoleAction routines.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Fills the GM_AuctionSaleMultiResult passed in value, or builds one when value is null, from
    /// fields 1 to 3 (type, count, result), each read as a varint Int32. If a field appears twice
    /// in the stream, the later assignment overwrites the earlier one, so the last occurrence wins.
    /// </summary>
    private static object ReadGM_AuctionSaleMultiResult(object value, ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number and returns 0 at the end of the current
        // message or sub-item, which ends the loop. For example, a stream holding the tags 8, 16
        // and 24 visits cases 1, 2 and 3 in turn and then stops.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // The object is created inside each case rather than before the loop, so a
                        // caller-supplied instance is filled in place. NoteObject registers a
                        // newly built instance with the reader immediately after construction,
                        // before any of its members are read.
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleMultiResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleMultiResult)value).type = source.ReadInt32();
                        // Every case ends with continue, so control goes straight back to the
                        // header loop and never falls out of the switch.
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleMultiResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleMultiResult)value).count = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleMultiResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleMultiResult)value).result = source.ReadInt32();
                        continue;
                    }
                // A field number other than 1 to 3 is not dropped. AppendExtensionData stores its
                // raw content with the message, and the matching Write method's
                // AppendExtensionData call emits it again.
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleMultiResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionSaleMultiResult)value);
                        continue;
                    }
            }
        }
        // This branch runs only when the stream held no fields at all. Creating an empty instance
        // here means the method never returns null; the new object's members keep whatever values
        // its constructor gives them.
        if (value == null)
        {
            value = new PBMessage.GM_AuctionSaleMultiResult();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }


    /// <summary>
    /// Writes GM_AuctionSaleSingle as five varint fields in field-number order, then its extension
    /// data.
    /// </summary>
    private static void WriteGM_AuctionSaleSingle(object obj, ProtoWriter writer)
    {
        // The runtime type is compared by reference with the exact message type. As a result, a
        // derived class is rejected through ThrowUnexpectedSubtype instead of being written with
        // only the base fields.
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionSaleSingle);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleSingle), obj.GetType());
        }
        // Each field is written even when it is zero, unlike the zero checks in
        // WriteGM_BattleFBServerInfo. The tag is (field << 3) | wire type, so field 1 with
        // WireType.Variant produces the tag byte 8, field 2 gives 16 and field 5 gives 40.
        int num = ((PBMessage.GM_AuctionSaleSingle)obj).packid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_AuctionSaleSingle)obj).grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        // gmid is a 64-bit value written through WriteInt64 on field 3. ReadGM_AuctionSaleSingle
        // reads it back with ReadInt64, and the two widths must stay in step, or values beyond the
        // Int32 range would not survive.
        long num3 = ((PBMessage.GM_AuctionSaleSingle)obj).gmid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt64(num3, writer);
        int num4 = ((PBMessage.GM_AuctionSaleSingle)obj).cost;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        int num5 = ((PBMessage.GM_AuctionSaleSingle)obj).duration;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num5, writer);

        // Extension data is appended after the known fields, so unknown fields captured by an
        // earlier read are emitted again unchanged.
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionSaleSingle)obj, writer);
    }

    /// <summary>
    /// Mirrors WriteGM_AuctionSaleSingle: field numbers 1 to 5 map to packid, grid, gmid, cost and
    /// duration, using the same Int32/Int64 widths as the writer. Changing a number or a width in
    /// one of the two methods needs the same change in the other.
    /// </summary>
    private static object ReadGM_AuctionSaleSingle(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingle)value).packid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingle)value).grid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingle)value).gmid = source.ReadInt64();
                        continue;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingle)value).cost = source.ReadInt32();
                        continue;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingle)value).duration = source.ReadInt32();
                        continue;
                    }
                // Any number outside 1 to 5 lands here, including a number a newer sender might
                // add, and is kept as extension data rather than causing an error.
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingle();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionSaleSingle)value);
                        continue;
                    }
            }
        }
        // An empty payload still yields a GM_AuctionSaleSingle object, so callers never receive
        // null from this method.
        if (value == null)
        {
            value = new PBMessage.GM_AuctionSaleSingle();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Emits packid, grid and result as fields 1, 2 and 3. These numbers must match the case labels
    /// in ReadGM_AuctionSaleSingleResult.
    /// </summary>
    private static void WriteGM_AuctionSaleSingleResult(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionSaleSingleResult);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSaleSingleResult), obj.GetType());
        }
        int num = ((PBMessage.GM_AuctionSaleSingleResult)obj).packid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_AuctionSaleSingleResult)obj).grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        // A negative result is still written as a varint. Under standard protobuf int32 encoding,
        // a value such as -1 is sign-extended and takes ten bytes, while 0 takes one.
        int num3 = ((PBMessage.GM_AuctionSaleSingleResult)obj).result;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionSaleSingleResult)obj, writer);
    }

    /// <summary>
    /// Reads packid, grid and result. Fields absent from the stream keep whatever the instance
    /// already held: the constructor's values for a newly built object, or the caller's values for
    /// a supplied one.
    /// </summary>
    private static object ReadGM_AuctionSaleSingleResult(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingleResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingleResult)value).packid = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingleResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingleResult)value).grid = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingleResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSaleSingleResult)value).result = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSaleSingleResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionSaleSingleResult)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AuctionSaleSingleResult();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// This single-field message writes sort as field 1 varint, so a sort of 3 encodes as the bytes
    /// 8 and 3, followed by any extension data.
    /// </summary>
    private static void WriteGM_AuctionSort(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionSort);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSort), obj.GetType());
        }
        int num = ((PBMessage.GM_AuctionSort)obj).sort;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionSort)obj, writer);
    }

    /// <summary>
    /// Reads field 1 into sort. With an empty stream, the branch after the loop still returns a
    /// fresh GM_AuctionSort.
    /// </summary>
    private static object ReadGM_AuctionSort(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSort();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSort)value).sort = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSort();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionSort)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AuctionSort();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes sort as field 1 and then result as field 2. For sort 2 and result 0 the known fields
    /// are the bytes 8, 2, 16, 0, because a zero value is not skipped.
    /// </summary>
    private static void WriteGM_AuctionSortResult(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionSortResult);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionSortResult), obj.GetType());
        }
        int num = ((PBMessage.GM_AuctionSortResult)obj).sort;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_AuctionSortResult)obj).result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionSortResult)obj, writer);
    }

    /// <summary>
    /// Field 1 sets sort and field 2 sets result. The order of the fields in the stream does not
    /// matter, since each case assigns its member independently.
    /// </summary>
    private static object ReadGM_AuctionSortResult(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSortResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSortResult)value).sort = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSortResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionSortResult)value).result = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionSortResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionSortResult)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AuctionSortResult();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes only type as field 1, then the extension data.
    /// </summary>
    private static void WriteGM_AuctionStatistics(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionStatistics);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionStatistics), obj.GetType());
        }
        int num = ((PBMessage.GM_AuctionStatistics)obj).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionStatistics)obj, writer);
    }

    /// <summary>
    /// Reads type from field 1 and sends any other field number to extension data.
    /// </summary>
    private static object ReadGM_AuctionStatistics(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionStatistics();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionStatistics)value).type = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionStatistics();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionStatistics)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AuctionStatistics();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Has the same shape as WriteGM_AuctionSortResult, with type in field 1 and result in field 2.
    /// </summary>
    private static void WriteGM_AuctionStatisticsResult(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AuctionStatisticsResult);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AuctionStatisticsResult), obj.GetType());
        }
        int num = ((PBMessage.GM_AuctionStatisticsResult)obj).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_AuctionStatisticsResult)obj).result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_AuctionStatisticsResult)obj, writer);
    }

    /// <summary>
    /// Pairs with WriteGM_AuctionStatisticsResult: field 1 is read into type and field 2 into
    /// result.
    /// </summary>
    private static object ReadGM_AuctionStatisticsResult(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionStatisticsResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionStatisticsResult)value).type = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionStatisticsResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AuctionStatisticsResult)value).result = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AuctionStatisticsResult();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_AuctionStatisticsResult)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AuctionStatisticsResult();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes audiosNum as field 1, then each byte array in audios as its own field 2 entry.
    /// audiosNum is written exactly as stored and is not taken from the list's count here.
    /// </summary>
    private static void WriteGM_AudiosContent(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_AudiosContent);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_AudiosContent), obj.GetType());
        }


        int num = ((PBMessage.GM_AudiosContent)obj).audiosNum;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        List<byte[]> list = ((PBMessage.GM_AudiosContent)obj).audios;
        // A null list writes nothing for field 2. On the wire this looks the same as an empty
        // list, since neither leaves any field 2 entry.
        bool flag3 = list == null;
        if (!flag3)
        {
            List<byte[]> list2 = list;
            int i = 0;
            int count = list2.Count;
            // Each element repeats the field 2 header with WireType.String, which is
            // length-delimited. Three arrays of 4, 0 and 10 bytes therefore produce three entries
            // with length prefixes 4, 0 and 10. The count is read once before the loop.
            while (i < count)
            {
                byte[] value = list2[i];
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteBytes(value, writer);
                i++;
            }
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_AudiosContent)obj, writer);
    }

    /// <summary>
    /// Decodes audiosNum from field 1, treats field 2 entries as byte arrays, and reads consecutive
    /// repeats of field 2 in one inner loop.
    /// </summary>
    private static object ReadGM_AudiosContent(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AudiosContent();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_AudiosContent)value).audiosNum = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AudiosContent();
                            ProtoReader.NoteObject(value, source);
                        }
                        List<byte[]> list = ((PBMessage.GM_AudiosContent)value).audios;
                        if (list == null)
                        {
                            list = new List<byte[]>();
                        }
                        // FieldNumber holds the number of the header just read, here 2. The
                        // do/while passes it to TryReadFieldHeader, which consumes the next header
                        // only when it has that same number; any other header is left for the
                        // outer ReadFieldHeader loop.
                        int field = source.FieldNumber;
                        do
                        {
                            // AppendBytes with a null first argument reads one length-delimited
                            // value into a new byte array on each pass.
                            list.Add(ProtoReader.AppendBytes(null, source));
                        }
                        while (source.TryReadFieldHeader(field));
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_AudiosContent();
                            ProtoReader.NoteObject(value, source);
                        }

                        source.AppendExtensionData((PBMessage.GM_AudiosContent)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_AudiosContent();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// noticestr is optional on the wire: a null string writes no field 1 at all, while an empty
    /// string still writes the header followed by a zero length.
    /// </summary>
    private static void WriteGM_BagFullNotify(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_BagFullNotify);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BagFullNotify), obj.GetType());
        }
        string text = ((PBMessage.GM_BagFullNotify)obj).noticestr;
        bool flag2 = text == null;
        if (!flag2)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_BagFullNotify)obj, writer);
    }
    /// <summary>
    /// Reads field 1 as a string and assigns it only when ReadString returns non-null. Otherwise
    /// noticestr keeps its current value.
    /// </summary>
    private static object ReadGM_BagFullNotify(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BagFullNotify();
                            ProtoReader.NoteObject(value, source);
                        }
                        PBMessage.GM_BagFullNotify obj = (PBMessage.GM_BagFullNotify)value;
                        string text = source.ReadString();
                        bool flag = text != null;
                        if (flag)
                        {
                            obj.noticestr = text;
                            continue;
                        }
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BagFullNotify();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_BagFullNotify)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_BagFullNotify();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes each GM_NetRoleAction in m_RoleInScene as a nested message under field 2. This
    /// message writes no field 1.
    /// </summary>
    private static void WriteGM_BattleAction(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_BattleAction);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BattleAction), obj.GetType());
        }
        List<PBMessage.GM_NetRoleAction> list = ((PBMessage.GM_BattleAction)obj).m_RoleInScene;
        bool flag2 = list == null;
        if (!flag2)
        {
            List<PBMessage.GM_NetRoleAction> list2 = list;
            int i = 0;
            int count = list2.Count;
            while (i < count)
            {
                PBMessage.GM_NetRoleAction gm_NetRoleAction = list2[i];
                // The nested message is length-delimited. StartSubItem opens the sub-item,
                // WriteGM_NetRoleAction writes the inner fields, and EndSubItem closes it with its
                // length. The three calls must stay paired and in this order for each element.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken subItemToken = ProtoWriter.StartSubItem((object)gm_NetRoleAction, writer);
                WriteGM_NetRoleAction((object)gm_NetRoleAction, writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
                i++;
            }
        }
        ProtoWriter.AppendExtensionData((PBMessage.GM_BattleAction)obj, writer);
    }

    /// <summary>
    /// Treats field 2 entries as nested GM_NetRoleAction messages and consumes consecutive repeats
    /// in one inner loop, in the same way as ReadGM_AudiosContent.
    /// </summary>
    private static object ReadGM_BattleAction(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleAction();
                            ProtoReader.NoteObject(value, source);
                        }
                        List<PBMessage.GM_NetRoleAction> list = ((PBMessage.GM_BattleAction)value).m_RoleInScene;
                        bool flag = list == null;
                        if (flag)
                        {
                            list = new List<PBMessage.GM_NetRoleAction>();
                        }
                        // As in ReadGM_AudiosContent, the captured field number makes
                        // TryReadFieldHeader continue only for further field 2 headers.
                        int field = source.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_NetRoleAction> list2 = list;
                            // StartSubItem limits the reader to the nested message's length, so
                            // the header loop inside ReadGM_NetRoleAction sees 0 at the item's
                            // end, and EndSubItem returns to the outer message. Passing null
                            // rather than an existing element means no list entry is reused as the
                            // target.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            PBMessage.GM_NetRoleAction item = (PBMessage.GM_NetRoleAction)ReadGM_NetRoleAction(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(field));
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleAction();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_BattleAction)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_BattleAction();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes FBID and FBServerID only when they are non-zero, while result is always written. With
    /// FBID 0, FBServerID 7 and result 1, the known fields are just the bytes 16, 7, 24, 1.
    /// </summary>
    private static void WriteGM_BattleFBServerInfo(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_BattleFBServerInfo);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BattleFBServerInfo), obj.GetType());
        }
        uint num = ((PBMessage.GM_BattleFBServerInfo)obj).FBID;
        bool flag2 = num != 0u;
        if (flag2)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num, writer);
        }
        uint num2 = ((PBMessage.GM_BattleFBServerInfo)obj).FBServerID;
        bool flag3 = num2 != 0u;
        if (flag3)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num2, writer);
        }
        // result has no zero check, so a zero result still writes field 3, whereas a zero FBID or
        // FBServerID writes nothing.
        int num3 = ((PBMessage.GM_BattleFBServerInfo)obj).result;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num3, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BattleFBServerInfo)obj, writer);
    }
    /// <summary>
    /// Reads FBID and FBServerID as unsigned 32-bit varints and result as signed, matching the
    /// widths used by WriteGM_BattleFBServerInfo.
    /// </summary>
    private static object ReadGM_BattleFBServerInfo(object value, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleFBServerInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_BattleFBServerInfo)value).FBID = source.ReadUInt32();
                        continue;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleFBServerInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_BattleFBServerInfo)value).FBServerID = source.ReadUInt32();
                        continue;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleFBServerInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        ((PBMessage.GM_BattleFBServerInfo)value).result = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new PBMessage.GM_BattleFBServerInfo();
                            ProtoReader.NoteObject(value, source);
                        }
                        source.AppendExtensionData((PBMessage.GM_BattleFBServerInfo)value);
                        continue;
                    }
            }
        }
        if (value == null)
        {
            value = new PBMessage.GM_BattleFBServerInfo();
            ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes PVESceneID, hardlevel, roleid and chapterid as fields 1, 2, 3 and 5. No field 4 is
    /// written, so chapterid's tag byte is 40.
    /// </summary>
    private static void WriteGM_BattlePVE_Request(object obj, ProtoWriter writer)
    {
        bool flag = (object)obj.GetType() != (object)typeof(PBMessage.GM_BattlePVE_Request);
        if (flag)
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BattlePVE_Request), obj.GetType());
        }
        int num = ((PBMessage.GM_BattlePVE_Request)obj).PVESceneID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
        int num2 = ((PBMessage.GM_BattlePVE_Request)obj).hardlevel;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num2, writer);
        // roleid is an unsigned value written with WriteUInt32, so the reading side has to use an
        // unsigned read for field 3 to get the same number back.
        uint num3 = ((PBMessage.GM_BattlePVE_Request)obj).roleid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(num3, writer);
        int num4 = ((PBMessage.GM_BattlePVE_Request)obj).chapterid;
        // chapterid stays on field 5 despite the gap. A reader built like the methods here sends
        // an unrecognised number to extension data, so changing this number on one side only would
        // leave chapterid unset on the other.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num4, writer);
        // Unknown fields kept from an earlier read are appended after the four known fields.
        ProtoWriter.AppendExtensionData((PBMessage.GM_BattlePVE_Request)obj, writer);
    }
}
