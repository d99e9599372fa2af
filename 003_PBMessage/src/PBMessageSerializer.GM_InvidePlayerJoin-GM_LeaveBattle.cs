/*
 * Reads and writes a group of PBMessage types as protobuf wire data, using static Read and Write
 * method pairs built on protobuf-net's ProtoReader and ProtoWriter. Each writer first requires the
 * object to be exactly its message type. It then emits the known fields in ascending field-number
 * order, skipping some zero or empty values, and finally writes back any unknown fields kept from
 * an earlier read. Each reader loops over field headers until the reader returns zero, creating
 * the message at the first field unless an instance was passed in to be merged into, and keeps
 * unrecognised fields as extension data. The methods hold no state of their own; everything passes
 * through the reader or writer they are given.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

sealed public partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /* deserialize method for PBMessage.GM_InvidePlayerJoin */
    private static object ReadGM_InvidePlayerJoin(object obj, ProtoReader source)
    {
        // num holds the current field number. ReadFieldHeader returns 0 once the message or
        // enclosing sub-item has no more fields, and that ends the loop.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Only field 1 is known for this message; every other field number goes to the default
            // branch.
            switch (num)
            {
                case 1:
                    // obj is null when the caller has no existing instance to merge into. In that
                    // case the message is created at the first field it needs and registered with
                    // the reader through NoteObject before any member is touched.
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InvidePlayerJoin()), source);
                    }

                    // roleID is a repeated field. Values are appended to the list the instance
                    // already holds, so reading into an existing object extends its list instead
                    // of replacing it.
                    List<uint> roleID = ((PBMessage.GM_InvidePlayerJoin)obj).roleID;
                    if (roleID == null)
                    {
                        roleID = new List<uint>();
                    }

                    // A repeated uint can arrive in two encodings. The unpacked form has one
                    // varint per field header. The packed form is a single length-delimited block,
                    // wire type String, that holds consecutive varints. Both encodings are
                    // accepted.
                    if (source.WireType != WireType.String)
                    {
                        // In the unpacked form, TryReadFieldHeader consumes the next header only
                        // if it carries this same field number. A run of three field-1 varints 7,
                        // 8 and 9 is therefore read in one pass, and a header with a different
                        // number is left for the outer loop.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            roleID.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem enters the length-delimited block, and HasSubValue reports
                        // whether varints remain before its end. EndSubItem must follow with the
                        // same token to return the reader to the outer message; without it, the
                        // outer loop would start in the wrong position.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            roleID.Add(source.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                    }

                    break;
                // Unknown field numbers are stored in the message's extension data instead of
                // being skipped, so a later write can send them out again.
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InvidePlayerJoin()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_InvidePlayerJoin)obj);
                    break;
            }
        }

        // A message with no fields still yields a new default instance, so the method never
        // returns null.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_InvidePlayerJoin()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_InviteData */
    private static void WriteGM_InviteData(object obj, ProtoWriter dest)
    {
        // The check compares exact runtime types. A subclass of GM_InviteData is rejected by
        // ThrowUnexpectedSubtype, just as an unrelated type would be.
        if (obj.GetType() != typeof(PBMessage.GM_InviteData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_InviteData), obj.GetType());
        }

        // Fields are written in ascending order, 1 through 6. roleId is left out when it is 0. A
        // roleId of 5 becomes the header byte 0x08 followed by the varint 0x05.
        int num = ((PBMessage.GM_InviteData)obj).roleId;
        if (num != 0)
        {
        	ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        	ProtoWriter.WriteInt32(num, dest);
        }

        // Strings are skipped when they are null or empty. A roleName of "Ann" becomes header
        // 0x12, then length 3, then its UTF-8 bytes.
        string str = ((PBMessage.GM_InviteData)obj).roleName;
        if (str != null)
        {
            if (str != "")
            {
	        	ProtoWriter.WriteFieldHeader((int)2, WireType.String, dest);
	        	ProtoWriter.WriteString(str, dest);
            }
        }

        // gangGmid is encoded as a 64-bit varint and left out when it equals 0L.
        long gangGmid = ((PBMessage.GM_InviteData)obj).gangGmid;
        if (gangGmid != 0L)
        {
        	ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        	ProtoWriter.WriteInt64(gangGmid, dest);
        }

        string text = ((PBMessage.GM_InviteData)obj).gangName;
        if (text != null)
        {
            if (text != "")
            {
	        	ProtoWriter.WriteFieldHeader((int)4, WireType.String, dest);
	        	ProtoWriter.WriteString(text, dest);
            }
        }

        // operId is the only numeric field here that is written even when it is zero. A value of 0
        // still costs two bytes: header 0x28, then 0x00. A negative operId is sign-extended to ten
        // varint bytes under the protobuf int32 encoding.
        int operId = ((PBMessage.GM_InviteData)obj).operId;
        ProtoWriter.WriteFieldHeader((int)5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(operId, dest);

        string text2 = ((PBMessage.GM_InviteData)obj).operName;
        if (text2 != null)
        {
            if (text2 != "")
            {
	        	ProtoWriter.WriteFieldHeader((int)6, WireType.String, dest);
	        	ProtoWriter.WriteString(text2, dest);
            }
        }
    	// Unknown fields kept by ReadGM_InviteData are appended after the known ones, so they
    	// survive a read-then-write round trip.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_InviteData)obj, dest);
    }

    private static object ReadGM_InviteData(object obj, ProtoReader source)
    {
        // Fields may arrive in any order and are assigned as their headers are seen. If a field
        // number appears twice, the later value overwrites the earlier one.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                    ((PBMessage.GM_InviteData)obj).roleId = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                   {
                       var x = (PBMessage.GM_InviteData)obj;
                       // Only a non-null result from ReadString is stored, so a null leaves the
                       // previous roleName in place. An empty string is assigned like any other
                       // value.
                       string text = source.ReadString();
                       if (text != null)
                       {
                           x.roleName = text;
                       }
                   }

                    break;
                // gangGmid is read as a 64-bit varint, matching WriteInt64 in the writer.
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                    ((PBMessage.GM_InviteData)obj).gangGmid = source.ReadInt64();
                    break;
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                   {
                       var x = (PBMessage.GM_InviteData)obj;
                       // This handles gangName the same way as roleName: a non-null string
                       // replaces the current value, and otherwise the field is left unchanged.
                       string text2 = source.ReadString();
                       if (text2 != null)
                       {
                           x.gangName = text2;
                       }
                   }

                    break;
                // Because WriteGM_InviteData always emits field 5, a message produced by that
                // writer always sets operId here, even when the value is 0.
                case 5:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                    ((PBMessage.GM_InviteData)obj).operId = source.ReadInt32();
                    break;
                case 6:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                   {
                       var x = (PBMessage.GM_InviteData)obj;
                       // operName follows the same non-null rule as the other string fields.
                       string text = source.ReadString();
                       if (text != null)
                       {
                           x.operName = text;
                       }
                   }

                    break;
                // Unrecognised numbers go to extension data, which WriteGM_InviteData writes out
                // again at the end.
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_InviteData)obj);
                    break;
            }
        }

        // A message with no fields returns a new GM_InviteData whose members keep their
        // constructor defaults.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_InviteData()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_JewelCompose */
    private static void WriteGM_JewelCompose(object obj, ProtoWriter dest)
    {
        // This is the same exact-type guard as in the other writers; a derived type is refused.
        if (obj.GetType() != typeof(PBMessage.GM_JewelCompose))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JewelCompose), obj.GetType());
        }

        // GemTypeID and num are always written, even when they are 0. isusegold is written only
        // when it is non-zero.
        int num = ((PBMessage.GM_JewelCompose)obj).GemTypeID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);

        int count = ((PBMessage.GM_JewelCompose)obj).num;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count, dest);

        // Example: GemTypeID 3, num 2 and isusegold 0 produce the four bytes 0x08 0x03 0x10 0x02,
        // with nothing written for field 3.
        int isUseGold = ((PBMessage.GM_JewelCompose)obj).isusegold;
        if (isUseGold != 0)
        {
        	ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        	ProtoWriter.WriteInt32(isUseGold, dest);
        }
    	// Any unknown fields captured by ReadGM_JewelCompose are written after the three known
    	// fields.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_JewelCompose)obj, dest);
    }

    private static object ReadGM_JewelCompose(object obj, ProtoReader source)
    {
        int num;
        // A field that is absent from the data keeps the value the instance already had. Merging
        // into a passed-in object therefore changes only the members that are present.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelCompose()), source);
                    }

                    ((PBMessage.GM_JewelCompose)obj).GemTypeID = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelCompose()), source);
                    }

                    ((PBMessage.GM_JewelCompose)obj).num = source.ReadInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelCompose()), source);
                    }

                    ((PBMessage.GM_JewelCompose)obj).isusegold = source.ReadInt32();
                    break;
                // Unknown numbers are kept as extension data, as in the other readers.
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelCompose()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_JewelCompose)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_JewelCompose()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_JewelComposeReturn */
    private static void WriteGM_JewelComposeReturn(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_JewelComposeReturn))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JewelComposeReturn), obj.GetType());
        }

        // result is always written. composedid, needgold and flag are each written only when
        // non-zero. A return with only result set, below 128, serialises to just two bytes.
        int num = ((PBMessage.GM_JewelComposeReturn)obj).result;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);

        int composedId = ((PBMessage.GM_JewelComposeReturn)obj).composedid;
        if (composedId != 0)
        {
        	ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        	ProtoWriter.WriteInt32(composedId, dest);
        }

        int needGold = ((PBMessage.GM_JewelComposeReturn)obj).needgold;
        if (needGold != 0)
        {
        	ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        	ProtoWriter.WriteInt32(needGold, dest);
        }

        int flag = ((PBMessage.GM_JewelComposeReturn)obj).flag;
        if (flag != 0)
        {
        	ProtoWriter.WriteFieldHeader((int)4, WireType.Variant, dest);
        	ProtoWriter.WriteInt32(flag, dest);
        }
    	// Extension data from an earlier read is written after field 4.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_JewelComposeReturn)obj, dest);
    }

    private static object ReadGM_JewelComposeReturn(object obj, ProtoReader source)
    {
        // The fields map as in the writer: 1 to result, 2 to composedid, 3 to needgold and 4 to
        // flag, each read as a signed 32-bit varint.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
                    }

                    ((PBMessage.GM_JewelComposeReturn)obj).result = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
                    }

                    ((PBMessage.GM_JewelComposeReturn)obj).composedid = source.ReadInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
                    }

                    ((PBMessage.GM_JewelComposeReturn)obj).needgold = source.ReadInt32();
                    break;
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
                    }

                    ((PBMessage.GM_JewelComposeReturn)obj).flag = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_JewelComposeReturn)obj);
                    break;
            }
        }

        // Empty input still produces a GM_JewelComposeReturn instance rather than null.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_JewelComposeReturn()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_JoinQunpi_Return */
    private static void WriteGM_JoinQunpi_Return(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_JoinQunpi_Return))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinQunpi_Return), obj.GetType());
        }

        // Both uint fields are always written. WriteUInt32 encodes them as unsigned varints, so a
        // lasttime of 300 takes two bytes: 0xAC 0x02.
        uint num = ((PBMessage.GM_JoinQunpi_Return)obj).result;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);

        uint lastTime = ((PBMessage.GM_JoinQunpi_Return)obj).lasttime;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(lastTime, dest);
    	// Any retained unknown fields follow field 2.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_JoinQunpi_Return)obj, dest);
    }

    private static object ReadGM_JoinQunpi_Return(object obj, ProtoReader source)
    {
        // result and lasttime are read as unsigned varints, matching WriteUInt32. A later
        // duplicate of either field overwrites the earlier value.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinQunpi_Return()), source);
                    }

                    ((PBMessage.GM_JoinQunpi_Return)obj).result = source.ReadUInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinQunpi_Return()), source);
                    }

                    ((PBMessage.GM_JoinQunpi_Return)obj).lasttime = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinQunpi_Return()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_JoinQunpi_Return)obj);
                    break;
            }
        }

        // A message with no fields still returns a new GM_JoinQunpi_Return.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_JoinQunpi_Return()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_JoinRoom */
    private static void WriteGM_JoinRoom(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_JoinRoom))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinRoom), obj.GetType());
        }

        // chapterid, fbid and hardlevel are written unconditionally as fields 1, 2 and 3. Even an
        // all-zero request therefore takes six bytes: a one-byte header and a one-byte zero for
        // each field.
        uint num = ((PBMessage.GM_JoinRoom)obj).chapterid;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);

        uint fbId = ((PBMessage.GM_JoinRoom)obj).fbid;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(fbId, dest);

        uint hardLevel = ((PBMessage.GM_JoinRoom)obj).hardlevel;
        ProtoWriter.WriteFieldHeader((int)3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(hardLevel, dest);
    	// Extension data is appended last, after hardlevel.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_JoinRoom)obj, dest);
    }

    private static object ReadGM_JoinRoom(object obj, ProtoReader source)
    {
        // Fields 1 to 3 fill chapterid, fbid and hardlevel as unsigned values. Any other number is
        // kept as extension data.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinRoom()), source);
                    }

                    ((PBMessage.GM_JoinRoom)obj).chapterid = source.ReadUInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinRoom()), source);
                    }

                    ((PBMessage.GM_JoinRoom)obj).fbid = source.ReadUInt32();
                    break;
                case 3:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinRoom()), source);
                    }

                    ((PBMessage.GM_JoinRoom)obj).hardlevel = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinRoom()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_JoinRoom)obj);
                    break;
            }
        }

        // If no header was read, a default GM_JoinRoom is created and returned.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_JoinRoom()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_JoinTeam */
    private static void WriteGM_JoinTeam(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_JoinTeam))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_JoinTeam), obj.GetType());
        }

        // teamID is always written as field 1, including when it is 0, which gives the two bytes
        // 0x08 0x00.
        uint num = ((PBMessage.GM_JoinTeam)obj).teamID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
    	ProtoWriter.AppendExtensionData((PBMessage.GM_JoinTeam)obj, dest);
    }

    private static object ReadGM_JoinTeam(object obj, ProtoReader source)
    {
        // teamID is the only known field. Everything else is kept for the writer's
        // AppendExtensionData.
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinTeam()), source);
                    }

                    ((PBMessage.GM_JoinTeam)obj).teamID = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_JoinTeam()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_JoinTeam)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_JoinTeam()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_KickOutPlayer */
    private static void WriteGM_KickOutPlayer(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_KickOutPlayer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KickOutPlayer), obj.GetType());
        }

        // kickOutRoleID is an unsigned varint that is always written, followed by any retained
        // unknown fields.
        uint num = ((PBMessage.GM_KickOutPlayer)obj).kickOutRoleID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
    	ProtoWriter.AppendExtensionData((PBMessage.GM_KickOutPlayer)obj, dest);
    }

    private static object ReadGM_KickOutPlayer(object obj, ProtoReader source)
    {
        int num;
        // Field 1 sets kickOutRoleID. If it appears more than once, the last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_KickOutPlayer()), source);
                    }

                    ((PBMessage.GM_KickOutPlayer)obj).kickOutRoleID = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_KickOutPlayer()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_KickOutPlayer)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_KickOutPlayer()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_KillFBRequest */
    private static void WriteGM_KillFBRequest(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_KillFBRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_KillFBRequest), obj.GetType());
        }

        // fbID is signed and written with WriteInt32, so a negative id takes ten bytes on the
        // wire. ReadGM_KillFBRequest reads it back with ReadInt32.
        int num = ((PBMessage.GM_KillFBRequest)obj).fbID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
    	ProtoWriter.AppendExtensionData((PBMessage.GM_KillFBRequest)obj, dest);
    }

    private static object ReadGM_KillFBRequest(object obj, ProtoReader source)
    {
        int num;
        // Field 1 fills fbID, and other numbers become extension data. If there are no fields, a
        // default instance is returned.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_KillFBRequest()), source);
                    }

                    ((PBMessage.GM_KillFBRequest)obj).fbID = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_KillFBRequest()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_KillFBRequest)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_KillFBRequest()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_LearnBluePrint */
    private static void WriteGM_LearnBluePrint(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_LearnBluePrint))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LearnBluePrint), obj.GetType());
        }

        // blueprintID is always written as an unsigned varint in field 1.
        uint num = ((PBMessage.GM_LearnBluePrint)obj).blueprintID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
    	ProtoWriter.AppendExtensionData((PBMessage.GM_LearnBluePrint)obj, dest);
    }

    private static object ReadGM_LearnBluePrint(object obj, ProtoReader source)
    {
        int num;
        // blueprintID is read with ReadUInt32, matching the writer's encoding.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LearnBluePrint()), source);
                    }

                    ((PBMessage.GM_LearnBluePrint)obj).blueprintID = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LearnBluePrint()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_LearnBluePrint)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_LearnBluePrint()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_LearnSecProfession */
    private static void WriteGM_LearnSecProfession(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_LearnSecProfession))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LearnSecProfession), obj.GetType());
        }

        // newproID is always written, so a value of 0 is sent explicitly rather than omitted.
        uint num = ((PBMessage.GM_LearnSecProfession)obj).newproID;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
    	ProtoWriter.AppendExtensionData((PBMessage.GM_LearnSecProfession)obj, dest);
    }

    private static object ReadGM_LearnSecProfession(object obj, ProtoReader source)
    {
        int num;
        // Field 1 fills newproID; the reader creates the instance lazily, as in the other readers.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LearnSecProfession()), source);
                    }

                    ((PBMessage.GM_LearnSecProfession)obj).newproID = source.ReadUInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LearnSecProfession()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_LearnSecProfession)obj);
                    break;
            }
        }

        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_LearnSecProfession()), source);
        }

        return obj;
    }

    /* serialize method for PBMessage.GM_LeaveBattle */
    private static void WriteGM_LeaveBattle(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(PBMessage.GM_LeaveBattle))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_LeaveBattle), obj.GetType());
        }

        // playerType and roleID are both signed and both always written, field 1 first and then
        // field 2.
        int num = ((PBMessage.GM_LeaveBattle)obj).playerType;
        ProtoWriter.WriteFieldHeader((int)1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);

        int roleID = ((PBMessage.GM_LeaveBattle)obj).roleID;
        ProtoWriter.WriteFieldHeader((int)2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleID, dest);
    	// Unknown fields from an earlier ReadGM_LeaveBattle are written after roleID.
    	ProtoWriter.AppendExtensionData((PBMessage.GM_LeaveBattle)obj, dest);
    }

    private static object ReadGM_LeaveBattle(object obj, ProtoReader source)
    {
        int num;
        // Fields 1 and 2 fill playerType and roleID with ReadInt32, mirroring the writer. Other
        // field numbers are preserved as extension data.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LeaveBattle()), source);
                    }

                    ((PBMessage.GM_LeaveBattle)obj).playerType = source.ReadInt32();
                    break;
                case 2:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LeaveBattle()), source);
                    }

                    ((PBMessage.GM_LeaveBattle)obj).roleID = source.ReadInt32();
                    break;
                default:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject((obj = new PBMessage.GM_LeaveBattle()), source);
                    }

                    source.AppendExtensionData((PBMessage.GM_LeaveBattle)obj);
                    break;
            }
        }

        // An empty GM_LeaveBattle message still returns a new instance, never null.
        if (obj == null)
        {
            ProtoReader.NoteObject((obj = new PBMessage.GM_LeaveBattle()), source);
        }

        return obj;
    }
}
