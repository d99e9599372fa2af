/*
 * Converts a set of message classes to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and Read method per message type in this
 * TypeModel subclass. Each writer checks the exact runtime type, writes every field under a fixed
 * field number and wire type, and nests child messages by calling the child type's writer inside
 * StartSubItem and EndSubItem. Each reader loops over field headers and dispatches on the field
 * number. It creates the target object lazily and stores unknown field numbers as extension data,
 * which the matching writer appends again. Nested reads call other Read methods of this class,
 * such as ReadGM_AngelData and ReadGM_Buff. So the field numbers in each Write and Read pair must
 * stay identical.
 */
using System.Collections.Generic;
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Reads a GM_PickAllBlessReturn until ReadFieldHeader returns zero at the end of the message
	/// or sub-item. Field 1 is result, field 2 holds the repeated pos values, field 3 is the nested
	/// angel, and anything else goes to extension data. A non-null value passed in has the fields
	/// merged into it; otherwise an object is created when the first field arrives.
	/// </summary>
	private static object ReadGM_PickAllBlessReturn(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						// Unknown field numbers are not skipped silently: AppendExtensionData
						// consumes the field's bytes and keeps them on the object, so the stream
						// stays aligned for the next header.
						if (value == null)
						{
							// Every branch creates the object on demand and calls NoteObject at
							// once, which registers the new instance with the reader for
							// protobuf-net's object tracking before any nested read runs.
							value = new GM_PickAllBlessReturn();
							ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((IExtensible)(GM_PickAllBlessReturn)value);
					}
					else
					{
						if (value == null)
						{
							value = new GM_PickAllBlessReturn();
							ProtoReader.NoteObject(value, source);
						}
						GM_PickAllBlessReturn message = (GM_PickAllBlessReturn)value;
						// The current angel is passed to ReadGM_AngelData, so a second occurrence
						// of field 3 merges into the same object instead of starting over.
						GM_AngelData current = message.angel;
						SubItemToken token;
						// StartSubItem reads the length prefix and limits the reader to that many
						// bytes; EndSubItem must follow to check that the body was used up and to
						// restore the outer limit.
						token = ProtoReader.StartSubItem(source); GM_AngelData angel = (GM_AngelData)PBMessageSerializer.ReadGM_AngelData(current, source);
						ProtoReader.EndSubItem(token, source);
						// A null result keeps whatever angel the message already had; continue
						// simply moves on to the next header.
						if (angel == null)
						{
							continue;
						}
						message.angel = angel;
					}
				}
				else
				{
					if (value == null)
					{
						value = new GM_PickAllBlessReturn();
						ProtoReader.NoteObject(value, source);
					}
					List<int> pos = ((GM_PickAllBlessReturn)value).pos;
					if (pos == null)
					{
						pos = new List<int>();
					}
					// Field 2 may arrive in either repeated encoding. With a non-String wire type
					// it is unpacked, with one varint per header. TryReadFieldHeader consumes the
					// next header only while it is still field 2. Example: headers 2, 2, 2, 3 add
					// three values and leave field 3 for the outer loop.
					if (source.WireType != WireType.String)
					{
						int repeatedField = source.FieldNumber;
						do
						{
							pos.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(repeatedField));
					}
					else
					{
						// Packed form: one length-delimited block of back-to-back varints;
						// HasSubValue turns false when the block's bytes are exhausted, so a
						// 3-byte block holding 5, 7 and 9 adds three values.
						SubItemToken subItemToken = ProtoReader.StartSubItem(source);
						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							pos.Add(source.ReadInt32());
						}
						ProtoReader.EndSubItem(subItemToken, source);
					}
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PickAllBlessReturn();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PickAllBlessReturn)value).result = source.ReadInt32();
			}
		}
		// An empty message never enters the loop, so an empty instance is made here; together with
		// the branches above, the method always returns an instance.
		if (value == null)
		{
			value = new GM_PickAllBlessReturn();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes GM_PickBless as a single varint field 1. The exact-type comparison sends any subclass
	/// to ThrowUnexpectedSubtype, because this writer only knows the fields declared on
	/// GM_PickBless.
	/// </summary>
	private static void WriteGM_PickBless(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PickBless))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PickBless), value.GetType());
		}
		int pos = ((GM_PickBless)value).pos;
		// The value is written even when it is zero; no default check is made, so every output
		// carries field 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(pos, dest);
		// Fields that an earlier read could not match are written back after the known ones, so a
		// read-then-write round trip keeps them.
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PickBless)value, dest);
	}

	/// <summary>
	/// Mirrors WriteGM_PickBless: field 1 sets pos, a later occurrence overwrites an earlier one,
	/// and any other number goes to extension data.
	/// </summary>
	private static object ReadGM_PickBless(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (value == null)
				{
					value = new GM_PickBless();
					ProtoReader.NoteObject(value, source);
				}
				source.AppendExtensionData((IExtensible)(GM_PickBless)value);
			}
			else
			{
				if (value == null)
				{
					value = new GM_PickBless();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PickBless)value).pos = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PickBless();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes result and pos as fields 1 and 2, then the optional angel as field 3. Unlike
	/// GM_PickAllBlessReturn, pos here is one int32 and not a list.
	/// </summary>
	private static void WriteGM_PickBlessReturn(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PickBlessReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PickBlessReturn), value.GetType());
		}
		// WriteInt32 uses plain varints, so a negative result such as -1 is sign-extended and
		// takes ten bytes on the wire, while small positive codes take one.
		int result = ((GM_PickBlessReturn)value).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		int pos = ((GM_PickBlessReturn)value).pos;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(pos, dest);
		GM_AngelData angel = ((GM_PickBlessReturn)value).angel;
		// A null angel writes no field 3 at all; on reading, the target's angel is then left as it
		// was.
		if (angel != null)
		{
			// Nested messages use the length-delimited wire type. StartSubItem marks where the
			// body begins, WriteGM_AngelData fills it, and EndSubItem writes the body's length, so
			// the three calls must stay in this order.
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(angel, dest);
			PBMessageSerializer.WriteGM_AngelData(angel, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PickBlessReturn)value, dest);
	}

	/// <summary>
	/// Same dispatch as ReadGM_PickAllBlessReturn, except that field 2 is a single int32 and a
	/// repeated occurrence overwrites it.
	/// </summary>
	private static object ReadGM_PickBlessReturn(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (value == null)
						{
							value = new GM_PickBlessReturn();
							ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((IExtensible)(GM_PickBlessReturn)value);
					}
					else
					{
						if (value == null)
						{
							value = new GM_PickBlessReturn();
							ProtoReader.NoteObject(value, source);
						}
						GM_PickBlessReturn message = (GM_PickBlessReturn)value;
						// Handing over the current angel makes repeated field 3 entries merge into
						// one object rather than replace each other.
						GM_AngelData current = message.angel;
						SubItemToken token;
						token = ProtoReader.StartSubItem(source); GM_AngelData angel = (GM_AngelData)PBMessageSerializer.ReadGM_AngelData(current, source);
						ProtoReader.EndSubItem(token, source);
						if (angel == null)
						{
							continue;
						}
						message.angel = angel;
					}
				}
				else
				{
					if (value == null)
					{
						value = new GM_PickBlessReturn();
						ProtoReader.NoteObject(value, source);
					}
					((GM_PickBlessReturn)value).pos = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PickBlessReturn();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PickBlessReturn)value).result = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PickBlessReturn();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes DropID and fbid as fields 1 and 2 with WriteUInt32. A value such as 4000000000 is
	/// encoded as an unsigned varint and comes back unchanged through ReadUInt32.
	/// </summary>
	private static void WriteGM_PickUp(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PickUp))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PickUp), value.GetType());
		}
		uint dropID = ((GM_PickUp)value).DropID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(dropID, dest);
		uint fbid = ((GM_PickUp)value).fbid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(fbid, dest);
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PickUp)value, dest);
	}

	/// <summary>
	/// Reads both fields with ReadUInt32 to match the writer; reading them as int32 would turn
	/// values above int.MaxValue negative.
	/// </summary>
	private static object ReadGM_PickUp(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = new GM_PickUp();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)(GM_PickUp)value);
				}
				else
				{
					if (value == null)
					{
						value = new GM_PickUp();
						ProtoReader.NoteObject(value, source);
					}
					((GM_PickUp)value).fbid = source.ReadUInt32();
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PickUp();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PickUp)value).DropID = source.ReadUInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PickUp();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	private static void WriteGM_PlayerBuffPack(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PlayerBuffPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PlayerBuffPack), value.GetType());
		}
		// count comes from its own member and is written as-is; it is not derived from the buffs
		// list below.
		uint count = ((GM_PlayerBuffPack)value).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(count, dest);
		List<GM_Buff> buffs = ((GM_PlayerBuffPack)value).buffs;
		if (buffs != null)
		{
			List<GM_Buff> list = buffs;
			// Repeated messages are written unpacked: each buff gets its own field 2 header and
			// length-delimited body, so a null or empty list produces no field 2.
			foreach (GM_Buff item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.WriteGM_Buff(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PlayerBuffPack)value, dest);
	}

	/// <summary>
	/// Reads count from field 1 and the buff entries from field 2 and keeps other numbers as
	/// extension data, creating the pack lazily as the other readers do.
	/// </summary>
	private static object ReadGM_PlayerBuffPack(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = new GM_PlayerBuffPack();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)(GM_PlayerBuffPack)value);
				}
				else
				{
					if (value == null)
					{
						value = new GM_PlayerBuffPack();
						ProtoReader.NoteObject(value, source);
					}
					List<GM_Buff> list = ((GM_PlayerBuffPack)value).buffs;
					if (list == null)
					{
						list = new List<GM_Buff>();
					}
					// Each buff is read with a null target, so every element is a new object.
					// TryReadFieldHeader consumes the next header only while it is again field 2.
					// This reads a run of consecutive buffs in one pass, and any buffs that come
					// after other fields are handled by the outer loop.
					int repeatedField = source.FieldNumber;
					do
					{
						List<GM_Buff> target = list;
						SubItemToken token;
						token = ProtoReader.StartSubItem(source); GM_Buff item = (GM_Buff)PBMessageSerializer.ReadGM_Buff(null, source);
						ProtoReader.EndSubItem(token, source);
						target.Add(item);
					}
					while (source.TryReadFieldHeader(repeatedField));
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PlayerBuffPack();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PlayerBuffPack)value).count = source.ReadUInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PlayerBuffPack();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes playerid, level, name and profession as fields 1 to 4. name is the only field that
	/// can be missing: it is skipped when null and otherwise written as a UTF-8 length-delimited
	/// string.
	/// </summary>
	private static void WriteGM_PlayerData(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PlayerData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PlayerData), value.GetType());
		}
		int playerid = ((GM_PlayerData)value).playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(playerid, dest);
		int level = ((GM_PlayerData)value).level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(level, dest);
		string name = ((GM_PlayerData)value).name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		int profession = ((GM_PlayerData)value).profession;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(profession, dest);
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PlayerData)value, dest);
	}

	private static object ReadGM_PlayerData(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (value == null)
							{
								value = new GM_PlayerData();
								ProtoReader.NoteObject(value, source);
							}
							source.AppendExtensionData((IExtensible)(GM_PlayerData)value);
						}
						else
						{
							if (value == null)
							{
								value = new GM_PlayerData();
								ProtoReader.NoteObject(value, source);
							}
							((GM_PlayerData)value).profession = source.ReadInt32();
						}
					}
					else
					{
						if (value == null)
						{
							value = new GM_PlayerData();
							ProtoReader.NoteObject(value, source);
						}
						GM_PlayerData message = (GM_PlayerData)value;
						// A null from ReadString leaves the current name in place instead of
						// clearing it.
						string text = source.ReadString();
						if (text != null)
						{
							message.name = text;
						}
					}
				}
				else
				{
					if (value == null)
					{
						value = new GM_PlayerData();
						ProtoReader.NoteObject(value, source);
					}
					((GM_PlayerData)value).level = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PlayerData();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PlayerData)value).playerid = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PlayerData();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// On the wire the order is count (field 1), then one field 2 entry per GM_PlayerData, then
	/// leftFriendCount (field 3). The reader dispatches on each header, so it does not depend on
	/// this order.
	/// </summary>
	private static void WriteGM_PlayerDataList(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PlayerDataList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PlayerDataList), value.GetType());
		}
		int count = ((GM_PlayerDataList)value).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(count, dest);
		List<GM_PlayerData> datalist = ((GM_PlayerDataList)value).datalist;
		if (datalist != null)
		{
			List<GM_PlayerData> list = datalist;
			foreach (GM_PlayerData item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.WriteGM_PlayerData(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		int leftFriendCount = ((GM_PlayerDataList)value).leftFriendCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(leftFriendCount, dest);
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PlayerDataList)value, dest);
	}

	/// <summary>
	/// Reads count, the player entries and leftFriendCount by field number, and keeps unrecognised
	/// numbers as extension data.
	/// </summary>
	private static object ReadGM_PlayerDataList(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (value == null)
						{
							value = new GM_PlayerDataList();
							ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((IExtensible)(GM_PlayerDataList)value);
					}
					else
					{
						if (value == null)
						{
							value = new GM_PlayerDataList();
							ProtoReader.NoteObject(value, source);
						}
						((GM_PlayerDataList)value).leftFriendCount = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						value = new GM_PlayerDataList();
						ProtoReader.NoteObject(value, source);
					}
					List<GM_PlayerData> list = ((GM_PlayerDataList)value).datalist;
					if (list == null)
					{
						list = new List<GM_PlayerData>();
					}
					// Entries are read one sub-item at a time with a null target; the loop keeps
					// going only while the following header is field 2 again.
					int repeatedField = source.FieldNumber;
					do
					{
						List<GM_PlayerData> target = list;
						SubItemToken token;
						token = ProtoReader.StartSubItem(source); GM_PlayerData item = (GM_PlayerData)PBMessageSerializer.ReadGM_PlayerData(null, source);
						ProtoReader.EndSubItem(token, source);
						target.Add(item);
					}
					while (source.TryReadFieldHeader(repeatedField));
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PlayerDataList();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PlayerDataList)value).count = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PlayerDataList();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes playerid, count and then every friend as its own field 3 sub-message; a null friends
	/// list writes no field 3.
	/// </summary>
	private static void WriteGM_PlayerFriendPack(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PlayerFriendPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PlayerFriendPack), value.GetType());
		}
		int playerid = ((GM_PlayerFriendPack)value).playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(playerid, dest);
		int count = ((GM_PlayerFriendPack)value).count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(count, dest);
		List<GM_Friend> friends = ((GM_PlayerFriendPack)value).friends;
		if (friends != null)
		{
			List<GM_Friend> list = friends;
			foreach (GM_Friend item in list)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.WriteGM_Friend(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PlayerFriendPack)value, dest);
	}

	/// <summary>
	/// Reads playerid from field 1, count from field 2 and friends from field 3, keeping other
	/// numbers as extension data.
	/// </summary>
	private static object ReadGM_PlayerFriendPack(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (value == null)
						{
							value = new GM_PlayerFriendPack();
							ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((IExtensible)(GM_PlayerFriendPack)value);
					}
					else
					{
						if (value == null)
						{
							value = new GM_PlayerFriendPack();
							ProtoReader.NoteObject(value, source);
						}
						List<GM_Friend> list = ((GM_PlayerFriendPack)value).friends;
						if (list == null)
						{
							list = new List<GM_Friend>();
						}
						// Each GM_Friend is read into a fresh object, and consecutive field 3
						// headers are consumed here rather than by the outer loop.
						int repeatedField = source.FieldNumber;
						do
						{
							List<GM_Friend> target = list;
							SubItemToken token;
							token = ProtoReader.StartSubItem(source); GM_Friend item = (GM_Friend)PBMessageSerializer.ReadGM_Friend(null, source);
							ProtoReader.EndSubItem(token, source);
							target.Add(item);
						}
						while (source.TryReadFieldHeader(repeatedField));
					}
				}
				else
				{
					if (value == null)
					{
						value = new GM_PlayerFriendPack();
						ProtoReader.NoteObject(value, source);
					}
					((GM_PlayerFriendPack)value).count = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PlayerFriendPack();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PlayerFriendPack)value).playerid = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PlayerFriendPack();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes roleId as field 1, then each mail as a separate length-delimited field 2 entry
	/// through WriteGM_Mail.
	/// </summary>
	private static void WriteGM_PlayerMailPack(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_PlayerMailPack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_PlayerMailPack), value.GetType());
		}
		int roleId = ((GM_PlayerMailPack)value).roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleId, dest);
		List<GM_Mail> mails = ((GM_PlayerMailPack)value).mails;
		if (mails != null)
		{
			List<GM_Mail> list = mails;
			foreach (GM_Mail item in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				PBMessageSerializer.WriteGM_Mail(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)(GM_PlayerMailPack)value, dest);
	}

	/// <summary>
	/// Reads roleId from field 1 and mail entries from field 2, and keeps anything else as
	/// extension data.
	/// </summary>
	private static object ReadGM_PlayerMailPack(object value, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (value == null)
					{
						value = new GM_PlayerMailPack();
						ProtoReader.NoteObject(value, source);
					}
					source.AppendExtensionData((IExtensible)(GM_PlayerMailPack)value);
				}
				else
				{
					if (value == null)
					{
						value = new GM_PlayerMailPack();
						ProtoReader.NoteObject(value, source);
					}
					List<GM_Mail> list = ((GM_PlayerMailPack)value).mails;
					if (list == null)
					{
						list = new List<GM_Mail>();
					}
					// Each GM_Mail is read with a null target, and the loop continues only while
					// the next header is still field 2.
					int repeatedField = source.FieldNumber;
					do
					{
						List<GM_Mail> target = list;
						SubItemToken token;
						token = ProtoReader.StartSubItem(source); GM_Mail item = (GM_Mail)PBMessageSerializer.ReadGM_Mail(null, source);
						ProtoReader.EndSubItem(token, source);
						target.Add(item);
					}
					while (source.TryReadFieldHeader(repeatedField));
				}
			}
			else
			{
				if (value == null)
				{
					value = new GM_PlayerMailPack();
					ProtoReader.NoteObject(value, source);
				}
				((GM_PlayerMailPack)value).roleId = source.ReadInt32();
			}
		}
		if (value == null)
		{
			value = new GM_PlayerMailPack();
			ProtoReader.NoteObject(value, source);
		}
		return value;
	}

	/// <summary>
	/// Writes mountId and createTime as int32 varints in fields 1 and 2, with both always present,
	/// followed by any stored extension data.
	/// </summary>
	private static void WriteGM_playerMounts(object value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GM_playerMounts))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_playerMounts), value.GetType());
		}
		int mountId = ((GM_playerMounts)value).mountId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(mountId, dest);
		int createTime = ((GM_playerMounts)value).createTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(createTime, dest);
		ProtoWriter.AppendExtensionData((IExtensible)(GM_playerMounts)value, dest);
	}
}
