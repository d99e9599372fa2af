/*
 * Converts a set of PBMessage GM_ message classes to and from the protobuf wire format by hand,
 * inside a TypeModel subclass. Each Write routine first rejects any object whose runtime type is
 * not exactly the expected class. It then emits the known fields in ascending field-number order
 * and finally re-emits any unknown fields kept from an earlier read. Each Read routine loops over
 * field headers until the reader reports none left, creating the target instance lazily, so even
 * empty input yields an object. Nested and repeated message fields go through the matching
 * Write/Read routine for the inner type, inside a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Decodes into obj when an existing GM_ServerInfo is passed in, so fields present on the wire
	/// overwrite it and absent ones keep their values; with obj null a fresh instance is made.
	/// Field 1 is serverId, 2 is serverState and 3 is serverFlag, all read as Int32.
	/// </summary>
	private static object ReadGM_ServerInfo(object obj, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop; a
		// scalar field repeated on the wire is simply read again, so its last occurrence wins.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				// Every branch repeats this lazy creation so the instance exists before its first
				// assignment; NoteObject records the new instance with the reader at the moment it
				// is created.
				if (obj == null)
				{
					PBMessage.GM_ServerInfo instance = new PBMessage.GM_ServerInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_ServerInfo)obj).serverId = source.ReadInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_ServerInfo instance = new PBMessage.GM_ServerInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_ServerInfo)obj).serverState = source.ReadInt32();
			}
			else if (fieldNumber != 3)
			{
				// Reached for any field number other than 1, 2 and 3; field 3 itself is handled by
				// the final else below, not here.
				if (obj == null)
				{
					PBMessage.GM_ServerInfo instance = new PBMessage.GM_ServerInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				// Unknown fields are stored rather than skipped, which requires the message class
				// to implement IExtensible; the Write routines replay them through
				// ProtoWriter.AppendExtensionData so they survive a round trip.
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ServerInfo instance = new PBMessage.GM_ServerInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_ServerInfo)obj).serverFlag = source.ReadInt32();
			}
		}
		// With no fields at all, e.g. a zero-length payload and obj null, the loop never runs and
		// this creates the default instance, so the method never returns null.
		if (obj == null)
		{
			PBMessage.GM_ServerInfo instance = new PBMessage.GM_ServerInfo();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes time_t as field 1 even when it is zero, since there is no default suppression here.
	/// Example: time_t = 300 gives header byte 0x08 (field 1 shifted left 3, varint wire type 0)
	/// followed by the varint bytes 0xAC 0x02.
	/// </summary>
	private static void WriteGM_ServerTime_t(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		// Exact type comparison, so a subclass of the message is rejected as well as an unrelated
		// type; ThrowUnexpectedSubtype throws and nothing is written.
		if (type != typeof(PBMessage.GM_ServerTime_t))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ServerTime_t), type);
		}
		long value = ((PBMessage.GM_ServerTime_t)obj).time_t;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt64(value, dest);
		// Unknown fields captured by a previous read are re-emitted after the known fields.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Field 1 is read as Int64 into time_t; every other field number goes to extension data.
	/// </summary>
	private static object ReadGM_ServerTime_t(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_ServerTime_t instance = new PBMessage.GM_ServerTime_t();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_ServerTime_t)obj).time_t = source.ReadInt64();
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ServerTime_t instance = new PBMessage.GM_ServerTime_t();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
		}
		if (obj == null)
		{
			PBMessage.GM_ServerTime_t instance = new PBMessage.GM_ServerTime_t();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Emits roleID, mosterID and playerType as fields 1, 2 and 3 as unsigned varints, each written
	/// even when zero, so a zero value still costs two bytes on the wire (header plus one 0x00
	/// byte).
	/// </summary>
	private static void WriteGM_SetAttack(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetAttack))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetAttack), type);
		}
		uint value = ((PBMessage.GM_SetAttack)obj).roleID;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value, dest);
		uint value2 = ((PBMessage.GM_SetAttack)obj).mosterID;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value2, dest);
		uint value3 = ((PBMessage.GM_SetAttack)obj).playerType;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteUInt32(value3, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Mirrors WriteGM_SetAttack: fields 1 to 3 are read as UInt32, with field 3 handled by the
	/// last else branch after unknown numbers are diverted to extension data.
	/// </summary>
	private static object ReadGM_SetAttack(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetAttack instance = new PBMessage.GM_SetAttack();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetAttack)obj).roleID = source.ReadUInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetAttack instance = new PBMessage.GM_SetAttack();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetAttack)obj).mosterID = source.ReadUInt32();
			}
			else if (fieldNumber != 3)
			{
				if (obj == null)
				{
					PBMessage.GM_SetAttack instance = new PBMessage.GM_SetAttack();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetAttack instance = new PBMessage.GM_SetAttack();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetAttack)obj).playerType = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetAttack instance = new PBMessage.GM_SetAttack();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes keypos and type as fields 1 and 2, both as Int32 varints, so under the protobuf
	/// varint rules a negative value takes ten bytes on the wire instead of one.
	/// </summary>
	private static void WriteGM_SetConsumableHotkey(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetConsumableHotkey))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetConsumableHotkey), type);
		}
		int value = ((PBMessage.GM_SetConsumableHotkey)obj).keypos;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value2 = ((PBMessage.GM_SetConsumableHotkey)obj).type;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Field 1 fills keypos and field 2 fills type; the branch test is written as != 2 so that the
	/// final else catches field 2.
	/// </summary>
	private static object ReadGM_SetConsumableHotkey(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkey instance = new PBMessage.GM_SetConsumableHotkey();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetConsumableHotkey)obj).keypos = source.ReadInt32();
			}
			else if (fieldNumber != 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkey instance = new PBMessage.GM_SetConsumableHotkey();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkey instance = new PBMessage.GM_SetConsumableHotkey();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetConsumableHotkey)obj).type = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetConsumableHotkey instance = new PBMessage.GM_SetConsumableHotkey();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes result, keypos and type as fields 1 to 3, always and in that order, with no zero
	/// suppression.
	/// </summary>
	private static void WriteGM_SetConsumableHotkeyReturn(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetConsumableHotkeyReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetConsumableHotkeyReturn), type);
		}
		int value = ((PBMessage.GM_SetConsumableHotkeyReturn)obj).result;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value2 = ((PBMessage.GM_SetConsumableHotkeyReturn)obj).keypos;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = ((PBMessage.GM_SetConsumableHotkeyReturn)obj).type;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Field 1 fills result, 2 keypos and 3 type, all as Int32; other numbers go to extension data.
	/// </summary>
	private static object ReadGM_SetConsumableHotkeyReturn(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkeyReturn instance = new PBMessage.GM_SetConsumableHotkeyReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetConsumableHotkeyReturn)obj).result = source.ReadInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkeyReturn instance = new PBMessage.GM_SetConsumableHotkeyReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetConsumableHotkeyReturn)obj).keypos = source.ReadInt32();
			}
			else if (fieldNumber != 3)
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkeyReturn instance = new PBMessage.GM_SetConsumableHotkeyReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetConsumableHotkeyReturn instance = new PBMessage.GM_SetConsumableHotkeyReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetConsumableHotkeyReturn)obj).type = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetConsumableHotkeyReturn instance = new PBMessage.GM_SetConsumableHotkeyReturn();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// GMID is written as an Int64 varint in field 1, HoleID and GemTypeID as Int32 in fields 2 and
	/// 3; only flag in field 4 is optional.
	/// </summary>
	private static void WriteGM_SetJewel(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetJewel))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetJewel), type);
		}
		long value = ((PBMessage.GM_SetJewel)obj).GMID;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt64(value, dest);
		int value2 = ((PBMessage.GM_SetJewel)obj).HoleID;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = ((PBMessage.GM_SetJewel)obj).GemTypeID;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		int num = ((PBMessage.GM_SetJewel)obj).flag;
		// A flag of 0 is not written at all, so on reading, flag keeps whatever value the target
		// object already had rather than being set to 0.
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Decodes GMID (Int64, field 1), HoleID and GemTypeID (Int32, fields 2 and 3) and flag (field
	/// 4, taken by the final else).
	/// </summary>
	private static object ReadGM_SetJewel(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewel)obj).GMID = source.ReadInt64();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewel)obj).HoleID = source.ReadInt32();
			}
			else if (fieldNumber == 3)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewel)obj).GemTypeID = source.ReadInt32();
			}
			else if (fieldNumber != 4)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewel)obj).flag = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetJewel instance = new PBMessage.GM_SetJewel();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Result and GMID always go out; the two int lists are written unpacked, one header per
	/// element; geminfo, grade and flag are written only when non-null or nonzero.
	/// </summary>
	private static void WriteGM_SetJewelReturn(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetJewelReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetJewelReturn), type);
		}
		int result = ((PBMessage.GM_SetJewelReturn)obj).Result;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		long gMID = ((PBMessage.GM_SetJewelReturn)obj).GMID;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt64(gMID, dest);
		List<int> holeID = ((PBMessage.GM_SetJewelReturn)obj).HoleID;
		// A null list writes nothing, and neither does an empty one; in both cases the reader sees
		// no field 3 at all.
		if (holeID != null)
		{
			List<int>.Enumerator enumerator = holeID.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					// Each element repeats the field header. Example: HoleID [1, 2] becomes 0x18
					// 0x01 0x18 0x02, where 0x18 is field 3 with varint wire type.
					ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
					ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		List<int> gemTypeID = ((PBMessage.GM_SetJewelReturn)obj).GemTypeID;
		if (gemTypeID != null)
		{
			List<int>.Enumerator enumerator2 = gemTypeID.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					int current2 = enumerator2.Current;
					// Same unpacked form as HoleID, using field 4, whose header byte is 0x20.
					ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
					ProtoWriter.WriteInt32(current2, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator2).Dispose();
			}
		}
		PBMessage.GM_ExGemInfo geminfo = ((PBMessage.GM_SetJewelReturn)obj).geminfo;
		if (geminfo != null)
		{
			// Field 5 is length-delimited (header 0x2A); StartSubItem and EndSubItem bracket the
			// nested write so the writer can supply the length prefix for the bytes
			// WriteGM_ExGemInfo produces, and the token must be passed back to close the same
			// sub-item.
			ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(geminfo, dest);
			WriteGM_ExGemInfo(geminfo, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		int grade = ((PBMessage.GM_SetJewelReturn)obj).grade;
		// grade and flag use the same zero suppression as flag in WriteGM_SetJewel: 0 produces no
		// bytes.
		if (grade != 0)
		{
			ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(grade, dest);
		}
		int flag = ((PBMessage.GM_SetJewelReturn)obj).flag;
		if (flag != 0)
		{
			ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(flag, dest);
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads the GM_SetJewelReturn fields; the repeated int fields accept either packed or unpacked
	/// encoding, and the nested geminfo is read with any existing geminfo passed in.
	/// </summary>
	private static object ReadGM_SetJewelReturn(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewelReturn)obj).Result = source.ReadInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewelReturn)obj).GMID = source.ReadInt64();
			}
			else if (fieldNumber == 3)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				List<int> list = ((PBMessage.GM_SetJewelReturn)obj).HoleID;
				if (list == null)
				{
					list = new List<int>();
				}
				// A length-delimited wire type means the sender used packed encoding; any other
				// wire type means each value arrived with its own header.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					// Remembers the field number so TryReadFieldHeader keeps consuming consecutive
					// entries of the same field in one pass and stops at the first different
					// field, leaving it for the outer loop. Example: 0x18 0x01 0x18 0x02 yields 1,
					// then 2.
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					// Packed form is one length-prefixed block of varints; HasSubValue returns
					// false once the block's length is used up. Example: 0x1A 0x03 0x01 0x02 0x03
					// yields 1, 2 and 3.
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
			}
			else if (fieldNumber == 4)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				List<int> list = ((PBMessage.GM_SetJewelReturn)obj).GemTypeID;
				if (list == null)
				{
					list = new List<int>();
				}
				// Same packed-or-unpacked handling as field 3, applied to field 4.
				if (source.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber2 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(fieldNumber2));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					ProtoReader.EndSubItem(token, source);
				}
			}
			else if (fieldNumber == 5)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				// The current geminfo, possibly null, is handed to ReadGM_ExGemInfo rather than a
				// fresh null, so a second field 5 on the wire is read on top of the first.
				PBMessage.GM_SetJewelReturn gM_SetJewelReturn = (PBMessage.GM_SetJewelReturn)obj;
				PBMessage.GM_ExGemInfo value = gM_SetJewelReturn.geminfo;
				// StartSubItem limits the reader to the length-prefixed bytes of the nested
				// message; EndSubItem must follow to restore the outer message's bounds, otherwise
				// the outer loop would resume at the wrong position.
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				object obj2 = ReadGM_ExGemInfo(value, source);
				ProtoReader.EndSubItem(token2, source);
				// Only a non-null result replaces geminfo; otherwise the previous value stays.
				if (obj2 != null)
				{
					gM_SetJewelReturn.geminfo = (PBMessage.GM_ExGemInfo)obj2;
				}
			}
			else if (fieldNumber == 6)
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewelReturn)obj).grade = source.ReadInt32();
			}
			else if (fieldNumber != 7)
			{
				// Any number other than 1 through 7 lands here; field 7 (flag) is taken by the
				// final else.
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetJewelReturn)obj).flag = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetJewelReturn instance = new PBMessage.GM_SetJewelReturn();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes setOption and setState as Int32 fields 1 and 2, both always present even when zero.
	/// </summary>
	private static void WriteGM_SetSystem(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SetSystem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SetSystem), type);
		}
		int value = ((PBMessage.GM_SetSystem)obj).setOption;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value2 = ((PBMessage.GM_SetSystem)obj).setState;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Field 1 fills setOption and field 2 fills setState; any other number is kept as extension
	/// data.
	/// </summary>
	private static object ReadGM_SetSystem(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SetSystem instance = new PBMessage.GM_SetSystem();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetSystem)obj).setOption = source.ReadInt32();
			}
			else if (fieldNumber != 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SetSystem instance = new PBMessage.GM_SetSystem();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SetSystem instance = new PBMessage.GM_SetSystem();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SetSystem)obj).setState = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			PBMessage.GM_SetSystem instance = new PBMessage.GM_SetSystem();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes m_Result always, userData only when non-empty, then each entry of objects as its own
	/// field 3 sub-message.
	/// </summary>
	private static void WriteGM_SevenInfo(object obj, ProtoWriter dest)
	{
		Type type = obj.GetType();
		if (type != typeof(PBMessage.GM_SevenInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SevenInfo), type);
		}
		int m_Result = ((PBMessage.GM_SevenInfo)obj).m_Result;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(m_Result, dest);
		string userData = ((PBMessage.GM_SevenInfo)obj).userData;
		// Both null and the empty string are skipped, so a reader cannot tell them apart and
		// leaves userData as it was.
		if (userData != null && userData != "")
		{
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(userData, dest);
		}
		List<PBMessage.GM_SevenObject> objects = ((PBMessage.GM_SevenInfo)obj).objects;
		if (objects != null)
		{
			List<PBMessage.GM_SevenObject>.Enumerator enumerator = objects.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PBMessage.GM_SevenObject current = enumerator.Current;
					// Each list element becomes one length-delimited field 3 (header 0x1A)
					// wrapping the bytes of WriteGM_SevenObject; List's enumerator throws if
					// objects is modified during this loop.
					ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					WriteGM_SevenObject(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
	}

	/// <summary>
	/// Reads m_Result (field 1), userData (field 2) and the repeated objects field (field 3, the
	/// final else).
	/// </summary>
	private static object ReadGM_SevenInfo(object obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber == 1)
			{
				if (obj == null)
				{
					PBMessage.GM_SevenInfo instance = new PBMessage.GM_SevenInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				((PBMessage.GM_SevenInfo)obj).m_Result = source.ReadInt32();
			}
			else if (fieldNumber == 2)
			{
				if (obj == null)
				{
					PBMessage.GM_SevenInfo instance = new PBMessage.GM_SevenInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				PBMessage.GM_SevenInfo gM_SevenInfo = (PBMessage.GM_SevenInfo)obj;
				// A null from ReadString leaves any earlier userData in place instead of clearing
				// it.
				string text = source.ReadString();
				if (text != null)
				{
					gM_SevenInfo.userData = text;
				}
			}
			else if (fieldNumber != 3)
			{
				if (obj == null)
				{
					PBMessage.GM_SevenInfo instance = new PBMessage.GM_SevenInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				source.AppendExtensionData((ProtoBuf.IExtensible)obj);
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_SevenInfo instance = new PBMessage.GM_SevenInfo();
					ProtoReader.NoteObject(instance, source);
					obj = instance;
				}
				List<PBMessage.GM_SevenObject> list = ((PBMessage.GM_SevenInfo)obj).objects;
				if (list == null)
				{
					list = new List<PBMessage.GM_SevenObject>();
				}
				// Consecutive field 3 entries are read in one pass; each is its own sub-item
				// decoded from null into a new GM_SevenObject, so entries are added one per
				// occurrence and never merged with an existing element.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<PBMessage.GM_SevenObject> destination = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					object obj2 = ReadGM_SevenObject(null, source);
					ProtoReader.EndSubItem(token, source);
					// The returned object is cast to GM_SevenObject and added in wire order.
					destination.Add((PBMessage.GM_SevenObject)obj2);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
			}
		}
		// Covers a message with no fields so the caller always gets an instance back.
		if (obj == null)
		{
			PBMessage.GM_SevenInfo instance = new PBMessage.GM_SevenInfo();
			ProtoReader.NoteObject(instance, source);
			obj = instance;
		}
		return obj;
	}
}
