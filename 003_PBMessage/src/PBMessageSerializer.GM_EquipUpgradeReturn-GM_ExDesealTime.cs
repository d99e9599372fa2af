/*
 * Converts several game message types to and from protobuf wire data through protobuf-net's
 * ProtoReader and ProtoWriter. Each Write method checks the exact runtime type, writes its scalar
 * fields as varints under fixed field numbers, wraps nested messages in StartSubItem/EndSubItem
 * pairs, and finishes with any stored extension data. Each Read method loops over field headers
 * until the reader reports the end of the current message, creating the instance on the first
 * field and registering it with NoteObject. Nested reads call the matching Read method of this
 * class between a balanced StartSubItem/EndSubItem pair, so one message's fields never run into
 * its parent's.
 */
using System;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads GM_EquipUpgradeReturn: field 1 result, 2 gmid, 3 repeated GM_EquipTicketConsume
	/// entries, 4 grade and 5 a nested iteminfo; obj is either null or an instance to read into.
	/// </summary>
	private static object ReadGM_EquipUpgradeReturn(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields 0 once the current message ends, either at the end of the stream
		// or at the bound set by an enclosing StartSubItem, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					// The instance is created only when the first field arrives, and NoteObject
					// registers it with the reader right after creation, before any field is set
					// on it.
					if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_EquipUpgradeReturn)obj).result = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_EquipUpgradeReturn)obj).gmid = reader.ReadInt64();
					continue;
				case 3:
					{
						if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						System.Collections.Generic.List<PBMessage.GM_EquipTicketConsume> list = ((PBMessage.GM_EquipUpgradeReturn)obj).tickets;
						if (list == null) { list = new System.Collections.Generic.List<PBMessage.GM_EquipTicketConsume>(); }
						// The field number is kept so that TryReadFieldHeader consumes the next
						// header only if it repeats this number. For headers 3, 3, 3, 4 the
						// do-while reads three entries and leaves header 4 to the outer switch.
						int fieldNumber = reader.FieldNumber;
						do
						{
							// Each entry is length-delimited; StartSubItem limits the reader to
							// that length, so the nested read loop stops at the entry's end rather
							// than at the parent's.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes the nested reader create a separate object for
							// every entry.
							PBMessage.GM_EquipTicketConsume item = (PBMessage.GM_EquipTicketConsume)ReadGM_EquipTicketConsume(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						continue;
					}
				case 4:
					if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_EquipUpgradeReturn)obj).grade = reader.ReadInt32();
					continue;
				case 5:
					{
						if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						PBMessage.GM_EquipUpgradeReturn message = (PBMessage.GM_EquipUpgradeReturn)obj;
						// The existing iteminfo, which may be null, is handed to the nested reader
						// so a repeated field 5 can be read into the object already present.
						PBMessage.GM_EquipUpgradeItem oldItem = message.iteminfo;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBMessage.GM_EquipUpgradeItem item = (PBMessage.GM_EquipUpgradeItem)ReadGM_EquipUpgradeItem(oldItem, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// The field is only overwritten when the nested read produced an object.
						if (item != null) { message.iteminfo = item; }
						continue;
					}
				default:
					if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					// Any field number not listed above is kept as extension data instead of being
					// dropped, and the Write methods re-emit such data through
					// AppendExtensionData.
					reader.AppendExtensionData((PBMessage.GM_EquipUpgradeReturn)obj);
					continue;
			}
		}
		// A message with no fields at all still returns a new, registered instance, never null.
		if (obj == null) { obj = new PBMessage.GM_EquipUpgradeReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExAdditionInfo: maxslot as field 1, then each slot entry as a length-delimited
	/// field 2.
	/// </summary>
	private static void WriteGM_ExAdditionInfo(object obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact type is accepted; a derived type fails here because only these fields are
		// written.
		if (obj.GetType() != typeof(PBMessage.GM_ExAdditionInfo)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAdditionInfo), obj.GetType()); }
		int maxslot = ((PBMessage.GM_ExAdditionInfo)obj).maxslot;
		// maxslot is written even when it is 0, so a zero value still costs two bytes: the header
		// and a single zero byte.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(maxslot, writer);
		System.Collections.Generic.List<PBMessage.GM_ExAdditionSlot> list = ((PBMessage.GM_ExAdditionInfo)obj).slot;
		// A null list and an empty list both write nothing for field 2.
		if (list != null)
		{
			System.Collections.Generic.List<PBMessage.GM_ExAdditionSlot>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_ExAdditionSlot current = enumerator.Current;
				// Every entry gets its own field 2 header, so entries appear one after another on
				// the wire, not packed into one block.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem frame the nested bytes with their length;
				// WriteGM_ExAdditionSlot must run between them.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WriteGM_ExAdditionSlot(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Extension data goes after the known fields, so read-then-write carries unknown fields
		// through.
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExAdditionInfo)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExAdditionInfo: field 1 maxslot and a run of field 2 GM_ExAdditionSlot entries,
	/// other fields going to extension data.
	/// </summary>
	private static object ReadGM_ExAdditionInfo(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionInfo(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAdditionInfo)obj).maxslot = reader.ReadInt32();
					continue;
				case 2:
					{
						if (obj == null) { obj = new PBMessage.GM_ExAdditionInfo(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						System.Collections.Generic.List<PBMessage.GM_ExAdditionSlot> list = ((PBMessage.GM_ExAdditionInfo)obj).slot;
						if (list == null) { list = new System.Collections.Generic.List<PBMessage.GM_ExAdditionSlot>(); }
						// As in the entry loop above, consecutive field 2 headers are consumed in
						// one pass and any other number returns to the switch.
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each slot is read into a newly created GM_ExAdditionSlot.
							PBMessage.GM_ExAdditionSlot item = (PBMessage.GM_ExAdditionSlot)ReadGM_ExAdditionSlot(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						continue;
					}
				default:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionInfo(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExAdditionInfo)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExAdditionInfo(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes the three int32 fields of GM_ExAdditionSlot in order: property as 1, level as 2,
	/// value as 3.
	/// </summary>
	private static void WriteGM_ExAdditionSlot(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExAdditionSlot)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAdditionSlot), obj.GetType()); }
		int property = ((PBMessage.GM_ExAdditionSlot)obj).property;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// Negative values are written as 10-byte varints, because int32 fields use plain
		// sign-extended varints rather than zigzag encoding.
		ProtoBuf.ProtoWriter.WriteInt32(property, writer);
		int level = ((PBMessage.GM_ExAdditionSlot)obj).level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		int slotValue = ((PBMessage.GM_ExAdditionSlot)obj).@value;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(slotValue, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExAdditionSlot)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExAdditionSlot; a field that is absent from the data leaves the current value of
	/// the matching member untouched.
	/// </summary>
	private static object ReadGM_ExAdditionSlot(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionSlot(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAdditionSlot)obj).property = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionSlot(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAdditionSlot)obj).level = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionSlot(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAdditionSlot)obj).@value = reader.ReadInt32();
					continue;
				default:
					if (obj == null) { obj = new PBMessage.GM_ExAdditionSlot(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExAdditionSlot)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExAdditionSlot(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExAppendAttr, whose only known field is the repeated attritem list as field 1;
	/// with a null or empty list only extension data is written, which may be nothing.
	/// </summary>
	private static void WriteGM_ExAppendAttr(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExAppendAttr)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendAttr), obj.GetType()); }
		System.Collections.Generic.List<PBMessage.GM_ExAppendAttrItem> list = ((PBMessage.GM_ExAppendAttr)obj).attritem;
		if (list != null)
		{
			System.Collections.Generic.List<PBMessage.GM_ExAppendAttrItem>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_ExAppendAttrItem current = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
				WriteGM_ExAppendAttrItem(current, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExAppendAttr)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExAppendAttr, taking each run of field 1 headers as GM_ExAppendAttrItem entries
	/// read into new objects.
	/// </summary>
	private static object ReadGM_ExAppendAttr(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (obj == null) { obj = new PBMessage.GM_ExAppendAttr(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						System.Collections.Generic.List<PBMessage.GM_ExAppendAttrItem> list = ((PBMessage.GM_ExAppendAttr)obj).attritem;
						if (list == null) { list = new System.Collections.Generic.List<PBMessage.GM_ExAppendAttrItem>(); }
						int fieldNumber = reader.FieldNumber;
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							PBMessage.GM_ExAppendAttrItem item = (PBMessage.GM_ExAppendAttrItem)ReadGM_ExAppendAttrItem(null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						} while (reader.TryReadFieldHeader(fieldNumber));
						continue;
					}
				default:
					if (obj == null) { obj = new PBMessage.GM_ExAppendAttr(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExAppendAttr)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExAppendAttr(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExAppendAttrItem as three varint fields: appendtype 1, valuetype 2 and value 3.
	/// </summary>
	private static void WriteGM_ExAppendAttrItem(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExAppendAttrItem)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendAttrItem), obj.GetType()); }
		int appendtype = ((PBMessage.GM_ExAppendAttrItem)obj).appendtype;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(appendtype, writer);
		int valuetype = ((PBMessage.GM_ExAppendAttrItem)obj).valuetype;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(valuetype, writer);
		int attrValue = ((PBMessage.GM_ExAppendAttrItem)obj).@value;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(attrValue, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExAppendAttrItem)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExAppendAttrItem field by field, creating the instance on the first header seen.
	/// </summary>
	private static object ReadGM_ExAppendAttrItem(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExAppendAttrItem(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAppendAttrItem)obj).appendtype = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) { obj = new PBMessage.GM_ExAppendAttrItem(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAppendAttrItem)obj).valuetype = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null) { obj = new PBMessage.GM_ExAppendAttrItem(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExAppendAttrItem)obj).@value = reader.ReadInt32();
					continue;
				default:
					if (obj == null) { obj = new PBMessage.GM_ExAppendAttrItem(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExAppendAttrItem)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExAppendAttrItem(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes buffid values unpacked, with one header per value: the list [5, 7] becomes header 1,
	/// 5, header 1, 7.
	/// </summary>
	private static void WriteGM_ExAppendBuff(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExAppendBuff)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExAppendBuff), obj.GetType()); }
		System.Collections.Generic.List<int> list = ((PBMessage.GM_ExAppendBuff)obj).buffid;
		if (list != null)
		{
			System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int buffId = enumerator.Current;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(buffId, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExAppendBuff)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExAppendBuff, whose field 1 holds int32 buff ids in either unpacked or packed form.
	/// </summary>
	private static object ReadGM_ExAppendBuff(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (obj == null) { obj = new PBMessage.GM_ExAppendBuff(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						System.Collections.Generic.List<int> list = ((PBMessage.GM_ExAppendBuff)obj).buffid;
						if (list == null) { list = new System.Collections.Generic.List<int>(); }
						// A varint wire type means unpacked values, each with its own header; a
						// length-delimited wire type means a packed block of varints under one
						// header. Both are accepted, even though the writer above only produces
						// the unpacked form.
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							int fieldNumber = reader.FieldNumber;
							do
							{
								// Unpacked case: values are read while the next header repeats
								// field 1.
								list.Add(reader.ReadInt32());
							} while (reader.TryReadFieldHeader(fieldNumber));
						}
						else
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							// Packed case: HasSubValue keeps returning true until the bounded
							// block is used up, so a block holding 5 and 7 gives two reads.
							while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								list.Add(reader.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}
						continue;
					}
				default:
					if (obj == null) { obj = new PBMessage.GM_ExAppendBuff(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExAppendBuff)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExAppendBuff(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExchangeBless, whose single field is blesstype as field 1.
	/// </summary>
	private static void WriteGM_ExchangeBless(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExchangeBless)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeBless), obj.GetType()); }
		int blesstype = ((PBMessage.GM_ExchangeBless)obj).blesstype;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(blesstype, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExchangeBless)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExchangeBless; blesstype is the only known field, and any other field goes to
	/// extension data.
	/// </summary>
	private static object ReadGM_ExchangeBless(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBless(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeBless)obj).blesstype = reader.ReadInt32();
					continue;
				default:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBless(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExchangeBless)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExchangeBless(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExchangeBlessReturn: result, blesstype and debrisnum as varint fields 1 to 3, then
	/// an optional nested angel as field 4.
	/// </summary>
	private static void WriteGM_ExchangeBlessReturn(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExchangeBlessReturn)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeBlessReturn), obj.GetType()); }
		int result = ((PBMessage.GM_ExchangeBlessReturn)obj).result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		int blesstype = ((PBMessage.GM_ExchangeBlessReturn)obj).blesstype;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(blesstype, writer);
		int debrisnum = ((PBMessage.GM_ExchangeBlessReturn)obj).debrisnum;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(debrisnum, writer);
		PBMessage.GM_AngelData angel = ((PBMessage.GM_ExchangeBlessReturn)obj).angel;
		// angel is optional: when it is null, field 4 is left out entirely, whereas the int fields
		// are always written.
		if (angel != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(angel, writer);
			WriteGM_AngelData(angel, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExchangeBlessReturn)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExchangeBlessReturn, reading field 4 through ReadGM_AngelData inside its own
	/// bounded sub-item.
	/// </summary>
	private static object ReadGM_ExchangeBlessReturn(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeBlessReturn)obj).result = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeBlessReturn)obj).blesstype = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeBlessReturn)obj).debrisnum = reader.ReadInt32();
					continue;
				case 4:
					{
						if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
						PBMessage.GM_ExchangeBlessReturn message = (PBMessage.GM_ExchangeBlessReturn)obj;
						// The existing angel, possibly null, is handed to the nested reader, and
						// the field is only replaced when a non-null result comes back.
						PBMessage.GM_AngelData oldAngel = message.angel;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBMessage.GM_AngelData angel = (PBMessage.GM_AngelData)ReadGM_AngelData(oldAngel, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (angel != null) { message.angel = angel; }
						continue;
					}
				default:
					if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExchangeBlessReturn)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExchangeBlessReturn(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExchangeConsumeHotKey with oldpos as field 1 and newpos as field 2, both always
	/// present.
	/// </summary>
	private static void WriteGM_ExchangeConsumeHotKey(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExchangeConsumeHotKey)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExchangeConsumeHotKey), obj.GetType()); }
		int oldpos = ((PBMessage.GM_ExchangeConsumeHotKey)obj).oldpos;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(oldpos, writer);
		int newpos = ((PBMessage.GM_ExchangeConsumeHotKey)obj).newpos;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(newpos, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExchangeConsumeHotKey)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExchangeConsumeHotKey; if a field number appears twice, the later value overwrites
	/// the earlier one.
	/// </summary>
	private static object ReadGM_ExchangeConsumeHotKey(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExchangeConsumeHotKey(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeConsumeHotKey)obj).oldpos = reader.ReadInt32();
					continue;
				case 2:
					if (obj == null) { obj = new PBMessage.GM_ExchangeConsumeHotKey(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExchangeConsumeHotKey)obj).newpos = reader.ReadInt32();
					continue;
				default:
					if (obj == null) { obj = new PBMessage.GM_ExchangeConsumeHotKey(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExchangeConsumeHotKey)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExchangeConsumeHotKey(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}

	/// <summary>
	/// Writes GM_ExDesealTime, whose single field is desealtime as a varint field 1.
	/// </summary>
	private static void WriteGM_ExDesealTime(object obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ExDesealTime)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExDesealTime), obj.GetType()); }
		int desealtime = ((PBMessage.GM_ExDesealTime)obj).desealtime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(desealtime, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_ExDesealTime)obj, writer);
	}

	/// <summary>
	/// Reads GM_ExDesealTime; data with no fields yields an instance whose desealtime is left at
	/// its initial value.
	/// </summary>
	private static object ReadGM_ExDesealTime(object obj, ProtoBuf.ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					if (obj == null) { obj = new PBMessage.GM_ExDesealTime(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					((PBMessage.GM_ExDesealTime)obj).desealtime = reader.ReadInt32();
					continue;
				default:
					if (obj == null) { obj = new PBMessage.GM_ExDesealTime(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
					reader.AppendExtensionData((PBMessage.GM_ExDesealTime)obj);
					continue;
			}
		}
		if (obj == null) { obj = new PBMessage.GM_ExDesealTime(); ProtoBuf.ProtoReader.NoteObject(obj, reader); }
		return obj;
	}
}
