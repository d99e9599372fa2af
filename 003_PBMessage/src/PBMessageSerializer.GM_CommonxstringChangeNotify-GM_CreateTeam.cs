/*
 * Converts several PBMessage message types to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static Write and one static Read method per
 * type. Each Write method refuses any instance whose runtime type is not exactly its message type,
 * writes known fields in ascending field-number order, and then writes back any unknown fields
 * kept from an earlier read. Each Read method loops over field headers, creates its message only
 * when it first needs one, and registers that object with the reader. GM_ConsumList nests
 * GM_Consum, so its methods call WriteGM_Consum and ReadGM_Consum inside length-prefixed
 * sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Writes field 1 as a varint and field 2 as a length-delimited string, then any stored
	/// extension data. The caller must already have positioned the writer, for example inside a
	/// sub-item or at the root message.
	/// </summary>
	private static void WriteGM_CommonxstringChangeNotify(object instance, ProtoWriter writer)
	{
		// Only the exact type passes this check, so a derived type that adds members cannot be
		// written silently as its base and lose data. ThrowUnexpectedSubtype raises an exception,
		// so nothing after it runs for a wrong type.
		if (instance.GetType() != typeof(PBMessage.GM_CommonxstringChangeNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CommonxstringChangeNotify), instance.GetType());
		}
		GM_CommonxstringChangeNotify message = (PBMessage.GM_CommonxstringChangeNotify)instance;
		int property = message.property;
		// Field 1 is written even when property is zero. The key is (field << 3) | wire type, so
		// field 1 as Variant is the single byte 0x08, followed by the varint value.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(property, writer);
		string value = message.value;
		// A null value is left out entirely, so a reader sees the field as absent. An empty string
		// is not null, so it is still written as key 0x12 followed by a zero length.
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(value, writer);
		}
		// Unknown fields that ReadGM_CommonxstringChangeNotify stored through AppendExtensionData
		// are written back here after the known fields, so a read-then-write round trip keeps
		// them.
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Fills instance when one is passed in, otherwise creates a new message, and returns it.
	/// Fields may come in any order. A repeated scalar field ends up holding its last value,
	/// because each case simply assigns.
	/// </summary>
	private static object ReadGM_CommonxstringChangeNotify(object instance, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Each case must consume its field's payload fully, or the next header would be read
		// from the middle of a value.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The message is only created when the first field arrives. NoteObject registers
				// the new object with the reader so that reference tracking can find it. The same
				// guard repeats in every branch because any field can come first.
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CommonxstringChangeNotify());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CommonxstringChangeNotify)instance).property = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CommonxstringChangeNotify());
					ProtoReader.NoteObject(created, reader);
				}
				GM_CommonxstringChangeNotify message = (PBMessage.GM_CommonxstringChangeNotify)instance;
				string text = reader.ReadString();
				// A null result from ReadString leaves the value already on the message unchanged,
				// rather than clearing it.
				if (text != null)
				{
					message.value = text;
				}
				break;
			// Field numbers this method does not know are neither dropped nor rejected: they are
			// stored on the message as extension data, so the writer can emit them again.
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CommonxstringChangeNotify());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_CommonxstringChangeNotify)instance);
				break;
			}
			}
		}
		// An empty payload never enters the loop. This block makes sure the caller still gets a
		// new, registered message instead of null.
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_CommonxstringChangeNotify());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the single unsigned field 1 as a varint. Zero is written too, as the two bytes 0x08
	/// 0x00.
	/// </summary>
	private static void WriteGM_ComposeBluePrint(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_ComposeBluePrint))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ComposeBluePrint), instance.GetType());
		}
		uint blueprintID = ((PBMessage.GM_ComposeBluePrint)instance).blueprintID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(blueprintID, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GM_ComposeBluePrint)instance, writer);
	}

	/// <summary>
	/// Uses an if with continue instead of a switch. The effect is the same: field 1 is assigned,
	/// and every other field number goes to extension data.
	/// </summary>
	private static object ReadGM_ComposeBluePrint(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field == 1)
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ComposeBluePrint());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ComposeBluePrint)instance).blueprintID = reader.ReadUInt32();
				continue;
			}
			if (instance == null)
			{
				object created = (instance = new PBMessage.GM_ComposeBluePrint());
				ProtoReader.NoteObject(created, reader);
			}
			reader.AppendExtensionData((PBMessage.GM_ComposeBluePrint)instance);
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_ComposeBluePrint());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes all three fields unconditionally, so a reader always sees every field, including
	/// zeros. Fields 1 and 2 are signed and field 3 is unsigned.
	/// </summary>
	private static void WriteGM_composeResult(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_composeResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_composeResult), instance.GetType());
		}
		GM_composeResult message = (PBMessage.GM_composeResult)instance;
		int roleId = message.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		int result = message.result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// WriteInt32 with Variant encoding stores negative numbers sign-extended to 64 bits. A
		// result of -1 therefore takes ten bytes after the key, while 1 takes one byte.
		ProtoWriter.WriteInt32(result, writer);
		uint count = message.count;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(count, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Maps fields 1 to 3 onto roleId, result and count. An input with only field 2 gives a message
	/// whose roleId and count are left as a new instance has them.
	/// </summary>
	private static object ReadGM_composeResult(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_composeResult());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_composeResult)instance).roleId = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_composeResult());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_composeResult)instance).result = reader.ReadInt32();
				break;
			case 3:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_composeResult());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_composeResult)instance).count = reader.ReadUInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_composeResult());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_composeResult)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_composeResult());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the two signed fields of one element. WriteGM_ConsumList also calls this method for
	/// each list entry, after opening a sub-item, so it must not write its own length prefix.
	/// </summary>
	private static void WriteGM_Consum(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_Consum))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Consum), instance.GetType());
		}
		GM_Consum message = (PBMessage.GM_Consum)instance;
		int consumid = message.consumid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(consumid, writer);
		int pos = message.pos;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(pos, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// ReadGM_ConsumList calls this with a null instance and a reader limited to one sub-item. The
	/// loop then stops at that sub-item's end instead of reading on into the outer message.
	/// </summary>
	private static object ReadGM_Consum(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_Consum());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_Consum)instance).consumid = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_Consum());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_Consum)instance).pos = reader.ReadInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_Consum());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_Consum)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_Consum());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes roleid and count as varints and then each consumHotKey entry as its own field 3. A
	/// null list writes no field 3 at all, and an empty list gives the same bytes.
	/// </summary>
	private static void WriteGM_ConsumList(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_ConsumList))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ConsumList), instance.GetType());
		}
		GM_ConsumList message = (PBMessage.GM_ConsumList)instance;
		int roleid = message.roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleid, writer);
		int count = message.count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		List<PBMessage.GM_Consum> consumHotKey = message.consumHotKey;
		if (consumHotKey != null)
		{
			// The list's struct enumerator is disposed in finally, so it is released even if a
			// nested write throws.
			List<PBMessage.GM_Consum>.Enumerator enumerator = consumHotKey.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PBMessage.GM_Consum current = enumerator.Current;
					// Each element repeats the field 3 header with the String wire type (key
					// 0x1A), because a nested message is length-delimited and cannot be packed.
					// Two elements give two separate field 3 entries.
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					// StartSubItem reserves the length prefix for the element, and EndSubItem
					// fills it in once WriteGM_Consum has written the body. The token ties the two
					// calls together, so they must stay paired in this order.
					SubItemToken subItemToken = ProtoWriter.StartSubItem(current, writer);
					WriteGM_Consum(current, writer);
					ProtoWriter.EndSubItem(subItemToken, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads roleid, count and the repeated field 3 elements. Unknown field numbers go to extension
	/// data, as in the other Read methods.
	/// </summary>
	private static object ReadGM_ConsumList(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConsumList());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConsumList)instance).roleid = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConsumList());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConsumList)instance).count = reader.ReadInt32();
				break;
			case 3:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConsumList());
					ProtoReader.NoteObject(created, reader);
				}
				PBMessage.GM_ConsumList message = (PBMessage.GM_ConsumList)instance;
				List<PBMessage.GM_Consum> list = message.consumHotKey;
				if (list == null)
				{
					list = new List<PBMessage.GM_Consum>();
				}
				// The current field number is saved so that the do/while loop below can check
				// whether the next header repeats the same field.
				int fieldNumber = reader.FieldNumber;
				// Handles one run of consecutive field 3 entries at once. TryReadFieldHeader
				// consumes the next header only if it matches, so any other field is left for the
				// outer loop. If field 3 entries are split by another field, the outer switch
				// comes back to this case for the later run.
				do
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					// Passing null makes ReadGM_Consum create a new element for each entry, so
					// elements never share an object.
					PBMessage.GM_Consum item = (GM_Consum)ReadGM_Consum(null, reader);
					ProtoReader.EndSubItem(subItemToken, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConsumList());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_ConsumList)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_ConsumList());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes fields 1, 2, 4 and 5, and no field 3. All four are written even when they are zero.
	/// </summary>
	private static void WriteGM_ConvertJewel(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_ConvertJewel))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ConvertJewel), instance.GetType());
		}
		GM_ConvertJewel message = (PBMessage.GM_ConvertJewel)instance;
		int typeID_Before = message.typeID_Before;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(typeID_Before, writer);
		int typeID_Convertto = message.typeID_Convertto;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(typeID_Convertto, writer);
		uint num = message.num;
		// Field 4 as Variant has the key (4 << 3) | 0 = 32, the byte 0x20.
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num, writer);
		int is_useGold = message.is_useGold;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(is_useGold, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Assigns fields 1, 2, 4 and 5. An incoming field 3 has no case, so it goes to the default
	/// branch and is kept as extension data; WriteGM_ConvertJewel then writes it back after field
	/// 5.
	/// </summary>
	private static object ReadGM_ConvertJewel(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewel());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConvertJewel)instance).typeID_Before = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewel());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConvertJewel)instance).typeID_Convertto = reader.ReadInt32();
				break;
			case 4:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewel());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConvertJewel)instance).num = reader.ReadUInt32();
				break;
			case 5:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewel());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConvertJewel)instance).is_useGold = reader.ReadInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewel());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_ConvertJewel)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_ConvertJewel());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the single signed result field as a varint, followed by any extension data.
	/// </summary>
	private static void WriteGM_ConvertJewelReturn(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_ConvertJewelReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ConvertJewelReturn), instance.GetType());
		}
		GM_ConvertJewelReturn message = (PBMessage.GM_ConvertJewelReturn)instance;
		int result = message.result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Reads field 1 into result and stores every other field number as extension data.
	/// </summary>
	private static object ReadGM_ConvertJewelReturn(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewelReturn());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_ConvertJewelReturn)instance).result = reader.ReadInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_ConvertJewelReturn());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_ConvertJewelReturn)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_ConvertJewelReturn());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes roleId as a varint and writes name only when it is not null.
	/// </summary>
	private static void WriteGM_CreateGang(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_CreateGang))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreateGang), instance.GetType());
		}
		GM_CreateGang message = (PBMessage.GM_CreateGang)instance;
		int roleId = message.roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		string name = message.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// A null string from ReadString does not overwrite name, in the same way as in
	/// ReadGM_CommonxstringChangeNotify.
	/// </summary>
	private static object ReadGM_CreateGang(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateGang());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreateGang)instance).roleId = reader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateGang());
					ProtoReader.NoteObject(created, reader);
				}
				GM_CreateGang message = (PBMessage.GM_CreateGang)instance;
				string text = reader.ReadString();
				if (text != null)
				{
					message.name = text;
				}
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateGang());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_CreateGang)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_CreateGang());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Has mixed rules for absent values. The strings orderid and channel are skipped when null,
	/// platform and appid are always written, and roleid, serverid, accountid and gold are written
	/// only when nonzero.
	/// </summary>
	private static void WriteGM_CreatePayment(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_CreatePayment))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreatePayment), instance.GetType());
		}
		GM_CreatePayment message = (PBMessage.GM_CreatePayment)instance;
		string orderid = message.orderid;
		if (orderid != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(orderid, writer);
		}
		int platform = message.platform;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(platform, writer);
		string channel = message.channel;
		if (channel != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(channel, writer);
		}
		int appid = message.appid;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(appid, writer);
		int roleid = message.roleid;
		// With roleid 0 the field is not written at all. The reader then leaves roleid as a new
		// message has it instead of assigning 0, so a reused, already-filled instance keeps its
		// old value.
		if (roleid != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roleid, writer);
		}
		int serverid = message.serverid;
		if (serverid != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(serverid, writer);
		}
		int accountid = message.accountid;
		if (accountid != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(accountid, writer);
		}
		uint gold = message.gold;
		// The gold check is on an unsigned value, so only exactly 0 is skipped. Any positive
		// amount up to uint.MaxValue is written as field 8.
		if (gold != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(gold, writer);
		}
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// The two string cases are wrapped in braces so that each can declare its own message and text
	/// locals. The numeric cases assign straight through a cast.
	/// </summary>
	private static object ReadGM_CreatePayment(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				GM_CreatePayment message = (PBMessage.GM_CreatePayment)instance;
				string text = reader.ReadString();
				if (text != null)
				{
					message.orderid = text;
				}
				break;
			}
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).platform = reader.ReadInt32();
				break;
			case 3:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				GM_CreatePayment message = (PBMessage.GM_CreatePayment)instance;
				string text = reader.ReadString();
				if (text != null)
				{
					message.channel = text;
				}
				break;
			}
			case 4:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).appid = reader.ReadInt32();
				break;
			case 5:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).roleid = reader.ReadInt32();
				break;
			case 6:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).serverid = reader.ReadInt32();
				break;
			case 7:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).accountid = reader.ReadInt32();
				break;
			case 8:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreatePayment)instance).gold = reader.ReadUInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreatePayment());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_CreatePayment)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_CreatePayment());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the three unsigned fields as varints unconditionally, so zeros appear on the wire as
	/// well.
	/// </summary>
	private static void WriteGM_CreateTeam(object instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PBMessage.GM_CreateTeam))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CreateTeam), instance.GetType());
		}
		GM_CreateTeam message = (PBMessage.GM_CreateTeam)instance;
		uint fbtypeid = message.fbtypeid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbtypeid, writer);
		uint hardlevel = message.hardlevel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(hardlevel, writer);
		uint chapterid = message.chapterid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(chapterid, writer);
		ProtoWriter.AppendExtensionData(message, writer);
	}

	/// <summary>
	/// Maps fields 1 to 3 onto fbtypeid, hardlevel and chapterid. Unknown numbers go to extension
	/// data, and an empty payload still returns a new registered message.
	/// </summary>
	private static object ReadGM_CreateTeam(object instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateTeam());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreateTeam)instance).fbtypeid = reader.ReadUInt32();
				break;
			case 2:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateTeam());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreateTeam)instance).hardlevel = reader.ReadUInt32();
				break;
			case 3:
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateTeam());
					ProtoReader.NoteObject(created, reader);
				}
				((PBMessage.GM_CreateTeam)instance).chapterid = reader.ReadUInt32();
				break;
			default:
			{
				if (instance == null)
				{
					object created = (instance = new PBMessage.GM_CreateTeam());
					ProtoReader.NoteObject(created, reader);
				}
				reader.AppendExtensionData((PBMessage.GM_CreateTeam)instance);
				break;
			}
			}
		}
		if (instance == null)
		{
			object created = (instance = new PBMessage.GM_CreateTeam());
			ProtoReader.NoteObject(created, reader);
		}
		return instance;
	}
}
