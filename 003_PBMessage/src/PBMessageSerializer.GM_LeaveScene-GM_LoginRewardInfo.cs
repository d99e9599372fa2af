/*
 * Converts the GM_ message classes to and from protobuf wire format, using protobuf-net's
 * low-level ProtoWriter and ProtoReader, with one static Write/Read pair per message type. Each
 * writer checks that it got exactly the expected type, writes field headers and values in
 * ascending field-number order, and ends by writing back any unknown fields kept on the object.
 * Each reader loops over field headers until the reader reports zero, routes each number to the
 * matching member, and stores unknown numbers as extension data on the object. Readers create the
 * target object only when the first field arrives, or at the end, so they never return null and
 * they merge into an object passed in. Nested messages are framed with sub-item tokens and handed
 * to the class's other Write/Read methods.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable 1591, 0612, 3021
public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Writes each role ID as its own field-2 varint rather than as one packed block. For m_roleID
    /// [1, 2] the bytes are 10 01 10 02. A null list and an empty list both write nothing for field
    /// 2.
    /// </summary>
    private static void WriteGM_LeaveScene(object message, ProtoWriter writer) {
        // Compares the Type references for an exact match, so a subclass of GM_LeaveScene is
        // rejected along with unrelated types. The casts below rely on this check having passed.
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LeaveScene)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LeaveScene), message.GetType());
        }
        // The list is read once from the message and walked in order, so the IDs appear on the
        // wire in list order.
        List<int> roleIds = ((PBMessage.GM_LeaveScene)message).m_roleID;
        if (roleIds != null) {
            foreach (int item in roleIds) {
                // The header byte 0x10 is field 2 shifted left by three bits with wire type 0, and
                // it is repeated for every ID. A negative int32 written as a varint takes ten
                // bytes, because protobuf sign-extends it to 64 bits.
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Extension data is written last, after the known field, so unknown fields read earlier
        // are passed on unchanged.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LeaveScene)message, writer);
    }

    /// <summary>
    /// Reads into the message passed in, or into a new GM_LeaveScene when that is null, and returns
    /// that object. Field 2 may arrive either as separate varints or as one packed, length-prefixed
    /// block, and both forms are accepted.
    /// </summary>
    private static object ReadGM_LeaveScene(object message, ProtoReader reader) {
        int field;
        // ReadFieldHeader yields zero at the end of the stream or of the enclosing sub-item, which
        // ends the loop. Fields may arrive in any order.
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 2) {
                // The object is created on demand, just before the first field is stored, and is
                // registered with the reader through NoteObject straight away.
                if (message == null) {
                    PBMessage.GM_LeaveScene gM_LeaveScene2 = new PBMessage.GM_LeaveScene();
                    ProtoReader.NoteObject(gM_LeaveScene2, reader);
                    message = gM_LeaveScene2;
                }
                // Any field number other than 2 is kept as raw extension data on the object, so a
                // later write can emit it again.
                reader.AppendExtensionData((IExtensible)(PBMessage.GM_LeaveScene)message);
            } else {
                if (message == null) {
                    PBMessage.GM_LeaveScene gM_LeaveScene = new PBMessage.GM_LeaveScene();
                    ProtoReader.NoteObject(gM_LeaveScene, reader);
                    message = gM_LeaveScene;
                }
                List<int> list = ((PBMessage.GM_LeaveScene)message).m_roleID;
                if (list == null)
                {
                    list = new List<int>();
                }
                // A wire type other than String means the unpacked form. One value is read, then
                // TryReadFieldHeader consumes the next header only if it carries the same field
                // number, so a run of consecutive field-2 entries is drained in this one pass.
                if (reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    do {
                        list.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                } else {
                    // This is the packed form: field 2 as a length-delimited block of bare
                    // varints, e.g. 12 02 01 02 for IDs 1 and 2. HasSubValue keeps returning true
                    // until the block's length is used up, and EndSubItem must receive the token
                    // from StartSubItem to close the block.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
            }
        }
        // Input with no fields at all still yields an empty, registered GM_LeaveScene, so callers
        // never get null back.
        if (message == null) {
            PBMessage.GM_LeaveScene gM_LeaveScene3 = new PBMessage.GM_LeaveScene();
            ProtoReader.NoteObject(gM_LeaveScene3, reader);
            message = gM_LeaveScene3;
        }
        return message;
    }

    /// <summary>
    /// Fields 1 to 3 are written even when zero, but field 4 is left out when m_areaid is 0. For
    /// account 5, role 7, level 10 and area 0 the output is 08 05 10 07 18 0A, six bytes, with no
    /// field-4 entry.
    /// </summary>
    private static void WriteGM_LevelChange(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LevelChange)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LevelChange), message.GetType());
        }
        int m_accountId = ((PBMessage.GM_LevelChange)message).m_accountId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_accountId, writer);
        int m_roleId = ((PBMessage.GM_LevelChange)message).m_roleId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_roleId, writer);
        int m_level = ((PBMessage.GM_LevelChange)message).m_level;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(m_level, writer);
        int m_areaid = ((PBMessage.GM_LevelChange)message).m_areaid;
        // A zero area is never written, so a reader that sees no field 4 leaves m_areaid at
        // whatever value the object it fills already holds.
        if (m_areaid != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(m_areaid, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LevelChange)message, writer);
    }

    /// <summary>
    /// The nested tests act as a switch on field numbers 1 to 4, with the highest number innermost.
    /// Each branch assigns one member, so if a number appears twice, the last value read wins.
    /// </summary>
    private static object ReadGM_LevelChange(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        // Numbers outside 1 to 4 reach this branch and are kept as extension data
                        // instead of being dropped.
                        if (field != 4) {
                            if (message == null) {
                                PBMessage.GM_LevelChange gM_LevelChange = new PBMessage.GM_LevelChange();
                                ProtoReader.NoteObject(gM_LevelChange, reader);
                                message = gM_LevelChange;
                            }
                            reader.AppendExtensionData((IExtensible)(PBMessage.GM_LevelChange)message);
                        } else {
                            if (message == null) {
                                PBMessage.GM_LevelChange gM_LevelChange2 = new PBMessage.GM_LevelChange();
                                ProtoReader.NoteObject(gM_LevelChange2, reader);
                                message = gM_LevelChange2;
                            }
                            ((PBMessage.GM_LevelChange)message).m_areaid = reader.ReadInt32();
                        }
                    } else {
                        if (message == null) {
                            PBMessage.GM_LevelChange gM_LevelChange3 = new PBMessage.GM_LevelChange();
                            ProtoReader.NoteObject(gM_LevelChange3, reader);
                            message = gM_LevelChange3;
                        }
                        ((PBMessage.GM_LevelChange)message).m_level = reader.ReadInt32();
                    }
                } else {
                    if (message == null) {
                        PBMessage.GM_LevelChange gM_LevelChange4 = new PBMessage.GM_LevelChange();
                        ProtoReader.NoteObject(gM_LevelChange4, reader);
                        message = gM_LevelChange4;
                    }
                    ((PBMessage.GM_LevelChange)message).m_roleId = reader.ReadInt32();
                }
            } else {
                // Field 1 is usually the first on the wire, since the writer emits fields in
                // ascending order, so this branch is where the object is most often created.
                if (message == null) {
                    PBMessage.GM_LevelChange gM_LevelChange5 = new PBMessage.GM_LevelChange();
                    ProtoReader.NoteObject(gM_LevelChange5, reader);
                    message = gM_LevelChange5;
                }
                ((PBMessage.GM_LevelChange)message).m_accountId = reader.ReadInt32();
            }
        }
        // Reached only when the input had no fields; the empty object is still created and
        // registered.
        if (message == null) {
            PBMessage.GM_LevelChange gM_LevelChange6 = new PBMessage.GM_LevelChange();
            ProtoReader.NoteObject(gM_LevelChange6, reader);
            message = gM_LevelChange6;
        }
        return message;
    }

    /// <summary>
    /// sucId and sucType are always written as varints. lastProTime is written as a length-prefixed
    /// string with header 0x1A (field 3, wire type 2) only when it is not null, so an empty string
    /// goes out with length zero.
    /// </summary>
    private static void WriteGM_LimitSuc(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LimitSuc)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LimitSuc), message.GetType());
        }
        int sucId = ((PBMessage.GM_LimitSuc)message).sucId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sucId, writer);
        int sucType = ((PBMessage.GM_LimitSuc)message).sucType;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sucType, writer);
        string lastProTime = ((PBMessage.GM_LimitSuc)message).lastProTime;
        // A null string writes no field 3, while an empty string does, so after a round trip the
        // two cases differ on the reading side.
        if (lastProTime != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(lastProTime, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LimitSuc)message, writer);
    }

    /// <summary>
    /// Follows the same lazy-create and dispatch pattern as the other readers, with fields 1 and 2
    /// read as int32 and field 3 as a string.
    /// </summary>
    private static object ReadGM_LimitSuc(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        // Field numbers other than 1 to 3 are stored as extension data on the
                        // object.
                        if (message == null) {
                            PBMessage.GM_LimitSuc gM_LimitSuc = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(gM_LimitSuc, reader);
                            message = gM_LimitSuc;
                        }
                        reader.AppendExtensionData((IExtensible)(PBMessage.GM_LimitSuc)message);
                    } else {
                        if (message == null) {
                            PBMessage.GM_LimitSuc gM_LimitSuc2 = new PBMessage.GM_LimitSuc();
                            ProtoReader.NoteObject(gM_LimitSuc2, reader);
                            message = gM_LimitSuc2;
                        }
                        PBMessage.GM_LimitSuc gM_LimitSuc3 = (PBMessage.GM_LimitSuc)message;
                        // The string is assigned only when ReadString returns non-null, so a null
                        // result leaves any lastProTime already on a passed-in object in place.
                        string text = reader.ReadString();
                        if (text != null) {
                            gM_LimitSuc3.lastProTime = text;
                        }
                    }
                } else {
                    if (message == null) {
                        PBMessage.GM_LimitSuc gM_LimitSuc4 = new PBMessage.GM_LimitSuc();
                        ProtoReader.NoteObject(gM_LimitSuc4, reader);
                        message = gM_LimitSuc4;
                    }
                    ((PBMessage.GM_LimitSuc)message).sucType = reader.ReadInt32();
                }
            } else {
                if (message == null) {
                    PBMessage.GM_LimitSuc gM_LimitSuc5 = new PBMessage.GM_LimitSuc();
                    ProtoReader.NoteObject(gM_LimitSuc5, reader);
                    message = gM_LimitSuc5;
                }
                ((PBMessage.GM_LimitSuc)message).sucId = reader.ReadInt32();
            }
        }
        // With no fields in the input, an empty GM_LimitSuc is still returned rather than null.
        if (message == null) {
            PBMessage.GM_LimitSuc gM_LimitSuc6 = new PBMessage.GM_LimitSuc();
            ProtoReader.NoteObject(gM_LimitSuc6, reader);
            message = gM_LimitSuc6;
        }
        return message;
    }

    /// <summary>
    /// gmid is a long written as a field-1 varint of up to ten bytes; zero is written as well, as
    /// 08 00.
    /// </summary>
    private static void WriteGM_LockBless(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LockBless)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LockBless), message.GetType());
        }
        long gmid = ((PBMessage.GM_LockBless)message).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gmid, writer);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LockBless)message, writer);
    }

    /// <summary>
    /// Reads field 1 with ReadInt64 so the full 64-bit gmid survives; every other field number goes
    /// to extension data.
    /// </summary>
    private static object ReadGM_LockBless(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (message == null) {
                    PBMessage.GM_LockBless gM_LockBless = new PBMessage.GM_LockBless();
                    ProtoReader.NoteObject(gM_LockBless, reader);
                    message = gM_LockBless;
                }
                reader.AppendExtensionData((IExtensible)(PBMessage.GM_LockBless)message);
            } else {
                if (message == null) {
                    PBMessage.GM_LockBless gM_LockBless2 = new PBMessage.GM_LockBless();
                    ProtoReader.NoteObject(gM_LockBless2, reader);
                    message = gM_LockBless2;
                }
                ((PBMessage.GM_LockBless)message).gmid = reader.ReadInt64();
            }
        }
        // Guarantees a non-null return even for an empty input.
        if (message == null) {
            PBMessage.GM_LockBless gM_LockBless3 = new PBMessage.GM_LockBless();
            ProtoReader.NoteObject(gM_LockBless3, reader);
            message = gM_LockBless3;
        }
        return message;
    }

    /// <summary>
    /// result is always written. blessdata, when present, goes out as a field-2 length-delimited
    /// sub-message whose body WriteGM_BlessData produces between StartSubItem and EndSubItem.
    /// </summary>
    private static void WriteGM_LockBlessReturn(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LockBlessReturn)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LockBlessReturn), message.GetType());
        }
        // result is written even when zero, so the output always opens with the 08 header.
        int result = ((PBMessage.GM_LockBlessReturn)message).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        PBMessage.GM_BlessData blessdata = ((PBMessage.GM_LockBlessReturn)message).blessdata;
        // A null blessdata writes no field 2 at all, so the reader leaves that member as the
        // target object already holds it.
        if (blessdata != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The token from StartSubItem must go back to EndSubItem after the nested write, which
            // closes the block and settles its length prefix. The two calls must stay paired and
            // in this order around the body.
            SubItemToken token = ProtoWriter.StartSubItem((object)blessdata, writer);
            WriteGM_BlessData(blessdata, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LockBlessReturn)message, writer);
    }

    /// <summary>
    /// Field 1 fills result directly, and field 2 is read as a nested message through
    /// ReadGM_BlessData inside a sub-item frame.
    /// </summary>
    private static object ReadGM_LockBlessReturn(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    // Field numbers other than 1 and 2 are stored as extension data.
                    if (message == null) {
                        PBMessage.GM_LockBlessReturn gM_LockBlessReturn = new PBMessage.GM_LockBlessReturn();
                        ProtoReader.NoteObject(gM_LockBlessReturn, reader);
                        message = gM_LockBlessReturn;
                    }
                    reader.AppendExtensionData((IExtensible)(PBMessage.GM_LockBlessReturn)message);
                } else {
                    if (message == null) {
                        PBMessage.GM_LockBlessReturn gM_LockBlessReturn2 = new PBMessage.GM_LockBlessReturn();
                        ProtoReader.NoteObject(gM_LockBlessReturn2, reader);
                        message = gM_LockBlessReturn2;
                    }
                    PBMessage.GM_LockBlessReturn gM_LockBlessReturn3 = (PBMessage.GM_LockBlessReturn)message;
                    // The blessdata already on the object is passed to ReadGM_BlessData, so a
                    // repeated field 2 or a passed-in message merges into that instance instead of
                    // replacing it.
                    PBMessage.GM_BlessData existing = gM_LockBlessReturn3.blessdata;
                    // StartSubItem limits the nested read to the block's length, so
                    // ReadGM_BlessData's own header loop stops at the block's end. EndSubItem then
                    // returns the reader to this message's fields.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    PBMessage.GM_BlessData gM_BlessData = (PBMessage.GM_BlessData)ReadGM_BlessData(existing, reader);
                    ProtoReader.EndSubItem(token, reader);
                    // The member is assigned only when the nested read returns an object;
                    // otherwise the existing instance stays.
                    if (gM_BlessData != null) {
                        gM_LockBlessReturn3.blessdata = gM_BlessData;
                    }
                }
            } else {
                if (message == null) {
                    PBMessage.GM_LockBlessReturn gM_LockBlessReturn4 = new PBMessage.GM_LockBlessReturn();
                    ProtoReader.NoteObject(gM_LockBlessReturn4, reader);
                    message = gM_LockBlessReturn4;
                }
                ((PBMessage.GM_LockBlessReturn)message).result = reader.ReadInt32();
            }
        }
        if (message == null) {
            PBMessage.GM_LockBlessReturn gM_LockBlessReturn5 = new PBMessage.GM_LockBlessReturn();
            ProtoReader.NoteObject(gM_LockBlessReturn5, reader);
            message = gM_LockBlessReturn5;
        }
        return message;
    }

    /// <summary>
    /// roleID and FBID are written as unsigned varints under fields 1 and 2, zero included. As uint
    /// they need at most five bytes each, unlike negative int32 values.
    /// </summary>
    private static void WriteGM_LoginFBServer(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LoginFBServer)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginFBServer), message.GetType());
        }
        uint roleID = ((PBMessage.GM_LoginFBServer)message).roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(roleID, writer);
        uint fBID = ((PBMessage.GM_LoginFBServer)message).FBID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fBID, writer);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LoginFBServer)message, writer);
    }

    /// <summary>
    /// Reads fields 1 and 2 with ReadUInt32 into roleID and FBID and keeps any other field as
    /// extension data.
    /// </summary>
    private static object ReadGM_LoginFBServer(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    // Unknown field numbers land here and are stored on the object.
                    if (message == null) {
                        PBMessage.GM_LoginFBServer gM_LoginFBServer = new PBMessage.GM_LoginFBServer();
                        ProtoReader.NoteObject(gM_LoginFBServer, reader);
                        message = gM_LoginFBServer;
                    }
                    reader.AppendExtensionData((IExtensible)(PBMessage.GM_LoginFBServer)message);
                } else {
                    if (message == null) {
                        PBMessage.GM_LoginFBServer gM_LoginFBServer2 = new PBMessage.GM_LoginFBServer();
                        ProtoReader.NoteObject(gM_LoginFBServer2, reader);
                        message = gM_LoginFBServer2;
                    }
                    ((PBMessage.GM_LoginFBServer)message).FBID = reader.ReadUInt32();
                }
            } else {
                if (message == null) {
                    PBMessage.GM_LoginFBServer gM_LoginFBServer3 = new PBMessage.GM_LoginFBServer();
                    ProtoReader.NoteObject(gM_LoginFBServer3, reader);
                    message = gM_LoginFBServer3;
                }
                ((PBMessage.GM_LoginFBServer)message).roleID = reader.ReadUInt32();
            }
        }
        if (message == null) {
            PBMessage.GM_LoginFBServer gM_LoginFBServer4 = new PBMessage.GM_LoginFBServer();
            ProtoReader.NoteObject(gM_LoginFBServer4, reader);
            message = gM_LoginFBServer4;
        }
        return message;
    }

    /// <summary>
    /// Writes result, then each m_myself entry, then four uint fields, all in field-number order 1
    /// to 6. The uint fields are written even when zero.
    /// </summary>
    private static void WriteGM_LoginFBServerResult(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LoginFBServerResult)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginFBServerResult), message.GetType());
        }
        // result is an unsigned varint, so values up to 127 take a single byte after the 08
        // header.
        uint result = ((PBMessage.GM_LoginFBServerResult)message).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(result, writer);
        List<PBMessage.GM_NetRoleAction> m_myself = ((PBMessage.GM_LoginFBServerResult)message).m_myself;
        if (m_myself != null) {
            // Each entry gets its own field-2 header and its own length-delimited block, so a list
            // of three entries produces three separate sub-messages. A null or empty list writes
            // none.
            foreach (PBMessage.GM_NetRoleAction item in m_myself) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                WriteGM_NetRoleAction(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        uint fbtypeID = ((PBMessage.GM_LoginFBServerResult)message).fbtypeID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fbtypeID, writer);
        uint battletype = ((PBMessage.GM_LoginFBServerResult)message).battletype;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(battletype, writer);
        uint fbserverid = ((PBMessage.GM_LoginFBServerResult)message).fbserverid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fbserverid, writer);
        uint fbid = ((PBMessage.GM_LoginFBServerResult)message).fbid;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(fbid, writer);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LoginFBServerResult)message, writer);
    }

    /// <summary>
    /// Dispatches six known field numbers, 1 to 6, to their members, with field 2 read as a run of
    /// nested GM_NetRoleAction messages.
    /// </summary>
    private static object ReadGM_LoginFBServerResult(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        if (field != 4) {
                            if (field != 5) {
                                if (field != 6) {
                                    // Numbers above 6, and any other unknown number, are stored as
                                    // extension data.
                                    if (message == null) {
                                        PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult = new PBMessage.GM_LoginFBServerResult();
                                        ProtoReader.NoteObject(gM_LoginFBServerResult, reader);
                                        message = gM_LoginFBServerResult;
                                    }
                                    reader.AppendExtensionData((IExtensible)(PBMessage.GM_LoginFBServerResult)message);
                                } else {
                                    if (message == null) {
                                        PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult2 = new PBMessage.GM_LoginFBServerResult();
                                        ProtoReader.NoteObject(gM_LoginFBServerResult2, reader);
                                        message = gM_LoginFBServerResult2;
                                    }
                                    ((PBMessage.GM_LoginFBServerResult)message).fbid = reader.ReadUInt32();
                                }
                            } else {
                                if (message == null) {
                                    PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult3 = new PBMessage.GM_LoginFBServerResult();
                                    ProtoReader.NoteObject(gM_LoginFBServerResult3, reader);
                                    message = gM_LoginFBServerResult3;
                                }
                                ((PBMessage.GM_LoginFBServerResult)message).fbserverid = reader.ReadUInt32();
                            }
                        } else {
                            if (message == null) {
                                PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult4 = new PBMessage.GM_LoginFBServerResult();
                                ProtoReader.NoteObject(gM_LoginFBServerResult4, reader);
                                message = gM_LoginFBServerResult4;
                            }
                            ((PBMessage.GM_LoginFBServerResult)message).battletype = reader.ReadUInt32();
                        }
                    } else {
                        if (message == null) {
                            PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult5 = new PBMessage.GM_LoginFBServerResult();
                            ProtoReader.NoteObject(gM_LoginFBServerResult5, reader);
                            message = gM_LoginFBServerResult5;
                        }
                        ((PBMessage.GM_LoginFBServerResult)message).fbtypeID = reader.ReadUInt32();
                    }
                } else {
                    if (message == null) {
                        PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult6 = new PBMessage.GM_LoginFBServerResult();
                        ProtoReader.NoteObject(gM_LoginFBServerResult6, reader);
                        message = gM_LoginFBServerResult6;
                    }
                    List<PBMessage.GM_NetRoleAction> list = ((PBMessage.GM_LoginFBServerResult)message).m_myself;
                    if (list == null) {
                        list = new List<PBMessage.GM_NetRoleAction>();
                    }
                    // Each field-2 block is read into a new GM_NetRoleAction, because null is
                    // passed rather than an existing entry, and the result is added to the list.
                    // TryReadFieldHeader keeps consuming blocks while the next header is also
                    // field 2.
                    int fieldNumber = reader.FieldNumber;
                    do {
                        // Each entry is framed separately, so its own reader stops at that entry's
                        // length and cannot run into the next one.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        PBMessage.GM_NetRoleAction item = (PBMessage.GM_NetRoleAction)ReadGM_NetRoleAction(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            } else {
                if (message == null) {
                    PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult7 = new PBMessage.GM_LoginFBServerResult();
                    ProtoReader.NoteObject(gM_LoginFBServerResult7, reader);
                    message = gM_LoginFBServerResult7;
                }
                ((PBMessage.GM_LoginFBServerResult)message).result = reader.ReadUInt32();
            }
        }
        if (message == null) {
            PBMessage.GM_LoginFBServerResult gM_LoginFBServerResult8 = new PBMessage.GM_LoginFBServerResult();
            ProtoReader.NoteObject(gM_LoginFBServerResult8, reader);
            message = gM_LoginFBServerResult8;
        }
        return message;
    }

    /// <summary>
    /// Three int32 fields, 1 to 3, are written unconditionally. For queenlen 100, yourplace 3 and
    /// waitsec 60 the bytes are 08 64 10 03 18 3C.
    /// </summary>
    private static void WriteGM_LoginQueen_Info(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LoginQueen_Info)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginQueen_Info), message.GetType());
        }
        int queenlen = ((PBMessage.GM_LoginQueen_Info)message).queenlen;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(queenlen, writer);
        int yourplace = ((PBMessage.GM_LoginQueen_Info)message).yourplace;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(yourplace, writer);
        int waitsec = ((PBMessage.GM_LoginQueen_Info)message).waitsec;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(waitsec, writer);
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LoginQueen_Info)message, writer);
    }

    /// <summary>
    /// Reads queenlen, yourplace and waitsec from fields 1 to 3; other numbers are kept as
    /// extension data.
    /// </summary>
    private static object ReadGM_LoginQueen_Info(object message, ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            if (field != 1) {
                if (field != 2) {
                    if (field != 3) {
                        // Reached for any field number outside 1 to 3.
                        if (message == null) {
                            PBMessage.GM_LoginQueen_Info gM_LoginQueen_Info = new PBMessage.GM_LoginQueen_Info();
                            ProtoReader.NoteObject(gM_LoginQueen_Info, reader);
                            message = gM_LoginQueen_Info;
                        }
                        reader.AppendExtensionData((IExtensible)(PBMessage.GM_LoginQueen_Info)message);
                    } else {
                        if (message == null) {
                            PBMessage.GM_LoginQueen_Info gM_LoginQueen_Info2 = new PBMessage.GM_LoginQueen_Info();
                            ProtoReader.NoteObject(gM_LoginQueen_Info2, reader);
                            message = gM_LoginQueen_Info2;
                        }
                        ((PBMessage.GM_LoginQueen_Info)message).waitsec = reader.ReadInt32();
                    }
                } else {
                    if (message == null) {
                        PBMessage.GM_LoginQueen_Info gM_LoginQueen_Info3 = new PBMessage.GM_LoginQueen_Info();
                        ProtoReader.NoteObject(gM_LoginQueen_Info3, reader);
                        message = gM_LoginQueen_Info3;
                    }
                    ((PBMessage.GM_LoginQueen_Info)message).yourplace = reader.ReadInt32();
                }
            } else {
                if (message == null) {
                    PBMessage.GM_LoginQueen_Info gM_LoginQueen_Info4 = new PBMessage.GM_LoginQueen_Info();
                    ProtoReader.NoteObject(gM_LoginQueen_Info4, reader);
                    message = gM_LoginQueen_Info4;
                }
                ((PBMessage.GM_LoginQueen_Info)message).queenlen = reader.ReadInt32();
            }
        }
        // An empty input still returns a registered GM_LoginQueen_Info rather than null.
        if (message == null) {
            PBMessage.GM_LoginQueen_Info gM_LoginQueen_Info5 = new PBMessage.GM_LoginQueen_Info();
            ProtoReader.NoteObject(gM_LoginQueen_Info5, reader);
            message = gM_LoginQueen_Info5;
        }
        return message;
    }

    /// <summary>
    /// Both lists are written unpacked, one header per value: cardinfo as field 1 and packageinfo
    /// as field 2. They are followed by cardtime and weeklogincount, which are always written. For
    /// cardinfo [3], no packageinfo, cardtime 0 and weeklogincount 1 the bytes are 08 03 18 00 20
    /// 01.
    /// </summary>
    private static void WriteGM_LoginRewardInfo(object message, ProtoWriter writer) {
        if ((object)message.GetType() != (object)typeof(PBMessage.GM_LoginRewardInfo)) {
            ThrowUnexpectedSubtype(typeof(PBMessage.GM_LoginRewardInfo), message.GetType());
        }
        // A null cardinfo and an empty one both write nothing for field 1.
        List<uint> cardinfo = ((PBMessage.GM_LoginRewardInfo)message).cardinfo;
        if (cardinfo != null) {
            foreach (uint item in cardinfo) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(item, writer);
            }
        }
        // packageinfo is written only after all of cardinfo, so values from the two lists never
        // interleave on the wire.
        List<uint> packageinfo = ((PBMessage.GM_LoginRewardInfo)message).packageinfo;
        if (packageinfo != null) {
            foreach (uint item2 in packageinfo) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(item2, writer);
            }
        }
        // cardtime and weeklogincount are written even when zero, taking at least two bytes each.
        uint cardtime = ((PBMessage.GM_LoginRewardInfo)message).cardtime;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(cardtime, writer);
        uint weeklogincount = ((PBMessage.GM_LoginRewardInfo)message).weeklogincount;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(weeklogincount, writer);
        // Unknown fields carried on the object are written after all the known ones.
        ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_LoginRewardInfo)message, writer);
    }
}
