/*
 * Encodes and decodes a set of game protocol messages in protobuf wire format for a protobuf-net
 * TypeModel. Each Write method checks the exact runtime type and emits its fields in ascending
 * field-number order as varints. Child messages are nested as length-delimited sub-items, and any
 * unknown fields kept from an earlier read are re-emitted last. Each Read method loops over field
 * headers until the reader reports the end. It creates the target message lazily if the caller
 * passed none, assigns known fields, stores unknown ones as extension data, and calls the matching
 * child helper for nested fields.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Decodes a GM_SkillSetHokey by merging into obj when one is supplied, otherwise into a new
	/// instance. Headers are handled in whatever order they arrive, so field 2 before field 1
	/// decodes the same. A repeated field number overwrites the earlier value: keypos 5 followed by
	/// keypos 7 ends as 7.
	/// </summary>
	private static object ReadGM_SkillSetHokey(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns the field number of the next key, and zero or less once the
		// message or enclosing sub-item is exhausted, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				// The instance is created only when a field is actually seen, and NoteObject
				// registers it with the reader immediately after construction, before any of its
				// fields are filled.
				if (obj == null) {
					PBMessage.GM_SkillSetHokey message = new PBMessage.GM_SkillSetHokey();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillSetHokey)obj).skillid = reader.ReadInt32();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SkillSetHokey message = new PBMessage.GM_SkillSetHokey();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillSetHokey)obj).keypos = reader.ReadInt32();
				continue;
			} else {
				// Any field number other than 1 or 2 is not dropped: AppendExtensionData copies
				// its raw bytes into the message's extension store so a later Write can send them
				// back unchanged. The cast requires the message type to implement IExtensible.
				if (obj == null) {
					PBMessage.GM_SkillSetHokey message = new PBMessage.GM_SkillSetHokey();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SkillSetHokey)obj));
				continue;
			}
		}
		// An empty payload with no fields at all still yields a fresh, registered instance, so a
		// read that starts with a null obj never returns null.
		if (obj == null) {
			PBMessage.GM_SkillSetHokey message = new PBMessage.GM_SkillSetHokey();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Encodes a GM_SkillUpgrade; obj must be non-null because GetType is called on it before
	/// anything else.
	/// </summary>
	private static void WriteGM_SkillUpgrade(object obj, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted: a subclass instance makes ThrowUnexpectedSubtype throw
		// rather than being written with this layout.
		if(obj.GetType() != typeof(PBMessage.GM_SkillUpgrade)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SkillUpgrade), obj.GetType());
		int skillid = ((PBMessage.GM_SkillUpgrade)obj).skillid;
		// Both fields are written even when zero, so every encoding carries fields 1 and 2. Field
		// 1 with the varint wire type gives key byte 0x08, so skillid 300 encodes as 0x08 0xAC
		// 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skillid, writer);
		int curlv = ((PBMessage.GM_SkillUpgrade)obj).curlv;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// A negative int32 such as -1 is sign-extended to 64 bits before varint encoding and
		// therefore takes ten bytes.
		ProtoBuf.ProtoWriter.WriteInt32(curlv, writer);
		// Extension data captured by a previous read is appended after the known fields, so a
		// read-then-write round trip keeps fields this code does not recognise.
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SkillUpgrade)obj), writer);
	}
	/// <summary>
	/// Same merge-or-create pattern as ReadGM_SkillSetHokey: field 1 sets skillid, field 2 sets
	/// curlv, and anything else becomes extension data.
	/// </summary>
	private static object ReadGM_SkillUpgrade(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SkillUpgrade message = new PBMessage.GM_SkillUpgrade();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillUpgrade)obj).skillid = reader.ReadInt32();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SkillUpgrade message = new PBMessage.GM_SkillUpgrade();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillUpgrade)obj).curlv = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SkillUpgrade message = new PBMessage.GM_SkillUpgrade();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SkillUpgrade)obj));
				continue;
			}
		}
		// When obj was supplied it is returned as the same reference, so callers merging into an
		// existing message get their own instance back.
		if (obj == null) {
			PBMessage.GM_SkillUpgrade message = new PBMessage.GM_SkillUpgrade();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes result, skillid and skilllv as fields 1, 2 and 3 in that order, each unconditionally.
	/// </summary>
	private static void WriteGM_SkillUpgradeResult(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SkillUpgradeResult)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SkillUpgradeResult), obj.GetType());
		int result = ((PBMessage.GM_SkillUpgradeResult)obj).result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		int skillid = ((PBMessage.GM_SkillUpgradeResult)obj).skillid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skillid, writer);
		int skilllv = ((PBMessage.GM_SkillUpgradeResult)obj).skilllv;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(skilllv, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SkillUpgradeResult)obj), writer);
	}
	private static object ReadGM_SkillUpgradeResult(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		// Three known fields are accepted in any order. A field absent from the payload leaves
		// that property as the instance already held it, which matters when obj is a pre-filled
		// instance being merged into.
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SkillUpgradeResult message = new PBMessage.GM_SkillUpgradeResult();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillUpgradeResult)obj).result = reader.ReadInt32();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SkillUpgradeResult message = new PBMessage.GM_SkillUpgradeResult();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillUpgradeResult)obj).skillid = reader.ReadInt32();
				continue;
			} else if (field == 3) {
				if (obj == null) {
					PBMessage.GM_SkillUpgradeResult message = new PBMessage.GM_SkillUpgradeResult();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SkillUpgradeResult)obj).skilllv = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SkillUpgradeResult message = new PBMessage.GM_SkillUpgradeResult();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SkillUpgradeResult)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SkillUpgradeResult message = new PBMessage.GM_SkillUpgradeResult();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// GMID is 64-bit and goes through WriteInt64 as field 1, while SlotID is a 32-bit field 2. The
	/// Read side must use the matching ReadInt64 and ReadInt32 widths.
	/// </summary>
	private static void WriteGM_SmithyAddition(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyAddition)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyAddition), obj.GetType());
		long gmid = ((PBMessage.GM_SmithyAddition)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int slotId = ((PBMessage.GM_SmithyAddition)obj).SlotID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyAddition)obj), writer);
	}
	private static object ReadGM_SmithyAddition(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyAddition message = new PBMessage.GM_SmithyAddition();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAddition)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyAddition message = new PBMessage.GM_SmithyAddition();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAddition)obj).SlotID = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyAddition message = new PBMessage.GM_SmithyAddition();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyAddition)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyAddition message = new PBMessage.GM_SmithyAddition();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Mixes three unconditional varints, an optional nested message and a grade that is sent only
	/// when non-zero.
	/// </summary>
	private static void WriteGM_SmithyAdditionReturn(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyAdditionReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyAdditionReturn), obj.GetType());
		int result = ((PBMessage.GM_SmithyAdditionReturn)obj).Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		long gmid = ((PBMessage.GM_SmithyAdditionReturn)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int slotId = ((PBMessage.GM_SmithyAdditionReturn)obj).SlotID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(slotId, writer);
		PBMessage.GM_ExAdditionInfo addition = ((PBMessage.GM_SmithyAdditionReturn)obj).addition;
		// A null addition is simply omitted. A reader then never enters its field 4 branch and
		// leaves addition as its instance already holds it.
		if (addition != null) {
			// Field 4 uses WireType.String, the length-delimited wire type with key byte 0x22,
			// because a nested message travels as a byte run with a length prefix.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			// StartSubItem opens the nested region and returns a token, and WriteGM_ExAdditionInfo
			// writes the child's fields inside it. EndSubItem with that token then closes the
			// region and settles its length, so the three calls must stay paired and in this
			// order.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(addition, writer);
			WriteGM_ExAdditionInfo(addition, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		int grade = ((PBMessage.GM_SmithyAdditionReturn)obj).grade;
		// Unlike the other fields, grade is written only when non-zero, so a zero grade adds no
		// bytes. A reader then sees no field 5 and keeps whatever grade its target instance
		// already had.
		if (grade != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(grade, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyAdditionReturn)obj), writer);
	}
	private static object ReadGM_SmithyAdditionReturn(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAdditionReturn)obj).Result = reader.ReadInt32();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAdditionReturn)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 3) {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAdditionReturn)obj).SlotID = reader.ReadInt32();
				continue;
			} else if (field == 4) {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				// The current child is fetched first so that ReadGM_ExAdditionInfo merges into it.
				// When field 4 appears twice, the second occurrence adds to or overwrites fields
				// of the child built from the first rather than replacing it.
				PBMessage.GM_SmithyAdditionReturn target = (PBMessage.GM_SmithyAdditionReturn)obj;
				PBMessage.GM_ExAdditionInfo existing = target.addition;
				// StartSubItem reads the length prefix and bounds the reader to it, so the child's
				// header loop stops at the child's last byte instead of consuming the parent's
				// remaining fields. EndSubItem must follow to restore the outer bounds.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.GM_ExAdditionInfo addition = (PBMessage.GM_ExAdditionInfo)ReadGM_ExAdditionInfo(existing, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// The guard means a null result from the child reader never clears an existing
				// addition.
				if (addition != null)	target.addition = addition;
				continue;
			} else if (field == 5) {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyAdditionReturn)obj).grade = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyAdditionReturn)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyAdditionReturn message = new PBMessage.GM_SmithyAdditionReturn();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Single-field message: only GMID as field 1, followed by any carried extension data.
	/// </summary>
	private static void WriteGM_SmithyDelete(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyDelete)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyDelete), obj.GetType());
		long gmid = ((PBMessage.GM_SmithyDelete)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyDelete)obj), writer);
	}
	/// <summary>
	/// With one known field, every other field number is routed to extension data.
	/// </summary>
	private static object ReadGM_SmithyDelete(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyDelete message = new PBMessage.GM_SmithyDelete();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyDelete)obj).GMID = reader.ReadInt64();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyDelete message = new PBMessage.GM_SmithyDelete();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyDelete)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyDelete message = new PBMessage.GM_SmithyDelete();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes GMID, PackID and Grid as fields 1, 2 and 3, all unconditionally.
	/// </summary>
	private static void WriteGM_SmithyForge(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyForge)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyForge), obj.GetType());
		long gmid = ((PBMessage.GM_SmithyForge)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int packId = ((PBMessage.GM_SmithyForge)obj).PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(packId, writer);
		int grid = ((PBMessage.GM_SmithyForge)obj).Grid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyForge)obj), writer);
	}
	/// <summary>
	/// No field is required: a payload holding only field 3 yields a GM_SmithyForge whose GMID and
	/// PackID keep the instance's prior values.
	/// </summary>
	private static object ReadGM_SmithyForge(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyForge message = new PBMessage.GM_SmithyForge();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForge)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyForge message = new PBMessage.GM_SmithyForge();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForge)obj).PackID = reader.ReadInt32();
				continue;
			} else if (field == 3) {
				if (obj == null) {
					PBMessage.GM_SmithyForge message = new PBMessage.GM_SmithyForge();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForge)obj).Grid = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyForge message = new PBMessage.GM_SmithyForge();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyForge)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyForge message = new PBMessage.GM_SmithyForge();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Same first three fields as GM_SmithyForge, with Result added as field 4 after them.
	/// </summary>
	private static void WriteGM_SmithyForgeReturn(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyForgeReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyForgeReturn), obj.GetType());
		long gmid = ((PBMessage.GM_SmithyForgeReturn)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int packId = ((PBMessage.GM_SmithyForgeReturn)obj).PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(packId, writer);
		int grid = ((PBMessage.GM_SmithyForgeReturn)obj).Grid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
		int result = ((PBMessage.GM_SmithyForgeReturn)obj).Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyForgeReturn)obj), writer);
	}
	/// <summary>
	/// Field numbers must match WriteGM_SmithyForgeReturn: 1 is GMID at 64-bit width, 2 is PackID,
	/// 3 is Grid and 4 is Result.
	/// </summary>
	private static object ReadGM_SmithyForgeReturn(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForgeReturn)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForgeReturn)obj).PackID = reader.ReadInt32();
				continue;
			} else if (field == 3) {
				if (obj == null) {
					PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForgeReturn)obj).Grid = reader.ReadInt32();
				continue;
			} else if (field == 4) {
				if (obj == null) {
					PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyForgeReturn)obj).Result = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyForgeReturn)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyForgeReturn message = new PBMessage.GM_SmithyForgeReturn();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes GMID as 64-bit field 1 and HoleID as 32-bit field 2, both unconditionally.
	/// </summary>
	private static void WriteGM_SmithyGemHole(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyGemHole)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyGemHole), obj.GetType());
		long gmid = ((PBMessage.GM_SmithyGemHole)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int holeId = ((PBMessage.GM_SmithyGemHole)obj).HoleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(holeId, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyGemHole)obj), writer);
	}
	/// <summary>
	/// Field 1 is read at 64-bit width into GMID and field 2 at 32-bit width into HoleID.
	/// </summary>
	private static object ReadGM_SmithyGemHole(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHole message = new PBMessage.GM_SmithyGemHole();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyGemHole)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHole message = new PBMessage.GM_SmithyGemHole();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyGemHole)obj).HoleID = reader.ReadInt32();
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyGemHole message = new PBMessage.GM_SmithyGemHole();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyGemHole)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyGemHole message = new PBMessage.GM_SmithyGemHole();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Result is field 1 and GMID field 2 here, whereas GM_SmithyForgeReturn uses 1 for GMID and 4
	/// for Result, so field numbers must be checked per type rather than assumed from the property
	/// name.
	/// </summary>
	private static void WriteGM_SmithyGemHoleReturn(object obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(PBMessage.GM_SmithyGemHoleReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_SmithyGemHoleReturn), obj.GetType());
		int result = ((PBMessage.GM_SmithyGemHoleReturn)obj).Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(result, writer);
		long gmid = ((PBMessage.GM_SmithyGemHoleReturn)obj).GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmid, writer);
		int holeId = ((PBMessage.GM_SmithyGemHoleReturn)obj).HoleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(holeId, writer);
		PBMessage.GM_ExGemInfo geminfo = ((PBMessage.GM_SmithyGemHoleReturn)obj).geminfo;
		// geminfo is optional: a null value writes nothing for field 4. When present, it is framed
		// as a length-delimited sub-item by WriteGM_ExGemInfo between StartSubItem and EndSubItem.
		if (geminfo != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(geminfo, writer);
			WriteGM_ExGemInfo(geminfo, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyGemHoleReturn)obj), writer);
	}
	private static object ReadGM_SmithyGemHoleReturn(object obj, ProtoBuf.ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyGemHoleReturn)obj).Result = reader.ReadInt32();
				continue;
			} else if (field == 2) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyGemHoleReturn)obj).GMID = reader.ReadInt64();
				continue;
			} else if (field == 3) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((PBMessage.GM_SmithyGemHoleReturn)obj).HoleID = reader.ReadInt32();
				continue;
			} else if (field == 4) {
				if (obj == null) {
					PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				// As with addition in ReadGM_SmithyAdditionReturn, the existing geminfo is passed
				// down so repeated field 4 entries merge into one child. The sub-item bounds keep
				// the child read from running into the parent's later fields.
				PBMessage.GM_SmithyGemHoleReturn target = (PBMessage.GM_SmithyGemHoleReturn)obj;
				PBMessage.GM_ExGemInfo existing = target.geminfo;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				PBMessage.GM_ExGemInfo geminfo = (PBMessage.GM_ExGemInfo)ReadGM_ExGemInfo(existing, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if (geminfo != null)	target.geminfo = geminfo;
				continue;
			} else {
				if (obj == null) {
					PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
					ProtoBuf.ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				// Unknown field numbers, including 5 and above, are kept as extension data and
				// re-emitted at the end by WriteGM_SmithyGemHoleReturn.
				reader.AppendExtensionData((IExtensible)((PBMessage.GM_SmithyGemHoleReturn)obj));
				continue;
			}
		}
		if (obj == null) {
			PBMessage.GM_SmithyGemHoleReturn message = new PBMessage.GM_SmithyGemHoleReturn();
			ProtoBuf.ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
}
