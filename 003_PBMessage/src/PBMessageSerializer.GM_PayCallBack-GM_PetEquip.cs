/*
 * Converts several PBMessage types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as part of a partial TypeModel. Each Write method first refuses any
 * object whose runtime type is not exactly the expected class. It then emits fields in ascending
 * field-number order and ends by appending any unknown fields held as extension data. Each Read
 * method walks field headers until the reader reports the end of the current message, creates the
 * target object lazily on the first field, and fills members by field number. Repeated scalars are
 * written unpacked but read in packed or unpacked form, and GM_PetBag nests GM_PetGrid messages
 * through WriteGM_PetGrid and ReadGM_PetGrid inside length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_PayCallBack from the reader's current message, reusing obj when the caller passes
    /// one and otherwise creating it on first use. Only field numbers 1, 3, 4, 5, 7, 8 and 9 are
    /// mapped. Any other number, including 2 and 6, falls to the default branch and is kept as
    /// extension data rather than dropped.
    /// </summary>
    private static object ReadGM_PayCallBack(object obj, ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
        // field number that appears twice simply overwrites the earlier scalar value, so the last
        // occurrence wins.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                // The null check repeats in every branch so the object is made only once, on
                // whichever field arrives first. NoteObject registers the new instance with the
                // reader before any member is set.
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayCallBack)obj).money = source.ReadUInt32();
                break;
                case 3:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayCallBack typed = (PBMessage.GM_PayCallBack)obj;
                    string value;
                    // A null result leaves orderid at its prior value instead of clearing it; the
                    // same guard protects channel, finish_time and productID below.
                    if ((value = source.ReadString()) != null) typed.orderid = value;
                }
                break;
                case 4:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayCallBack typed = (PBMessage.GM_PayCallBack)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.channel = value;
                }
                break;
                case 5:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayCallBack)obj).platform = source.ReadInt32();
                break;
                case 7:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayCallBack)obj).roleid = source.ReadInt32();
                break;
                case 8:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayCallBack typed = (PBMessage.GM_PayCallBack)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.finish_time = value;
                }
                break;
                case 9:
                if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayCallBack typed = (PBMessage.GM_PayCallBack)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.productID = value;
                }
                break;
                default:
                    if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    // Unrecognised fields are stored on the object, so a later
                    // ProtoWriter.AppendExtensionData call for the same object can write them back
                    // out.
                    source.AppendExtensionData((PBMessage.GM_PayCallBack)obj);
                    break;
            }
        }
        // An empty message yields no headers, so the instance is created here after the loop. The
        // method therefore never returns null, and zero input bytes give a default-constructed
        // GM_PayCallBack.
        if (obj==null) { PBMessage.GM_PayCallBack __pt__obj = new PBMessage.GM_PayCallBack(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// Writes m_result and connect as fields 1 and 2 unconditionally, so even zero values take
    /// bytes on the wire.
    /// </summary>
    private static void WriteGM_PayCallBackRes(object obj, ProtoWriter dest)
    {
        
        // The exact-type comparison means a subclass of GM_PayCallBackRes is refused with an
        // exception rather than written with only the base fields. obj must be non-null, since
        // GetType on null throws.
        if (((object)obj).GetType() != typeof(PBMessage.GM_PayCallBackRes)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PayCallBackRes), ((object)obj).GetType());
        // m_result is a signed Int32 varint under standard protobuf encoding: a value such as -1
        // is sign-extended and takes ten bytes after the key byte 0x08, while 0 to 127 fit in one.
        int tmp0 = ((PBMessage.GM_PayCallBackRes)obj).m_result; ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp0, dest);
        uint tmp1 = ((PBMessage.GM_PayCallBackRes)obj).connect; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(tmp1, dest);
        // Extension data captured by an earlier read is appended after the known fields, so those
        // unknown fields come last in the output.
        ProtoWriter.AppendExtensionData((PBMessage.GM_PayCallBackRes)obj, dest);
    }
    /// <summary>
    /// Mirrors WriteGM_PayCallBackRes: field 1 goes to m_result, field 2 goes to connect, and
    /// anything else is kept as extension data.
    /// </summary>
    private static object ReadGM_PayCallBackRes(object obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                if (obj==null) { PBMessage.GM_PayCallBackRes __pt__obj = new PBMessage.GM_PayCallBackRes(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayCallBackRes)obj).m_result = source.ReadInt32();
                break;
                case 2:
                if (obj==null) { PBMessage.GM_PayCallBackRes __pt__obj = new PBMessage.GM_PayCallBackRes(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayCallBackRes)obj).connect = source.ReadUInt32();
                break;
                default:
                    if (obj==null) { PBMessage.GM_PayCallBackRes __pt__obj = new PBMessage.GM_PayCallBackRes(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    source.AppendExtensionData((PBMessage.GM_PayCallBackRes)obj);
                    break;
            }
        }
        if (obj==null) { PBMessage.GM_PayCallBackRes __pt__obj = new PBMessage.GM_PayCallBackRes(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// Writes orderid, platform, channel, result and finish_time as fields 1 to 5. Null strings are
    /// skipped. platform is written even when it is 0.
    /// </summary>
    private static void WriteGM_PayFinish(object obj, ProtoWriter dest)
    {
        
        if (((object)obj).GetType() != typeof(PBMessage.GM_PayFinish)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PayFinish), ((object)obj).GetType());
        string tmp0 = ((PBMessage.GM_PayFinish)obj).orderid; if (tmp0 != null) { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(tmp0, dest); }
        int tmp1 = ((PBMessage.GM_PayFinish)obj).platform; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp1, dest);
        string tmp2 = ((PBMessage.GM_PayFinish)obj).channel; if (tmp2 != null) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); ProtoWriter.WriteString(tmp2, dest); }
        // Skipping 0 means a result of 0 and an absent result look the same on the wire. A reader
        // that sees no field 4 leaves result at whatever the new or passed-in object already held.
        int tmp3 = ((PBMessage.GM_PayFinish)obj).result; if (tmp3 != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp3, dest); }
        string tmp4 = ((PBMessage.GM_PayFinish)obj).finish_time; if (tmp4 != null) { ProtoWriter.WriteFieldHeader(5, WireType.String, dest); ProtoWriter.WriteString(tmp4, dest); }
        ProtoWriter.AppendExtensionData((PBMessage.GM_PayFinish)obj, dest);
    }
    /// <summary>
    /// Reads the five fields written by WriteGM_PayFinish under the same numbers; string fields are
    /// assigned only when ReadString returns non-null.
    /// </summary>
    private static object ReadGM_PayFinish(object obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayFinish typed = (PBMessage.GM_PayFinish)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.orderid = value;
                }
                break;
                case 2:
                if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayFinish)obj).platform = source.ReadInt32();
                break;
                case 3:
                if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayFinish typed = (PBMessage.GM_PayFinish)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.channel = value;
                }
                break;
                case 4:
                if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PayFinish)obj).result = source.ReadInt32();
                break;
                case 5:
                if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    PBMessage.GM_PayFinish typed = (PBMessage.GM_PayFinish)obj;
                    string value;
                    if ((value = source.ReadString()) != null) typed.finish_time = value;
                }
                break;
                default:
                    if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    source.AppendExtensionData((PBMessage.GM_PayFinish)obj);
                    break;
            }
        }
        if (obj==null) { PBMessage.GM_PayFinish __pt__obj = new PBMessage.GM_PayFinish(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// Writes every scalar field even when it is zero. Each of the lists skills, attriId, attriVal
    /// and equip is written with one header per element, so a null or empty list adds nothing.
    /// </summary>
    private static void WriteGM_Pet(object obj, ProtoWriter dest)
    {
        
        if (((object)obj).GetType() != typeof(PBMessage.GM_Pet)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Pet), ((object)obj).GetType());
        int tmp0 = ((PBMessage.GM_Pet)obj).petId; ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp0, dest);
        // gmid, getTime and mailTime are Int64 varints, so values beyond the Int32 range survive;
        // the read side uses ReadInt64 for the same field numbers.
        long tmp1 = ((PBMessage.GM_Pet)obj).gmid; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp1, dest);
        int tmp2 = ((PBMessage.GM_Pet)obj).lv; ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp2, dest);
        int tmp3 = ((PBMessage.GM_Pet)obj).stage; ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp3, dest);
        long tmp4 = ((PBMessage.GM_Pet)obj).getTime; ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp4, dest);
        long tmp5 = ((PBMessage.GM_Pet)obj).mailTime; ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp5, dest);
        // Unpacked repeated encoding: skills [3, 5] becomes key 0x38 (field 7 shifted left 3, wire
        // type 0), value 3, key 0x38, value 5, which is four bytes in all.
        List<int> tmp6 = ((PBMessage.GM_Pet)obj).skills; if(tmp6!=null) { System.Collections.Generic.List<int>.Enumerator en = tmp6.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(en.Current, dest); } }
        List<int> tmp7 = ((PBMessage.GM_Pet)obj).attriId; if(tmp7!=null) { System.Collections.Generic.List<int>.Enumerator en = tmp7.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(en.Current, dest); } }
        // attriVal uses Fixed32, so each float takes a key byte 0x4D (field 9, wire type 5) plus
        // four bytes, whatever its value.
        List<float> tmp8 = ((PBMessage.GM_Pet)obj).attriVal; if(tmp8!=null) { System.Collections.Generic.List<float>.Enumerator en = tmp8.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, dest); ProtoWriter.WriteSingle(en.Current, dest); } }
        // Fields 10 to 12 come after the list fields in the output. Order does not matter to
        // ReadGM_Pet, which dispatches by field number.
        int tmp9 = ((PBMessage.GM_Pet)obj).roleId; ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp9, dest);
        int tmp10 = ((PBMessage.GM_Pet)obj).nexeExp; ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp10, dest);
        int tmp11 = ((PBMessage.GM_Pet)obj).nextHappy; ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp11, dest);
        List<int> tmp12 = ((PBMessage.GM_Pet)obj).equip; if(tmp12!=null) { System.Collections.Generic.List<int>.Enumerator en = tmp12.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest); ProtoWriter.WriteInt32(en.Current, dest); } }
        ProtoWriter.AppendExtensionData((PBMessage.GM_Pet)obj, dest);
    }
    /// <summary>
    /// Reads GM_Pet fields 1 to 13. The four list fields accept both encodings that protobuf allows
    /// for repeated scalars.
    /// </summary>
    private static object ReadGM_Pet(object obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).petId = source.ReadInt32();
                break;
                case 2:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).gmid = source.ReadInt64();
                break;
                case 3:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).lv = source.ReadInt32();
                break;
                case 4:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).stage = source.ReadInt32();
                break;
                case 5:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).getTime = source.ReadInt64();
                break;
                case 6:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).mailTime = source.ReadInt64();
                break;
                case 7:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    List<int> list = ((PBMessage.GM_Pet)obj).skills;
                    if (list==null) list = new System.Collections.Generic.List<int>();
                    // Any wire type other than String means unpacked elements, and the first value
                    // follows this header. fieldNum is captured so TryReadFieldHeader consumes the
                    // next header only while it carries the same number. Consecutive field 7
                    // entries are thus read in one pass, and a different field is left for the
                    // outer loop.
                    if(source.WireType != WireType.String)
                    {
                        int fieldNum = source.FieldNumber;
                        do { 
                            list.Add(source.ReadInt32());
                        } while(source.TryReadFieldHeader(fieldNum));
                    }
                    else
                    {
                        // A length-delimited field 7 is the packed form. StartSubItem bounds the
                        // reader to the given length, HasSubValue reports whether bytes remain
                        // inside it, and EndSubItem restores the outer limit. For example, key
                        // 0x3A, length 2, then bytes 3 and 5 yield two entries.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                }
                break;
                case 8:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    List<int> list = ((PBMessage.GM_Pet)obj).attriId;
                    if (list==null) list = new System.Collections.Generic.List<int>();
                    if(source.WireType != WireType.String)
                    {
                        int fieldNum = source.FieldNumber;
                        do { 
                            list.Add(source.ReadInt32());
                        } while(source.TryReadFieldHeader(fieldNum));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                }
                break;
                case 9:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    List<float> list = ((PBMessage.GM_Pet)obj).attriVal;
                    if (list==null) list = new System.Collections.Generic.List<float>();
                    // Handled like skills, except that HasSubValue is told Fixed32, so a packed
                    // block of 8 bytes holds exactly two floats.
                    if(source.WireType != WireType.String)
                    {
                        int fieldNum = source.FieldNumber;
                        do { 
                            list.Add(source.ReadSingle());
                        } while(source.TryReadFieldHeader(fieldNum));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Fixed32, source))
                        {
                            list.Add(source.ReadSingle());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                }
                break;
                case 10:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).roleId = source.ReadInt32();
                break;
                case 11:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).nexeExp = source.ReadInt32();
                break;
                case 12:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_Pet)obj).nextHappy = source.ReadInt32();
                break;
                // equip follows the same packed-or-unpacked handling as skills and attriId.
                case 13:
                if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    List<int> list = ((PBMessage.GM_Pet)obj).equip;
                    if (list==null) list = new System.Collections.Generic.List<int>();
                    if(source.WireType != WireType.String)
                    {
                        int fieldNum = source.FieldNumber;
                        do { 
                            list.Add(source.ReadInt32());
                        } while(source.TryReadFieldHeader(fieldNum));
                    }
                    else
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while(ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            list.Add(source.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }
                }
                break;
                default:
                    if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    source.AppendExtensionData((PBMessage.GM_Pet)obj);
                    break;
            }
        }
        if (obj==null) { PBMessage.GM_Pet __pt__obj = new PBMessage.GM_Pet(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// roleId is always written, unlockGrid only when it is non-zero, and each grid entry as a
    /// nested message under field 3.
    /// </summary>
    private static void WriteGM_PetBag(object obj, ProtoWriter dest)
    {
        
        if (((object)obj).GetType() != typeof(PBMessage.GM_PetBag)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetBag), ((object)obj).GetType());
        int tmp0 = ((PBMessage.GM_PetBag)obj).roleId; ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = ((PBMessage.GM_PetBag)obj).unlockGrid; if (tmp1 != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp1, dest); }
        // Each GM_PetGrid uses wire type String, and StartSubItem and EndSubItem wrap
        // WriteGM_PetGrid's output into one length-delimited block per item. The token from
        // StartSubItem must be closed by EndSubItem before the next item starts.
        List<PBMessage.GM_PetGrid> tmp2 = ((PBMessage.GM_PetBag)obj).grid; if(tmp2!=null) { System.Collections.Generic.List<PBMessage.GM_PetGrid>.Enumerator en = tmp2.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.String, dest); SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest); WriteGM_PetGrid(en.Current, dest); ProtoWriter.EndSubItem(token, dest); } }
        ProtoWriter.AppendExtensionData((PBMessage.GM_PetBag)obj, dest);
    }
    /// <summary>
    /// Reads roleId, unlockGrid and the grid items, keeping any other field number as extension
    /// data.
    /// </summary>
    private static object ReadGM_PetBag(object obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                if (obj==null) { PBMessage.GM_PetBag __pt__obj = new PBMessage.GM_PetBag(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PetBag)obj).roleId = source.ReadInt32();
                break;
                case 2:
                if (obj==null) { PBMessage.GM_PetBag __pt__obj = new PBMessage.GM_PetBag(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PetBag)obj).unlockGrid = source.ReadInt32();
                // Because the writer omits unlockGrid when it is 0, an absent field 2 leaves the
                // value that the object already had.
                break;
                case 3:
                if (obj==null) { PBMessage.GM_PetBag __pt__obj = new PBMessage.GM_PetBag(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                {
                    List<PBMessage.GM_PetGrid> list = ((PBMessage.GM_PetBag)obj).grid;
                    if (list==null) list = new System.Collections.Generic.List<PBMessage.GM_PetGrid>();
                    // Unlike the scalar lists there is no packed form here. Every grid item
                    // arrives under its own length-delimited field 3 header, and the loop keeps
                    // reading while the next header is also field 3.
                    int fieldNum = source.FieldNumber;
                    do { 
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // Passing null makes ReadGM_PetGrid create a fresh GM_PetGrid for each
                        // item. StartSubItem limits it to this item's bytes, so its own header
                        // loop stops at the item's end instead of running into the parent's
                        // fields.
                        PBMessage.GM_PetGrid item = (PBMessage.GM_PetGrid)ReadGM_PetGrid(null, source);
                        ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    } while(source.TryReadFieldHeader(fieldNum));
                }
                break;
                default:
                    if (obj==null) { PBMessage.GM_PetBag __pt__obj = new PBMessage.GM_PetBag(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    source.AppendExtensionData((PBMessage.GM_PetBag)obj);
                    break;
            }
        }
        if (obj==null) { PBMessage.GM_PetBag __pt__obj = new PBMessage.GM_PetBag(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// Writes id, type and petType as fields 1 to 3, each unconditionally as an Int32 varint.
    /// </summary>
    private static void WriteGM_PetChange(object obj, ProtoWriter dest)
    {
        
        if (((object)obj).GetType() != typeof(PBMessage.GM_PetChange)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetChange), ((object)obj).GetType());
        int tmp0 = ((PBMessage.GM_PetChange)obj).id; ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp0, dest);
        int tmp1 = ((PBMessage.GM_PetChange)obj).type; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = ((PBMessage.GM_PetChange)obj).petType; ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp2, dest);
        ProtoWriter.AppendExtensionData((PBMessage.GM_PetChange)obj, dest);
    }
    /// <summary>
    /// Reads fields 1 to 3 back into id, type and petType; a repeated field number overwrites the
    /// earlier value.
    /// </summary>
    private static object ReadGM_PetChange(object obj, ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch(field)
            {
                case 1:
                if (obj==null) { PBMessage.GM_PetChange __pt__obj = new PBMessage.GM_PetChange(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PetChange)obj).id = source.ReadInt32();
                break;
                case 2:
                if (obj==null) { PBMessage.GM_PetChange __pt__obj = new PBMessage.GM_PetChange(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PetChange)obj).type = source.ReadInt32();
                break;
                case 3:
                if (obj==null) { PBMessage.GM_PetChange __pt__obj = new PBMessage.GM_PetChange(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                ((PBMessage.GM_PetChange)obj).petType = source.ReadInt32();
                break;
                default:
                    if (obj==null) { PBMessage.GM_PetChange __pt__obj = new PBMessage.GM_PetChange(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
                    source.AppendExtensionData((PBMessage.GM_PetChange)obj);
                    break;
            }
        }
        if (obj==null) { PBMessage.GM_PetChange __pt__obj = new PBMessage.GM_PetChange(); ProtoReader.NoteObject(__pt__obj, source); obj=__pt__obj; }
        return obj;
    }
    /// <summary>
    /// Writes roleId and gmid unconditionally, then the equip list unpacked under field 3; a null
    /// or empty list adds no bytes.
    /// </summary>
    private static void WriteGM_PetEquip(object obj, ProtoWriter dest)
    {
        
        if (((object)obj).GetType() != typeof(PBMessage.GM_PetEquip)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PetEquip), ((object)obj).GetType());
        int tmp0 = ((PBMessage.GM_PetEquip)obj).roleId; ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(tmp0, dest);
        long tmp1 = ((PBMessage.GM_PetEquip)obj).gmid; ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt64(tmp1, dest);
        // Each equip id gets its own key byte 0x18 (field 3, wire type 0). For example, a list
        // [10, 20] costs four bytes: 0x18 0x0A 0x18 0x14.
        List<int> tmp2 = ((PBMessage.GM_PetEquip)obj).equip; if(tmp2!=null) { System.Collections.Generic.List<int>.Enumerator en = tmp2.GetEnumerator(); while(en.MoveNext()) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(en.Current, dest); } }
        ProtoWriter.AppendExtensionData((PBMessage.GM_PetEquip)obj, dest);
    }
}
