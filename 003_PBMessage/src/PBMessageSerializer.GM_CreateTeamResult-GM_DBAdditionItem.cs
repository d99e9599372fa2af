/*
 * Converts several PBMessage types to and from the protobuf wire format: a team result, a damage
 * report with its per-hit entries, an experience value, a record with a list of GM_stuffInfo
 * entries, and an addition list with its items. Each Write method checks the object's exact type,
 * writes every scalar field with its field number and wire type, wraps each repeated child message
 * in StartSubItem/EndSubItem around the child's own Write method, and then appends retained
 * unknown fields. Each Read method loops over field headers until none remain. It creates the
 * target lazily, registers it with NoteObject, and reads repeated children by calling the child's
 * Read method with null inside a sub-item. Unrecognised field numbers are kept as extension data
 * so that a later Write can emit them again.
 */
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Serializes a GM_CreateTeamResult as a single varint field 1 followed by any extension data.
	/// The value is written even when it is zero, so the output for this type is never empty.
	/// </summary>
	private static void WriteGM_CreateTeamResult(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		// This is an exact type comparison, not an is-check. A subclass of GM_CreateTeamResult is
		// rejected through ThrowUnexpectedSubtype instead of being written with only the base
		// fields.
		if (obj.GetType() != typeof(global::PBMessage.GM_CreateTeamResult))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_CreateTeamResult), obj.GetType());
		}
		uint result = ((global::PBMessage.GM_CreateTeamResult)obj).result;
		// The tag for field 1 with the varint wire type is (1 << 3) | 0 = 0x08. For result = 300
		// the bytes are 0x08 0xAC 0x02, because a varint holds 7 bits per byte and uses the high
		// bit as a continuation flag.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(result, writer);
		// Writes unknown fields captured by ReadGM_CreateTeamResult through
		// reader.AppendExtensionData after the known field. A message that is read and then
		// written again therefore keeps fields this code has no member for.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_CreateTeamResult)obj, writer);
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the stream or of the
	/// enclosing sub-item. obj is either a caller-supplied instance to read into or null. When it
	/// is null, the instance is created on the first field, or after the loop if no field arrives,
	/// so the returned object is never null.
	/// </summary>
	private static object ReadGM_CreateTeamResult(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		// A header number of 0 ends the loop, so the body runs once per field present in the
		// input, in whatever order the fields arrive.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is stored as extension data rather than being dropped.
			if (num != 1)
			{
				if (obj == null)
				{
					global::PBMessage.GM_CreateTeamResult gM_CreateTeamResult3 = new global::PBMessage.GM_CreateTeamResult();
					// NoteObject registers the new instance with the reader before any field is
					// read into it. Every branch repeats this create-and-note step because
					// whichever field arrives first must create the object.
					global::ProtoBuf.ProtoReader.NoteObject(gM_CreateTeamResult3, reader);
					obj = gM_CreateTeamResult3;
				}
				reader.AppendExtensionData((global::PBMessage.GM_CreateTeamResult)obj);
				continue;
			}
			if (obj == null)
			{
				global::PBMessage.GM_CreateTeamResult gM_CreateTeamResult = new global::PBMessage.GM_CreateTeamResult();
				global::ProtoBuf.ProtoReader.NoteObject(gM_CreateTeamResult, reader);
				obj = gM_CreateTeamResult;
			}
			((global::PBMessage.GM_CreateTeamResult)obj).result = reader.ReadUInt32();
		}
		// obj is still null here only when the message had no fields at all, for example a
		// zero-length sub-item. In that case an empty GM_CreateTeamResult with the default result
		// is returned.
		if (obj == null)
		{
			global::PBMessage.GM_CreateTeamResult gM_CreateTeamResult2 = new global::PBMessage.GM_CreateTeamResult();
			global::ProtoBuf.ProtoReader.NoteObject(gM_CreateTeamResult2, reader);
			obj = gM_CreateTeamResult2;
		}
		return obj;
	}

	/// <summary>
	/// Writes the four int32 fields 1 to 4, the repeated GM_DamageInfo entries as field 5, and the
	/// uint32 field 6, in ascending field order, followed by extension data. Scalars are written
	/// unconditionally, so a zero value still costs a one-byte tag and a one-byte varint.
	/// </summary>
	private static void WriteGM_Damage(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_Damage))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Damage), obj.GetType());
		}
		int damagerId = ((global::PBMessage.GM_Damage)obj).damagerId;
		// int32 values are written as varints. Values from 0 to 127 take one byte, while a
		// negative id or type is sign-extended to 64 bits and takes ten bytes.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(damagerId, writer);
		int damagerType = ((global::PBMessage.GM_Damage)obj).damagerType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(damagerType, writer);
		int attackerId = ((global::PBMessage.GM_Damage)obj).attackerId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(attackerId, writer);
		int attackerType = ((global::PBMessage.GM_Damage)obj).attackerType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(attackerType, writer);
		List<global::PBMessage.GM_DamageInfo> damageInfo = ((global::PBMessage.GM_Damage)obj).damageInfo;
		// A null list and an empty list both produce no field 5 bytes, so a reader cannot tell the
		// two apart.
		if (damageInfo != null)
		{
			List<global::PBMessage.GM_DamageInfo> list = damageInfo;
			foreach (global::PBMessage.GM_DamageInfo item in list)
			{
				// Each entry gets its own header, tag (5 << 3) | 2 = 0x2A, for length-delimited
				// data. Repeated messages are not packed, so three entries produce three
				// separately tagged, length-prefixed blocks.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				// StartSubItem reserves room for the entry's length, and EndSubItem fills it in
				// once WriteGM_DamageInfo has written the body. The token pairs the two calls, so
				// they must stay balanced around the nested write.
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteGM_DamageInfo(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// fbid is written after the list to keep field numbers ascending. The read loops in this
		// class accept fields in any order, so this order only affects the exact bytes produced.
		uint fbid = ((global::PBMessage.GM_Damage)obj).fbid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(fbid, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_Damage)obj, writer);
	}

	/// <summary>
	/// Dispatches each field header by number. Fields 1 to 4 and 6 set scalar members, field 5
	/// reads GM_DamageInfo entries, and any other number becomes extension data. A scalar field
	/// that appears twice is overwritten by the later value.
	/// </summary>
	private static object ReadGM_Damage(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage, reader);
					obj = gM_Damage;
				}
				((global::PBMessage.GM_Damage)obj).damagerId = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage2 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage2, reader);
					obj = gM_Damage2;
				}
				((global::PBMessage.GM_Damage)obj).damagerType = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage3 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage3, reader);
					obj = gM_Damage3;
				}
				((global::PBMessage.GM_Damage)obj).attackerId = reader.ReadInt32();
				break;
			case 4:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage4 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage4, reader);
					obj = gM_Damage4;
				}
				((global::PBMessage.GM_Damage)obj).attackerType = reader.ReadInt32();
				break;
			case 5:
			{
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage5 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage5, reader);
					obj = gM_Damage5;
				}
				List<global::PBMessage.GM_DamageInfo> list = ((global::PBMessage.GM_Damage)obj).damageInfo;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_DamageInfo>();
				}
				// Keeps field number 5 so that the do/while can consume adjacent entries with
				// TryReadFieldHeader. That call advances only when the next header carries the
				// same number; otherwise the header is left for the outer loop.
				int fieldNumber = reader.FieldNumber;
				// The loop runs at least once because ReadFieldHeader has already consumed the
				// header of the first entry. For example, input with field 5, field 5 and then
				// field 6 reads two GM_DamageInfo objects here and leaves field 6 to the switch.
				do
				{
					List<global::PBMessage.GM_DamageInfo> list2 = list;
					// StartSubItem reads the entry's length prefix and limits the reader to it, so
					// the field loop in ReadGM_DamageInfo ends at the entry boundary. EndSubItem
					// uses the token to restore the outer limit.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes ReadGM_DamageInfo create a fresh object for each entry.
					// Because that method never returns null, a zero-length entry still yields a
					// default GM_DamageInfo.
					global::PBMessage.GM_DamageInfo item = (global::PBMessage.GM_DamageInfo)global::PBMessageSerializer.ReadGM_DamageInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 6:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage6 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage6, reader);
					obj = gM_Damage6;
				}
				((global::PBMessage.GM_Damage)obj).fbid = reader.ReadUInt32();
				break;
			// Field numbers with no case are stored on the GM_Damage instance, and WriteGM_Damage
			// writes them again through AppendExtensionData.
			default:
				if (obj == null)
				{
					global::PBMessage.GM_Damage gM_Damage7 = new global::PBMessage.GM_Damage();
					global::ProtoBuf.ProtoReader.NoteObject(gM_Damage7, reader);
					obj = gM_Damage7;
				}
				reader.AppendExtensionData((global::PBMessage.GM_Damage)obj);
				break;
			}
		}
		// As in the other readers, an input with no fields still produces an empty GM_Damage
		// rather than null.
		if (obj == null)
		{
			global::PBMessage.GM_Damage gM_Damage8 = new global::PBMessage.GM_Damage();
			global::ProtoBuf.ProtoReader.NoteObject(gM_Damage8, reader);
			obj = gM_Damage8;
		}
		return obj;
	}

	/// <summary>
	/// Writes thirteen scalar fields numbered 1 to 4 and 6 to 14: two int32s, two floats, one more
	/// int32 and eight booleans. No member is written under number 5.
	/// </summary>
	private static void WriteGM_DamageInfo(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_DamageInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DamageInfo), obj.GetType());
		}
		// The first two fields are int32 varints, so a negative damage value takes ten bytes on
		// the wire.
		int damage = ((global::PBMessage.GM_DamageInfo)obj).damage;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(damage, writer);
		int damageMotion = ((global::PBMessage.GM_DamageInfo)obj).damageMotion;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(damageMotion, writer);
		float vecX = ((global::PBMessage.GM_DamageInfo)obj).vecX;
		// Floats use the Fixed32 wire type, with tag (3 << 3) | 5 = 0x1D, followed by exactly four
		// little-endian bytes of the IEEE 754 single whatever the value. vecZ uses tag 0x25.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
		global::ProtoBuf.ProtoWriter.WriteSingle(vecX, writer);
		float vecZ = ((global::PBMessage.GM_DamageInfo)obj).vecZ;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
		global::ProtoBuf.ProtoWriter.WriteSingle(vecZ, writer);
		int skillID = ((global::PBMessage.GM_DamageInfo)obj).skillID;
		// Numbering jumps from 4 to 6 here. ReadGM_DamageInfo has no case 5 either, so an incoming
		// field 5 falls to its default branch and is kept as extension data.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(skillID, writer);
		bool isBackAttack = ((global::PBMessage.GM_DamageInfo)obj).isBackAttack;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		// Booleans are varints of 0 or 1. Every tag up to 14 fits in one byte, so each flag costs
		// two bytes even when it is false.
		global::ProtoBuf.ProtoWriter.WriteBoolean(isBackAttack, writer);
		bool isMultiAttack = ((global::PBMessage.GM_DamageInfo)obj).isMultiAttack;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isMultiAttack, writer);
		bool isDounter = ((global::PBMessage.GM_DamageInfo)obj).isDounter;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isDounter, writer);
		bool isphyattack = ((global::PBMessage.GM_DamageInfo)obj).isphyattack;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isphyattack, writer);
		bool isSuperBody = ((global::PBMessage.GM_DamageInfo)obj).isSuperBody;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isSuperBody, writer);
		bool isDodge = ((global::PBMessage.GM_DamageInfo)obj).isDodge;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isDodge, writer);
		bool isBlock = ((global::PBMessage.GM_DamageInfo)obj).isBlock;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isBlock, writer);
		bool isCritical = ((global::PBMessage.GM_DamageInfo)obj).isCritical;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteBoolean(isCritical, writer);
		// Runs after all known fields, so retained unknown fields, including any field 5, follow
		// field 14 in the output.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_DamageInfo)obj, writer);
	}

	/// <summary>
	/// Uses the same loop as ReadGM_Damage, with one case per scalar field. ReadSingle in cases 3
	/// and 4 expects the Fixed32 layout that WriteGM_DamageInfo produces. When ReadGM_Damage calls
	/// this with null, whichever field comes first creates the instance.
	/// </summary>
	private static object ReadGM_DamageInfo(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo, reader);
					obj = gM_DamageInfo;
				}
				((global::PBMessage.GM_DamageInfo)obj).damage = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo2 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo2, reader);
					obj = gM_DamageInfo2;
				}
				((global::PBMessage.GM_DamageInfo)obj).damageMotion = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo3 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo3, reader);
					obj = gM_DamageInfo3;
				}
				((global::PBMessage.GM_DamageInfo)obj).vecX = reader.ReadSingle();
				break;
			case 4:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo4 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo4, reader);
					obj = gM_DamageInfo4;
				}
				((global::PBMessage.GM_DamageInfo)obj).vecZ = reader.ReadSingle();
				break;
			case 6:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo5 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo5, reader);
					obj = gM_DamageInfo5;
				}
				((global::PBMessage.GM_DamageInfo)obj).skillID = reader.ReadInt32();
				break;
			case 7:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo6 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo6, reader);
					obj = gM_DamageInfo6;
				}
				((global::PBMessage.GM_DamageInfo)obj).isBackAttack = reader.ReadBoolean();
				break;
			case 8:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo7 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo7, reader);
					obj = gM_DamageInfo7;
				}
				((global::PBMessage.GM_DamageInfo)obj).isMultiAttack = reader.ReadBoolean();
				break;
			case 9:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo8 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo8, reader);
					obj = gM_DamageInfo8;
				}
				((global::PBMessage.GM_DamageInfo)obj).isDounter = reader.ReadBoolean();
				break;
			case 10:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo9 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo9, reader);
					obj = gM_DamageInfo9;
				}
				((global::PBMessage.GM_DamageInfo)obj).isphyattack = reader.ReadBoolean();
				break;
			case 11:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo10 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo10, reader);
					obj = gM_DamageInfo10;
				}
				((global::PBMessage.GM_DamageInfo)obj).isSuperBody = reader.ReadBoolean();
				break;
			case 12:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo11 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo11, reader);
					obj = gM_DamageInfo11;
				}
				((global::PBMessage.GM_DamageInfo)obj).isDodge = reader.ReadBoolean();
				break;
			case 13:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo12 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo12, reader);
					obj = gM_DamageInfo12;
				}
				((global::PBMessage.GM_DamageInfo)obj).isBlock = reader.ReadBoolean();
				break;
			case 14:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo13 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo13, reader);
					obj = gM_DamageInfo13;
				}
				((global::PBMessage.GM_DamageInfo)obj).isCritical = reader.ReadBoolean();
				break;
			// This branch is also reached for field 5, which has no member in this type.
			default:
				if (obj == null)
				{
					global::PBMessage.GM_DamageInfo gM_DamageInfo14 = new global::PBMessage.GM_DamageInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo14, reader);
					obj = gM_DamageInfo14;
				}
				reader.AppendExtensionData((global::PBMessage.GM_DamageInfo)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::PBMessage.GM_DamageInfo gM_DamageInfo15 = new global::PBMessage.GM_DamageInfo();
			global::ProtoBuf.ProtoReader.NoteObject(gM_DamageInfo15, reader);
			obj = gM_DamageInfo15;
		}
		return obj;
	}

	/// <summary>
	/// Has the same shape as WriteGM_CreateTeamResult, but field 1 is a signed int32. A negative
	/// exp therefore takes ten varint bytes, while the uint32 result there never exceeds five.
	/// </summary>
	private static void WriteGM_DanceExp(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_DanceExp))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DanceExp), obj.GetType());
		}
		int exp = ((global::PBMessage.GM_DanceExp)obj).exp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_DanceExp)obj, writer);
	}

	/// <summary>
	/// Reads field 1 into exp with ReadInt32 and sends every other field number to extension data.
	/// Returns an empty GM_DanceExp when no fields are present.
	/// </summary>
	private static object ReadGM_DanceExp(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					global::PBMessage.GM_DanceExp gM_DanceExp3 = new global::PBMessage.GM_DanceExp();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DanceExp3, reader);
					obj = gM_DanceExp3;
				}
				reader.AppendExtensionData((global::PBMessage.GM_DanceExp)obj);
				continue;
			}
			if (obj == null)
			{
				global::PBMessage.GM_DanceExp gM_DanceExp = new global::PBMessage.GM_DanceExp();
				global::ProtoBuf.ProtoReader.NoteObject(gM_DanceExp, reader);
				obj = gM_DanceExp;
			}
			((global::PBMessage.GM_DanceExp)obj).exp = reader.ReadInt32();
		}
		if (obj == null)
		{
			global::PBMessage.GM_DanceExp gM_DanceExp2 = new global::PBMessage.GM_DanceExp();
			global::ProtoBuf.ProtoReader.NoteObject(gM_DanceExp2, reader);
			obj = gM_DanceExp2;
		}
		return obj;
	}

	/// <summary>
	/// Writes two int32 fields (1 and 2), a uint32 field 3, and the GM_stuffInfo list as field 5.
	/// Nothing is written as field 4, and ReadGM_dataSurface treats an incoming field 4 as
	/// extension data.
	/// </summary>
	private static void WriteGM_dataSurface(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_dataSurface))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_dataSurface), obj.GetType());
		}
		int roleId = ((global::PBMessage.GM_dataSurface)obj).roleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
		int articleId = ((global::PBMessage.GM_dataSurface)obj).articleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(articleId, writer);
		// needMoney is unsigned, so it is written as a plain varint of at most five bytes, with no
		// sign extension.
		uint needMoney = ((global::PBMessage.GM_dataSurface)obj).needMoney;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteUInt32(needMoney, writer);
		List<global::PBMessage.GM_stuffInfo> stuffs = ((global::PBMessage.GM_dataSurface)obj).stuffs;
		if (stuffs != null)
		{
			List<global::PBMessage.GM_stuffInfo> list = stuffs;
			foreach (global::PBMessage.GM_stuffInfo item in list)
			{
				// Uses tag 0x2A as in WriteGM_Damage. Each GM_stuffInfo is length-prefixed through
				// the StartSubItem/EndSubItem pair around WriteGM_stuffInfo.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteGM_stuffInfo(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_dataSurface)obj, writer);
	}

	/// <summary>
	/// Reads fields 1, 2 and 3 as scalars and field 5 as GM_stuffInfo entries. Any other number,
	/// including 4, becomes extension data on the instance.
	/// </summary>
	private static object ReadGM_dataSurface(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					global::PBMessage.GM_dataSurface gM_dataSurface = new global::PBMessage.GM_dataSurface();
					global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface, reader);
					obj = gM_dataSurface;
				}
				((global::PBMessage.GM_dataSurface)obj).roleId = reader.ReadInt32();
				break;
			case 2:
				if (obj == null)
				{
					global::PBMessage.GM_dataSurface gM_dataSurface2 = new global::PBMessage.GM_dataSurface();
					global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface2, reader);
					obj = gM_dataSurface2;
				}
				((global::PBMessage.GM_dataSurface)obj).articleId = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					global::PBMessage.GM_dataSurface gM_dataSurface3 = new global::PBMessage.GM_dataSurface();
					global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface3, reader);
					obj = gM_dataSurface3;
				}
				((global::PBMessage.GM_dataSurface)obj).needMoney = reader.ReadUInt32();
				break;
			case 5:
			{
				if (obj == null)
				{
					global::PBMessage.GM_dataSurface gM_dataSurface4 = new global::PBMessage.GM_dataSurface();
					global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface4, reader);
					obj = gM_dataSurface4;
				}
				List<global::PBMessage.GM_stuffInfo> list = ((global::PBMessage.GM_dataSurface)obj).stuffs;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_stuffInfo>();
				}
				// Keeps field number 5 so that consecutive stuff entries are read in this inner
				// loop, without going back through the switch for each one.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<global::PBMessage.GM_stuffInfo> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each entry is read from null into its own new GM_stuffInfo, bounded by the
					// sub-item token.
					global::PBMessage.GM_stuffInfo item = (global::PBMessage.GM_stuffInfo)global::PBMessageSerializer.ReadGM_stuffInfo(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (obj == null)
				{
					global::PBMessage.GM_dataSurface gM_dataSurface5 = new global::PBMessage.GM_dataSurface();
					global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface5, reader);
					obj = gM_dataSurface5;
				}
				reader.AppendExtensionData((global::PBMessage.GM_dataSurface)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::PBMessage.GM_dataSurface gM_dataSurface6 = new global::PBMessage.GM_dataSurface();
			global::ProtoBuf.ProtoReader.NoteObject(gM_dataSurface6, reader);
			obj = gM_dataSurface6;
		}
		return obj;
	}

	/// <summary>
	/// Writes count as varint field 1 and each GM_DBAdditionItem as field 2. count comes from its
	/// own member; nothing here computes it from the list length.
	/// </summary>
	private static void WriteGM_DBAdditionInfo(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_DBAdditionInfo))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBAdditionInfo), obj.GetType());
		}
		int count = ((global::PBMessage.GM_DBAdditionInfo)obj).count;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		List<global::PBMessage.GM_DBAdditionItem> addition = ((global::PBMessage.GM_DBAdditionInfo)obj).addition;
		if (addition != null)
		{
			List<global::PBMessage.GM_DBAdditionItem> list = addition;
			foreach (global::PBMessage.GM_DBAdditionItem item in list)
			{
				// The tag for field 2 with the length-delimited wire type is (2 << 3) | 2 = 0x12,
				// written once for each item.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteGM_DBAdditionItem(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_DBAdditionInfo)obj, writer);
	}

	/// <summary>
	/// Reads count from field 1 and GM_DBAdditionItem entries from field 2. Every other field
	/// number is kept as extension data on the instance.
	/// </summary>
	private static object ReadGM_DBAdditionInfo(object obj, global::ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (obj == null)
				{
					global::PBMessage.GM_DBAdditionInfo gM_DBAdditionInfo = new global::PBMessage.GM_DBAdditionInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DBAdditionInfo, reader);
					obj = gM_DBAdditionInfo;
				}
				((global::PBMessage.GM_DBAdditionInfo)obj).count = reader.ReadInt32();
				break;
			case 2:
			{
				if (obj == null)
				{
					global::PBMessage.GM_DBAdditionInfo gM_DBAdditionInfo2 = new global::PBMessage.GM_DBAdditionInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DBAdditionInfo2, reader);
					obj = gM_DBAdditionInfo2;
				}
				List<global::PBMessage.GM_DBAdditionItem> list = ((global::PBMessage.GM_DBAdditionInfo)obj).addition;
				if (list == null)
				{
					list = new List<global::PBMessage.GM_DBAdditionItem>();
				}
				// Field number 2 lets TryReadFieldHeader pull in adjacent addition items until a
				// different header appears.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<global::PBMessage.GM_DBAdditionItem> list2 = list;
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// ReadGM_DBAdditionItem receives null, so each item is a new object that is
					// bounded to its sub-item by the StartSubItem token.
					global::PBMessage.GM_DBAdditionItem item = (global::PBMessage.GM_DBAdditionItem)global::PBMessageSerializer.ReadGM_DBAdditionItem(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
				if (obj == null)
				{
					global::PBMessage.GM_DBAdditionInfo gM_DBAdditionInfo3 = new global::PBMessage.GM_DBAdditionInfo();
					global::ProtoBuf.ProtoReader.NoteObject(gM_DBAdditionInfo3, reader);
					obj = gM_DBAdditionInfo3;
				}
				reader.AppendExtensionData((global::PBMessage.GM_DBAdditionInfo)obj);
				break;
			}
		}
		if (obj == null)
		{
			global::PBMessage.GM_DBAdditionInfo gM_DBAdditionInfo4 = new global::PBMessage.GM_DBAdditionInfo();
			global::ProtoBuf.ProtoReader.NoteObject(gM_DBAdditionInfo4, reader);
			obj = gM_DBAdditionInfo4;
		}
		return obj;
	}

	/// <summary>
	/// Writes twelve fields. gmid is an int64 in field 1, type and roleid are fields 2 and 3, and
	/// three groups of property, level and value fill fields 4 to 12, with group n in fields 3n+1
	/// to 3n+3.
	/// </summary>
	private static void WriteGM_DBAdditionItem(object obj, global::ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::PBMessage.GM_DBAdditionItem))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_DBAdditionItem), obj.GetType());
		}
		long gmid = ((global::PBMessage.GM_DBAdditionItem)obj).gmid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		// WriteInt64 encodes gmid as a varint of up to ten bytes. Values below 128 take one byte,
		// and a negative gmid takes all ten.
		global::ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int type = ((global::PBMessage.GM_DBAdditionItem)obj).type;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
		int roleid = ((global::PBMessage.GM_DBAdditionItem)obj).roleid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleid, writer);
		// The locals property, level and value read the members property1, level1 and value1,
		// while the suffixed names continue as they stand for groups 2 and 3.
		int property = ((global::PBMessage.GM_DBAdditionItem)obj).property1;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(property, writer);
		int level = ((global::PBMessage.GM_DBAdditionItem)obj).level1;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
		int value = ((global::PBMessage.GM_DBAdditionItem)obj).value1;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		int property2 = ((global::PBMessage.GM_DBAdditionItem)obj).property2;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(property2, writer);
		int level2 = ((global::PBMessage.GM_DBAdditionItem)obj).level2;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(level2, writer);
		int value2 = ((global::PBMessage.GM_DBAdditionItem)obj).value2;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
		int property3 = ((global::PBMessage.GM_DBAdditionItem)obj).property3;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(property3, writer);
		int level3 = ((global::PBMessage.GM_DBAdditionItem)obj).level3;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(level3, writer);
		int value3 = ((global::PBMessage.GM_DBAdditionItem)obj).value3;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
		// Emits retained unknown fields after field 12, as every writer here does after its last
		// known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_DBAdditionItem)obj, writer);
	}
}
