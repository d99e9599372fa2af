/*
 * Reads and writes a group of PBMessage types in the protobuf wire format using protobuf-net's
 * ProtoReader and ProtoWriter, as static methods on the PBMessageSerializer type model. Each Read
 * method takes either an existing instance to merge into or null. It consumes field headers until
 * the reader reports the end of the current message, then returns the populated object. Each Write
 * method emits one object's fields in ascending field-number order and then replays any stored
 * unknown fields. Nested messages are handled by wrapping the nested type's own Read or Write call
 * in StartSubItem and EndSubItem, and unknown numbers are kept as extension data through
 * ProtoBuf.IExtensible.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
 
using PBMessage;
	public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Decodes a GM_RoleEntryInfo. When list is non-null its fields are overwritten in place.
		/// Otherwise an instance is created on the first field seen, or after the loop if the
		/// message has no fields, so an empty payload still yields a default object rather than
		/// null. Field number 2 has no case, so it lands in extension data like any other unknown
		/// number.
		/// </summary>
		private static object ReadGM_RoleEntryInfo(object list, ProtoBuf.ProtoReader source) {
			int num;
			// ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, which
			// ends the loop. The wire type of the key just read stays on source for the typed
			// reads below.
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1 : {
						if (list == null) {
							// Every case repeats this lazy creation because any field may be the
							// first one on the wire. NoteObject registers the new instance with
							// the reader before any field is stored on it.
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).id = source.ReadInt32();
						break;
					}
					case 3 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						// A null string from the reader leaves the current name untouched instead
						// of clearing it. The same guard is used for gangName and the other string
						// fields.
						string val = source.ReadString();
						if (val != null) {
							((PBMessage.GM_RoleEntryInfo)list).name = val;
						}
						break;
					}
					case 4 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).standPoint = source.ReadInt32();
						break;
					}
					case 5 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).typeId = source.ReadInt32();
						break;
					}
					case 6 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						string val = source.ReadString();
						if (val != null) {
							((PBMessage.GM_RoleEntryInfo)list).gangName = val;
						}
						break;
					}
					case 7 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).titleId = source.ReadInt32();
						break;
					}
					case 8 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).posX = source.ReadSingle();
						break;
					}
					case 9 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).posy = source.ReadSingle();
						break;
					}
					case 10 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).rideId = source.ReadInt32();
						break;
					}
					case 11 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).moveSpeed = source.ReadInt32();
						break;
					}
					case 12 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).equipId = source.ReadInt32();
						break;
					}
					case 13 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						// This case handles repeated nested messages. col starts as the object's
						// current fullInfo list, or a new list when that is null.
						List < PBMessage.GM_BattleRoleInfo > col=((PBMessage.GM_RoleEntryInfo)(object)(PBMessage.GM_RoleEntryInfo)list).fullInfo;
						if(col == null) col = new List<PBMessage.GM_BattleRoleInfo >();
						// num2 remembers this field number so the do-while keeps consuming
						// consecutive entries with the same number. TryReadFieldHeader advances
						// only when the next key matches, so a different field is left for the
						// outer loop. For example, three back-to-back field-13 entries give three
						// Add calls in one pass through this case.
						int num2 = source.FieldNumber;
						do {
							// Each element is length-delimited. StartSubItem limits the reader to
							// that element so that ReadGM_BattleRoleInfo's own header loop stops
							// at its end, and EndSubItem restores the outer limit before the next
							// element. Passing null makes the nested reader build a fresh element
							// each time.
							ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
							PBMessage.GM_BattleRoleInfo item = (PBMessage.GM_BattleRoleInfo)ReadGM_BattleRoleInfo(null, source);
							ProtoBuf.ProtoReader.EndSubItem(token1, source);
							((IList) col).Add(item);
						} while (source.TryReadFieldHeader(num2));
						break;
					}
					case 14 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).sceneID = source.ReadInt32();
						break;
					}
					case 15 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).type = source.ReadInt32();
						break;
					}
					case 16 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						List < System.Int32 > col=((PBMessage.GM_RoleEntryInfo)(object)(PBMessage.GM_RoleEntryInfo)list).fashionInfo;
						if(col == null) col = new List<System.Int32 >();
						// Repeated int32 may arrive unpacked, with one varint key per value, or
						// packed, as a single length-delimited block. The wire type of the current
						// key picks the branch, so both encodings are accepted. For example,
						// values 1 and 2 unpacked carry two keys, while packed they are one
						// String-typed key, a length of 2 and the bytes 01 02.
						if(source.WireType != ProtoBuf.WireType.String) {
							int num2 = source.FieldNumber;
							do {
								((IList) col).Add( source.ReadInt32());
							} while (source.TryReadFieldHeader(num2));
						} else {
							ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
							// HasSubValue reports whether unread bytes remain inside the packed
							// block, so the loop stops exactly at the block's length.
							while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
								((IList) col).Add( source.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token3, source);
						}
						break;
					}
					case 17 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						List < System.Int32 > col=((PBMessage.GM_RoleEntryInfo)(object)(PBMessage.GM_RoleEntryInfo)list).skillData;
						if(col == null) col = new List<System.Int32 >();
						// skillData gets the same packed-or-unpacked handling as fashionInfo
						// above.
						if(source.WireType != ProtoBuf.WireType.String) {
							int num2 = source.FieldNumber;
							do {
								((IList) col).Add( source.ReadInt32());
							} while (source.TryReadFieldHeader(num2));
						} else {
							ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
							while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
								((IList) col).Add( source.ReadInt32());
							}
							ProtoBuf.ProtoReader.EndSubItem(token5, source);
						}
						break;
					}
					case 18 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).summonerId = source.ReadInt32();
						break;
					}
					case 19 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).summonerType = source.ReadInt32();
						break;
					}
					case 20 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).existsTime = source.ReadInt32();
						break;
					}
					case 21 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).viplv = source.ReadInt32();
						break;
					}
					case 22 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).petTypeID = source.ReadInt32();
						break;
					}
					case 23 : {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleEntryInfo)list).equiplevel = source.ReadInt32();
						break;
					}
					// Unrecognised numbers, including 2 and anything above 23, are copied into the
					// object's extension data. The Write methods here replay such data through
					// ProtoWriter.AppendExtensionData.
					default: {
						if (list == null) {
							PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_RoleEntryInfo)list);
						break;
					}
				}
			}
			// This branch is reached only when the message had no fields at all and no instance
			// was passed in.
			if(list == null) {
				PBMessage.GM_RoleEntryInfo nn=new PBMessage.GM_RoleEntryInfo();ProtoBuf.ProtoReader.NoteObject(nn, source);
				list = nn;
			}
			return list;
		}
		/// <summary>
		/// Encodes a GM_RoleGangChange. The exact-type check rejects subclasses through
		/// ThrowUnexpectedSubtype, since only this type's fields are written. id and type are
		/// written even when zero. gangName is omitted only when null, so an empty name is still
		/// sent as a zero-length string.
		/// </summary>
		private static void WriteGM_RoleGangChange(object list, ProtoBuf.ProtoWriter dest) {
			if (((object)list.GetType()) != typeof(PBMessage.GM_RoleGangChange))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleGangChange), list.GetType());
			PBMessage.GM_RoleGangChange x = (PBMessage.GM_RoleGangChange)list;
			{
				int val = x.id;
				// Each field is a key (field number and wire type) followed by the value. For
				// field 1 as Variant the key byte is (1 << 3) | 0 = 8, followed by the varint of
				// id.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				int val = x.type;
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				string val = x.gangName;
				if (val != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			// Unknown fields captured by a matching Read are written after all the known ones.
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)x, dest);
		}
		/// <summary>
		/// Mirrors WriteGM_RoleGangChange with the same lazy-creation pattern as
		/// ReadGM_RoleEntryInfo. Fields absent from the data keep whatever value the instance
		/// already had.
		/// </summary>
		private static object ReadGM_RoleGangChange(object list, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1 : {
						if (list == null) {
							PBMessage.GM_RoleGangChange nn=new PBMessage.GM_RoleGangChange();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleGangChange)list).id = source.ReadInt32();
						break;
					}
					case 2 : {
						if (list == null) {
							PBMessage.GM_RoleGangChange nn=new PBMessage.GM_RoleGangChange();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleGangChange)list).type = source.ReadInt32();
						break;
					}
					case 3 : {
						if (list == null) {
							PBMessage.GM_RoleGangChange nn=new PBMessage.GM_RoleGangChange();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						string val = source.ReadString();
						if (val != null) {
							((PBMessage.GM_RoleGangChange)list).gangName = val;
						}
						break;
					}
					default: {
						if (list == null) {
							PBMessage.GM_RoleGangChange nn=new PBMessage.GM_RoleGangChange();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_RoleGangChange)list);
						break;
					}
				}
			}
			if(list == null) {
				PBMessage.GM_RoleGangChange nn=new PBMessage.GM_RoleGangChange();ProtoBuf.ProtoReader.NoteObject(nn, source);
				list = nn;
			}
			return list;
		}
		/// <summary>
		/// Unlike the other writers, this one skips fields that hold default values: ip when null
		/// or empty, userId when 0 and userGmid when 0. roleId is always written. A reader
		/// therefore cannot tell an omitted userId from a 0. For example, userId 0 and userGmid 5
		/// with no ip produce keys for fields 1 and 4 only.
		/// </summary>
		private static void WriteGM_RoleIdRequest(object list, ProtoBuf.ProtoWriter dest) {
			if (((object)list.GetType()) != typeof(PBMessage.GM_RoleIdRequest))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleIdRequest), list.GetType());
			PBMessage.GM_RoleIdRequest x = (PBMessage.GM_RoleIdRequest)list;
			{
				int val = x.roleId;
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				string val = x.ip;
				// An empty ip is treated like a missing one. After a round trip, ip keeps whatever
				// value the reading instance already had.
				if (val != null && val != "") {
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			{
				int val = x.userId;
				if (val != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			{
				long val = x.userGmid;
				if (val != default(long))
				{
					// userGmid is a 64-bit value written as a varint, so a negative value takes
					// ten bytes on the wire.
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt64(val, dest);
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)x, dest);
		}
		/// <summary>
		/// Field 4 is read with ReadInt64 to match the 64-bit write in WriteGM_RoleIdRequest. The
		/// other fields follow the same lazy-creation and extension-data pattern as the readers
		/// above.
		/// </summary>
		private static object ReadGM_RoleIdRequest(object list, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1 : {
						if (list == null) {
							PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleIdRequest)list).roleId = source.ReadInt32();
						break;
					}
					case 2 : {
						if (list == null) {
							PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						string val = source.ReadString();
						if (val != null) {
							((PBMessage.GM_RoleIdRequest)list).ip = val;
						}
						break;
					}
					case 3 : {
						if (list == null) {
							PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleIdRequest)list).userId = source.ReadInt32();
						break;
					}
					case 4 : {
						if (list == null) {
							PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						((PBMessage.GM_RoleIdRequest)list).userGmid = source.ReadInt64();
						break;
					}
					default: {
						if (list == null) {
							PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_RoleIdRequest)list);
						break;
					}
				}
			}
			if(list == null) {
				PBMessage.GM_RoleIdRequest nn=new PBMessage.GM_RoleIdRequest();ProtoBuf.ProtoReader.NoteObject(nn, source);
				list = nn;
			}
			return list;
		}
		/// <summary>
		/// Writes each entry of rolesInfo as its own field-1 sub-message. A null list and an empty
		/// list both produce no bytes, so a reader cannot tell the two apart.
		/// </summary>
		private static void WriteGM_RoleInfomation(object list, ProtoBuf.ProtoWriter dest) {
			if (((object)list.GetType()) != typeof(PBMessage.GM_RoleInfomation))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleInfomation), list.GetType());
			PBMessage.GM_RoleInfomation x = (PBMessage.GM_RoleInfomation)list;
			{
				ProtoBuf.SubItemToken token0 = default(ProtoBuf.SubItemToken);
				List<PBMessage.GM_SinglePlayerInfo> list0 = x.rolesInfo;
				if (list0 != null) {
					// The struct enumerator is disposed in finally, so it is released even if
					// writing an element throws.
					List<PBMessage.GM_SinglePlayerInfo>.Enumerator enum1 = ((List<PBMessage.GM_SinglePlayerInfo>) list0).GetEnumerator();try{
						while (enum1.MoveNext()) {
							PBMessage.GM_SinglePlayerInfo val = enum1.Current;
							ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
							// StartSubItem opens the length-delimited element,
							// WriteGM_SinglePlayerInfo writes its body, and EndSubItem completes
							// the length. token0 can be reused because each pair finishes before
							// the next element starts.
							token0 = ProtoBuf.ProtoWriter.StartSubItem(val, dest);WriteGM_SinglePlayerInfo(val, dest);ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
						}}finally{((IDisposable) enum1).Dispose();}
				}
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)x, dest);
		}
		/// <summary>
		/// Reads repeated field 1 with the same consecutive-entry loop as fullInfo in
		/// ReadGM_RoleEntryInfo. Each element goes to ReadGM_SinglePlayerInfo with null, so a new
		/// element object is built per entry.
		/// </summary>
		private static object ReadGM_RoleInfomation(object list, ProtoBuf.ProtoReader source) {
			int num;
			while ((num = source.ReadFieldHeader()) > 0) {
				switch (num) {
					case 1 : {
						if (list == null) {
							PBMessage.GM_RoleInfomation nn=new PBMessage.GM_RoleInfomation();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						List < PBMessage.GM_SinglePlayerInfo > col=((PBMessage.GM_RoleInfomation)(object)(PBMessage.GM_RoleInfomation)list).rolesInfo;
						if(col == null) col = new List<PBMessage.GM_SinglePlayerInfo >();
						int num2 = source.FieldNumber;
						do {
							ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
							PBMessage.GM_SinglePlayerInfo item = (PBMessage.GM_SinglePlayerInfo)ReadGM_SinglePlayerInfo(null, source);
							ProtoBuf.ProtoReader.EndSubItem(token1, source);
							((IList) col).Add(item);
						} while (source.TryReadFieldHeader(num2));
						break;
					}
					default: {
						if (list == null) {
							PBMessage.GM_RoleInfomation nn=new PBMessage.GM_RoleInfomation();ProtoBuf.ProtoReader.NoteObject(nn, source);
							list = nn;
						}
						source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_RoleInfomation)list);
						break;
					}
				}
			}
			if(list == null) {
				PBMessage.GM_RoleInfomation nn=new PBMessage.GM_RoleInfomation();ProtoBuf.ProtoReader.NoteObject(nn, source);
				list = nn;
			}
			return list;
		}
		/// <summary>
		/// Writes raw byte payloads, repeated byte payloads, repeated ints and scalars in field
		/// order 1 to 10. The exact-type check is the same as in the other writers.
		/// </summary>
		private static void WriteGM_RoleInfoTran(object list, ProtoBuf.ProtoWriter dest) {
			if (((object)list.GetType()) != typeof(PBMessage.GM_RoleInfoTran))ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleInfoTran), list.GetType());
			PBMessage.GM_RoleInfoTran x = (PBMessage.GM_RoleInfoTran)list;
			{
				// Only null is skipped. A zero-length array is still written as an empty
				// length-delimited field.
				byte[] val = x.fullinfoData;
				if (val != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteBytes(val, dest);
				}
			}
			{
				// Each element of skillinfoData becomes its own field-2 entry with the String wire
				// type. buffinfoData below does the same under field 3.
				List<byte[]> list0 = x.skillinfoData;
				if (list0 != null) {
					List<byte[]>.Enumerator enum1 = ((List<byte[]>) list0).GetEnumerator();try{
						while (enum1.MoveNext()) {
							byte[] val = enum1.Current;
							ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
							ProtoBuf.ProtoWriter.WriteBytes(val, dest);
						}}finally{((IDisposable) enum1).Dispose();}
				}
			}
			{
				List<byte[]> list0 = x.buffinfoData;
				if (list0 != null) {
					List<byte[]>.Enumerator enum2 = ((List<byte[]>) list0).GetEnumerator();try{
						while (enum2.MoveNext()) {
							byte[] val = enum2.Current;
							ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
							ProtoBuf.ProtoWriter.WriteBytes(val, dest);
						}}finally{((IDisposable) enum2).Dispose();}
				}
			}
			{
				int val = x.equipId;
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				List<int> list0 = x.fashionInfo;
				if (list0 != null) {
					// fashionInfo is written unpacked, with one Variant key per value. For
					// example, values 3 and 7 give key 40, varint 3, key 40, varint 7, since (5 <<
					// 3) | 0 = 40. A reader like the fashionInfo case in ReadGM_RoleEntryInfo
					// handles this form through its non-String branch.
					List<int>.Enumerator enum3 = ((List<System.Int32>) list0).GetEnumerator();try{
						while (enum3.MoveNext()) {
							int val = enum3.Current;
							ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
							ProtoBuf.ProtoWriter.WriteInt32(val, dest);
						}}finally{((IDisposable) enum3).Dispose();}
				}
			}
			{
				string val = x.gangName;
				if (val != null) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(val, dest);
				}
			}
			{
				int val = x.titleId;
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				int val = x.viplv;
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				int val = x.petTypeID;
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
			{
				// firstBattle (field 10) is the only field in this writer omitted when 0. equipId,
				// titleId, viplv and petTypeID are written even when they are 0.
				int val = x.firstBattle;
				if (val != default(int))
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(val, dest);
				}
			}
			// Extension data is appended last, after field 10, so the known fields keep their
			// ascending order ahead of it.
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)x, dest);
		}
	}
