/*
 * Hand-written protobuf-net serialization routines for a group of message classes, working in
 * Write/Read pairs. Each Write method checks the exact runtime type, writes every scalar field
 * with its fixed field number and wire type in a set order, and ends with any extension data the
 * object carries. Each Read method loops over field headers and dispatches on the field number.
 * Unknown numbers are stored as extension data so a later Write re-emits them. The target object
 * is created only when first needed and registered with the reader through NoteObject, and nested
 * GM_BattleRoleInfo entries pass through sub-item tokens to WriteGM_BattleRoleInfo and
 * ReadGM_BattleRoleInfo.
 */
using System;
using ProtoBuf.Meta;
#pragma warning disable CS1591, CS0612, CS1573

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes ActivityId as field 1, then the extension data. Nothing is skipped for default
	/// values, so an ActivityId of 0 still writes one header byte and one value byte.
	/// </summary>
	private static void WriteGM_NotifyHasGiftBag(object obj, ProtoBuf.ProtoWriter writer)
	{
		// The comparison is on the exact type, so a subclass of GM_NotifyHasGiftBag is rejected
		// through ThrowUnexpectedSubtype instead of being written with the base layout.
		if (obj.GetType() != typeof(PBMessage.GM_NotifyHasGiftBag))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyHasGiftBag), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifyHasGiftBag)obj).ActivityId;
		// Under protobuf's int32 varint rule a negative value is sign-extended to 64 bits, so -1
		// takes ten bytes after the header, while 5 takes one.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		// Extension data goes after the known fields, so fields from a newer sender that were kept
		// on read are passed on unchanged.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyHasGiftBag)obj, writer);
	}
	/// <summary>
	/// obj is either an existing instance to merge into or null. Each Read method returns the
	/// instance it filled, creating one if none was given. The loop ends when ReadFieldHeader
	/// returns 0 at the end of the message or sub-item.
	/// </summary>
	private static object ReadGM_NotifyHasGiftBag(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// Every field number other than 1 is treated as unknown and kept rather than
			// discarded.
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyHasGiftBag();
					// NoteObject registers the new instance with the reader immediately after
					// creation, before any field is assigned to it.
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				// The raw field is copied into the object's extension store, where
				// WriteGM_NotifyHasGiftBag later appends it again.
				reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyHasGiftBag)obj);
				continue;
			}
			// If field 1 appears twice, the second value overwrites the first, because each
			// occurrence is a plain assignment.
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyHasGiftBag();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyHasGiftBag)obj).ActivityId = reader.ReadInt32();
		}
		// A message with no fields at all still returns a new default instance, so the caller
		// never receives null from this path.
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyHasGiftBag();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes four int32 fields in order: type as 1, value as 2, roleid as 3 and CharacterType as
	/// 4, each as a varint.
	/// </summary>
	private static void WriteGM_NotifyHPMPChange(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyHPMPChange))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyHPMPChange), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifyHPMPChange)obj).type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = ((PBMessage.GM_NotifyHPMPChange)obj).value;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = ((PBMessage.GM_NotifyHPMPChange)obj).roleid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		int num4 = ((PBMessage.GM_NotifyHPMPChange)obj).CharacterType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyHPMPChange)obj, writer);
	}
	/// <summary>
	/// Same pattern as ReadGM_NotifyHasGiftBag, extended to four known field numbers. Fields may
	/// arrive in any order.
	/// </summary>
	private static object ReadGM_NotifyHPMPChange(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// The nested inequality tests work as a switch. Every branch except field 1 ends in
			// continue, so only field 1 reaches the assignment at the bottom of the loop. For
			// example, header 3 passes the tests for 1 and 2, fails the test for 3, sets roleid
			// and continues.
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (obj == null)
							{
								obj = new PBMessage.GM_NotifyHPMPChange();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyHPMPChange)obj);
							continue;
						}
						if (obj == null)
						{
							obj = new PBMessage.GM_NotifyHPMPChange();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						((PBMessage.GM_NotifyHPMPChange)obj).CharacterType = reader.ReadInt32();
						// Without this continue, control would fall through into the roleid branch
						// and read a second value for the same field.
						continue;
					}
					if (obj == null)
					{
						obj = new PBMessage.GM_NotifyHPMPChange();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_NotifyHPMPChange)obj).roleid = reader.ReadInt32();
					continue;
				}
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyHPMPChange();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((PBMessage.GM_NotifyHPMPChange)obj).value = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyHPMPChange();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyHPMPChange)obj).type = reader.ReadInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyHPMPChange();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Same single-field shape as the gift-bag pair, carrying result as field 1 int32.
	/// </summary>
	private static void WriteGM_NotifyIllegalMsg(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyIllegalMsg))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyIllegalMsg), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifyIllegalMsg)obj).result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyIllegalMsg)obj, writer);
	}
	private static object ReadGM_NotifyIllegalMsg(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyIllegalMsg();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyIllegalMsg)obj);
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyIllegalMsg();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyIllegalMsg)obj).result = reader.ReadInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyIllegalMsg();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes roleID, teamID, level and chapterID as uint32 varints (fields 1, 2, 4 and 5), with
	/// name as the length-delimited field 3 between them.
	/// </summary>
	private static void WriteGM_NotifyPlayerJoin(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyPlayerJoin))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyPlayerJoin), obj.GetType());
		}
		uint num = ((PBMessage.GM_NotifyPlayerJoin)obj).roleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// An unsigned varint needs no sign extension. For example, 300 takes two bytes (0xAC
		// 0x02).
		ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		uint num2 = ((PBMessage.GM_NotifyPlayerJoin)obj).teamID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		string text = ((PBMessage.GM_NotifyPlayerJoin)obj).name;
		// A null name leaves out field 3 entirely. An empty string still writes the header and a
		// zero length, so the reader can tell the two cases apart.
		if (text != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(text, writer);
		}
		uint num3 = ((PBMessage.GM_NotifyPlayerJoin)obj).level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num3, writer);
		uint num4 = ((PBMessage.GM_NotifyPlayerJoin)obj).chapterID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num4, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyPlayerJoin)obj, writer);
	}
	/// <summary>
	/// Dispatches five field numbers. Field 3 is the only string field here.
	/// </summary>
	private static object ReadGM_NotifyPlayerJoin(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (obj == null)
								{
									obj = new PBMessage.GM_NotifyPlayerJoin();
									ProtoBuf.ProtoReader.NoteObject(obj, reader);
								}
								reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyPlayerJoin)obj);
								continue;
							}
							if (obj == null)
							{
								obj = new PBMessage.GM_NotifyPlayerJoin();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							((PBMessage.GM_NotifyPlayerJoin)obj).chapterID = reader.ReadUInt32();
							continue;
						}
						if (obj == null)
						{
							obj = new PBMessage.GM_NotifyPlayerJoin();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						((PBMessage.GM_NotifyPlayerJoin)obj).level = reader.ReadUInt32();
						continue;
					}
					if (obj == null)
					{
						obj = new PBMessage.GM_NotifyPlayerJoin();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					string text = reader.ReadString();
					// Only a non-null result replaces name, so a name already on a merged instance
					// is kept otherwise.
					if (text != null)
					{
						((PBMessage.GM_NotifyPlayerJoin)obj).name = text;
					}
					continue;
				}
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyPlayerJoin();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((PBMessage.GM_NotifyPlayerJoin)obj).teamID = reader.ReadUInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyPlayerJoin();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyPlayerJoin)obj).roleID = reader.ReadUInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyPlayerJoin();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes fbid as field 1 and roleID as field 2, both uint32 varints.
	/// </summary>
	private static void WriteGM_NotifyQuit(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyQuit))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyQuit), obj.GetType());
		}
		uint num = ((PBMessage.GM_NotifyQuit)obj).fbid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		uint num2 = ((PBMessage.GM_NotifyQuit)obj).roleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num2, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyQuit)obj, writer);
	}
	/// <summary>
	/// Two known fields. Anything else becomes extension data, as in the other readers.
	/// </summary>
	private static object ReadGM_NotifyQuit(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_NotifyQuit();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyQuit)obj);
					continue;
				}
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyQuit();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((PBMessage.GM_NotifyQuit)obj).roleID = reader.ReadUInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyQuit();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyQuit)obj).fbid = reader.ReadUInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyQuit();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Field numbering here starts at 2, and field 1 is never written. posx and posy use Fixed32,
	/// so each always takes four bytes. Each fullInfo element is written as its own field-13 entry.
	/// </summary>
	private static void WriteGM_NotifyRelive(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyRelive))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyRelive), obj.GetType());
		}
		uint num = ((PBMessage.GM_NotifyRelive)obj).roleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		float num2 = ((PBMessage.GM_NotifyRelive)obj).posx;
		// The Fixed32 wire type must match WriteSingle, and on read it must match ReadSingle.
		// Mixing it with Variant would corrupt the stream.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(num2, writer);
		float num3 = ((PBMessage.GM_NotifyRelive)obj).posy;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, writer);
		ProtoBuf.ProtoWriter.WriteSingle(num3, writer);
		System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo> fullInfo = ((PBMessage.GM_NotifyRelive)obj).fullInfo;
		// A null list and an empty list give the same output, because neither produces any
		// field-13 entries.
		if (fullInfo != null)
		{
			System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo> list = fullInfo;
			foreach (PBMessage.GM_BattleRoleInfo item in list)
			{
				// Repeated messages are not packed. Each element gets its own header, so three
				// elements produce three field-13 headers.
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so the length prefix covers
				// exactly the bytes that WriteGM_BattleRoleInfo produces. The token must be handed
				// back to EndSubItem for that same item.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteGM_BattleRoleInfo(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyRelive)obj, writer);
	}
	/// <summary>
	/// Reads roleID, posx, posy and the repeated fullInfo entries. A field 1 in the input is
	/// unknown here and is stored as extension data.
	/// </summary>
	private static object ReadGM_NotifyRelive(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 2)
			{
				if (fieldNumber != 3)
				{
					if (fieldNumber != 4)
					{
						if (fieldNumber != 13)
						{
							if (obj == null)
							{
								obj = new PBMessage.GM_NotifyRelive();
								ProtoBuf.ProtoReader.NoteObject(obj, reader);
							}
							reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyRelive)obj);
							continue;
						}
						if (obj == null)
						{
							obj = new PBMessage.GM_NotifyRelive();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						// New elements are added to the list that fullInfo already holds, so
						// separate runs of field 13 accumulate rather than replace one another.
						System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo> list = ((PBMessage.GM_NotifyRelive)obj).fullInfo;
						if (list == null)
						{
							list = new System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo>();
						}
						// This captures 13, so TryReadFieldHeader takes in consecutive field-13
						// headers directly. For example, three adjacent entries are read in one
						// pass of the inner loop. A different header stops the loop and is left
						// for the outer ReadFieldHeader.
						int fieldNumber2 = reader.FieldNumber;
						System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo> list2;
						while (true)
						{
							list2 = list;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes ReadGM_BattleRoleInfo create a fresh element for
							// every entry instead of merging into an existing one.
							PBMessage.GM_BattleRoleInfo item = (PBMessage.GM_BattleRoleInfo)ReadGM_BattleRoleInfo(null, reader);
							// EndSubItem must follow the nested read with its matching token so
							// the reader returns to the outer message at the right position.
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list2.Add(item);
							if (!reader.TryReadFieldHeader(fieldNumber2))
							{
								break;
							}
						}
						continue;
					}
					if (obj == null)
					{
						obj = new PBMessage.GM_NotifyRelive();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_NotifyRelive)obj).posy = reader.ReadSingle();
					continue;
				}
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyRelive();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((PBMessage.GM_NotifyRelive)obj).posx = reader.ReadSingle();
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyRelive();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyRelive)obj).roleID = reader.ReadUInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyRelive();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes cost as field 1 int32. A negative cost would take ten bytes, as described for
	/// ActivityId.
	/// </summary>
	private static void WriteGM_NotifyReliveFee(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyReliveFee))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyReliveFee), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifyReliveFee)obj).cost;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyReliveFee)obj, writer);
	}
	/// <summary>
	/// Same single-field reader pattern, assigning cost.
	/// </summary>
	private static object ReadGM_NotifyReliveFee(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyReliveFee();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyReliveFee)obj);
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyReliveFee();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyReliveFee)obj).cost = reader.ReadInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyReliveFee();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes roleID as field 1 uint32 varint.
	/// </summary>
	private static void WriteGM_NotifyRoleReady(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyRoleReady))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyRoleReady), obj.GetType());
		}
		uint num = ((PBMessage.GM_NotifyRoleReady)obj).roleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyRoleReady)obj, writer);
	}
	/// <summary>
	/// Same single-field reader pattern, assigning roleID with ReadUInt32.
	/// </summary>
	private static object ReadGM_NotifyRoleReady(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyRoleReady();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyRoleReady)obj);
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyRoleReady();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyRoleReady)obj).roleID = reader.ReadUInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyRoleReady();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes successId as field 1 int32.
	/// </summary>
	private static void WriteGM_NotifySuccessComplete(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifySuccessComplete))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifySuccessComplete), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifySuccessComplete)obj).successId;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifySuccessComplete)obj, writer);
	}
	/// <summary>
	/// Same single-field reader pattern, assigning successId.
	/// </summary>
	private static object ReadGM_NotifySuccessComplete(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifySuccessComplete();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifySuccessComplete)obj);
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifySuccessComplete();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifySuccessComplete)obj).successId = reader.ReadInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifySuccessComplete();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes bigwaveid and smallwaveid as int32 fields 1 and 2, and isbigwavestartorend as field
	/// 3.
	/// </summary>
	private static void WriteGM_NotifyWaveInfo(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NotifyWaveInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NotifyWaveInfo), obj.GetType());
		}
		int num = ((PBMessage.GM_NotifyWaveInfo)obj).bigwaveid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num, writer);
		int num2 = ((PBMessage.GM_NotifyWaveInfo)obj).smallwaveid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		bool num3 = ((PBMessage.GM_NotifyWaveInfo)obj).isbigwavestartorend;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		// A bool is written as a one-byte varint, 0 or 1, and false is still written.
		ProtoBuf.ProtoWriter.WriteBoolean(num3, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyWaveInfo)obj, writer);
	}
	/// <summary>
	/// Three known fields. Field 3 goes through ReadBoolean.
	/// </summary>
	private static object ReadGM_NotifyWaveInfo(object obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (obj == null)
						{
							obj = new PBMessage.GM_NotifyWaveInfo();
							ProtoBuf.ProtoReader.NoteObject(obj, reader);
						}
						reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NotifyWaveInfo)obj);
						continue;
					}
					if (obj == null)
					{
						obj = new PBMessage.GM_NotifyWaveInfo();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_NotifyWaveInfo)obj).isbigwavestartorend = reader.ReadBoolean();
					continue;
				}
				if (obj == null)
				{
					obj = new PBMessage.GM_NotifyWaveInfo();
					ProtoBuf.ProtoReader.NoteObject(obj, reader);
				}
				((PBMessage.GM_NotifyWaveInfo)obj).smallwaveid = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_NotifyWaveInfo();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			((PBMessage.GM_NotifyWaveInfo)obj).bigwaveid = reader.ReadInt32();
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_NotifyWaveInfo();
			ProtoBuf.ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes five fields: typeid as an int64 varint in field 1, then objectnum, flag, subkind and
	/// npcid as int32 varints in fields 2 to 5.
	/// </summary>
	private static void WriteGM_NpcShop_BuyObjectPack(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_NpcShop_BuyObjectPack))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NpcShop_BuyObjectPack), obj.GetType());
		}
		long num = ((PBMessage.GM_NpcShop_BuyObjectPack)obj).typeid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// An int64 varint grows with magnitude. For example, 2^40 needs 41 bits, so it takes six
		// bytes after the header.
		ProtoBuf.ProtoWriter.WriteInt64(num, writer);
		int num2 = ((PBMessage.GM_NpcShop_BuyObjectPack)obj).objectnum;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
		int num3 = ((PBMessage.GM_NpcShop_BuyObjectPack)obj).flag;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		int num4 = ((PBMessage.GM_NpcShop_BuyObjectPack)obj).subkind;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		int num5 = ((PBMessage.GM_NpcShop_BuyObjectPack)obj).npcid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		// As in the other writers, extension data closes the message after all the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_NpcShop_BuyObjectPack)obj, writer);
	}
}
