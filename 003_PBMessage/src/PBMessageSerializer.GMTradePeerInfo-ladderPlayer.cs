/*
 * Converts several PBMessage types to and from the protobuf wire format for a protobuf-net
 * TypeModel. Each Write method checks the exact runtime type, then writes the fields in ascending
 * field-number order as tag/value pairs. Null strings and null lists are left out, and so are some
 * numeric fields when they are zero. Last, it appends any stored extension data. Each Read method
 * loops over field headers until the reader returns 0. It creates the target object only when
 * first needed, registers it with NoteObject, and stores unrecognized fields as extension data so
 * a later Write emits them again. Repeated message fields call the element type's own Read or
 * Write method, bracketed by StartSubItem and EndSubItem, and those two calls must always pair on
 * the same token.
 */
using System;
using System.Collections.Generic;

using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
	
	/// <summary>
	/// Writes fields 1 to 7. The four int fields (1, 4, 5, 6) are written even when zero, and the
	/// three strings (2, 3, 7) only when not null.
	/// </summary>
	private static void WriteGMTradePeerInfo(object obj, ProtoBuf.ProtoWriter writer) {
		// The check is on the exact type, so an instance of a subclass also throws. The unchecked
		// casts below rely on this check having passed.
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GMTradePeerInfo)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMTradePeerInfo), obj.GetType());
		}
		int platform = ((global::PBMessage.GMTradePeerInfo)obj).platform;
		// A tag is (fieldNumber << 3) | wireType. Here that is (1 << 3) | 0 = 8. A negative int32
		// is sign-extended and takes ten varint bytes, so platform = -1 costs eleven bytes
		// including the tag.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(platform, writer);
		string ditchId = ((global::PBMessage.GMTradePeerInfo)obj).ditchid;
		// A null string emits neither header nor value, so the reader never touches ditchid. An
		// empty string is not null and is written as field 2 with length 0.
		if (ditchId == null) {
		} else {
			// The tag is (2 << 3) | 2 = 18. WriteString then emits the UTF-8 byte length as a
			// varint, followed by the bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(ditchId, writer);
		}
		string version = ((global::PBMessage.GMTradePeerInfo)obj).version;
		if (version == null) {
		} else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(version, writer);
		}
		int accountId = ((global::PBMessage.GMTradePeerInfo)obj).accountid;
		// Because accountid is written even when zero, a zero value reaches the reader as an
		// explicit field 4 rather than being left out.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(accountId, writer);
		int roleLevel = ((global::PBMessage.GMTradePeerInfo)obj).rolelevel;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(roleLevel, writer);
		int professionType = ((global::PBMessage.GMTradePeerInfo)obj).professiontype;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(professionType, writer);
		string ipAddress = ((global::PBMessage.GMTradePeerInfo)obj).ipaddress;
		if (ipAddress == null) {
		} else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(ipAddress, writer);
		}
		// Fields that ReadGMTradePeerInfo could not match were kept on the object as extension
		// data. They are emitted here after the known fields, so a read-then-write round trip
		// keeps them.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	
	/// <summary>
	/// obj is either an existing instance to merge into or null. A field present in the input
	/// overwrites its member, and an absent field leaves the member as it was. If a field number
	/// repeats, the later value wins.
	/// </summary>
	private static object ReadGMTradePeerInfo(object obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
		// sub-item's length. That ends the loop without reading past this message.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
			} else {
				// Any field can come first, so every branch repeats the lazy creation. NoteObject
				// registers the new instance with the reader before any member is assigned.
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMTradePeerInfo)obj).platform = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 2) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::PBMessage.GMTradePeerInfo message = (global::PBMessage.GMTradePeerInfo)obj;
				string value = reader.ReadString();
				// The member is assigned only when ReadString returns a non-null value. Otherwise
				// the previous value of ditchid stays in place.
				if (value != null) {
					message.ditchid = value;
				} else {
				}
				continue;
			}
			if (fieldNumber != 3) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::PBMessage.GMTradePeerInfo message = (global::PBMessage.GMTradePeerInfo)obj;
				string value = reader.ReadString();
				if (value != null) {
					message.version = value;
				} else {
				}
				continue;
			}
			if (fieldNumber != 4) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMTradePeerInfo)obj).accountid = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 5) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMTradePeerInfo)obj).rolelevel = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 6) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMTradePeerInfo)obj).professiontype = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 7) {
			} else {
				if (obj == null) {
					global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				global::PBMessage.GMTradePeerInfo message = (global::PBMessage.GMTradePeerInfo)obj;
				string value = reader.ReadString();
				if (value != null) {
					message.ipaddress = value;
				} else {
				}
				continue;
			}
			// A field number outside 1 to 7 (say 8) fails every check above and lands here. Its
			// raw bytes are stored on the object as extension data rather than thrown away.
			if (obj == null) {
				global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		// Input with no fields at all never enters the loop body, so the object is created here.
		// Callers therefore get a non-null instance even for zero bytes.
		if (obj == null) {
			global::PBMessage.GMTradePeerInfo created = new global::PBMessage.GMTradePeerInfo();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	
	/// <summary>
	/// Fields 1 to 4 are always written. Field 11 is written only when non-zero, and the numbers 5
	/// to 10 are not used.
	/// </summary>
	private static void WriteGMUpdateSkillPoint(object obj, ProtoBuf.ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GMUpdateSkillPoint)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUpdateSkillPoint), obj.GetType());
		}
		int remainSp = ((global::PBMessage.GMUpdateSkillPoint)obj).remainsp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(remainSp, writer);
		int totalSp = ((global::PBMessage.GMUpdateSkillPoint)obj).totalsp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(totalSp, writer);
		int remainQp = ((global::PBMessage.GMUpdateSkillPoint)obj).remainqp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(remainQp, writer);
		int totalQp = ((global::PBMessage.GMUpdateSkillPoint)obj).totalqp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(totalQp, writer);
		int canUpSkillCount = ((global::PBMessage.GMUpdateSkillPoint)obj).canupskillcount;
		// With canupskillcount = 0 nothing is emitted. With 3 the bytes are tag (11 << 3) | 0 = 88
		// and then 3. A reader that receives no field 11 leaves canupskillcount as the new object
		// holds it.
		if (canUpSkillCount != (0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(canUpSkillCount, writer);
		} else {
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	
	/// <summary>
	/// Same merge-and-loop pattern as ReadGMTradePeerInfo. Any number other than 1, 2, 3, 4 or 11
	/// (for example 5) goes to extension data.
	/// </summary>
	private static object ReadGMUpdateSkillPoint(object obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateSkillPoint)obj).remainsp = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 2) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateSkillPoint)obj).totalsp = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 3) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateSkillPoint)obj).remainqp = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 4) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateSkillPoint)obj).totalqp = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 11) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateSkillPoint)obj).canupskillcount = reader.ReadInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GMUpdateSkillPoint created = new global::PBMessage.GMUpdateSkillPoint();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	
	/// <summary>
	/// m_GMID is written as an int64 varint. Each list element then becomes its own field-2 record,
	/// delimited by length.
	/// </summary>
	private static void WriteGMUpdateTaskCondition(object obj, ProtoBuf.ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GMUpdateTaskCondition)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUpdateTaskCondition), obj.GetType());
		}
		long gmId = ((global::PBMessage.GMUpdateTaskCondition)obj).m_GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(gmId, writer);
		System.Collections.Generic.List<PBMessage.GMTaskCondition> conditions = ((global::PBMessage.GMUpdateTaskCondition)obj).m_condition;
		// A null list and an empty list both emit nothing, so the reader cannot tell the two
		// apart.
		if (conditions == null) {
		} else {
			System.Collections.Generic.List<PBMessage.GMTaskCondition> items = conditions;
			foreach (PBMessage.GMTaskCondition item in items) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// StartSubItem begins a length-delimited block for this element. EndSubItem, given
				// the same token, closes it so the length prefix covers exactly the bytes written
				// by WriteGMTaskCondition.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteGMTaskCondition(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	
	/// <summary>
	/// Field 1 sets m_GMID. Each field-2 record is decoded as a GMTaskCondition and added to the
	/// list in order of arrival.
	/// </summary>
	private static object ReadGMUpdateTaskCondition(object obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateTaskCondition created = new global::PBMessage.GMUpdateTaskCondition();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUpdateTaskCondition)obj).m_GMID = reader.ReadInt64();
				continue;
			}
			if (fieldNumber != 2) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUpdateTaskCondition created = new global::PBMessage.GMUpdateTaskCondition();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PBMessage.GMTaskCondition> list = ((global::PBMessage.GMUpdateTaskCondition)obj).m_condition;
				if (list == null) {
					list = (new System.Collections.Generic.List<PBMessage.GMTaskCondition>());
				}
				// The current field number is saved so the do-while can pull in consecutive
				// elements with the same number in a single pass.
				int listField = reader.FieldNumber;
				do {
					System.Collections.Generic.List<PBMessage.GMTaskCondition> items = list;
					// StartSubItem limits the reader to this element's length. Inside
					// ReadGMTaskCondition, ReadFieldHeader therefore returns 0 at the element
					// boundary.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes ReadGMTaskCondition create a fresh object for each
					// element instead of merging into one shared instance.
					PBMessage.GMTaskCondition item = (global::PBMessage.GMTaskCondition)global::PBMessageSerializer.ReadGMTaskCondition(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(listField));
				continue;
			}
			if (obj == null) {
				global::PBMessage.GMUpdateTaskCondition created = new global::PBMessage.GMUpdateTaskCondition();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GMUpdateTaskCondition created = new global::PBMessage.GMUpdateTaskCondition();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	
	/// <summary>
	/// Fields 1 and 2 are always written, even when zero. Field 3 holds one length-delimited
	/// GMObject record per list element.
	/// </summary>
	private static void WriteGMUserPackage(object obj, ProtoBuf.ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.GMUserPackage)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GMUserPackage), obj.GetType());
		}
		int packId = ((global::PBMessage.GMUserPackage)obj).m_PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(packId, writer);
		int count = ((global::PBMessage.GMUserPackage)obj).m_Count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(count, writer);
		System.Collections.Generic.List<PBMessage.GMObject> objects = ((global::PBMessage.GMUserPackage)obj).m_Object;
		// A null m_Object writes no field 3 at all, exactly as an empty list does.
		if (objects == null) {
		} else {
			System.Collections.Generic.List<PBMessage.GMObject> items = objects;
			foreach (PBMessage.GMObject item in items) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				// Each element's bytes are framed by the StartSubItem/EndSubItem pair, so
				// WriteGMObject must write only inside this frame.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteGMObject(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	
	/// <summary>
	/// Field 1 sets m_PackID and field 2 sets m_Count. Each field-3 record becomes a GMObject
	/// through ReadGMObject, read within its own length bound.
	/// </summary>
	private static object ReadGMUserPackage(object obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUserPackage created = new global::PBMessage.GMUserPackage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUserPackage)obj).m_PackID = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 2) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUserPackage created = new global::PBMessage.GMUserPackage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.GMUserPackage)obj).m_Count = reader.ReadInt32();
				continue;
			}
			if (fieldNumber != 3) {
			} else {
				if (obj == null) {
					global::PBMessage.GMUserPackage created = new global::PBMessage.GMUserPackage();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PBMessage.GMObject> list = ((global::PBMessage.GMUserPackage)obj).m_Object;
				if (list == null) {
					list = (new System.Collections.Generic.List<PBMessage.GMObject>());
				}
				// A run of field-3 records is read by the inner loop. If field 1 or 2 sits between
				// two runs, the second run starts a new pass through the outer loop.
				int listField = reader.FieldNumber;
				do {
					System.Collections.Generic.List<PBMessage.GMObject> items = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The null argument gives each element its own new GMObject.
					PBMessage.GMObject item = (global::PBMessage.GMObject)global::PBMessageSerializer.ReadGMObject(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(listField));
				continue;
			}
			if (obj == null) {
				global::PBMessage.GMUserPackage created = new global::PBMessage.GMUserPackage();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		if (obj == null) {
			global::PBMessage.GMUserPackage created = new global::PBMessage.GMUserPackage();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	
	/// <summary>
	/// The players list comes first as field 1. The uint fields 2 to 6 are always written, and 7 to
	/// 11 only when non-zero.
	/// </summary>
	private static void WriteladderList(object obj, ProtoBuf.ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.ladderList)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderList), obj.GetType());
		}
		System.Collections.Generic.List<PBMessage.ladderPlayer> players = ((global::PBMessage.ladderList)obj).players;
		if (players == null) {
		} else {
			System.Collections.Generic.List<PBMessage.ladderPlayer> items = players;
			foreach (PBMessage.ladderPlayer item in items) {
				// Every player is its own field-1 record with tag (1 << 3) | 2 = 10, followed by
				// the length of the nested ladderPlayer encoding.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				global::PBMessageSerializer.WriteladderPlayer(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// WriteUInt32 emits an unsigned varint. For example 300 becomes the two bytes 0xAC 0x02,
		// and 0 becomes the single byte 0x00.
		uint rewardTime = ((global::PBMessage.ladderList)obj).rewardtime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(rewardTime, writer);
		uint lastBuyTime = ((global::PBMessage.ladderList)obj).lastBuyTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(lastBuyTime, writer);
		uint lastChallengeTime = ((global::PBMessage.ladderList)obj).lastChallengeTime;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(lastChallengeTime, writer);
		uint buyPrice = ((global::PBMessage.ladderList)obj).buyprise;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(buyPrice, writer);
		uint buyTimes = ((global::PBMessage.ladderList)obj).buytimes;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(buyTimes, writer);
		uint prizePrestige = ((global::PBMessage.ladderList)obj).prisepresitige;
		// A zero value is left out completely. A reader that gets no field 7 keeps whatever
		// prisepresitige the new object holds, so zero survives a round trip only if that is also
		// the object's starting value.
		if (prizePrestige != ((uint)0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(prizePrestige, writer);
		} else {
		}
		uint prizeGold = ((global::PBMessage.ladderList)obj).prisegold;
		if (prizeGold != ((uint)0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(prizeGold, writer);
		} else {
		}
		uint hasGetReward = ((global::PBMessage.ladderList)obj).hasgetreward;
		if (hasGetReward != ((uint)0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(hasGetReward, writer);
		} else {
		}
		uint firstPrestige = ((global::PBMessage.ladderList)obj).fristpresitige;
		if (firstPrestige != ((uint)0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(firstPrestige, writer);
		} else {
		}
		uint firstGold = ((global::PBMessage.ladderList)obj).fristgold;
		if (firstGold != ((uint)0)) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(firstGold, writer);
		} else {
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
	
	/// <summary>
	/// Field 1 collects ladderPlayer elements. Fields 2 to 11 each assign one uint member, and any
	/// other number is kept as extension data.
	/// </summary>
	private static object ReadladderList(object obj, ProtoBuf.ProtoReader reader) {
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
			if (fieldNumber != 1) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				System.Collections.Generic.List<PBMessage.ladderPlayer> list = ((global::PBMessage.ladderList)obj).players;
				if (list == null) {
					list = (new System.Collections.Generic.List<PBMessage.ladderPlayer>());
				}
				// The field number is remembered so that consecutive player records are read in
				// one inner loop.
				int listField = reader.FieldNumber;
				do {
					System.Collections.Generic.List<PBMessage.ladderPlayer> items = list;
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each player is decoded by ReadladderPlayer into a new instance, bounded by
					// the sub-item length set on the line before.
					PBMessage.ladderPlayer item = (global::PBMessage.ladderPlayer)global::PBMessageSerializer.ReadladderPlayer(null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					items.Add(item);
				} while (reader.TryReadFieldHeader(listField));
				continue;
			}
			if (fieldNumber != 2) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).rewardtime = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 3) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).lastBuyTime = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 4) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).lastChallengeTime = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 5) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).buyprise = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 6) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).buytimes = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 7) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).prisepresitige = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 8) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).prisegold = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 9) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).hasgetreward = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 10) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).fristpresitige = reader.ReadUInt32();
				continue;
			}
			if (fieldNumber != 11) {
			} else {
				if (obj == null) {
					global::PBMessage.ladderList created = new global::PBMessage.ladderList();
					ProtoBuf.ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				((global::PBMessage.ladderList)obj).fristgold = reader.ReadUInt32();
				continue;
			}
			if (obj == null) {
				global::PBMessage.ladderList created = new global::PBMessage.ladderList();
				ProtoBuf.ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
		}
		// If the message contains no fields, an empty ladderList is created and registered here.
		if (obj == null) {
			global::PBMessage.ladderList created = new global::PBMessage.ladderList();
			ProtoBuf.ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes fields 1 to 8 and 10 to 14. No field 9 is emitted. Every numeric field and the bool
	/// are written even when zero or false, and playername only when not null.
	/// </summary>
	private static void WriteladderPlayer(object obj, ProtoBuf.ProtoWriter writer) {
		if ((object)obj.GetType() != (object)typeof(global::PBMessage.ladderPlayer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.ladderPlayer), obj.GetType());
		}
		uint roleId = ((global::PBMessage.ladderPlayer)obj).roleid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(roleId, writer);
		uint place = ((global::PBMessage.ladderPlayer)obj).place;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(place, writer);
		string playerName = ((global::PBMessage.ladderPlayer)obj).playername;
		// A null playername writes no field 3, and an empty name is written with length 0.
		if (playerName == null) {
		} else {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(playerName, writer);
		}
		uint professionId = ((global::PBMessage.ladderPlayer)obj).professionID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(professionId, writer);
		uint level = ((global::PBMessage.ladderPlayer)obj).level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(level, writer);
		uint winning = ((global::PBMessage.ladderPlayer)obj).winning;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(winning, writer);
		uint totalWin = ((global::PBMessage.ladderPlayer)obj).totalwin;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(totalWin, writer);
		uint challengeLast = ((global::PBMessage.ladderPlayer)obj).challengeLast;
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(challengeLast, writer);
		uint cdTime = ((global::PBMessage.ladderPlayer)obj).CDtime;
		// The field number jumps from 8 to 10 here. Any reader of this message must match on 10
		// for CDtime.
		ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(cdTime, writer);
		bool isChallenge = ((global::PBMessage.ladderPlayer)obj).isChallenge;
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
		// WriteBoolean writes a varint of 1 for true and 0 for false. Since there is no zero
		// check, false is always sent explicitly.
		ProtoBuf.ProtoWriter.WriteBoolean(isChallenge, writer);
		uint mostEverRank = ((global::PBMessage.ladderPlayer)obj).mosteverrank;
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(mostEverRank, writer);
		uint fightValue = ((global::PBMessage.ladderPlayer)obj).fightval;
		ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(fightValue, writer);
		uint buyCount = ((global::PBMessage.ladderPlayer)obj).buycount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt32(buyCount, writer);
		// Fields that were kept as extension data on this player when it was read come after field
		// 14.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
	}
}
