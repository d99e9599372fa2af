/*
 * Converts a family of game messages to and from protobuf wire format through paired hand-written
 * writer and reader methods on a TypeModel subclass. Each writer rejects any runtime type other
 * than its exact message class, emits known fields in ascending field-number order, and wraps
 * nested messages in length-delimited sub-items by calling the sibling writer between StartSubItem
 * and EndSubItem. Each reader loops over field headers until the reader reports the end of the
 * current message or sub-item. On the first field, or at the end for empty input, it creates and
 * registers the target, or it merges into a caller-supplied instance. Field numbers it does not
 * recognise go to the message's extension data, and the writers emit that data again after the
 * known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using PBMessage;
using ProtoBuf;

public sealed partial class PBMessageSerializer : TypeModel
{
    private static void WriteGM_AccountRequest(object obj, ProtoBuf.ProtoWriter writer)
    {
        // Compares the exact runtime type, so even a subclass of GM_AccountRequest is rejected
        // here and the library throws before any byte is written.
        if(obj.GetType() != typeof(GM_AccountRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountRequest), obj.GetType());
        string accountName = ((PBMessage.GM_AccountRequest) obj).m_AccountName;
        // A null string produces no field at all, so the reader leaves m_AccountName at whatever
        // the target already holds.
        if(accountName != null)
        {
            // Field 1 with the length-delimited wire type gives a header byte of (1 << 3) | 2 =
            // 0x0A, followed by the UTF-8 length and bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(accountName, writer);
        }
        string password = ((PBMessage.GM_AccountRequest) obj).m_Password;
        if(password != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(password, writer);
        }
        int platform = ((PBMessage.GM_AccountRequest) obj).platform;
        // Zero is treated as the default and omitted, so a platform of 0 and an absent field 3 are
        // indistinguishable to the reader.
        if(platform != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(platform, writer);
        }
        PBMessage.GM_AccountLog accountLog = ((PBMessage.GM_AccountRequest) obj).accountLogInfo;
        if(accountLog != null)
        {
            // A nested message uses the length-delimited wire type; its header for field 4 is (4
            // << 3) | 2 = 0x22.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem must bracket the nested write so the library can frame
            // the sub-message with its length; the token ties the two calls together.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(accountLog, writer);
            PBMessageSerializer.WriteGM_AccountLog(accountLog, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        // Unknown fields captured when the message was read are written back after the known ones,
        // so data from fields this code does not handle survives a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_AccountRequest) obj, writer);
    }

    /// <summary>
    /// Reads into obj when the caller passes an existing instance, overwriting only the fields
    /// present in the stream; with null it builds a new GM_AccountRequest. The returned object is
    /// the one that was filled.
    /// </summary>
    private static object ReadGM_AccountRequest(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader yields 0 at the end of the message or of the enclosing sub-item, which
        // ends the loop; each pass consumes exactly one field.
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    if(field != 3)
                    {
                        if(field != 4)
                        {
                            // Any field number other than 1 to 4 lands here, and the target is
                            // created first because the unknown data has to be stored on an
                            // instance.
                            if(obj == null)
                            {
                                PBMessage.GM_AccountRequest created = new PBMessage.GM_AccountRequest();
                                // NoteObject registers the new instance with the reader as soon as
                                // it exists, before any of its fields are filled.
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_AccountRequest) obj);
                        }
                        else
                        {
                            if(obj == null)
                            {
                                PBMessage.GM_AccountRequest created = new PBMessage.GM_AccountRequest();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            PBMessage.GM_AccountRequest message = (PBMessage.GM_AccountRequest) obj;
                            // The current accountLogInfo, possibly null, is handed to the nested
                            // reader so a second occurrence of field 4 goes through the same
                            // target rather than a blank one.
                            PBMessage.GM_AccountLog existing = message.accountLogInfo;
                            // The token marks where the sub-message ends; EndSubItem must run
                            // after the nested read so the outer loop resumes at the next field of
                            // this message.
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            PBMessage.GM_AccountLog accountLog = (PBMessage.GM_AccountLog) PBMessageSerializer.ReadGM_AccountLog(existing, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // A null result leaves the previous accountLogInfo in place.
                            if(accountLog != null) message.accountLogInfo = accountLog;
                        }
                    }
                    else
                    {
                        if(obj == null)
                        {
                            PBMessage.GM_AccountRequest created = new PBMessage.GM_AccountRequest();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_AccountRequest) obj).platform = reader.ReadInt32();
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_AccountRequest created = new PBMessage.GM_AccountRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    PBMessage.GM_AccountRequest message = (PBMessage.GM_AccountRequest) obj;
                    string password = reader.ReadString();
                    // A null read does not clear a password already set on a reused instance.
                    if(password != null) message.m_Password = password;
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_AccountRequest created = new PBMessage.GM_AccountRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                PBMessage.GM_AccountRequest message = (PBMessage.GM_AccountRequest) obj;
                string accountName = reader.ReadString();
                if(accountName != null) message.m_AccountName = accountName;
            }
        }
        // An empty message, with no fields before the end, still yields a fresh, registered
        // instance, so callers never get null back from this reader.
        if(obj == null)
        {
            PBMessage.GM_AccountRequest result = new PBMessage.GM_AccountRequest();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes GM_AccountReturn with fields 1 and 2 always present and fields 3 to 6 only when
    /// non-null or non-zero.
    /// </summary>
    private static void WriteGM_AccountReturn(object obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(GM_AccountReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_AccountReturn), obj.GetType());
        int result = ((PBMessage.GM_AccountReturn) obj).m_Result;
        // Written even when zero: a result of 0 still encodes as 08 00, so the receiver always
        // sees field 1.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        int accountId = ((PBMessage.GM_AccountReturn) obj).m_AccountID;
        // Always written like field 1; an account ID of 5 encodes as 10 05, since (2 << 3) | 0 =
        // 0x10.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(accountId, writer);
        string randStr = ((PBMessage.GM_AccountReturn) obj).m_RandStr;
        if(randStr != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(randStr, writer);
        }
        int lastServerId = ((PBMessage.GM_AccountReturn) obj).m_lastloginServerID;
        // Optional like the two fields after it: 0 means not sent, so the receiver keeps its own
        // default.
        if(lastServerId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastServerId, writer);
        }
        int lastServerId2 = ((PBMessage.GM_AccountReturn) obj).m_lastloginServerID2;
        if(lastServerId2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastServerId2, writer);
        }
        int lastServerState = ((PBMessage.GM_AccountReturn) obj).m_lastloginServerState;
        if(lastServerState != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(lastServerState, writer);
        }
        // Replays any unrecognised fields stored on the message after field 6.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_AccountReturn) obj, writer);
    }

    /// <summary>
    /// Mirrors WriteGM_AccountReturn: fields 1 to 6 map to the six members, and anything else is
    /// kept as extension data.
    /// </summary>
    private static object ReadGM_AccountReturn(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // Fields may arrive in any order or repeat; a repeated integer field simply overwrites the
        // earlier value.
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    if(field != 3)
                    {
                        if(field != 4)
                        {
                            if(field != 5)
                            {
                                if(field != 6)
                                {
                                    // Reached for field numbers other than 1 to 6, which the
                                    // message cannot interpret but keeps for rewriting.
                                    if(obj == null)
                                    {
                                        PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_AccountReturn) obj);
                                }
                                else
                                {
                                    if(obj == null)
                                    {
                                        PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    ((PBMessage.GM_AccountReturn) obj).m_lastloginServerState = reader.ReadInt32();
                                }
                            }
                            else
                            {
                                if(obj == null)
                                {
                                    PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                ((PBMessage.GM_AccountReturn) obj).m_lastloginServerID2 = reader.ReadInt32();
                            }
                        }
                        else
                        {
                            if(obj == null)
                            {
                                PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            ((PBMessage.GM_AccountReturn) obj).m_lastloginServerID = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if(obj == null)
                        {
                            PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        PBMessage.GM_AccountReturn message = (PBMessage.GM_AccountReturn) obj;
                        string randStr = reader.ReadString();
                        // A null string read leaves an existing m_RandStr untouched.
                        if(randStr != null) message.m_RandStr = randStr;
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_AccountReturn) obj).m_AccountID = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_AccountReturn created = new PBMessage.GM_AccountReturn();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_AccountReturn) obj).m_Result = reader.ReadInt32();
            }
        }
        // With no fields read and no instance supplied, the caller still receives a new
        // GM_AccountReturn with default members.
        if(obj == null)
        {
            PBMessage.GM_AccountReturn result = new PBMessage.GM_AccountReturn();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Both fields are written unconditionally, so a message with m_fbid 0 and m_BigWav 0 still
    /// encodes as 08 00 10 00 plus any extension data.
    /// </summary>
    private static void WriteGM_ActiveBigWav(object obj, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check; only GM_ActiveBigWav itself passes.
        if(obj.GetType() != typeof(GM_ActiveBigWav)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_ActiveBigWav), obj.GetType());
        int fbid = ((PBMessage.GM_ActiveBigWav) obj).m_fbid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(fbid, writer);
        int bigWav = ((PBMessage.GM_ActiveBigWav) obj).m_BigWav;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(bigWav, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActiveBigWav) obj, writer);
    }

    /// <summary>
    /// Decodes field 1 into m_fbid and field 2 into m_BigWav, creating the message lazily on the
    /// first field encountered.
    /// </summary>
    private static object ReadGM_ActiveBigWav(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    // Field numbers other than 1 and 2 are kept as extension data instead of being
                    // skipped.
                    if(obj == null)
                    {
                        PBMessage.GM_ActiveBigWav created = new PBMessage.GM_ActiveBigWav();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActiveBigWav) obj);
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_ActiveBigWav created = new PBMessage.GM_ActiveBigWav();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_ActiveBigWav) obj).m_BigWav = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_ActiveBigWav created = new PBMessage.GM_ActiveBigWav();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_ActiveBigWav) obj).m_fbid = reader.ReadInt32();
            }
        }
        // Covers the empty-input case so the method returns a GM_ActiveBigWav even when no field
        // preceded the end.
        if(obj == null)
        {
            PBMessage.GM_ActiveBigWav result = new PBMessage.GM_ActiveBigWav();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes the four integer members as fields 1 to 4, each always present; for index 2, curCount
    /// 3, needCount 5, value 10 the bytes are 08 02 10 03 18 05 20 0A.
    /// </summary>
    private static void WriteGM_Activeness_Item(object obj, ProtoBuf.ProtoWriter writer)
    {
        // Rejects anything but an exact GM_Activeness_Item, which also applies when this is called
        // per element from WriteGM_Activeness_Request.
        if(obj.GetType() != typeof(GM_Activeness_Item)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_Activeness_Item), obj.GetType());
        int index = ((PBMessage.GM_Activeness_Item) obj).index;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(index, writer);
        int curCount = ((PBMessage.GM_Activeness_Item) obj).curCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(curCount, writer);
        int needCount = ((PBMessage.GM_Activeness_Item) obj).needCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(needCount, writer);
        int value = ((PBMessage.GM_Activeness_Item) obj).value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        // Unknown fields held on the item follow field 4 inside the same sub-item.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_Item) obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 4 into index, curCount, needCount and value; when called for a list
    /// element it receives null and so always builds a new item.
    /// </summary>
    private static object ReadGM_Activeness_Item(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    if(field != 3)
                    {
                        // Any field beyond 4, or below 1 if the reader yields one, is routed to
                        // extension data.
                        if(field != 4)
                        {
                            if(obj == null)
                            {
                                PBMessage.GM_Activeness_Item created = new PBMessage.GM_Activeness_Item();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_Item) obj);
                        }
                        else
                        {
                            if(obj == null)
                            {
                                PBMessage.GM_Activeness_Item created = new PBMessage.GM_Activeness_Item();
                                ProtoBuf.ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            ((PBMessage.GM_Activeness_Item) obj).value = reader.ReadInt32();
                        }
                    }
                    else
                    {
                        if(obj == null)
                        {
                            PBMessage.GM_Activeness_Item created = new PBMessage.GM_Activeness_Item();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        ((PBMessage.GM_Activeness_Item) obj).needCount = reader.ReadInt32();
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_Activeness_Item created = new PBMessage.GM_Activeness_Item();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_Activeness_Item) obj).curCount = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_Activeness_Item created = new PBMessage.GM_Activeness_Item();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_Activeness_Item) obj).index = reader.ReadInt32();
            }
        }
        // An item encoded with no fields still becomes an instance with all members at their
        // defaults.
        if(obj == null)
        {
            PBMessage.GM_Activeness_Item result = new PBMessage.GM_Activeness_Item();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes isOk and restCount as fields 1 and 2, both unconditionally, then the extension data.
    /// </summary>
    private static void WriteGM_Activeness_OpenBox(object obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(GM_Activeness_OpenBox)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_Activeness_OpenBox), obj.GetType());
        int isOk = ((PBMessage.GM_Activeness_OpenBox) obj).isOk;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(isOk, writer);
        int restCount = ((PBMessage.GM_Activeness_OpenBox) obj).restCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(restCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_OpenBox) obj, writer);
    }

    /// <summary>
    /// Decodes field 1 into isOk and field 2 into restCount; other fields are retained as extension
    /// data on the message.
    /// </summary>
    private static object ReadGM_Activeness_OpenBox(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    if(obj == null)
                    {
                        PBMessage.GM_Activeness_OpenBox created = new PBMessage.GM_Activeness_OpenBox();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_OpenBox) obj);
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_Activeness_OpenBox created = new PBMessage.GM_Activeness_OpenBox();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_Activeness_OpenBox) obj).restCount = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_Activeness_OpenBox created = new PBMessage.GM_Activeness_OpenBox();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_Activeness_OpenBox) obj).isOk = reader.ReadInt32();
            }
        }
        // Guarantees a non-null GM_Activeness_OpenBox for empty input.
        if(obj == null)
        {
            PBMessage.GM_Activeness_OpenBox result = new PBMessage.GM_Activeness_OpenBox();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Field numbering here starts at 2: items go out as repeated field 2 and openBoxCount as field
    /// 3, and nothing is written as field 1.
    /// </summary>
    private static void WriteGM_Activeness_Request(object obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(GM_Activeness_Request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_Activeness_Request), obj.GetType());
        List<PBMessage.GM_Activeness_Item> items = ((PBMessage.GM_Activeness_Request) obj).item;
        // A null list writes nothing for field 2, and an empty list likewise writes no headers, so
        // the reader cannot tell the two apart.
        if(items != null)
        {
            foreach(PBMessage.GM_Activeness_Item item in items)
            {
                // Every element gets its own header and length-delimited frame, so three items
                // produce three consecutive field-2 records, each 0x12 followed by a length.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                // Each element is written with the item writer, which applies its own exact-type
                // check to that element.
                PBMessageSerializer.WriteGM_Activeness_Item(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int openBoxCount = ((PBMessage.GM_Activeness_Request) obj).openBoxCount;
        // Written even when zero, as 18 00.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(openBoxCount, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_Request) obj, writer);
    }

    /// <summary>
    /// Reads repeated field 2 as items and field 3 as openBoxCount; field 1 and any other number go
    /// to extension data.
    /// </summary>
    private static object ReadGM_Activeness_Request(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 2)
            {
                if(field != 3)
                {
                    if(obj == null)
                    {
                        PBMessage.GM_Activeness_Request created = new PBMessage.GM_Activeness_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_Activeness_Request) obj);
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_Activeness_Request created = new PBMessage.GM_Activeness_Request();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_Activeness_Request) obj).openBoxCount = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_Activeness_Request created = new PBMessage.GM_Activeness_Request();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The existing member value is read first; when it is null a new list is created
                // for the loop that follows.
                List<PBMessage.GM_Activeness_Item> items = ((PBMessage.GM_Activeness_Request) obj).item;
                if(items == null)
                {
                    items = new List<PBMessage.GM_Activeness_Item>();
                }
                // The current field number is remembered so the loop below can keep consuming
                // records while the next header still carries this number.
                int fieldNumber = reader.FieldNumber;
                // Do-while, because the header for the first element was already consumed by the
                // outer loop.
                do
                {
                    List<PBMessage.GM_Activeness_Item> target = items;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Passing null makes the item reader create a new GM_Activeness_Item for every
                    // record.
                    PBMessage.GM_Activeness_Item item = (PBMessage.GM_Activeness_Item) PBMessageSerializer.ReadGM_Activeness_Item(null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
            }
        }
        // Ensures a request instance is returned even when the stream held no fields.
        if(obj == null)
        {
            PBMessage.GM_Activeness_Request result = new PBMessage.GM_Activeness_Request();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes the single prizeId as field 1, always, so a prize with ID 0 encodes as 08 00.
    /// </summary>
    private static void WriteGM_ActivePrize(object obj, ProtoBuf.ProtoWriter writer)
    {
        // Rejects any type other than GM_ActivePrize, including when called per element of
        // PrizeList.
        if(obj.GetType() != typeof(GM_ActivePrize)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_ActivePrize), obj.GetType());
        int prizeId = ((PBMessage.GM_ActivePrize) obj).prizeId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(prizeId, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActivePrize) obj, writer);
    }

    /// <summary>
    /// Reads field 1 into prizeId; every other field is kept as extension data.
    /// </summary>
    private static object ReadGM_ActivePrize(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(obj == null)
                {
                    PBMessage.GM_ActivePrize created = new PBMessage.GM_ActivePrize();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActivePrize) obj);
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_ActivePrize created = new PBMessage.GM_ActivePrize();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_ActivePrize) obj).prizeId = reader.ReadInt32();
            }
        }
        // Yields a default prize for an empty sub-item.
        if(obj == null)
        {
            PBMessage.GM_ActivePrize result = new PBMessage.GM_ActivePrize();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }

    /// <summary>
    /// Writes signFlag and getNum as fields 1 and 2 unconditionally, then each prize as a separate
    /// length-delimited field 3 record.
    /// </summary>
    private static void WriteGM_ActivePrizesReturn(object obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(GM_ActivePrizesReturn)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_ActivePrizesReturn), obj.GetType());
        int signFlag = ((PBMessage.GM_ActivePrizesReturn) obj).signFlag;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(signFlag, writer);
        int getNum = ((PBMessage.GM_ActivePrizesReturn) obj).getNum;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(getNum, writer);
        List<PBMessage.GM_ActivePrize> prizes = ((PBMessage.GM_ActivePrizesReturn) obj).PrizeList;
        // A null or empty PrizeList contributes no bytes.
        if(prizes != null)
        {
            foreach(PBMessage.GM_ActivePrize prize in prizes)
            {
                // Header byte (3 << 3) | 2 = 0x1A precedes each prize's length and body.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(prize, writer);
                PBMessageSerializer.WriteGM_ActivePrize(prize, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data follows the last prize record.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActivePrizesReturn) obj, writer);
    }

    /// <summary>
    /// Mirrors WriteGM_ActivePrizesReturn: fields 1 and 2 set the two integers, field 3 decodes
    /// runs of prizes, and all else goes to extension data.
    /// </summary>
    private static object ReadGM_ActivePrizesReturn(object obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while((field = reader.ReadFieldHeader()) > 0)
        {
            if(field != 1)
            {
                if(field != 2)
                {
                    if(field != 3)
                    {
                        if(obj == null)
                        {
                            PBMessage.GM_ActivePrizesReturn created = new PBMessage.GM_ActivePrizesReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible) (PBMessage.GM_ActivePrizesReturn) obj);
                    }
                    else
                    {
                        if(obj == null)
                        {
                            PBMessage.GM_ActivePrizesReturn created = new PBMessage.GM_ActivePrizesReturn();
                            ProtoBuf.ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The existing member list is taken as the starting point; when it is null
                        // a new list is created for the loop below.
                        List<PBMessage.GM_ActivePrize> prizes = ((PBMessage.GM_ActivePrizesReturn) obj).PrizeList;
                        if(prizes == null)
                        {
                            prizes = new List<PBMessage.GM_ActivePrize>();
                        }
                        // The run of consecutive field-3 records is read in one go, keyed on this
                        // field number.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            List<PBMessage.GM_ActivePrize> target = prizes;
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each prize is read into a new instance because null is passed as the
                            // target.
                            PBMessage.GM_ActivePrize prize = (PBMessage.GM_ActivePrize) PBMessageSerializer.ReadGM_ActivePrize(null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            target.Add(prize);
                        }
                        while(reader.TryReadFieldHeader(fieldNumber));
                    }
                }
                else
                {
                    if(obj == null)
                    {
                        PBMessage.GM_ActivePrizesReturn created = new PBMessage.GM_ActivePrizesReturn();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    ((PBMessage.GM_ActivePrizesReturn) obj).getNum = reader.ReadInt32();
                }
            }
            else
            {
                if(obj == null)
                {
                    PBMessage.GM_ActivePrizesReturn created = new PBMessage.GM_ActivePrizesReturn();
                    ProtoBuf.ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                ((PBMessage.GM_ActivePrizesReturn) obj).signFlag = reader.ReadInt32();
            }
        }
        // Returns a new GM_ActivePrizesReturn when there were no fields and no instance was
        // supplied.
        if(obj == null)
        {
            PBMessage.GM_ActivePrizesReturn result = new PBMessage.GM_ActivePrizesReturn();
            ProtoBuf.ProtoReader.NoteObject(result, reader);
            obj = result;
        }
        return obj;
    }
}
