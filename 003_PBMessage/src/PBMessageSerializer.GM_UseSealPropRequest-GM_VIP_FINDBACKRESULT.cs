/*
 * Converts a run of message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one Write and one Read method per type. Each Write method
 * first rejects any object whose runtime type is not exactly the expected class, then emits the
 * fields in ascending field-number order, and finally appends any unknown fields kept from an
 * earlier read. Each Read method loops over field headers until the reader returns 0. It creates
 * the target instance on the first field it meets, registers it with NoteObject, and then assigns
 * the field or keeps it as extension data. The one nested list, GM_UseRequest items, goes through
 * a sub-item token and the WriteGM_UseRequest and ReadGM_UseRequest pair of this class.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Writes PackageItem as repeated field 1, one length-delimited record per element. The
	/// exact-type check means a subclass instance throws through ThrowUnexpectedSubtype instead of
	/// being written with only the base fields.
	/// </summary>
	private static void WriteGM_UseSealPropRequest(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_UseSealPropRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSealPropRequest), a.GetType());
		{
			List<global::PBMessage.GM_UseRequest> ps = ((global::PBMessage.GM_UseSealPropRequest)a).PackageItem;
			// A null list and an empty list both write nothing for field 1, so a reader cannot
			// tell them apart.
			if(ps != null)
				foreach(global::PBMessage.GM_UseRequest p in ps) {
					// Every element gets its own header, so a list of three items produces three
					// separate field-1 records rather than one packed block.
					ProtoWriter.WriteFieldHeader(1, WireType.String, b);
					// StartSubItem and EndSubItem bracket the nested write so the writer can
					// produce the element's length prefix. The token from StartSubItem must go to
					// the matching EndSubItem, with nothing written in between except this one
					// element.
					SubItemToken token = ProtoWriter.StartSubItem(p, b);
					WriteGM_UseRequest(p, b);
					ProtoWriter.EndSubItem(token, b);
				}
		}
		// Unknown fields that were captured into the object when it was read are written back
		// after the known ones. This lets a decode followed by an encode keep data this method
		// does not model.
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSealPropRequest)a, b);
	}

	/// <summary>
	/// Returns the instance it read into. The argument a may be an existing object to merge into,
	/// or null to have one created. The outer loop stops when ReadFieldHeader returns 0, which
	/// happens at the end of the message or sub-item.
	/// </summary>
	private static object ReadGM_UseSealPropRequest(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			if(num != 1) {
				// The instance is created on demand at whichever field arrives first, and
				// NoteObject registers it with the reader before anything is stored in it. The
				// same guard appears in every branch, so the order in which fields arrive does not
				// matter.
				if(a == null) {
					global::PBMessage.GM_UseSealPropRequest x = (global::PBMessage.GM_UseSealPropRequest)(a = new global::PBMessage.GM_UseSealPropRequest());;
					ProtoReader.NoteObject(x, b);
				}
				// A field number other than 1, for example 7, is handed to AppendExtensionData.
				// That call reads its payload into the object's extension store, which keeps the
				// outer loop in step with the stream.
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSealPropRequest)a);
			} else {
				if(a == null) {
					global::PBMessage.GM_UseSealPropRequest y = (global::PBMessage.GM_UseSealPropRequest)(a = new global::PBMessage.GM_UseSealPropRequest());;
					ProtoReader.NoteObject(y, b);
				}
				// Items are added to the list the instance already holds, so reading into an
				// object that has items merges with them instead of replacing them.
				List<global::PBMessage.GM_UseRequest> r = ((global::PBMessage.GM_UseSealPropRequest)a).PackageItem;
				if(r == null)
					r = new List<global::PBMessage.GM_UseRequest>();
				// The current field number is saved so that TryReadFieldHeader takes the next
				// header only when it repeats that number. For the sequence 1, 1, 5, the do-while
				// loop reads two items, and field 5 falls back to the outer loop as extension
				// data.
				int field = ((ProtoReader)b).FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Passing null makes ReadGM_UseRequest create a new element for every record,
					// so no two list entries share an object.
					global::PBMessage.GM_UseRequest item = (global::PBMessage.GM_UseRequest)ReadGM_UseRequest(null, b);
					ProtoReader.EndSubItem(token, b);
					r.Add(item);
				} while(b.TryReadFieldHeader(field));
			}
		// A zero-length message still yields a non-null instance, with every member left at the
		// constructor's defaults.
		if(a == null) {
			global::PBMessage.GM_UseSealPropRequest z = (global::PBMessage.GM_UseSealPropRequest)(a = new global::PBMessage.GM_UseSealPropRequest());;
			ProtoReader.NoteObject(z, b);
		}
		return a;
	}

	/// <summary>
	/// Writes skillid, timet, fbid and roleid as fields 1 to 4 on every call, including when they
	/// are zero. Field 2 is written as a 64-bit varint and field 3 as unsigned.
	/// </summary>
	private static void WriteGM_UseSkill(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_UseSkill))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSkill), a.GetType());
		// WireType.Variant means varint encoding. A negative Int32 such as a negative roleid is
		// sign-extended and takes ten bytes on the wire.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseSkill)a).skillid, b);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt64(((global::PBMessage.GM_UseSkill)a).timet, b);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_UseSkill)a).fbid, b);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseSkill)a).roleid, b);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSkill)a, b);
	}
	/// <summary>
	/// Each known field number has its own case, which makes the instance exist first and then
	/// assigns the field. If a field number repeats, the last value wins: field 1 arriving as 3 and
	/// then as 7 leaves skillid at 7.
	/// </summary>
	private static object ReadGM_UseSkill(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_UseSkill z = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_UseSkill)a).skillid = b.ReadInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_UseSkill y1 = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
					ProtoReader.NoteObject(y1, b);
				}
				((global::PBMessage.GM_UseSkill)a).timet = b.ReadInt64();
				break;
			case 3:
				if(a == null) {
					global::PBMessage.GM_UseSkill y = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_UseSkill)a).fbid = b.ReadUInt32();
				break;
			case 4:
				if(a == null) {
					global::PBMessage.GM_UseSkill x = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
					ProtoReader.NoteObject(x, b);
				}
				((global::PBMessage.GM_UseSkill)a).roleid = b.ReadInt32();
				break;
			// Any field number outside 1 to 4 is kept as extension data rather than skipped, so
			// WriteGM_UseSkill can emit it again after the known fields.
			default:
				if(a == null) {
					global::PBMessage.GM_UseSkill y2 = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
					ProtoReader.NoteObject(y2, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSkill)a);
				break;
			}
		// Covers input that contained no fields at all, so callers always get an object back and
		// never null.
		if(a == null) {
			global::PBMessage.GM_UseSkill y3 = (global::PBMessage.GM_UseSkill)(a = new global::PBMessage.GM_UseSkill());;
			ProtoReader.NoteObject(y3, b);
		}
		return a;
	}

	/// <summary>
	/// Writes skillId as field 1 and cd as field 2, both as Int32 varints, even when they are zero.
	/// </summary>
	private static void WriteGM_UseSkillReturn(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_UseSkillReturn))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseSkillReturn), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseSkillReturn)a).skillId, b);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseSkillReturn)a).cd, b);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSkillReturn)a, b);
	}
	/// <summary>
	/// Accepts fields 1 and 2 in either order. Any other number goes to extension data, and a
	/// repeated number overwrites the earlier value.
	/// </summary>
	private static object ReadGM_UseSkillReturn(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_UseSkillReturn z = (global::PBMessage.GM_UseSkillReturn)(a = new global::PBMessage.GM_UseSkillReturn());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_UseSkillReturn)a).skillId = b.ReadInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_UseSkillReturn y = (global::PBMessage.GM_UseSkillReturn)(a = new global::PBMessage.GM_UseSkillReturn());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_UseSkillReturn)a).cd = b.ReadInt32();
				break;
			default:
				if(a == null) {
					global::PBMessage.GM_UseSkillReturn y1 = (global::PBMessage.GM_UseSkillReturn)(a = new global::PBMessage.GM_UseSkillReturn());;
					ProtoReader.NoteObject(y1, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseSkillReturn)a);
				break;
			}
		if(a == null) {
			global::PBMessage.GM_UseSkillReturn y2 = (global::PBMessage.GM_UseSkillReturn)(a = new global::PBMessage.GM_UseSkillReturn());;
			ProtoReader.NoteObject(y2, b);
		}
		return a;
	}

	/// <summary>
	/// Writes five fields on every call. Fields 1, 2, 3 and 5 are Int32, while field 4, m_GMID, is
	/// Int64 and must be read back with ReadInt64 to keep values above the 32-bit range.
	/// </summary>
	private static void WriteGM_UseTankRequest(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_UseTankRequest))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseTankRequest), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseTankRequest)a).m_RoleId, b);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseTankRequest)a).m_PackId, b);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseTankRequest)a).m_Grid, b);
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt64(((global::PBMessage.GM_UseTankRequest)a).m_GMID, b);
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseTankRequest)a).m_useDouble, b);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseTankRequest)a, b);
	}
	/// <summary>
	/// The switch mirrors the write order, but any order on the wire is accepted. Field 4 is read
	/// as 64-bit to match its writer, and numbers above 5 are kept as extension data.
	/// </summary>
	private static object ReadGM_UseTankRequest(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest z = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_UseTankRequest)a).m_RoleId = b.ReadInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest y1 = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(y1, b);
				}
				((global::PBMessage.GM_UseTankRequest)a).m_PackId = b.ReadInt32();
				break;
			case 3:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest y = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_UseTankRequest)a).m_Grid = b.ReadInt32();
				break;
			case 4:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest x = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(x, b);
				}
				((global::PBMessage.GM_UseTankRequest)a).m_GMID = b.ReadInt64();
				break;
			case 5:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest y2 = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(y2, b);
				}
				((global::PBMessage.GM_UseTankRequest)a).m_useDouble = b.ReadInt32();
				break;
			default:
				if(a == null) {
					global::PBMessage.GM_UseTankRequest y3 = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
					ProtoReader.NoteObject(y3, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseTankRequest)a);
				break;
			}
		if(a == null) {
			global::PBMessage.GM_UseTankRequest y4 = (global::PBMessage.GM_UseTankRequest)(a = new global::PBMessage.GM_UseTankRequest());;
			ProtoReader.NoteObject(y4, b);
		}
		return a;
	}

	/// <summary>
	/// Field 1, display, is always written. Field 2 is written only when it differs from zero.
	/// </summary>
	private static void WriteGM_UseTimeReturn(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_UseTimeReturn))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_UseTimeReturn), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_UseTimeReturn)a).display, b);
		{
			// If use_times is 0, field 2 is left out entirely, so the reader keeps whatever value
			// the type starts with instead of reading an explicit zero.
			int x = ((global::PBMessage.GM_UseTimeReturn)a).use_times;
			if(x != 0) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(x, b);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseTimeReturn)a, b);
	}

	/// <summary>
	/// Field 2 is set only if it appears on the wire. An absent field leaves use_times untouched,
	/// which matters when a is an existing object being merged into.
	/// </summary>
	private static object ReadGM_UseTimeReturn(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_UseTimeReturn z = (global::PBMessage.GM_UseTimeReturn)(a = new global::PBMessage.GM_UseTimeReturn());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_UseTimeReturn)a).display = b.ReadInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_UseTimeReturn y = (global::PBMessage.GM_UseTimeReturn)(a = new global::PBMessage.GM_UseTimeReturn());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_UseTimeReturn)a).use_times = b.ReadInt32();
				break;
			default:
				if(a == null) {
					global::PBMessage.GM_UseTimeReturn y1 = (global::PBMessage.GM_UseTimeReturn)(a = new global::PBMessage.GM_UseTimeReturn());;
					ProtoReader.NoteObject(y1, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_UseTimeReturn)a);
				break;
			}
		if(a == null) {
			global::PBMessage.GM_UseTimeReturn y2 = (global::PBMessage.GM_UseTimeReturn)(a = new global::PBMessage.GM_UseTimeReturn());;
			ProtoReader.NoteObject(y2, b);
		}
		return a;
	}

	/// <summary>
	/// The version string is written as field 1 only when it is not null. An empty string is not
	/// null, so it goes out as a zero-length field.
	/// </summary>
	private static void WriteGM_VerifyVersion(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_VerifyVersion))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VerifyVersion), a.GetType());
		{
			string f = ((global::PBMessage.GM_VerifyVersion)a).version;
			if(f != null) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(f, b);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VerifyVersion)a, b);
	}

	/// <summary>
	/// With only one known field, an if/else takes the place of a switch. Every number other than 1
	/// goes to extension data, and field 1 sets version.
	/// </summary>
	private static object ReadGM_VerifyVersion(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			if(num != 1) {
				if(a == null) {
					global::PBMessage.GM_VerifyVersion z = (global::PBMessage.GM_VerifyVersion)(a = new global::PBMessage.GM_VerifyVersion());;
					ProtoReader.NoteObject(z, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VerifyVersion)a);
			} else {
				if(a == null) {
					global::PBMessage.GM_VerifyVersion y = (global::PBMessage.GM_VerifyVersion)(a = new global::PBMessage.GM_VerifyVersion());;
					ProtoReader.NoteObject(y, b);
				}
				global::PBMessage.GM_VerifyVersion b_ = (global::PBMessage.GM_VerifyVersion)a;
				// The null test means version is assigned only when ReadString returns a value.
				// Otherwise the current value of the property stays in place.
				string x = b.ReadString();
				if(x != null)
					b_.version = x;
			}
		if(a == null) {
			global::PBMessage.GM_VerifyVersion z1 = (global::PBMessage.GM_VerifyVersion)(a = new global::PBMessage.GM_VerifyVersion());;
			ProtoReader.NoteObject(z1, b);
		}
		return a;
	}

	/// <summary>
	/// Field 1, result, is always written. Field 2, serverversion, is written when it is not null,
	/// and field 3, serverFlag, when it is not zero, so the smallest message holds only field 1.
	/// </summary>
	private static void WriteGM_VerifyVersionReturn(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_VerifyVersionReturn))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VerifyVersionReturn), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(((global::PBMessage.GM_VerifyVersionReturn)a).result, b);
		{
			string f = ((global::PBMessage.GM_VerifyVersionReturn)a).serverversion;
			if(f != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(f, b);
			}
		}
		{
			int x = ((global::PBMessage.GM_VerifyVersionReturn)a).serverFlag;
			if(x != 0) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
				ProtoWriter.WriteInt32(x, b);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VerifyVersionReturn)a, b);
	}

	/// <summary>
	/// Reads result, serverversion and serverFlag by field number. Field 2 assigns the string only
	/// when ReadString gives a value, and unknown numbers are kept as extension data.
	/// </summary>
	private static object ReadGM_VerifyVersionReturn(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_VerifyVersionReturn z = (global::PBMessage.GM_VerifyVersionReturn)(a = new global::PBMessage.GM_VerifyVersionReturn());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_VerifyVersionReturn)a).result = b.ReadInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_VerifyVersionReturn y = (global::PBMessage.GM_VerifyVersionReturn)(a = new global::PBMessage.GM_VerifyVersionReturn());;
					ProtoReader.NoteObject(y, b);
				}
				// A typed local holds the cast instance so the string can be read first and then
				// stored only if it is not null.
				global::PBMessage.GM_VerifyVersionReturn b_ = (global::PBMessage.GM_VerifyVersionReturn)a;
				string x = b.ReadString();
				if(x != null)
					b_.serverversion = x;
				break;
			case 3:
				if(a == null) {
					global::PBMessage.GM_VerifyVersionReturn y1 = (global::PBMessage.GM_VerifyVersionReturn)(a = new global::PBMessage.GM_VerifyVersionReturn());;
					ProtoReader.NoteObject(y1, b);
				}
				((global::PBMessage.GM_VerifyVersionReturn)a).serverFlag = b.ReadInt32();
				break;
			default:
				if(a == null) {
					global::PBMessage.GM_VerifyVersionReturn y2 = (global::PBMessage.GM_VerifyVersionReturn)(a = new global::PBMessage.GM_VerifyVersionReturn());;
					ProtoReader.NoteObject(y2, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VerifyVersionReturn)a);
				break;
			}
		if(a == null) {
			global::PBMessage.GM_VerifyVersionReturn y3 = (global::PBMessage.GM_VerifyVersionReturn)(a = new global::PBMessage.GM_VerifyVersionReturn());;
			ProtoReader.NoteObject(y3, b);
		}
		return a;
	}

	/// <summary>
	/// Fields 1, 2, 3 and 7 are always written. Fields 4, 5 and 6 are written only when non-zero,
	/// and field 8 only when true. For example, a non-VIP player with zero charge writes fields 1,
	/// 2, 3 and a field 7 of false, and leaves out 4, 5, 6 and 8.
	/// </summary>
	private static void WriteGM_VIP(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_VIP))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VIP), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_VIP)a).playerid, b);
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_VIP)a).vipexp, b);
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_VIP)a).viplv, b);
		{
			// onedaycharge is compared against 0u because the field is unsigned, and zero is the
			// value that is left out.
			uint gm = ((global::PBMessage.GM_VIP)a).onedaycharge;
			if(gm != 0u) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteUInt32(gm, b);
			}
		}
		{
			uint gm1 = ((global::PBMessage.GM_VIP)a).onedaygrow;
			if(gm1 != 0u) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
				ProtoWriter.WriteUInt32(gm1, b);
			}
		}
		{
			uint gm2 = ((global::PBMessage.GM_VIP)a).viplifetime;
			if(gm2 != 0u) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
				ProtoWriter.WriteUInt32(gm2, b);
			}
		}
		// The boolean is written as a varint of 0 or 1. Unlike field 8, it is sent even when
		// false.
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		ProtoWriter.WriteBoolean(((global::PBMessage.GM_VIP)a).isvip, b);
		{
			// isexpired is written only when true, so a reader sees field 8 only for the true case
			// and otherwise keeps its own default.
			bool x = ((global::PBMessage.GM_VIP)a).isexpired;
			if(x) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteBoolean(x, b);
			}
		}
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP)a, b);
	}

	/// <summary>
	/// Reads fields 1 to 6 as UInt32 and fields 7 and 8 as booleans. Any other number goes to
	/// extension data, and a field that appears twice keeps its last value.
	/// </summary>
	private static object ReadGM_VIP(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			switch(num) {
			case 1:
				if(a == null) {
					global::PBMessage.GM_VIP z = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(z, b);
				}
				((global::PBMessage.GM_VIP)a).playerid = b.ReadUInt32();
				break;
			case 2:
				if(a == null) {
					global::PBMessage.GM_VIP y = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_VIP)a).vipexp = b.ReadUInt32();
				break;
			case 3:
				if(a == null) {
					global::PBMessage.GM_VIP y1 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y1, b);
				}
				((global::PBMessage.GM_VIP)a).viplv = b.ReadUInt32();
				break;
			case 4:
				if(a == null) {
					global::PBMessage.GM_VIP y2 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y2, b);
				}
				((global::PBMessage.GM_VIP)a).onedaycharge = b.ReadUInt32();
				break;
			case 5:
				if(a == null) {
					global::PBMessage.GM_VIP y3 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y3, b);
				}
				((global::PBMessage.GM_VIP)a).onedaygrow = b.ReadUInt32();
				break;
			case 6:
				if(a == null) {
					global::PBMessage.GM_VIP y4 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y4, b);
				}
				((global::PBMessage.GM_VIP)a).viplifetime = b.ReadUInt32();
				break;
			case 7:
				if(a == null) {
					global::PBMessage.GM_VIP y5 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y5, b);
				}
				((global::PBMessage.GM_VIP)a).isvip = b.ReadBoolean();
				break;
			case 8:
				if(a == null) {
					global::PBMessage.GM_VIP y6 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y6, b);
				}
				((global::PBMessage.GM_VIP)a).isexpired = b.ReadBoolean();
				break;
			default:
				if(a == null) {
					global::PBMessage.GM_VIP y7 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
					ProtoReader.NoteObject(y7, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP)a);
				break;
			}
		if(a == null) {
			global::PBMessage.GM_VIP y8 = (global::PBMessage.GM_VIP)(a = new global::PBMessage.GM_VIP());;
			ProtoReader.NoteObject(y8, b);
		}
		return a;
	}

	/// <summary>
	/// Writes the single unsigned field, result, as field 1, even when it is zero.
	/// </summary>
	private static void WriteGM_VIP_BUYRESULT(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_VIP_BUYRESULT))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VIP_BUYRESULT), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_VIP_BUYRESULT)a).result, b);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP_BUYRESULT)a, b);
	}

	/// <summary>
	/// Field 1 sets result and every other number is kept as extension data. An empty message
	/// returns a new instance with result at its default.
	/// </summary>
	private static object ReadGM_VIP_BUYRESULT(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			if(num != 1) {
				if(a == null) {
					global::PBMessage.GM_VIP_BUYRESULT z = (global::PBMessage.GM_VIP_BUYRESULT)(a = new global::PBMessage.GM_VIP_BUYRESULT());;
					ProtoReader.NoteObject(z, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP_BUYRESULT)a);
			} else {
				if(a == null) {
					global::PBMessage.GM_VIP_BUYRESULT y = (global::PBMessage.GM_VIP_BUYRESULT)(a = new global::PBMessage.GM_VIP_BUYRESULT());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_VIP_BUYRESULT)a).result = b.ReadUInt32();
			}
		if(a == null) {
			global::PBMessage.GM_VIP_BUYRESULT z1 = (global::PBMessage.GM_VIP_BUYRESULT)(a = new global::PBMessage.GM_VIP_BUYRESULT());;
			ProtoReader.NoteObject(z1, b);
		}
		return a;
	}

	/// <summary>
	/// Writes result as field 1, a UInt32 varint, on every call, followed by any kept extension
	/// data.
	/// </summary>
	private static void WriteGM_VIP_FINDBACKRESULT(object a, ProtoBuf.ProtoWriter b) {
		if(a.GetType() != typeof(global::PBMessage.GM_VIP_FINDBACKRESULT))
			TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_VIP_FINDBACKRESULT), a.GetType());
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteUInt32(((global::PBMessage.GM_VIP_FINDBACKRESULT)a).result, b);
		ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP_FINDBACKRESULT)a, b);
	}

	/// <summary>
	/// Uses the same single-field read pattern: number 1 sets result, and anything else goes to the
	/// object's extension data.
	/// </summary>
	private static object ReadGM_VIP_FINDBACKRESULT(object a, ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
			if(num != 1) {
				if(a == null) {
					global::PBMessage.GM_VIP_FINDBACKRESULT z = (global::PBMessage.GM_VIP_FINDBACKRESULT)(a = new global::PBMessage.GM_VIP_FINDBACKRESULT());;
					ProtoReader.NoteObject(z, b);
				}
				b.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_VIP_FINDBACKRESULT)a);
			} else {
				if(a == null) {
					global::PBMessage.GM_VIP_FINDBACKRESULT y = (global::PBMessage.GM_VIP_FINDBACKRESULT)(a = new global::PBMessage.GM_VIP_FINDBACKRESULT());;
					ProtoReader.NoteObject(y, b);
				}
				((global::PBMessage.GM_VIP_FINDBACKRESULT)a).result = b.ReadUInt32();
			}
		// Makes sure an empty input still returns an object rather than null.
		if(a == null) {
			global::PBMessage.GM_VIP_FINDBACKRESULT z1 = (global::PBMessage.GM_VIP_FINDBACKRESULT)(a = new global::PBMessage.GM_VIP_FINDBACKRESULT());;
			ProtoReader.NoteObject(z1, b);
		}
		return a;
	}

}
