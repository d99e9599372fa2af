/*
 * Reads and writes several message types with protobuf-net, using one static Write method and one
 * Read method per type inside a partial TypeModel. Each writer checks the exact runtime type,
 * writes every field as a header followed by its value in ascending field-number order, and ends
 * by appending any stored extension data. Each reader loops over field headers until the reader
 * returns zero and dispatches on the field number. It creates the target object on first need and
 * keeps unknown field numbers as extension data, so they survive a read-then-write round trip. Bag
 * data nests bag items as length-delimited sub-messages, calling the bag item writer and reader
 * between the sub-item start and end calls.
 */
#pragma warning disable 1591
#pragma warning disable 0612
using System;
using ProtoBuf;
using System.Collections.Generic;
using PBMessage;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    
    /// <summary>
    /// Writes a task condition as four unsigned varint fields numbered 1 to 4. The instance must be
    /// non-null, because GetType on null throws NullReferenceException, and it must be exactly this
    /// type, so a derived type is rejected. Every field is written even when it is zero, so a
    /// default object still costs eight bytes: four one-byte headers and four one-byte zero values.
    /// </summary>
    private static void WriteGMTaskCondition(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTaskCondition))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTaskCondition), instance.GetType());
        // One uint local is reused for all four fields; each value is loaded, its header is
        // written, and then the value is written before the next field is loaded.
        uint val = (uint)((global::PBMessage.GMTaskCondition)instance).m_ID;
        // The header byte for field 1 with the varint wire type is (1 << 3) | 0 = 8; a value of
        // 300 then follows as the two varint bytes 0xAC 0x02.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        val = (uint)((global::PBMessage.GMTaskCondition)instance).m_Type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // Fields 3 and 4 are encoded exactly like the first two, so only the field number tells
        // them apart; swapping those numbers would silently exchange m_FinishNum and m_NeedNum for
        // any reader that uses the current numbering.
        val = (uint)((global::PBMessage.GMTaskCondition)instance).m_FinishNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        val = (uint)((global::PBMessage.GMTaskCondition)instance).m_NeedNum;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // Extension data goes last, after the known fields, so unknown fields collected during a
        // read are written back out.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GMTaskCondition)instance, writer);
    }
    
    /// <summary>
    /// Reads a task condition from the current message or sub-message. When instance is null, a new
    /// object is created on the first field header; when it is non-null, fields are merged into the
    /// existing object, and fields absent from the stream keep their values. If a field number
    /// appears twice, the last value read wins.
    /// </summary>
    private static object ReadGMTaskCondition(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the loop;
        // known fields may arrive in any order.
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        // Every case repeats this lazy creation: NoteObject registers the new
                        // object with the reader before any value is stored on it.
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
                        // The value is read as an unsigned 32-bit varint, matching the WriteUInt32
                        // call the writer uses for this field.
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskCondition)instance).m_ID = val;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskCondition)instance).m_Type = val;
                    }
                    break;
                case 3:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskCondition)instance).m_FinishNum = val;
                    }
                    break;
                case 4:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskCondition)instance).m_NeedNum = val;
                    }
                    break;
                // Any unlisted field number, such as a field 5, is stored as extension data
                // instead of being dropped, and WriteGMTaskCondition writes it again.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTaskCondition)instance);
                    }
                    break;
            }
        }
        // This is reached when the stream held no fields at all, such as an empty sub-message, so
        // the caller still gets a new object rather than null.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskCondition(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes a task finish object as two unsigned varint fields, 1 and 2, with the same exact-type
    /// check and trailing extension data as the task condition writer.
    /// </summary>
    private static void WriteGMTaskFinishObject(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTaskFinishObject))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTaskFinishObject), instance.GetType());
        // Both fields share one uint local; a zero value is still written and takes one header
        // byte plus one value byte.
        uint val = (uint)((global::PBMessage.GMTaskFinishObject)instance).m_ObjectTypeID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        val = (uint)((global::PBMessage.GMTaskFinishObject)instance).m_ObjectRepeat;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTaskFinishObject)instance, writer);
    }
    
    /// <summary>
    /// Reads a task finish object with the same loop shape as ReadGMTaskCondition: lazy creation on
    /// the first header, last value wins for a repeated number, and unknown numbers are kept as
    /// extension data.
    /// </summary>
    private static object ReadGMTaskFinishObject(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskFinishObject(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskFinishObject)instance).m_ObjectTypeID = val;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskFinishObject(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTaskFinishObject)instance).m_ObjectRepeat = val;
                    }
                    break;
                // Field numbers other than 1 and 2 land here and are appended to the object's
                // extension data.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskFinishObject(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTaskFinishObject)instance);
                    }
                    break;
            }
        }
        // An input with no fields still yields a new GMTaskFinishObject.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTaskFinishObject(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes activity time data: field 1 as an unsigned varint, fields 2 to 7 and 11 as signed
    /// varints, and fields 8, 9, 10 and 12 as length-delimited strings. Numeric fields are always
    /// written. Strings are written only when non-null, so a null string produces no bytes, while
    /// an empty string still costs a header byte and a zero length byte.
    /// </summary>
    private static void WriteGMTool_ActivityTimeData(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTool_ActivityTimeData))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTool_ActivityTimeData), instance.GetType());
        uint val = (uint)((global::PBMessage.GMTool_ActivityTimeData)instance).connect;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // Signed fields go through WriteInt32; a negative value such as -1 is sign-extended and
        // takes ten varint bytes, while values from 0 to 127 take one byte.
        int val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).isopen;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).starttime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).endtime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).isever;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).level;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).times;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        // One string local is reused for the four string fields, and the null check before each
        // one decides whether that field appears in the output at all.
        string strVal = (string)((global::PBMessage.GMTool_ActivityTimeData)instance).describe;
        if(strVal != null)
        {
            // WireType.String marks a length-prefixed value; for field 8 the header byte is (8 <<
            // 3) | 2 = 66, followed by the UTF-8 byte length and then the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        strVal = (string)((global::PBMessage.GMTool_ActivityTimeData)instance).rules;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        strVal = (string)((global::PBMessage.GMTool_ActivityTimeData)instance).name;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        // Field 11 is written after field 10 and before 12, which keeps the output in ascending
        // field-number order, although the reader accepts any order.
        val2 = (int)((global::PBMessage.GMTool_ActivityTimeData)instance).Id;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        strVal = (string)((global::PBMessage.GMTool_ActivityTimeData)instance).stringtime;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        // Unknown fields captured during reading are appended after field 12.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_ActivityTimeData)instance, writer);
    }
    
    /// <summary>
    /// Reads activity time data, pairing each field number with the read call whose type matches
    /// the writer: unsigned for 1, signed for 2 to 7 and 11, and strings for 8 to 10 and 12.
    /// </summary>
    private static object ReadGMTool_ActivityTimeData(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).connect = val;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        // isopen is read as a signed 32-bit varint, so a ten-byte negative written
                        // by WriteInt32 comes back as the original negative value.
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).isopen = val;
                    }
                    break;
                case 3:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).starttime = val;
                    }
                    break;
                case 4:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).endtime = val;
                    }
                    break;
                case 5:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).isever = val;
                    }
                    break;
                case 6:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).level = val;
                    }
                    break;
                case 7:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).times = val;
                    }
                    break;
                case 8:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        // A null result from ReadString leaves describe unchanged, so merging into
                        // an existing object never replaces its text with null; an empty string is
                        // stored as empty.
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_ActivityTimeData)instance).describe = t;
                    }
                    break;
                case 9:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_ActivityTimeData)instance).rules = t;
                    }
                    break;
                case 10:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_ActivityTimeData)instance).name = t;
                    }
                    break;
                case 11:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_ActivityTimeData)instance).Id = val;
                    }
                    break;
                case 12:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_ActivityTimeData)instance).stringtime = t;
                    }
                    break;
                // Numbers above 12, and any other unlisted number, are stored as extension data
                // for the writer to emit again.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_ActivityTimeData)instance);
                    }
                    break;
            }
        }
        // This covers input with no fields, so the method never returns null.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_ActivityTimeData(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes an add-activity request: connect as an unsigned varint in field 1, then activityid,
    /// starttime and endtime as signed varints in fields 2 to 4.
    /// </summary>
    private static void WriteGMTool_AddActivity(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTool_AddActivity))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTool_AddActivity), instance.GetType());
        uint val = (uint)((global::PBMessage.GMTool_AddActivity)instance).connect;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val, writer);
        // Fields 2 to 4 use a separate int local and WriteInt32, so a negative value is encoded in
        // ten bytes; the reader must use ReadInt32 for these fields to recover the sign.
        int val2 = (int)((global::PBMessage.GMTool_AddActivity)instance).activityid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_AddActivity)instance).starttime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        val2 = (int)((global::PBMessage.GMTool_AddActivity)instance).endtime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_AddActivity)instance, writer);
    }
    
    /// <summary>
    /// Reads an add-activity request field by field; each case uses the read call whose signedness
    /// matches the writer for that field number.
    /// </summary>
    private static object ReadGMTool_AddActivity(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTool_AddActivity)instance).connect = val;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_AddActivity)instance).activityid = val;
                    }
                    break;
                case 3:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_AddActivity)instance).starttime = val;
                    }
                    break;
                case 4:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_AddActivity)instance).endtime = val;
                    }
                    break;
                // Field numbers above 4 go into the object's extension data.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_AddActivity)instance);
                    }
                    break;
            }
        }
        // An input with no fields still returns a new object.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_AddActivity(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes a back-object mail: four optional strings in fields 1 to 4, then gmid as an unsigned
    /// 64-bit varint in field 5 and connect as an unsigned 32-bit varint in field 6.
    /// </summary>
    private static void WriteGMTool_BackObjectMail(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTool_BackObjectMail))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTool_BackObjectMail), instance.GetType());
        // Each string is written only when non-null, so any of sendername, receivername, subject
        // and word may be absent from the output.
        string strVal = (string)((global::PBMessage.GMTool_BackObjectMail)instance).sendername;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        strVal = (string)((global::PBMessage.GMTool_BackObjectMail)instance).receivername;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        strVal = (string)((global::PBMessage.GMTool_BackObjectMail)instance).subject;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        strVal = (string)((global::PBMessage.GMTool_BackObjectMail)instance).word;
        if(strVal != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(strVal, writer);
        }
        // gmid goes through WriteUInt64, so values above uint.MaxValue keep all 64 bits; the
        // largest possible value takes ten varint bytes.
        ulong val = (ulong)((global::PBMessage.GMTool_BackObjectMail)instance).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt64(val, writer);
        // connect needs its own uint local because val is already typed as ulong for field 5.
        uint val2 = (uint)((global::PBMessage.GMTool_BackObjectMail)instance).connect;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_BackObjectMail)instance, writer);
    }
    
    /// <summary>
    /// Reads a back-object mail. Field 5 is read with ReadUInt64 to match its 64-bit writer, while
    /// field 6 uses ReadUInt32.
    /// </summary>
    private static object ReadGMTool_BackObjectMail(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        // For all four string fields, a null result from the reader is ignored and
                        // the existing value is kept.
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_BackObjectMail)instance).sendername = t;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_BackObjectMail)instance).receivername = t;
                    }
                    break;
                case 3:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_BackObjectMail)instance).subject = t;
                    }
                    break;
                case 4:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        string t = reader.ReadString();
                        if(t != null)
                            ((global::PBMessage.GMTool_BackObjectMail)instance).word = t;
                    }
                    break;
                case 5:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        // The full 64-bit value is assigned to gmid without narrowing.
                        ulong val = reader.ReadUInt64();
                        ((global::PBMessage.GMTool_BackObjectMail)instance).gmid = val;
                    }
                    break;
                case 6:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTool_BackObjectMail)instance).connect = val;
                    }
                    break;
                // Field numbers 7 and above go into extension data.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_BackObjectMail)instance);
                    }
                    break;
            }
        }
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BackObjectMail(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes bag data: count as a signed varint in field 1, each bag item as its own
    /// length-delimited sub-message under field 2, and connect as an unsigned varint in field 3.
    /// Items are written as repeated entries with one header per item, not as a packed block.
    /// </summary>
    private static void WriteGMTool_BagsData(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTool_BagsData))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTool_BagsData), instance.GetType());
        int val = (int)((global::PBMessage.GMTool_BagsData)instance).count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        // A null list writes nothing for field 2, and an empty list also writes nothing, so a
        // reader sees the same bytes in both cases.
        List<global::PBMessage.GMTool_BagsItem> lstVal = (List<global::PBMessage.GMTool_BagsItem>)((global::PBMessage.GMTool_BagsData)instance).item;
        if(lstVal != null)        
        {
            // Items are written in list order, and the reader processes them in stream order, so
            // order is preserved.
            foreach(global::PBMessage.GMTool_BagsItem item in lstVal)
            {
                // The header must come before StartSubItem; WireType.String tells the reader that
                // a length prefix follows, and the StartSubItem/EndSubItem pair supplies that
                // length around the item's bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                // The token from StartSubItem must be passed to the EndSubItem call for the same
                // item, which completes the length-delimited block.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // The item writer applies its own exact-type check, so a derived item type in the
                // list throws partway through writing.
                WriteGMTool_BagsItem(item, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // connect is written after the list, which keeps the field order 1, 2, 3.
        uint val2 = (uint)((global::PBMessage.GMTool_BagsData)instance).connect;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_BagsData)instance, writer);
    }
    
    /// <summary>
    /// Reads bag data. Field 2 is handled as a run of repeated sub-messages, while fields 1 and 3
    /// are plain varints.
    /// </summary>
    private static object ReadGMTool_BagsData(object instance, global::ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BagsData(), reader);
                        int val = reader.ReadInt32();
                        ((global::PBMessage.GMTool_BagsData)instance).count = val;
                    }
                    break;
                case 2:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BagsData(), reader);
                        {
                            // lst starts from the instance's existing item list, so when that list
                            // is non-null, new items are appended to it.
                            List<global::PBMessage.GMTool_BagsItem> lst = ((global::PBMessage.GMTool_BagsData)instance).item;
                            if(lst == null)
                                lst = new List<global::PBMessage.GMTool_BagsItem>();
                            // snapshot holds the current field number, 2, so the loop below keeps
                            // reading only while the next header repeats that number.
                            int snapshot = ((ProtoBuf.ProtoReader)reader).FieldNumber;
                            // The first entry is read unconditionally because its header was
                            // already consumed by the outer loop. TryReadFieldHeader then consumes
                            // the next header only if it is field 2 again, so three consecutive
                            // items take three passes, and a following field 3 is left for the
                            // outer loop.
                            do
                            {
                                // StartSubItem limits reading to the entry's length, the item
                                // reader consumes the fields inside, and EndSubItem moves past the
                                // block.
                                global::ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Null is passed as the existing instance for each entry, and the
                                // result is cast to GMTool_BagsItem before it is added.
                                lst.Add((global::PBMessage.GMTool_BagsItem)ReadGMTool_BagsItem(null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            } while (reader.TryReadFieldHeader(snapshot));
                        }
                    }
                    break;
                case 3:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BagsData(), reader);
                        uint val = reader.ReadUInt32();
                        ((global::PBMessage.GMTool_BagsData)instance).connect = val;
                    }
                    break;
                // Unknown field numbers are appended to the bag data's extension data.
                default:
                    {
                        if(instance == null)
                            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BagsData(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_BagsData)instance);
                    }
                    break;
            }
        }
        // An input with no fields still returns a new GMTool_BagsData.
        if(instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new global::PBMessage.GMTool_BagsData(), reader);
        return instance;
    }
    
    /// <summary>
    /// Writes one bag item: objectid, packid and gridid as signed varints in fields 1, 2 and 4, and
    /// count as an unsigned varint in field 3. WriteGMTool_BagsData calls this inside an open
    /// sub-item, so these bytes form the length-delimited body of one field-2 entry.
    /// </summary>
    private static void WriteGMTool_BagsItem(object instance, global::ProtoBuf.ProtoWriter writer)
    {
        if(instance.GetType() != typeof(global::PBMessage.GMTool_BagsItem))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTool_BagsItem), instance.GetType());
        int val = (int)((global::PBMessage.GMTool_BagsItem)instance).objectid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        val = (int)((global::PBMessage.GMTool_BagsItem)instance).packid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        // count needs a uint local, while the int local val is reused for gridid in field 4
        // afterwards.
        uint val2 = (uint)((global::PBMessage.GMTool_BagsItem)instance).count;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(val2, writer);
        val = (int)((global::PBMessage.GMTool_BagsItem)instance).gridid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        // Extension data is appended inside the sub-item, so unknown item fields stay with their
        // own item rather than with the enclosing bag data.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GMTool_BagsItem)instance, writer);
    }
    
}
#pragma warning restore 1591
#pragma warning restore 0612
