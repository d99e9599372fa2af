/*
 * Serializes and deserializes a set of protobuf messages using protobuf-net's ProtoWriter and
 * ProtoReader, as part of a partial TypeModel with one static writer and one reader per message
 * type. Each writer first checks that the object is exactly the expected type. It then emits every
 * field as a header plus value in ascending field-number order, and ends by appending any
 * extension data stored on the object. Each reader here loops over field headers until the reader
 * returns zero, creating the message lazily when the first field arrives and registering it with
 * NoteObject. Known field numbers are assigned to properties, while unknown ones go into the
 * object's extension data. When no fields arrive, the reader still returns a new empty instance,
 * so a null obj never comes back as null.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes targmid as varint field 1 even when it is zero, so the default value still appears on
	/// the wire; for example targmid 300 becomes header byte 0x08 followed by 0xAC 0x02.
	/// </summary>
	private static void WriteGM_ReinforceTransfer(object obj, ProtoWriter writer) {
		// The comparison is on exact runtime types, so a subclass instance fails here instead of
		// being written with this layout, and the mismatch is handed to ThrowUnexpectedSubtype.
		if (obj.GetType() != typeof(global::PBMessage.GM_ReinforceTransfer)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ReinforceTransfer), obj.GetType());
		}
		long targmid = ((global::PBMessage.GM_ReinforceTransfer)obj).targmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(targmid, writer);
		// Extension data holds fields that an earlier read did not recognise; appending it after
		// the known fields lets them round-trip unchanged. The cast requires the message type to
		// implement IExtensible.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Fills the instance passed in obj, or builds a fresh one when obj is null; a value already
	/// set on a passed-in instance survives unless field 1 arrives to overwrite it.
	/// </summary>
	private static object ReadGM_ReinforceTransfer(object obj, ProtoReader reader) {
		int field;
		// ReadFieldHeader yields the next field number and returns zero or less at the end of this
		// message, which ends the loop.
		while ((field = reader.ReadFieldHeader()) > 0) {
			// If field 1 appears more than once, each read overwrites the previous one, so the
			// last value on the wire wins.
			if (field == 1) {
				// The instance is created only once a field is actually seen, and NoteObject
				// registers it with the reader before any value is assigned.
				if (obj == null) {
					global::PBMessage.GM_ReinforceTransfer message = new global::PBMessage.GM_ReinforceTransfer();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_ReinforceTransfer)obj).targmid = reader.ReadInt64();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_ReinforceTransfer message = new global::PBMessage.GM_ReinforceTransfer();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			// Unknown field numbers are not discarded but stored as extension data, which the
			// matching writer appends again on output.
			reader.AppendExtensionData((IExtensible)obj);
		}
		// An empty message body yields no field headers, so this fallback supplies a new instance;
		// with a non-null obj it is skipped and the same instance is returned.
		if (obj == null) {
			global::PBMessage.GM_ReinforceTransfer message = new global::PBMessage.GM_ReinforceTransfer();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// result is written with WriteInt32 as a plain varint, so a negative value such as -1 is
	/// sign-extended to 64 bits and takes ten bytes, while 0 takes one byte after the 0x08 header.
	/// </summary>
	private static void WriteGM_ReliveReturn(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_ReliveReturn)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ReliveReturn), obj.GetType());
		}
		int result = ((global::PBMessage.GM_ReliveReturn)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Same lazy-create loop as the other readers, with field 1 read as a signed 32-bit value into
	/// result and every other field kept as extension data.
	/// </summary>
	private static object ReadGM_ReliveReturn(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_ReliveReturn message = new global::PBMessage.GM_ReliveReturn();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_ReliveReturn)obj).result = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_ReliveReturn message = new global::PBMessage.GM_ReliveReturn();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_ReliveReturn message = new global::PBMessage.GM_ReliveReturn();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes id as a 64-bit varint under field 1; a zero id is still emitted, as the two bytes
	/// 0x08 0x00.
	/// </summary>
	private static void WriteGM_RemoveMessage(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RemoveMessage)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RemoveMessage), obj.GetType());
		}
		long id = ((global::PBMessage.GM_RemoveMessage)obj).id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(id, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 as a 64-bit value into id; an input with no field 1 leaves id at whatever the
	/// instance already holds.
	/// </summary>
	private static object ReadGM_RemoveMessage(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RemoveMessage message = new global::PBMessage.GM_RemoveMessage();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RemoveMessage)obj).id = reader.ReadInt64();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RemoveMessage message = new global::PBMessage.GM_RemoveMessage();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RemoveMessage message = new global::PBMessage.GM_RemoveMessage();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes request as signed varint field 1 with no zero check, then the extension data.
	/// </summary>
	private static void WriteGM_Request(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_Request)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Request), obj.GetType());
		}
		int request = ((global::PBMessage.GM_Request)obj).request;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(request, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Follows the shared reader pattern: field 1 fills request, anything else becomes extension
	/// data, and an empty body still produces an instance.
	/// </summary>
	private static object ReadGM_Request(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_Request message = new global::PBMessage.GM_Request();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_Request)obj).request = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_Request message = new global::PBMessage.GM_Request();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_Request message = new global::PBMessage.GM_Request();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Numbering starts at 2: rankliststart goes out as field 2 (header 0x10) and ranklistcount as
	/// field 3 (header 0x18), and no field 1 is written. Values 0 and 10 encode as 0x10 0x00 0x18
	/// 0x0A.
	/// </summary>
	private static void WriteGM_Request3v3Rank(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_Request3v3Rank)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Request3v3Rank), obj.GetType());
		}
		int rankListStart = ((global::PBMessage.GM_Request3v3Rank)obj).rankliststart;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(rankListStart, writer);
		int rankListCount = ((global::PBMessage.GM_Request3v3Rank)obj).ranklistcount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(rankListCount, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Accepts fields 2 and 3 in either order; each branch creates the instance if needed and then
	/// assigns one property.
	/// </summary>
	private static object ReadGM_Request3v3Rank(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			// A field 1 arriving here matches neither branch and ends up in extension data instead
			// of in either property.
			if (field == 2) {
				if (obj == null) {
					global::PBMessage.GM_Request3v3Rank message = new global::PBMessage.GM_Request3v3Rank();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_Request3v3Rank)obj).rankliststart = reader.ReadInt32();
				continue;
			}
			if (field == 3) {
				if (obj == null) {
					global::PBMessage.GM_Request3v3Rank message = new global::PBMessage.GM_Request3v3Rank();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_Request3v3Rank)obj).ranklistcount = reader.ReadInt32();
				continue;
			}
			// Any number other than 2 or 3 reaches this point, so the instance may be created here
			// when the first field on the wire is unknown.
			if (obj == null) {
				global::PBMessage.GM_Request3v3Rank message = new global::PBMessage.GM_Request3v3Rank();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_Request3v3Rank message = new global::PBMessage.GM_Request3v3Rank();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// chapterid is unsigned, so WriteUInt32 encodes it as a plain varint; the largest value,
	/// 4294967295, takes five bytes after the header.
	/// </summary>
	private static void WriteGM_RequestFBUnlock(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestFBUnlock)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestFBUnlock), obj.GetType());
		}
		uint chapterId = ((global::PBMessage.GM_RequestFBUnlock)obj).chapterid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(chapterId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 with ReadUInt32 to match the unsigned writer; a different field number is
	/// stored as extension data.
	/// </summary>
	private static object ReadGM_RequestFBUnlock(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestFBUnlock message = new global::PBMessage.GM_RequestFBUnlock();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestFBUnlock)obj).chapterid = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestFBUnlock message = new global::PBMessage.GM_RequestFBUnlock();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestFBUnlock message = new global::PBMessage.GM_RequestFBUnlock();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes whichone as unsigned varint field 1 even when it is zero, followed by the extension
	/// data.
	/// </summary>
	private static void WriteGM_RequestFlopCard(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestFlopCard)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestFlopCard), obj.GetType());
		}
		uint whichOne = ((global::PBMessage.GM_RequestFlopCard)obj).whichone;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(whichOne, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Field 1 fills whichone; the final fallback makes sure an empty body still returns an
	/// instance.
	/// </summary>
	private static object ReadGM_RequestFlopCard(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestFlopCard message = new global::PBMessage.GM_RequestFlopCard();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestFlopCard)obj).whichone = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestFlopCard message = new global::PBMessage.GM_RequestFlopCard();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestFlopCard message = new global::PBMessage.GM_RequestFlopCard();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes fbID as unsigned varint field 1; a value of 1 encodes as 0x08 0x01.
	/// </summary>
	private static void WriteGM_RequestFullInfo(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestFullInfo)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestFullInfo), obj.GetType());
		}
		uint fbId = ((global::PBMessage.GM_RequestFullInfo)obj).fbID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Same single-field reader shape as the other unsigned messages, assigning fbID from field 1.
	/// </summary>
	private static object ReadGM_RequestFullInfo(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestFullInfo message = new global::PBMessage.GM_RequestFullInfo();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestFullInfo)obj).fbID = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestFullInfo message = new global::PBMessage.GM_RequestFullInfo();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestFullInfo message = new global::PBMessage.GM_RequestFullInfo();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// m_Account is always written as field 1, but m_RandStr goes out as length-delimited field 2
	/// (header 0x12) only when it is non-null. An empty string is non-null and is written as 0x12
	/// 0x00.
	/// </summary>
	private static void WriteGM_RequestGameServerConnect(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestGameServerConnect)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestGameServerConnect), obj.GetType());
		}
		int account = ((global::PBMessage.GM_RequestGameServerConnect)obj).m_Account;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(account, writer);
		string randStr = ((global::PBMessage.GM_RequestGameServerConnect)obj).m_RandStr;
		if (randStr != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(randStr, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Handles one varint field and one string field; the string branch differs from the others
	/// only in its null check before assigning.
	/// </summary>
	private static object ReadGM_RequestGameServerConnect(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestGameServerConnect message = new global::PBMessage.GM_RequestGameServerConnect();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestGameServerConnect)obj).m_Account = reader.ReadInt32();
				continue;
			}
			// Field 2 is the length-delimited string; the cast is stored in target so the property
			// can be set after the null check.
			if (field == 2) {
				if (obj == null) {
					global::PBMessage.GM_RequestGameServerConnect message = new global::PBMessage.GM_RequestGameServerConnect();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				global::PBMessage.GM_RequestGameServerConnect target = (global::PBMessage.GM_RequestGameServerConnect)obj;
				string randStr = reader.ReadString();
				// Assignment is skipped when the read yields null, so any string already on a
				// passed-in instance is kept in that case.
				if (randStr != null) {
					target.m_RandStr = randStr;
				}
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestGameServerConnect message = new global::PBMessage.GM_RequestGameServerConnect();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestGameServerConnect message = new global::PBMessage.GM_RequestGameServerConnect();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// type and objectid are always written, but whichone is left out when it is zero. For example,
	/// type 1, whichone 0 and objectid 5 encode as 0x08 0x01 0x18 0x05, with no field 2.
	/// </summary>
	private static void WriteGM_RequestGetReward(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestGetReward)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestGetReward), obj.GetType());
		}
		int type = ((global::PBMessage.GM_RequestGetReward)obj).type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		int whichOne = ((global::PBMessage.GM_RequestGetReward)obj).whichone;
		// A zero whichone produces no bytes at all, so a reader cannot tell it apart from an
		// absent field.
		if (whichOne != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(whichOne, writer);
		}
		int objectId = ((global::PBMessage.GM_RequestGetReward)obj).objectid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(objectId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads three signed varint fields in any order; each one overwrites its property, and unknown
	/// numbers go to extension data.
	/// </summary>
	private static object ReadGM_RequestGetReward(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestGetReward message = new global::PBMessage.GM_RequestGetReward();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestGetReward)obj).type = reader.ReadInt32();
				continue;
			}
			// Because a zero whichone is never sent, an absent field 2 leaves whichone at whatever
			// value the instance already holds.
			if (field == 2) {
				if (obj == null) {
					global::PBMessage.GM_RequestGetReward message = new global::PBMessage.GM_RequestGetReward();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestGetReward)obj).whichone = reader.ReadInt32();
				continue;
			}
			if (field == 3) {
				if (obj == null) {
					global::PBMessage.GM_RequestGetReward message = new global::PBMessage.GM_RequestGetReward();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestGetReward)obj).objectid = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestGetReward message = new global::PBMessage.GM_RequestGetReward();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestGetReward message = new global::PBMessage.GM_RequestGetReward();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes four unsigned fields, numbered 1 to 4, unconditionally and in order. For example,
	/// m_roleid 7, m_kindID 2, m_start 0 and m_listcount 20 encode as 0x08 0x07 0x10 0x02 0x18 0x00
	/// 0x20 0x14.
	/// </summary>
	private static void WriteGM_RequestList(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestList)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestList), obj.GetType());
		}
		uint roleId = ((global::PBMessage.GM_RequestList)obj).m_roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(roleId, writer);
		uint kindId = ((global::PBMessage.GM_RequestList)obj).m_kindID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(kindId, writer);
		uint start = ((global::PBMessage.GM_RequestList)obj).m_start;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(start, writer);
		uint listCount = ((global::PBMessage.GM_RequestList)obj).m_listcount;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(listCount, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Fields may arrive in any order; each branch sets one property, so the result does not depend
	/// on wire order except for repeated numbers, where the last one wins.
	/// </summary>
	private static object ReadGM_RequestList(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestList)obj).m_roleid = reader.ReadUInt32();
				continue;
			}
			if (field == 2) {
				if (obj == null) {
					global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestList)obj).m_kindID = reader.ReadUInt32();
				continue;
			}
			if (field == 3) {
				if (obj == null) {
					global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestList)obj).m_start = reader.ReadUInt32();
				continue;
			}
			// Field 4 fills m_listcount; it is the last known number, so anything beyond it falls
			// through to extension data.
			if (field == 4) {
				if (obj == null) {
					global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestList)obj).m_listcount = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestList message = new global::PBMessage.GM_RequestList();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes type as signed varint field 1, then the extension data.
	/// </summary>
	private static void WriteGM_RequestLover_Buy(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestLover_Buy)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestLover_Buy), obj.GetType());
		}
		int type = ((global::PBMessage.GM_RequestLover_Buy)obj).type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(type, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Field 1 fills type; every other number is kept as extension data, and an empty body still
	/// yields an instance.
	/// </summary>
	private static object ReadGM_RequestLover_Buy(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestLover_Buy message = new global::PBMessage.GM_RequestLover_Buy();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestLover_Buy)obj).type = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestLover_Buy message = new global::PBMessage.GM_RequestLover_Buy();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestLover_Buy message = new global::PBMessage.GM_RequestLover_Buy();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// mineId is a 64-bit signed value written as varint field 1; negative ids take ten bytes, as
	/// with the other signed writers.
	/// </summary>
	private static void WriteGM_RequestMining(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestMining)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestMining), obj.GetType());
		}
		long mineId = ((global::PBMessage.GM_RequestMining)obj).mineId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(mineId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads field 1 with ReadInt64 into mineId, matching the 64-bit writer.
	/// </summary>
	private static object ReadGM_RequestMining(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestMining message = new global::PBMessage.GM_RequestMining();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestMining)obj).mineId = reader.ReadInt64();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestMining message = new global::PBMessage.GM_RequestMining();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestMining message = new global::PBMessage.GM_RequestMining();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes roleid as a signed 32-bit varint under field 1 even when it is zero.
	/// </summary>
	private static void WriteGM_RequestModuleFightValue(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestModuleFightValue)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestModuleFightValue), obj.GetType());
		}
		int roleId = ((global::PBMessage.GM_RequestModuleFightValue)obj).roleid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(roleId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Field 1 fills roleid through ReadInt32; other numbers are appended as extension data.
	/// </summary>
	private static object ReadGM_RequestModuleFightValue(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			if (field == 1) {
				if (obj == null) {
					global::PBMessage.GM_RequestModuleFightValue message = new global::PBMessage.GM_RequestModuleFightValue();
					ProtoReader.NoteObject(message, reader);
					obj = message;
				}
				((global::PBMessage.GM_RequestModuleFightValue)obj).roleid = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GM_RequestModuleFightValue message = new global::PBMessage.GM_RequestModuleFightValue();
				ProtoReader.NoteObject(message, reader);
				obj = message;
			}
			reader.AppendExtensionData((IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GM_RequestModuleFightValue message = new global::PBMessage.GM_RequestModuleFightValue();
			ProtoReader.NoteObject(message, reader);
			obj = message;
		}
		return obj;
	}
	/// <summary>
	/// Writes fbID as unsigned varint field 1, the same layout as the GM_RequestFullInfo writer,
	/// followed by any extension data.
	/// </summary>
	private static void WriteGM_RequestPVP(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.GM_RequestPVP)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RequestPVP), obj.GetType());
		}
		uint fbId = ((global::PBMessage.GM_RequestPVP)obj).fbID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(fbId, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
}
