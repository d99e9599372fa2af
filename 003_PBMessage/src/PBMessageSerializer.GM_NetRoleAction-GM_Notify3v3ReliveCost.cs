/*
 * Converts eight PBMessage types to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. Each type has a Write method that rejects any runtime type other
 * than the exact class, writes the known fields in ascending tag order, and then appends any
 * extension data. Its matching Read method loops over field headers until the message ends. It
 * creates the instance when the first field arrives, or at the end if none came, and assigns each
 * value it decodes. GM_NewReadyPlayer nests a GM_PlayerReady as a length-delimited sub-item
 * through WriteGM_PlayerReady and ReadGM_PlayerReady. Some fields are always written, while others
 * are skipped when they are zero, null or empty.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Rejects any type other than exactly GM_NetRoleAction, subclasses included, because only this
	/// class's fields are written below and a subclass's extra state would be lost without notice.
	/// </summary>
	private static void WriteGM_NetRoleAction(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_NetRoleAction))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NetRoleAction), ((object)obj).GetType());
		// Fields 1 to 10 are written even when they are zero, so every encoded message carries
		// them. For example, id 0 becomes header byte 0x08 ((1<<3)|0 for Variant) followed by
		// 0x00.
		int f0 = ((global::PBMessage.GM_NetRoleAction)obj).id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f0, writer);
		int f1 = ((global::PBMessage.GM_NetRoleAction)obj).motionType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f1, writer);
		int f2 = ((global::PBMessage.GM_NetRoleAction)obj).motionState;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f2, writer);
		float f3 = ((global::PBMessage.GM_NetRoleAction)obj).posX;
		// Floats use Fixed32, so each takes 4 bytes whatever its value. Tag 4 gives header byte
		// (4<<3)|5 = 0x25.
		ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(f3, writer);
		float f4 = ((global::PBMessage.GM_NetRoleAction)obj).posY;
		ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(f4, writer);
		float f5 = ((global::PBMessage.GM_NetRoleAction)obj).vecX;
		ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(f5, writer);
		float f6 = ((global::PBMessage.GM_NetRoleAction)obj).vecY;
		ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(f6, writer);
		long f7 = ((global::PBMessage.GM_NetRoleAction)obj).time;
		// time is a signed 64-bit varint. Under protobuf varint encoding, a negative value takes
		// ten bytes, while small positive values take one or two.
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt64(f7, writer);
		int f8 = ((global::PBMessage.GM_NetRoleAction)obj).sceneID;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f8, writer);
		int f9 = ((global::PBMessage.GM_NetRoleAction)obj).type;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f9, writer);
		uint f10 = ((global::PBMessage.GM_NetRoleAction)obj).fbid;
		// Fields 11 to 14 are omitted when they are 0. On read, an absent field leaves the
		// property as the new object already had it, so 0 survives a round trip only if the object
		// starts at 0.
		if (f10 != (uint)0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(f10, writer);
		}
		uint f11 = ((global::PBMessage.GM_NetRoleAction)obj).hp;
		if (f11 != (uint)0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(f11, writer);
		}
		uint f12 = ((global::PBMessage.GM_NetRoleAction)obj).hpnow;
		if (f12 != (uint)0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(f12, writer);
		}
		uint f13 = ((global::PBMessage.GM_NetRoleAction)obj).professionalid;
		if (f13 != (uint)0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(f13, writer);
		}
		// name is skipped when it is null or empty. The reader then never assigns it, so null and
		// "" cannot be told apart after a round trip.
		string f14 = ((global::PBMessage.GM_NetRoleAction)obj).name;
		if (f14 != null)
		{
			if (f14 != @"")
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				ProtoWriter.WriteString(f14, writer);
			}
		}
		// Writes any fields the object kept from an earlier read that this class doesn't know,
		// after the known ones, so they pass through unchanged.
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_NetRoleAction)obj, writer);
	}
	/// <summary>
	/// obj is either null or an existing instance to merge into. The loop ends when ReadFieldHeader
	/// returns 0 or less, which marks the end of the message or of the enclosing sub-item.
	/// </summary>
	private static object ReadGM_NetRoleAction(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				// A tag that matches no case goes to the object's extension store, which consumes
				// the field's payload so the next header read lines up. The break leads to the
				// same continue as every other case.
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_NetRoleAction)obj);
					break;
				// Every case creates and registers the instance only if none exists yet. A tag
				// that repeats overwrites the earlier value, so the last one wins.
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).id = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).motionType = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).motionState = reader.ReadInt32();
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).posX = reader.ReadSingle();
					continue;
				case 5:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).posY = reader.ReadSingle();
					continue;
				case 6:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).vecX = reader.ReadSingle();
					continue;
				case 7:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).vecY = reader.ReadSingle();
					continue;
				case 8:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).time = reader.ReadInt64();
					continue;
				case 9:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).sceneID = reader.ReadInt32();
					continue;
				case 10:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).type = reader.ReadInt32();
					continue;
				case 11:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).fbid = reader.ReadUInt32();
					continue;
				case 12:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).hp = reader.ReadUInt32();
					continue;
				case 13:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).hpnow = reader.ReadUInt32();
					continue;
				case 14:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					((global::PBMessage.GM_NetRoleAction)obj).professionalid = reader.ReadUInt32();
					continue;
				case 15:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
					// The null check keeps any existing name when the reader returns no string.
					string f14 = reader.ReadString();
					if (f14 != null)
						((global::PBMessage.GM_NetRoleAction)obj).name = f14;
					continue;
			}
			// Both the break from the default case and any fallthrough reach here, and the loop
			// reads the next header.
			continue;
		}
		// A message with no fields at all still yields a fresh default instance rather than null
		// when none was passed in.
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_NetRoleAction(), reader);
		return obj;
	}
	/// <summary>
	/// Writes a message id, its content, a tag and a send_time.
	/// </summary>
	private static void WriteGM_NewMessage(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_NewMessage))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NewMessage), ((object)obj).GetType());
		long f0 = ((global::PBMessage.GM_NewMessage)obj).id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(f0, writer);
		// content is written whenever it is non-null, even when empty. An empty string produces
		// header 0x12 ((2<<3)|2 for String) and a length byte of 0. Unlike name in
		// GM_NetRoleAction, this keeps "" distinct from null.
		string f1 = ((global::PBMessage.GM_NewMessage)obj).content;
		if (f1 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(f1, writer);
		}
		// tag is written unconditionally between the two strings, so the field order on the wire
		// follows the tag numbers 1, 2, 3, 4.
		int f2 = ((global::PBMessage.GM_NewMessage)obj).tag;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f2, writer);
		string f3 = ((global::PBMessage.GM_NewMessage)obj).send_time;
		if (f3 != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(f3, writer);
		}
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_NewMessage)obj, writer);
	}
	/// <summary>
	/// Reads the four GM_NewMessage fields with the same lazy-create loop. The two string fields
	/// are assigned only when the reader returns a non-null string.
	/// </summary>
	private static object ReadGM_NewMessage(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_NewMessage)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
					((global::PBMessage.GM_NewMessage)obj).id = reader.ReadInt64();
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
					string f1 = reader.ReadString();
					if (f1 != null)
						((global::PBMessage.GM_NewMessage)obj).content = f1;
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
					((global::PBMessage.GM_NewMessage)obj).tag = reader.ReadInt32();
					continue;
				case 4:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
					string f3 = reader.ReadString();
					if (f3 != null)
						((global::PBMessage.GM_NewMessage)obj).send_time = f3;
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewMessage(), reader);
		return obj;
	}
	private static void WriteGM_NewReadyPlayer(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_NewReadyPlayer))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NewReadyPlayer), ((object)obj).GetType());
		// A null newplayer writes nothing. Otherwise StartSubItem and EndSubItem bracket the
		// nested write so the sub-message's length prefix is emitted, and the two calls must be
		// paired with the token StartSubItem returns.
		global::PBMessage.GM_PlayerReady f0 = ((global::PBMessage.GM_NewReadyPlayer)obj).newplayer;
		if (f0 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token1 = ProtoWriter.StartSubItem(f0, writer);
			WriteGM_PlayerReady(f0, writer);
			ProtoWriter.EndSubItem(token1, writer);
		}
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_NewReadyPlayer)obj, writer);
	}
	/// <summary>
	/// Reads GM_NewReadyPlayer. Its only known field, tag 1, is a nested GM_PlayerReady.
	/// </summary>
	private static object ReadGM_NewReadyPlayer(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewReadyPlayer(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_NewReadyPlayer)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewReadyPlayer(), reader);
					// The current newplayer, possibly null, is passed as the target. This lets the
					// nested reader fill an existing object instead of allocating a new one.
					var f0 = ((global::PBMessage.GM_NewReadyPlayer)(object)obj).newplayer;
					// The token limits the reader to the sub-item's length, so the nested loop's
					// ReadFieldHeader returns 0 at its end rather than reading into the outer
					// message.
					SubItemToken token0 = ProtoReader.StartSubItem(reader);
					global::PBMessage.GM_PlayerReady f1 = (global::PBMessage.GM_PlayerReady)ReadGM_PlayerReady(f0, reader);
					ProtoReader.EndSubItem(token0, reader);
					// newplayer is replaced only when the nested read produced an object.
					if (f1 != null)
						((global::PBMessage.GM_NewReadyPlayer)(object)obj).newplayer = f1;
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewReadyPlayer(), reader);
		return obj;
	}
	private static void WriteGM_NewSkillNotify(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_NewSkillNotify))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NewSkillNotify), ((object)obj).GetType());
		// skillid and skilllevel are always written. pos at tag 3 is omitted when it is 0.
		int f0 = ((global::PBMessage.GM_NewSkillNotify)obj).skillid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f0, writer);
		int f1 = ((global::PBMessage.GM_NewSkillNotify)obj).skilllevel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f1, writer);
		int f2 = ((global::PBMessage.GM_NewSkillNotify)obj).pos;
		if (f2 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(f2, writer);
		}
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_NewSkillNotify)obj, writer);
	}
	/// <summary>
	/// Reads GM_NewSkillNotify's three int fields. An absent pos leaves the property as the new
	/// object had it.
	/// </summary>
	private static object ReadGM_NewSkillNotify(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewSkillNotify(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_NewSkillNotify)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewSkillNotify(), reader);
					((global::PBMessage.GM_NewSkillNotify)obj).skillid = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewSkillNotify(), reader);
					((global::PBMessage.GM_NewSkillNotify)obj).skilllevel = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewSkillNotify(), reader);
					((global::PBMessage.GM_NewSkillNotify)obj).pos = reader.ReadInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_NewSkillNotify(), reader);
		return obj;
	}
	private static void WriteGM_NofifyViewState(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_NofifyViewState))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_NofifyViewState), ((object)obj).GetType());
		// The boolean is a varint of 0 or 1 and is always written. place is skipped when it is 0,
		// and roleid is always written.
		bool f0 = ((global::PBMessage.GM_NofifyViewState)obj).isview;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(f0, writer);
		int f1 = ((global::PBMessage.GM_NofifyViewState)obj).place;
		if (f1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(f1, writer);
		}
		int f2 = ((global::PBMessage.GM_NofifyViewState)obj).roleid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f2, writer);
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_NofifyViewState)obj, writer);
	}
	/// <summary>
	/// Reads isview, place and roleid by tag. Fields may arrive in any order, since each case sets
	/// only its own property.
	/// </summary>
	private static object ReadGM_NofifyViewState(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NofifyViewState(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_NofifyViewState)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NofifyViewState(), reader);
					((global::PBMessage.GM_NofifyViewState)obj).isview = reader.ReadBoolean();
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NofifyViewState(), reader);
					((global::PBMessage.GM_NofifyViewState)obj).place = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_NofifyViewState(), reader);
					((global::PBMessage.GM_NofifyViewState)obj).roleid = reader.ReadInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_NofifyViewState(), reader);
		return obj;
	}
	private static void WriteGM_Notify_FBNotired(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_Notify_FBNotired))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Notify_FBNotired), ((object)obj).GetType());
		// Both fields are optional. An object with objectid and gold both 0 encodes to nothing but
		// its extension data, which can be zero bytes. Reading that back still creates an instance
		// through the final null check.
		int f0 = ((global::PBMessage.GM_Notify_FBNotired)obj).objectid;
		if (f0 != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(f0, writer);
		}
		int f1 = ((global::PBMessage.GM_Notify_FBNotired)obj).gold;
		if (f1 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(f1, writer);
		}
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_Notify_FBNotired)obj, writer);
	}
	/// <summary>
	/// Reads objectid and gold. A missing field leaves the constructor's value in place.
	/// </summary>
	private static object ReadGM_Notify_FBNotired(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_FBNotired(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_Notify_FBNotired)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_FBNotired(), reader);
					((global::PBMessage.GM_Notify_FBNotired)obj).objectid = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_FBNotired(), reader);
					((global::PBMessage.GM_Notify_FBNotired)obj).gold = reader.ReadInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_FBNotired(), reader);
		return obj;
	}
	private static void WriteGM_Notify_KickOut(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_Notify_KickOut))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Notify_KickOut), ((object)obj).GetType());
		// teamID is an unsigned varint and is always written. For example, 300 becomes header 0x08
		// and then bytes 0xAC 0x02 (low seven bits 0x2C with the continuation bit set, then 300>>7
		// = 2).
		uint f0 = ((global::PBMessage.GM_Notify_KickOut)obj).teamID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(f0, writer);
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_Notify_KickOut)obj, writer);
	}
	/// <summary>
	/// Reads teamID with ReadUInt32, which matches the unsigned varint the writer emits.
	/// </summary>
	private static object ReadGM_Notify_KickOut(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_KickOut(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_Notify_KickOut)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_KickOut(), reader);
					((global::PBMessage.GM_Notify_KickOut)obj).teamID = reader.ReadUInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_KickOut(), reader);
		return obj;
	}
	private static void WriteGM_Notify_Queen_Login(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_Notify_Queen_Login))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Notify_Queen_Login), ((object)obj).GetType());
		// roleID is always written, so even 0 costs two bytes: header 0x08 and value 0x00.
		int f0 = ((global::PBMessage.GM_Notify_Queen_Login)obj).roleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f0, writer);
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_Notify_Queen_Login)obj, writer);
	}
	/// <summary>
	/// Reads the single roleID field. Any other tag is kept as extension data.
	/// </summary>
	private static object ReadGM_Notify_Queen_Login(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_Queen_Login(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_Notify_Queen_Login)obj);
					break;
				case 1:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_Queen_Login(), reader);
					((global::PBMessage.GM_Notify_Queen_Login)obj).roleID = reader.ReadInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify_Queen_Login(), reader);
		return obj;
	}
	private static void WriteGM_Notify3v3ReliveCost(object obj, ProtoWriter writer)
	{
		if ((object)((object)obj).GetType() != (object)typeof(global::PBMessage.GM_Notify3v3ReliveCost))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Notify3v3ReliveCost), ((object)obj).GetType());
		// cost is written under tag 2, and no tag 1 exists here. The header byte is (2<<3)|0 =
		// 0x10.
		int f0 = ((global::PBMessage.GM_Notify3v3ReliveCost)obj).cost;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(f0, writer);
		ProtoWriter.AppendExtensionData((global::PBMessage.GM_Notify3v3ReliveCost)obj, writer);
	}
	private static object ReadGM_Notify3v3ReliveCost(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
				default:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify3v3ReliveCost(), reader);
					reader.AppendExtensionData((global::PBMessage.GM_Notify3v3ReliveCost)obj);
					break;
				// Only tag 2 maps to cost. A field arriving under tag 1 falls to the default case
				// and ends up in extension data, leaving cost unset.
				case 2:
					if (obj == null)
						ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify3v3ReliveCost(), reader);
					((global::PBMessage.GM_Notify3v3ReliveCost)obj).cost = reader.ReadInt32();
					continue;
			}
			continue;
		}
		if (obj == null)
			ProtoReader.NoteObject(obj = new global::PBMessage.GM_Notify3v3ReliveCost(), reader);
		return obj;
	}
}
