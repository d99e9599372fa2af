/*
 * Converts a group of PBMessage request and return messages to and from the protobuf wire format,
 * field by field, with a Write and a Read method for most types. Each Write checks the object's
 * exact runtime type, emits every known field with its field number and wire type, then appends
 * the extension data the object carries. Each Read loops over field headers until the reader
 * reports none left. It creates the target object on the first field when the caller passed null
 * and registers it with the reader through NoteObject. It stores known fields and keeps unknown
 * ones as extension data, and a message with no fields still yields a fresh default-valued object.
 * The smithy return message nests GM_SmithyInformation entries, handing each one to that type's
 * own Read or Write method inside a sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Reads GM_RequestPVP, where field 1 is fbID as an unsigned 32-bit varint. Any other field
	/// number goes to extension data, so fields from a wider schema survive a later write of the
	/// same object.
	/// </summary>
	private static object ReadGM_RequestPVP(object obj, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. For example, a body holding only field 1 gives one pass with num equal to 1, then
		// 0.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// The instance is created lazily, so an object passed in by the caller is filled
				// in place instead of being replaced.
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestPVP();
					// Registers the newly created instance with the reader right after
					// construction, before any field value is stored on it.
					ProtoReader.NoteObject(obj, source);
				}
				// Reads the unknown field's payload from the stream and stores it on the object,
				// so the reader moves past the field and it can be written out again later.
				source.AppendExtensionData((PBMessage.GM_RequestPVP)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestPVP();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestPVP)obj).fbID = source.ReadUInt32();
			}
		}
		// Reached only when the stream held no fields and no instance was supplied. The caller
		// then gets a default-valued message instead of null.
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestPVP();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes fields 1 and 2 even when they are zero, so both always appear in the output, in
	/// ascending field order.
	/// </summary>
	private static void WriteGM_RequestRank(object obj, ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived type goes to ThrowUnexpectedSubtype instead
		// of being written with this layout.
		if (obj.GetType() != typeof(PBMessage.GM_RequestRank))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestRank), obj.GetType());
		}
		int m_RoleID = ((PBMessage.GM_RequestRank)obj).m_RoleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(m_RoleID, dest);
		int m_RankType = ((PBMessage.GM_RequestRank)obj).m_RankType;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(m_RankType, dest);
		// Extension data kept from an earlier read goes out after the known fields, so unknown
		// fields are preserved when the object is re-encoded.
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 is m_RoleID and field 2 is m_RankType, both signed 32-bit. The reader accepts them
	/// in any order, and if a number repeats, the later value overwrites the earlier one.
	/// </summary>
	private static object ReadGM_RequestRank(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// The nested tests act as a switch on the field number: 1 and 2 are known, and
			// anything else falls through to extension data.
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestRank();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestRank)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestRank();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_RequestRank)obj).m_RankType = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestRank();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestRank)obj).m_RoleID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestRank();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// GMID is a 64-bit value, written as a varint under field 1.
	/// </summary>
	private static void WriteGM_RequestReinforceInfo(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestReinforceInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestReinforceInfo), obj.GetType());
		}
		long gMID = ((PBMessage.GM_RequestReinforceInfo)obj).GMID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(gMID, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Reads GMID with ReadInt64 to match the 64-bit write. All other field numbers are kept as
	/// extension data.
	/// </summary>
	private static object ReadGM_RequestReinforceInfo(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestReinforceInfo();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_RequestReinforceInfo)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestReinforceInfo();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestReinforceInfo)obj).GMID = source.ReadInt64();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestReinforceInfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Pairs the 64-bit GMID in field 1 with a 32-bit Level in field 2, and always writes both.
	/// </summary>
	private static void WriteGM_RequestReinforceInfoReturn(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestReinforceInfoReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestReinforceInfoReturn), obj.GetType());
		}
		long gMID = ((PBMessage.GM_RequestReinforceInfoReturn)obj).GMID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt64(gMID, dest);
		int level = ((PBMessage.GM_RequestReinforceInfoReturn)obj).Level;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(level, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 fills GMID through ReadInt64 and field 2 fills Level through ReadInt32. A missing
	/// field leaves the value the new instance starts with.
	/// </summary>
	private static object ReadGM_RequestReinforceInfoReturn(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestReinforceInfoReturn();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestReinforceInfoReturn)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestReinforceInfoReturn();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_RequestReinforceInfoReturn)obj).Level = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestReinforceInfoReturn();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestReinforceInfoReturn)obj).GMID = source.ReadInt64();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestReinforceInfoReturn();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes sceneID as a signed 32-bit varint under field 1, including when it is zero.
	/// </summary>
	private static void WriteGM_RequestResetPos(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestResetPos))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestResetPos), obj.GetType());
		}
		int sceneID = ((PBMessage.GM_RequestResetPos)obj).sceneID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(sceneID, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets sceneID. Any other number is stored as extension data on the same instance.
	/// </summary>
	private static object ReadGM_RequestResetPos(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestResetPos();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_RequestResetPos)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestResetPos();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestResetPos)obj).sceneID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestResetPos();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes RoleID under field 1 with no default check, so a zero RoleID is still emitted.
	/// </summary>
	private static void WriteGM_RequestSmithy(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestSmithy))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestSmithy), obj.GetType());
		}
		int roleID = ((PBMessage.GM_RequestSmithy)obj).RoleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roleID, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets RoleID. Unknown fields are appended to the instance's extension data.
	/// </summary>
	private static object ReadGM_RequestSmithy(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestSmithy();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_RequestSmithy)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestSmithy();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestSmithy)obj).RoleID = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestSmithy();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Each list element is written as its own field 1 entry with the length-delimited wire type
	/// (WireType.String), not as one packed block. A null list and an empty list both produce no
	/// field 1 at all.
	/// </summary>
	private static void WriteGM_RequestSmithyReturn(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestSmithyReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestSmithyReturn), obj.GetType());
		}
		List<PBMessage.GM_SmithyInformation> smithyinfo = ((PBMessage.GM_RequestSmithyReturn)obj).smithyinfo;
		if (smithyinfo != null)
		{
			// The list is walked with its struct enumerator, so elements go out in list order.
			List<PBMessage.GM_SmithyInformation>.Enumerator enumerator = smithyinfo.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_SmithyInformation current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem opens a length-delimited sub-message for this element,
				// WriteGM_SmithyInformation fills it, and EndSubItem closes it with the same
				// token. These three calls stay paired for each element.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				WriteGM_SmithyInformation(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 carries repeated GM_SmithyInformation sub-messages, and any other field number is
	/// kept as extension data.
	/// </summary>
	private static object ReadGM_RequestSmithyReturn(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestSmithyReturn();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_RequestSmithyReturn)obj);
				// Skips the list handling below for unknown fields.
				continue;
			}
			if (obj == null)
			{
				obj = new PBMessage.GM_RequestSmithyReturn();
				ProtoReader.NoteObject(obj, source);
			}
			List<PBMessage.GM_SmithyInformation> list = ((PBMessage.GM_RequestSmithyReturn)obj).smithyinfo;
			if (list == null)
			{
				list = new List<PBMessage.GM_SmithyInformation>();
			}
			// Keeps the current field number so that consecutive entries with that number are read
			// in one run. For example, with three smithy entries in a row, the do-while runs three
			// times, then TryReadFieldHeader declines and the outer loop resumes.
			int fieldNumber = source.FieldNumber;
			do
			{
				List<PBMessage.GM_SmithyInformation> obj2 = list;
				// Each element is its own sub-message. Passing null makes ReadGM_SmithyInformation
				// build a fresh element, and EndSubItem returns the reader to the enclosing
				// message before the item is added.
				SubItemToken token = ProtoReader.StartSubItem(source);
				PBMessage.GM_SmithyInformation item = (PBMessage.GM_SmithyInformation)ReadGM_SmithyInformation(null, source);
				ProtoReader.EndSubItem(token, source);
				obj2.Add(item);
			}
			while (source.TryReadFieldHeader(fieldNumber));
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestSmithyReturn();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes type (unsigned) under field 1 and newhouse under field 2, always both, so a false
	/// newhouse still emits field 2.
	/// </summary>
	private static void WriteGM_RequestStart3V3(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestStart3V3))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestStart3V3), obj.GetType());
		}
		uint type = ((PBMessage.GM_RequestStart3V3)obj).type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(type, dest);
		bool newhouse = ((PBMessage.GM_RequestStart3V3)obj).newhouse;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(newhouse, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets type through ReadUInt32 and field 2 sets newhouse through ReadBoolean. Other
	/// numbers are kept as extension data.
	/// </summary>
	private static object ReadGM_RequestStart3V3(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestStart3V3();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestStart3V3)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestStart3V3();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_RequestStart3V3)obj).newhouse = source.ReadBoolean();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestStart3V3();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestStart3V3)obj).type = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestStart3V3();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes fbid as an unsigned 32-bit varint under field 1, even when it is zero.
	/// </summary>
	private static void WriteGM_RequestStartSwitchCard(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestStartSwitchCard))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestStartSwitchCard), obj.GetType());
		}
		uint fbid = ((PBMessage.GM_RequestStartSwitchCard)obj).fbid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(fbid, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets fbid. Any other field is appended to extension data on the same instance.
	/// </summary>
	private static object ReadGM_RequestStartSwitchCard(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestStartSwitchCard();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_RequestStartSwitchCard)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestStartSwitchCard();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestStartSwitchCard)obj).fbid = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestStartSwitchCard();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes fbid under field 1 and whichcard under field 2, both unsigned 32-bit and both always
	/// present.
	/// </summary>
	private static void WriteGM_RequestSwitchCard(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestSwitchCard))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestSwitchCard), obj.GetType());
		}
		uint fbid = ((PBMessage.GM_RequestSwitchCard)obj).fbid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(fbid, dest);
		uint whichcard = ((PBMessage.GM_RequestSwitchCard)obj).whichcard;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(whichcard, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 fills fbid and field 2 fills whichcard. Field order in the stream does not matter,
	/// because each header is dispatched on its own.
	/// </summary>
	private static object ReadGM_RequestSwitchCard(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestSwitchCard();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestSwitchCard)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestSwitchCard();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_RequestSwitchCard)obj).whichcard = source.ReadUInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestSwitchCard();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestSwitchCard)obj).fbid = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestSwitchCard();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Field 1, type, is always written. Field 2, usemoney, depends on its value.
	/// </summary>
	private static void WriteGM_requestTowerChallenge(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_requestTowerChallenge))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_requestTowerChallenge), obj.GetType());
		}
		uint type = ((PBMessage.GM_requestTowerChallenge)obj).type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(type, dest);
		bool usemoney = ((PBMessage.GM_requestTowerChallenge)obj).usemoney;
		// A false usemoney is left out of the stream. The reader then never touches the field, so
		// the decoded value is whatever the newly created object starts with.
		if (usemoney)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(usemoney, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets type through ReadUInt32 and field 2 sets usemoney through ReadBoolean. Other
	/// numbers go to extension data.
	/// </summary>
	private static object ReadGM_requestTowerChallenge(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_requestTowerChallenge();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_requestTowerChallenge)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_requestTowerChallenge();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_requestTowerChallenge)obj).usemoney = source.ReadBoolean();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_requestTowerChallenge();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_requestTowerChallenge)obj).type = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_requestTowerChallenge();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes type as an unsigned 32-bit varint under field 1, unconditionally.
	/// </summary>
	private static void WriteGM_requestTowerinfo(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_requestTowerinfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_requestTowerinfo), obj.GetType());
		}
		uint type = ((PBMessage.GM_requestTowerinfo)obj).type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteUInt32(type, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets type. Unknown fields are kept as extension data so they can be written back.
	/// </summary>
	private static object ReadGM_requestTowerinfo(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_requestTowerinfo();
					ProtoReader.NoteObject(obj, source);
				}
				source.AppendExtensionData((PBMessage.GM_requestTowerinfo)obj);
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_requestTowerinfo();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_requestTowerinfo)obj).type = source.ReadUInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_requestTowerinfo();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// peerid is always written under field 1, while peername under field 2 depends on its
	/// contents.
	/// </summary>
	private static void WriteGM_RequestTrade(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestTrade))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestTrade), obj.GetType());
		}
		int peerid = ((PBMessage.GM_RequestTrade)obj).peerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(peerid, dest);
		string peername = ((PBMessage.GM_RequestTrade)obj).peername;
		// A null or empty peername writes no field 2. Decoding such a message therefore leaves
		// peername as the new instance holds it.
		if (peername != null && !(peername == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(peername, dest);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 sets peerid through ReadInt32 and field 2 sets peername through ReadString. Other
	/// numbers are kept as extension data.
	/// </summary>
	private static object ReadGM_RequestTrade(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestTrade();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestTrade)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestTrade();
						ProtoReader.NoteObject(obj, source);
					}
					PBMessage.GM_RequestTrade obj2 = (PBMessage.GM_RequestTrade)obj;
					string text = source.ReadString();
					// A null result from ReadString leaves peername unchanged instead of
					// overwriting it with null.
					if (text != null)
					{
						obj2.peername = text;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestTrade();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestTrade)obj).peerid = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestTrade();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
	/// <summary>
	/// Writes result under field 1 and peerid under field 2, both signed 32-bit and both always
	/// present, in ascending field order.
	/// </summary>
	private static void WriteGM_RequestTradeReturn(object obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RequestTradeReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestTradeReturn), obj.GetType());
		}
		int result = ((PBMessage.GM_RequestTradeReturn)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(result, dest);
		int peerid = ((PBMessage.GM_RequestTradeReturn)obj).peerid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(peerid, dest);
		ProtoWriter.AppendExtensionData((IExtensible)obj, dest);
	}
	/// <summary>
	/// Field 1 fills result and field 2 fills peerid. If neither appears, the returned instance
	/// keeps its starting values.
	/// </summary>
	private static object ReadGM_RequestTradeReturn(object obj, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestTradeReturn();
						ProtoReader.NoteObject(obj, source);
					}
					source.AppendExtensionData((PBMessage.GM_RequestTradeReturn)obj);
				}
				else
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_RequestTradeReturn();
						ProtoReader.NoteObject(obj, source);
					}
					((PBMessage.GM_RequestTradeReturn)obj).peerid = source.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					obj = new PBMessage.GM_RequestTradeReturn();
					ProtoReader.NoteObject(obj, source);
				}
				((PBMessage.GM_RequestTradeReturn)obj).result = source.ReadInt32();
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_RequestTradeReturn();
			ProtoReader.NoteObject(obj, source);
		}
		return obj;
	}
}
