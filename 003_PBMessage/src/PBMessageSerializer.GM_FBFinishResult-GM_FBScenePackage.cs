/*
 * Converts a set of message types between objects and the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one static writer and, for most types, one
 * static reader per type. Each writer first requires the object to be exactly the expected type,
 * then emits its known fields in ascending field-number order and ends by appending any unknown
 * fields kept from an earlier read. Each reader loops over field headers until none remain,
 * creates the message on the first field it sees, registers it with NoteObject, and routes
 * unrecognized field numbers into extension data. List-bearing messages nest each element as a
 * length-delimited sub-item, so container writers call the element writer between StartSubItem and
 * EndSubItem, and container readers call the element reader with null inside a matching
 * StartSubItem/EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Writes fbid unconditionally and the four remaining uint fields only when they are non-zero,
	/// then re-emits any unknown fields.
	/// </summary>
	private static void WriteGM_FBFinishResult(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		// The comparison uses the exact runtime type, so an instance of a subclass is rejected
		// just like an unrelated type.
		if (oan.GetType() != typeof(global::PBMessage.GM_FBFinishResult))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBFinishResult), oan.GetType());
		}
		uint fbidValue = ((global::PBMessage.GM_FBFinishResult)oan).fbid;
		// fbid is written even when it is 0, so field 1 is always present on the wire; its key
		// byte is (1 << 3) | 0 = 8.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(fbidValue, writer);
		uint timeValue = ((global::PBMessage.GM_FBFinishResult)oan).time;
		// A zero time writes nothing at all. For example, time 300 writes key 16 followed by the
		// varint bytes 0xAC 0x02, while time 0 adds no bytes.
		if (timeValue != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(timeValue, writer);
		}
		uint beattackrankValue = ((global::PBMessage.GM_FBFinishResult)oan).beattackrank;
		if (beattackrankValue != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(beattackrankValue, writer);
		}
		uint comborankValue = ((global::PBMessage.GM_FBFinishResult)oan).comborank;
		if (comborankValue != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(comborankValue, writer);
		}
		uint hurtrankValue = ((global::PBMessage.GM_FBFinishResult)oan).hurtrank;
		if (hurtrankValue != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(hurtrankValue, writer);
		}
		// Runs after every known field, so fields this reader did not recognize go back out after
		// the known ones.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBFinishResult)oan, writer);
	}

	/// <summary>
	/// Merges fields into oan when a caller passes an existing instance; when oan is null, a new
	/// GM_FBFinishResult is created as soon as the first field arrives.
	/// </summary>
	private static object ReadGM_FBFinishResult(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when this runs nested, which ends the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				// The null check is repeated in every case because fields may arrive in any order,
				// and whichever comes first must find an object to write into.
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					// Registers the freshly created instance with the reader right after
					// construction, before any field is stored in it.
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishResult)oan).fbid = reader.ReadUInt32();
				break;
			case 2:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishResult)oan).time = reader.ReadUInt32();
				break;
			case 3:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishResult)oan).beattackrank = reader.ReadUInt32();
				break;
			case 4:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishResult)oan).comborank = reader.ReadUInt32();
				break;
			case 5:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishResult)oan).hurtrank = reader.ReadUInt32();
				break;
			// Field numbers other than 1 to 5 are kept as extension data, so a field 6 from
			// another sender survives a read and is written back by AppendExtensionData.
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishResult();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBFinishResult)oan);
				break;
			}
		}
		// An empty payload never enters the loop, yet it still returns a new instance with every
		// field left as the constructor set it.
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBFinishResult();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Unlike the finish result, both fields are written even when zero. A negative int32 goes out
	/// as a ten-byte varint, as the protobuf standard requires for int32.
	/// </summary>
	private static void WriteGM_FBFinishReward_Single(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBFinishReward_Single))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBFinishReward_Single), oan.GetType());
		}
		int objectidValue = ((global::PBMessage.GM_FBFinishReward_Single)oan).objectid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(objectidValue, writer);
		int objectCountValue = ((global::PBMessage.GM_FBFinishReward_Single)oan).objectCount;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(objectCountValue, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBFinishReward_Single)oan, writer);
	}

	/// <summary>
	/// Reads the objectid and objectCount fields by number. When this runs as a list element, the
	/// caller passes null and has already scoped the reader to the element's bytes.
	/// </summary>
	private static object ReadGM_FBFinishReward_Single(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishReward_Single();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishReward_Single)oan).objectid = reader.ReadInt32();
				break;
			case 2:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishReward_Single();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBFinishReward_Single)oan).objectCount = reader.ReadInt32();
				break;
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBFinishReward_Single();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBFinishReward_Single)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBFinishReward_Single();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// A null FBServerList writes nothing, and so does an empty list, so a reader cannot tell the
	/// two apart.
	/// </summary>
	private static void WriteGM_FBListReturn(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBListReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBListReturn), oan.GetType());
		}
		List<global::PBMessage.GM_FBSingleInfo> FBServerListValue = ((global::PBMessage.GM_FBListReturn)oan).FBServerList;
		if (FBServerListValue != null)
		{
			foreach (global::PBMessage.GM_FBSingleInfo inst in FBServerListValue)
			{
				// Each element gets its own header on field 1 with wire type String (key byte 10),
				// so the elements are repeated entries rather than one packed block.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem must be paired with the same token around the nested
				// write so that the element's length prefix matches the bytes WriteGM_FBSingleInfo
				// produces.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(inst, writer);
				WriteGM_FBSingleInfo(inst, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBListReturn)oan, writer);
	}

	/// <summary>
	/// Builds the FBServerList element by element from consecutive field-1 entries; any other field
	/// number is kept as extension data.
	/// </summary>
	private static object ReadGM_FBListReturn(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBListReturn();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				List<global::PBMessage.GM_FBSingleInfo> list = ((global::PBMessage.GM_FBListReturn)oan).FBServerList;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_FBSingleInfo>();
				}
				// Saves the current field number so that the do/while keeps consuming runs of the
				// same repeated field without going back to the outer switch.
				int refidx = reader.FieldNumber;
				// TryReadFieldHeader consumes the next header only if it matches refidx. For
				// example, with entries 1, 1, 1, 7, three elements are read here and field 7 is
				// handled by the outer loop's default case.
				do
				{
					List<global::PBMessage.GM_FBSingleInfo> obj = list;
					// StartSubItem bounds the reader to this element's length, so the nested
					// ReadFieldHeader loop returns 0 at the element's end instead of running into
					// the parent's later fields.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes every element a fresh GM_FBSingleInfo rather than merging
					// into an existing one.
					global::PBMessage.GM_FBSingleInfo inst = (global::PBMessage.GM_FBSingleInfo)ReadGM_FBSingleInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(inst);
				}
				while (reader.TryReadFieldHeader(refidx));
				break;
			}
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBListReturn();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBListReturn)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBListReturn();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Writes each reward as a field-1 sub-item by calling WriteGM_FBFinishReward_Single between
	/// StartSubItem and EndSubItem. A null or empty rewards list writes only the extension data.
	/// </summary>
	private static void WriteGM_FBNotifyFinishReward(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBNotifyFinishReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBNotifyFinishReward), oan.GetType());
		}
		List<global::PBMessage.GM_FBFinishReward_Single> rewardsValue = ((global::PBMessage.GM_FBNotifyFinishReward)oan).rewards;
		if (rewardsValue != null)
		{
			foreach (global::PBMessage.GM_FBFinishReward_Single inst in rewardsValue)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(inst, writer);
				WriteGM_FBFinishReward_Single(inst, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBNotifyFinishReward)oan, writer);
	}

	/// <summary>
	/// Reads consecutive field-1 entries into the rewards list, one GM_FBFinishReward_Single per
	/// length-delimited entry, using the same nested-reader pattern as the other list readers.
	/// </summary>
	private static object ReadGM_FBNotifyFinishReward(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBNotifyFinishReward();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				List<global::PBMessage.GM_FBFinishReward_Single> list = ((global::PBMessage.GM_FBNotifyFinishReward)oan).rewards;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_FBFinishReward_Single>();
				}
				int refidx = reader.FieldNumber;
				do
				{
					List<global::PBMessage.GM_FBFinishReward_Single> obj = list;
					// The sub-item scope ensures ReadGM_FBFinishReward_Single stops after the
					// bytes of this single reward.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::PBMessage.GM_FBFinishReward_Single inst = (global::PBMessage.GM_FBFinishReward_Single)ReadGM_FBFinishReward_Single(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(inst);
				}
				while (reader.TryReadFieldHeader(refidx));
				break;
			}
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBNotifyFinishReward();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBNotifyFinishReward)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBNotifyFinishReward();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Writes fbID on field 1 unconditionally, even when it is 0, then each roleInfoTran entry as a
	/// field-2 sub-item produced by WriteGM_RoleInfoTran.
	/// </summary>
	private static void WriteGM_FBPlayerInfoChange(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBPlayerInfoChange))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBPlayerInfoChange), oan.GetType());
		}
		uint fbIDValue = ((global::PBMessage.GM_FBPlayerInfoChange)oan).fbID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(fbIDValue, writer);
		List<global::PBMessage.GM_RoleInfoTran> roleInfoTranValue = ((global::PBMessage.GM_FBPlayerInfoChange)oan).roleInfoTran;
		if (roleInfoTranValue != null)
		{
			foreach (global::PBMessage.GM_RoleInfoTran inst in roleInfoTranValue)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(inst, writer);
				WriteGM_RoleInfoTran(inst, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBPlayerInfoChange)oan, writer);
	}

	/// <summary>
	/// Field 1 and field 2 entries can be interleaved in any order; each field-2 run is read by the
	/// inner do/while until a different field number appears.
	/// </summary>
	private static object ReadGM_FBPlayerInfoChange(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerInfoChange();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerInfoChange)oan).fbID = reader.ReadUInt32();
				break;
			case 2:
			{
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerInfoChange();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				List<global::PBMessage.GM_RoleInfoTran> list = ((global::PBMessage.GM_FBPlayerInfoChange)oan).roleInfoTran;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_RoleInfoTran>();
				}
				// refidx here is 2, so the inner loop stops at the next header that is not field
				// 2, including a later fbID.
				int refidx = reader.FieldNumber;
				do
				{
					List<global::PBMessage.GM_RoleInfoTran> obj = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::PBMessage.GM_RoleInfoTran inst = (global::PBMessage.GM_RoleInfoTran)ReadGM_RoleInfoTran(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(inst);
				}
				while (reader.TryReadFieldHeader(refidx));
				break;
			}
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerInfoChange();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBPlayerInfoChange)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBPlayerInfoChange();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Writes a single int32 fbID on field 1, always present. Unlike the uint fbID of
	/// GM_FBPlayerInfoChange, a negative value here is legal and encodes as ten bytes.
	/// </summary>
	private static void WriteGM_FBPlayerListRequest(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBPlayerListRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBPlayerListRequest), oan.GetType());
		}
		int fbIDValue = ((global::PBMessage.GM_FBPlayerListRequest)oan).fbID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(fbIDValue, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBPlayerListRequest)oan, writer);
	}

	/// <summary>
	/// Reads field 1 as a signed int32. Any other number goes to extension data, and an empty
	/// payload still produces an instance.
	/// </summary>
	private static object ReadGM_FBPlayerListRequest(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListRequest();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListRequest)oan).fbID = reader.ReadInt32();
				break;
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListRequest();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBPlayerListRequest)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBPlayerListRequest();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Writes each FBPlayerList entry as a field-1 sub-item through WriteGM_FBPlayerListSingle, and
	/// writes nothing for a null or empty list.
	/// </summary>
	private static void WriteGM_FBPlayerListReturn(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBPlayerListReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBPlayerListReturn), oan.GetType());
		}
		List<global::PBMessage.GM_FBPlayerListSingle> FBPlayerListValue = ((global::PBMessage.GM_FBPlayerListReturn)oan).FBPlayerList;
		if (FBPlayerListValue != null)
		{
			foreach (global::PBMessage.GM_FBPlayerListSingle inst in FBPlayerListValue)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(inst, writer);
				WriteGM_FBPlayerListSingle(inst, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBPlayerListReturn)oan, writer);
	}

	/// <summary>
	/// Reads runs of field-1 entries, decoding each one with ReadGM_FBPlayerListSingle inside its
	/// own sub-item scope.
	/// </summary>
	private static object ReadGM_FBPlayerListReturn(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListReturn();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				List<global::PBMessage.GM_FBPlayerListSingle> list = ((global::PBMessage.GM_FBPlayerListReturn)oan).FBPlayerList;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_FBPlayerListSingle>();
				}
				int refidx = reader.FieldNumber;
				do
				{
					List<global::PBMessage.GM_FBPlayerListSingle> obj = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::PBMessage.GM_FBPlayerListSingle inst = (global::PBMessage.GM_FBPlayerListSingle)ReadGM_FBPlayerListSingle(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					obj.Add(inst);
				}
				while (reader.TryReadFieldHeader(refidx));
				break;
			}
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListReturn();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBPlayerListReturn)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBPlayerListReturn();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// Writes all six int fields unconditionally, zero included, while name on field 2 appears only
	/// when it is non-null.
	/// </summary>
	private static void WriteGM_FBPlayerListSingle(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBPlayerListSingle))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBPlayerListSingle), oan.GetType());
		}
		int roleIDValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).roleID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleIDValue, writer);
		string nameValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).name;
		// A null name is left out entirely. A non-null name with no characters is still written as
		// key 18 followed by a zero length.
		if (nameValue != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(nameValue, writer);
		}
		int proffValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).proff;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(proffValue, writer);
		int hpnowValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).hpnow;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(hpnowValue, writer);
		int hpfullValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).hpfull;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(hpfullValue, writer);
		int mpnowValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).mpnow;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(mpnowValue, writer);
		int mpfullValue = ((global::PBMessage.GM_FBPlayerListSingle)oan).mpfull;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(mpfullValue, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBPlayerListSingle)oan, writer);
	}

	/// <summary>
	/// Accepts fields 1 to 7 in any order and assigns each one to its member as it arrives;
	/// repeated numbers overwrite earlier values.
	/// </summary>
	private static object ReadGM_FBPlayerListSingle(object oan, global::ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).roleID = reader.ReadInt32();
				break;
			case 2:
			{
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				string str;
				// The name is assigned only for a non-null result, so an existing name on a merged
				// instance is kept if ReadString returns null.
				if ((str = reader.ReadString()) != null)
				{
					((global::PBMessage.GM_FBPlayerListSingle)oan).name = str;
				}
				break;
			}
			case 3:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).proff = reader.ReadInt32();
				break;
			case 4:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).hpnow = reader.ReadInt32();
				break;
			case 5:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).hpfull = reader.ReadInt32();
				break;
			case 6:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).mpnow = reader.ReadInt32();
				break;
			case 7:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				((global::PBMessage.GM_FBPlayerListSingle)oan).mpfull = reader.ReadInt32();
				break;
			default:
				if (oan == null)
				{
					oan = new global::PBMessage.GM_FBPlayerListSingle();
					global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
				}
				reader.AppendExtensionData((global::PBMessage.GM_FBPlayerListSingle)oan);
				break;
			}
		}
		if (oan == null)
		{
			oan = new global::PBMessage.GM_FBPlayerListSingle();
			global::ProtoBuf.ProtoReader.NoteObject(oan, reader);
		}
		return oan;
	}

	/// <summary>
	/// battleType and userdata are always written, both list fields are written as repeated
	/// unpacked entries, and endtime is written only when it is non-zero.
	/// </summary>
	private static void WriteGM_FBScenePackage(object oan, global::ProtoBuf.ProtoWriter writer)
	{
		if (oan.GetType() != typeof(global::PBMessage.GM_FBScenePackage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_FBScenePackage), oan.GetType());
		}
		uint battleTypeValue = ((global::PBMessage.GM_FBScenePackage)oan).battleType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(battleTypeValue, writer);
		uint userdataValue = ((global::PBMessage.GM_FBScenePackage)oan).userdata;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(userdataValue, writer);
		List<uint> fbTypeIDValue = ((global::PBMessage.GM_FBScenePackage)oan).fbTypeID;
		if (fbTypeIDValue != null)
		{
			// Each uint gets its own field-3 header instead of a packed block. For example, [7, 9]
			// writes key 24, 7, key 24, 9, and a null or empty list writes nothing.
			foreach (uint elem in fbTypeIDValue)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(elem, writer);
			}
		}
		List<string> filenameValue = ((global::PBMessage.GM_FBScenePackage)oan).filename;
		if (filenameValue != null)
		{
			foreach (string elem2 in filenameValue)
			{
				// Each file name is a separate field-4 entry with key byte 34, and the list order
				// is kept on the wire.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(elem2, writer);
			}
		}
		uint endtimeValue = ((global::PBMessage.GM_FBScenePackage)oan).endtime;
		// An endtime of 0 is omitted, matching the zero-skipping used for the optional fields of
		// GM_FBFinishResult.
		if (endtimeValue != default(uint))
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(endtimeValue, writer);
		}
		// Appended last, so preserved unknown fields always follow field 5.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_FBScenePackage)oan, writer);
	}
}
