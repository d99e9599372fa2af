/*
 * Converts a set of message classes to and from the protobuf wire format as part of a TypeModel,
 * with one Write and one Read method per message. Each writer checks the exact runtime type and
 * writes every scalar field with its header. Lists are written as one header per element, and
 * nested messages as length-prefixed sub-items, after which any unknown fields kept from an
 * earlier read are written back. Each reader loops over field headers, creates its message on the
 * first field it meets and registers it with the reader, and stores unmatched fields as extension
 * data. Nested messages are read and written by calling the inner message's Read or Write method
 * between StartSubItem and EndSubItem, so the field numbers in each writer must match those in its
 * reader.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Exact-type check: a subclass of GM_BlessData is rejected by ThrowUnexpectedSubtype instead
    /// of being written with only the base fields. All six fields are then written in order 1 to 6,
    /// even when they are zero, so an all-default record still produces six header/value pairs. For
    /// example, gmid 300 becomes header 0x08 ((1&lt;&lt;3)|0) followed by the varint bytes 0xAC
    /// 0x02.
    /// </summary>
    private static void WriteGM_BlessData(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessData)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessData), obj.GetType());
        long f1 = ((PBMessage.GM_BlessData)obj).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(f1, writer);
        int f2 = ((PBMessage.GM_BlessData)obj).blesstype;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // WriteInt32 uses a plain varint, not zigzag, so a negative value such as -1 is
        // sign-extended to 64 bits and takes ten bytes. Non-negative values below 128 take one
        // byte.
        ProtoWriter.WriteInt32(f2, writer);
        int f3 = ((PBMessage.GM_BlessData)obj).level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f3, writer);
        int f4 = ((PBMessage.GM_BlessData)obj).exp;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f4, writer);
        int f5 = ((PBMessage.GM_BlessData)obj).islock;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f5, writer);
        int f6 = ((PBMessage.GM_BlessData)obj).totalexp;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f6, writer);
        // Writes back unknown fields captured by the reader, so fields this class does not model
        // survive a read-then-write round trip. It runs after the known fields, so those unknown
        // fields follow them in the output.
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessData)obj, writer);
    }
    /// <summary>
    /// obj is either null, in which case a new instance is created, or an existing instance whose
    /// fields are overwritten, as the nested reads further down do. The loop ends when
    /// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item. If a field
    /// number appears twice, the later value replaces the earlier one.
    /// </summary>
    private static object ReadGM_BlessData(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).gmid = reader.ReadInt64(); continue; } if (field == 2) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).blesstype = reader.ReadInt32(); continue; } if (field == 3) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).level = reader.ReadInt32(); continue; } if (field == 4) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).exp = reader.ReadInt32(); continue; } if (field == 5) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).islock = reader.ReadInt32(); continue; } if (field == 6) {if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessData)obj).totalexp = reader.ReadInt32(); continue; }
            // Only field numbers other than 1 to 6 reach this point. The message is created first
            // so that the unknown field has an object to be kept on.
            if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessData)obj);
        }
        // With empty input the loop body never runs. When obj was null, this still returns a blank
        // message with default field values instead of null.
        if (obj == null) { PBMessage.GM_BlessData msg = new PBMessage.GM_BlessData(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// Writes two int64 fields in order: eatgmid as field 1 and foodgmid as field 2. Both are
    /// written even when zero.
    /// </summary>
    private static void WriteGM_BlessEat(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessEat)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEat), obj.GetType());
        long f1 = ((PBMessage.GM_BlessEat)obj).eatgmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(f1, writer);
        long f2 = ((PBMessage.GM_BlessEat)obj).foodgmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(f2, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessEat)obj, writer);
    }
    /// <summary>
    /// Mirrors the writer: field 1 fills eatgmid, field 2 fills foodgmid, and any other field goes
    /// to extension data.
    /// </summary>
    private static object ReadGM_BlessEat(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessEat msg = new PBMessage.GM_BlessEat(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessEat)obj).eatgmid = reader.ReadInt64(); continue; } if (field == 2) {if (obj == null) { PBMessage.GM_BlessEat msg = new PBMessage.GM_BlessEat(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessEat)obj).foodgmid = reader.ReadInt64(); continue; }
            if (obj == null) { PBMessage.GM_BlessEat msg = new PBMessage.GM_BlessEat(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessEat)obj);
        }
        if (obj == null) { PBMessage.GM_BlessEat msg = new PBMessage.GM_BlessEat(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// Writes result as field 1, then each foodgrid entry under its own field-2 header (unpacked),
    /// then dstblessdata as field 3. For example, foodgrid [5, 7] becomes 0x10 0x05 0x10 0x07. A
    /// null list and an empty list both write nothing, so a reader cannot tell them apart.
    /// </summary>
    private static void WriteGM_BlessEatAllReturn(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessEatAllReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEatAllReturn), obj.GetType());
        int f1 = ((PBMessage.GM_BlessEatAllReturn)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        List<int> f2 = ((PBMessage.GM_BlessEatAllReturn)obj).foodgrid;
        if (f2 != null) { List<int>.Enumerator en = f2.GetEnumerator(); while (en.MoveNext()) {
            int item = en.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer); } }
        PBMessage.GM_BlessData f3 = ((PBMessage.GM_BlessEatAllReturn)obj).dstblessdata;
        // A null nested message is left out entirely. Otherwise the header byte is 0x1A
        // ((3<<3)|2). StartSubItem opens a length-prefixed region that EndSubItem closes once
        // WriteGM_BlessData has written the inner fields, and each token must be ended in order.
        if (f3 == null) {  } else { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(f3, writer); WriteGM_BlessData(f3, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessEatAllReturn)obj, writer);
    }
    private static object ReadGM_BlessEatAllReturn(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessEatAllReturn msg = new PBMessage.GM_BlessEatAllReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessEatAllReturn)obj).result = reader.ReadInt32(); continue; } if (field == 2) {if (obj == null) { PBMessage.GM_BlessEatAllReturn msg = new PBMessage.GM_BlessEatAllReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            // Field 2 entries are added to whatever list the object already holds, so repeated
            // occurrences of the field add to earlier entries.
            List<int> list = (List<int>)((PBMessage.GM_BlessEatAllReturn)obj).foodgrid; if (list == null) list = new List<int>();
            // Both list layouts are accepted. In the unpacked form, TryReadFieldHeader consumes
            // the next header only if it is again field 2, which keeps consecutive entries in this
            // inner loop and leaves any other header for the outer loop. In the packed form (wire
            // type String), one length-delimited block holds back-to-back varints, and HasSubValue
            // stays true until that block is used up.
            if (reader.WireType != WireType.String) { int fieldNumber = reader.FieldNumber; do { list.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(fieldNumber)); }
            else { SubItemToken token = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(WireType.Variant, reader)) { list.Add(reader.ReadInt32()); } ProtoReader.EndSubItem(token, reader); } continue; } if (field == 3) {if (obj == null) { PBMessage.GM_BlessEatAllReturn msg = new PBMessage.GM_BlessEatAllReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            PBMessage.GM_BlessEatAllReturn owner = (PBMessage.GM_BlessEatAllReturn)obj;
            // The current dstblessdata, if any, is passed to ReadGM_BlessData so that a second
            // field-3 occurrence updates the same instance instead of replacing it.
            PBMessage.GM_BlessData existing = (PBMessage.GM_BlessData)((PBMessage.GM_BlessEatAllReturn)owner).dstblessdata;
            // The token limits ReadGM_BlessData to the declared length, so its header loop stops
            // at the end of the sub-message and not at the end of the outer stream.
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBMessage.GM_BlessData value = (PBMessage.GM_BlessData)ReadGM_BlessData(existing, reader);
            ProtoReader.EndSubItem(token, reader);
            // ReadGM_BlessData returns the instance it was given, or a new one when given null, so
            // after this step dstblessdata refers to the merged result.
            if (value != null) owner.dstblessdata = value; continue; }
            if (obj == null) { PBMessage.GM_BlessEatAllReturn msg = new PBMessage.GM_BlessEatAllReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessEatAllReturn)obj);
        }
        if (obj == null) { PBMessage.GM_BlessEatAllReturn msg = new PBMessage.GM_BlessEatAllReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// Writes result as field 1 and dstblessdata as field 3. This message uses no field 2, and its
    /// reader also expects the nested record under field 3.
    /// </summary>
    private static void WriteGM_BlessEatReturn(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessEatReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessEatReturn), obj.GetType());
        int f1 = ((PBMessage.GM_BlessEatReturn)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        PBMessage.GM_BlessData f2 = ((PBMessage.GM_BlessEatReturn)obj).dstblessdata;
        // The same nested layout as in GM_BlessEatAllReturn: header 0x1A, a length prefix, then
        // the GM_BlessData fields, or nothing at all when the value is null.
        if (f2 == null) {  } else { ProtoWriter.WriteFieldHeader(3, WireType.String, writer); SubItemToken token = ProtoWriter.StartSubItem(f2, writer); WriteGM_BlessData(f2, writer); ProtoWriter.EndSubItem(token, writer); }
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessEatReturn)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into result and merges field 3 into dstblessdata. A field 2 sent by another
    /// peer falls through to extension data.
    /// </summary>
    private static object ReadGM_BlessEatReturn(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessEatReturn msg = new PBMessage.GM_BlessEatReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessEatReturn)obj).result = reader.ReadInt32(); continue; } if (field == 3) {if (obj == null) { PBMessage.GM_BlessEatReturn msg = new PBMessage.GM_BlessEatReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            PBMessage.GM_BlessEatReturn owner = (PBMessage.GM_BlessEatReturn)obj;
            PBMessage.GM_BlessData existing = (PBMessage.GM_BlessData)((PBMessage.GM_BlessEatReturn)owner).dstblessdata;
            SubItemToken token = ProtoReader.StartSubItem(reader);
            PBMessage.GM_BlessData value = (PBMessage.GM_BlessData)ReadGM_BlessData(existing, reader);
            ProtoReader.EndSubItem(token, reader);
            if (value != null) owner.dstblessdata = value; continue; }
            if (obj == null) { PBMessage.GM_BlessEatReturn msg = new PBMessage.GM_BlessEatReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessEatReturn)obj);
        }
        if (obj == null) { PBMessage.GM_BlessEatReturn msg = new PBMessage.GM_BlessEatReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// A single int32 field, gridnum, written as field 1 even when it is zero.
    /// </summary>
    private static void WriteGM_BlessPackageUnlock(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessPackageUnlock)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessPackageUnlock), obj.GetType());
        int f1 = ((PBMessage.GM_BlessPackageUnlock)obj).gridnum;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessPackageUnlock)obj, writer);
    }
    /// <summary>
    /// Field 1 sets gridnum, and every other field goes to extension data.
    /// </summary>
    private static object ReadGM_BlessPackageUnlock(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessPackageUnlock msg = new PBMessage.GM_BlessPackageUnlock(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessPackageUnlock)obj).gridnum = reader.ReadInt32(); continue; }
            if (obj == null) { PBMessage.GM_BlessPackageUnlock msg = new PBMessage.GM_BlessPackageUnlock(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessPackageUnlock)obj);
        }
        if (obj == null) { PBMessage.GM_BlessPackageUnlock msg = new PBMessage.GM_BlessPackageUnlock(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// A single int32 result written as field 1. A negative result takes ten bytes, as in the bless
    /// record writer.
    /// </summary>
    private static void WriteGM_BlessPackageUnlockReturn(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessPackageUnlockReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessPackageUnlockReturn), obj.GetType());
        int f1 = ((PBMessage.GM_BlessPackageUnlockReturn)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessPackageUnlockReturn)obj, writer);
    }
    private static object ReadGM_BlessPackageUnlockReturn(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessPackageUnlockReturn msg = new PBMessage.GM_BlessPackageUnlockReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessPackageUnlockReturn)obj).result = reader.ReadInt32(); continue; }
            if (obj == null) { PBMessage.GM_BlessPackageUnlockReturn msg = new PBMessage.GM_BlessPackageUnlockReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessPackageUnlockReturn)obj);
        }
        if (obj == null) { PBMessage.GM_BlessPackageUnlockReturn msg = new PBMessage.GM_BlessPackageUnlockReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// Writes gmid as an int64 field 1 and pos as an int32 field 2, both unconditionally.
    /// </summary>
    private static void WriteGM_BlessUse(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessUse)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessUse), obj.GetType());
        long f1 = ((PBMessage.GM_BlessUse)obj).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(f1, writer);
        int f2 = ((PBMessage.GM_BlessUse)obj).pos;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f2, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessUse)obj, writer);
    }
    /// <summary>
    /// Field 1 fills gmid, field 2 fills pos, and anything else goes to extension data.
    /// </summary>
    private static object ReadGM_BlessUse(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessUse msg = new PBMessage.GM_BlessUse(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessUse)obj).gmid = reader.ReadInt64(); continue; } if (field == 2) {if (obj == null) { PBMessage.GM_BlessUse msg = new PBMessage.GM_BlessUse(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessUse)obj).pos = reader.ReadInt32(); continue; }
            if (obj == null) { PBMessage.GM_BlessUse msg = new PBMessage.GM_BlessUse(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessUse)obj);
        }
        if (obj == null) { PBMessage.GM_BlessUse msg = new PBMessage.GM_BlessUse(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// A single int32 result written as field 1.
    /// </summary>
    private static void WriteGM_BlessUseReturn(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BlessUseReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BlessUseReturn), obj.GetType());
        int f1 = ((PBMessage.GM_BlessUseReturn)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BlessUseReturn)obj, writer);
    }
    private static object ReadGM_BlessUseReturn(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_BlessUseReturn msg = new PBMessage.GM_BlessUseReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BlessUseReturn)obj).result = reader.ReadInt32(); continue; }
            if (obj == null) { PBMessage.GM_BlessUseReturn msg = new PBMessage.GM_BlessUseReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BlessUseReturn)obj);
        }
        if (obj == null) { PBMessage.GM_BlessUseReturn msg = new PBMessage.GM_BlessUseReturn(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// result is a uint written with WriteUInt32, so values above int.MaxValue stay positive on the
    /// wire and take at most five varint bytes. For example, 0xFFFFFFFF is written as 0xFF 0xFF
    /// 0xFF 0xFF 0x0F.
    /// </summary>
    private static void WriteGM_Bookmark_AddResult(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_Bookmark_AddResult)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Bookmark_AddResult), obj.GetType());
        uint f1 = ((PBMessage.GM_Bookmark_AddResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_Bookmark_AddResult)obj, writer);
    }
    /// <summary>
    /// Reads field 1 back with ReadUInt32 to match the unsigned writer.
    /// </summary>
    private static object ReadGM_Bookmark_AddResult(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_Bookmark_AddResult msg = new PBMessage.GM_Bookmark_AddResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_Bookmark_AddResult)obj).result = reader.ReadUInt32(); continue; }
            if (obj == null) { PBMessage.GM_Bookmark_AddResult msg = new PBMessage.GM_Bookmark_AddResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_Bookmark_AddResult)obj);
        }
        if (obj == null) { PBMessage.GM_Bookmark_AddResult msg = new PBMessage.GM_Bookmark_AddResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// The same unsigned single-field layout as GM_Bookmark_AddResult.
    /// </summary>
    private static void WriteGM_Bookmark_RemoveResult(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_Bookmark_RemoveResult)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Bookmark_RemoveResult), obj.GetType());
        uint f1 = ((PBMessage.GM_Bookmark_RemoveResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_Bookmark_RemoveResult)obj, writer);
    }
    /// <summary>
    /// Field 1 is read as a uint, and other fields are kept as extension data.
    /// </summary>
    private static object ReadGM_Bookmark_RemoveResult(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 1) {if (obj == null) { PBMessage.GM_Bookmark_RemoveResult msg = new PBMessage.GM_Bookmark_RemoveResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_Bookmark_RemoveResult)obj).result = reader.ReadUInt32(); continue; }
            if (obj == null) { PBMessage.GM_Bookmark_RemoveResult msg = new PBMessage.GM_Bookmark_RemoveResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_Bookmark_RemoveResult)obj);
        }
        if (obj == null) { PBMessage.GM_Bookmark_RemoveResult msg = new PBMessage.GM_Bookmark_RemoveResult(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// pagenum is sent as field 2 with header byte 0x10, and field 1 is not used by this message.
    /// The reader below matches on field 2 as well.
    /// </summary>
    private static void WriteGM_BookmarkAdd(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BookmarkAdd)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BookmarkAdd), obj.GetType());
        int f1 = ((PBMessage.GM_BookmarkAdd)obj).pagenum;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        ProtoWriter.AppendExtensionData((PBMessage.GM_BookmarkAdd)obj, writer);
    }
    /// <summary>
    /// Only field 2 sets pagenum. A field 1 value arriving from elsewhere is stored as extension
    /// data, not in pagenum.
    /// </summary>
    private static object ReadGM_BookmarkAdd(object obj, ProtoReader reader) { int field;
        while ((field = reader.ReadFieldHeader()) > 0) { if (field == 2) {if (obj == null) { PBMessage.GM_BookmarkAdd msg = new PBMessage.GM_BookmarkAdd(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            ((PBMessage.GM_BookmarkAdd)obj).pagenum = reader.ReadInt32(); continue; }
            if (obj == null) { PBMessage.GM_BookmarkAdd msg = new PBMessage.GM_BookmarkAdd(); ProtoReader.NoteObject(msg, reader); obj = msg;}
            reader.AppendExtensionData((PBMessage.GM_BookmarkAdd)obj);
        }
        if (obj == null) { PBMessage.GM_BookmarkAdd msg = new PBMessage.GM_BookmarkAdd(); ProtoReader.NoteObject(msg, reader); obj = msg;}
        return obj;
    }
    /// <summary>
    /// Writes record_count as field 1, then each pagenum entry under its own field-2 header.
    /// record_count is taken from its own field and not from the list length, and nothing here
    /// checks that the two agree.
    /// </summary>
    private static void WriteGM_BookmarkAllRecord(object obj, ProtoWriter writer) { if (obj.GetType() != typeof(PBMessage.GM_BookmarkAllRecord)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BookmarkAllRecord), obj.GetType());
        int f1 = ((PBMessage.GM_BookmarkAllRecord)obj).record_count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(f1, writer);
        List<int> f2 = ((PBMessage.GM_BookmarkAllRecord)obj).pagenum;
        // A null pagenum list writes nothing, and entries are written in list order, one header
        // and varint each.
        if (f2 != null) { List<int>.Enumerator en = f2.GetEnumerator(); while (en.MoveNext()) {
            int item = en.Current;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer); } }
        // Unknown fields captured during an earlier read are appended after the known fields.
        ProtoWriter.AppendExtensionData((PBMessage.GM_BookmarkAllRecord)obj, writer);
    }
}
