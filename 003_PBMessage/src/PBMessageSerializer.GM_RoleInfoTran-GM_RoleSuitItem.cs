/*
 * Decodes and encodes a set of PBMessage types as protobuf using protobuf-net's ProtoReader and
 * ProtoWriter, as part of a TypeModel subclass. Each Read method loops over field headers until
 * the reader reports no more fields. It creates the target object the first time any field (or the
 * end of input) is reached, and returns it. Each Write method first checks the exact runtime type,
 * then emits the known fields in field-number order, and then re-emits any stored unknown fields.
 * The RoleLeave pair nests the LeaveBattle routines inside length-delimited sub-items on the same
 * reader or writer, so StartSubItem and EndSubItem must stay paired. Repeated integer lists are
 * written unpacked but read in either packed or unpacked form.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
		/// <summary>
		/// Merges the fields of the current message into value, or into a new GM_RoleInfoTran when
		/// value is null. A field absent from the input leaves that member as value already holds
		/// it, and a repeated scalar field overwrites the member each time it appears.
		/// </summary>
		private static object ReadGM_RoleInfoTran(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop. A positive result is the field number that the switch
            // dispatches on.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
				switch (fieldNumber) {
					case 1: {
						// Each case repeats this lazy creation so that whichever field arrives
						// first builds the object. NoteObject registers the new instance with the
						// reader's reference tracking before any of its contents are read.
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// AppendBytes concatenates onto the existing array. If field 1 appears
						// twice, first with 3 bytes and then with 2, fullinfoData ends up 5 bytes
						// long instead of holding only the last chunk.
						byte[] fullinfoData = global::ProtoBuf.ProtoReader.AppendBytes(((PBMessage.GM_RoleInfoTran)value).fullinfoData, source);
						if(fullinfoData != null) {
							((PBMessage.GM_RoleInfoTran)value).fullinfoData = fullinfoData;
						}
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// Field 2 is repeated bytes, so each occurrence becomes its own list
						// element rather than being concatenated.
						global::System.Collections.Generic.List<byte[]> skillinfoData = ((PBMessage.GM_RoleInfoTran)value).skillinfoData;
						if(skillinfoData == null) {
							skillinfoData = new global::System.Collections.Generic.List<byte[]>();
						}
						// Passing null to AppendBytes starts a fresh array for each element.
						// TryReadFieldHeader consumes the next header only if it is field 2 again,
						// so consecutive occurrences stay in this inner loop and any other field
						// goes back to the outer switch.
						int repeatedField = source.FieldNumber;
						do {
							skillinfoData.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, source));
						} while(source.TryReadFieldHeader(repeatedField));
						break;
					}
					case 3: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// This is the same repeated-bytes pattern as field 2, applied to field 3.
						global::System.Collections.Generic.List<byte[]> buffinfoData = ((PBMessage.GM_RoleInfoTran)value).buffinfoData;
						if(buffinfoData == null) {
							buffinfoData = new global::System.Collections.Generic.List<byte[]>();
						}
						int repeatedField = source.FieldNumber;
						do {
							buffinfoData.Add(global::ProtoBuf.ProtoReader.AppendBytes(null, source));
						} while(source.TryReadFieldHeader(repeatedField));
						break;
					}
					// Plain int32 fields are read as varints, and a later occurrence of the same
					// field replaces the earlier value.
					case 4: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInfoTran)value).equipId = source.ReadInt32();
						break;
					}
					case 5: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						global::System.Collections.Generic.List<int> fashionInfo = ((PBMessage.GM_RoleInfoTran)value).fashionInfo;
						if(fashionInfo == null) {
							fashionInfo = new global::System.Collections.Generic.List<int>();
						}
						// Repeated int32 may arrive packed or unpacked. Packed uses wire type
						// String: for field 5 the tag is 0x2A, followed by one length-prefixed
						// block of varints. Unpacked uses one varint per header, with tag 0x28.
						// Both branches append in input order, so either encoding gives the same
						// sequence.
						if (source.WireType == global::ProtoBuf.WireType.String)
						{
							global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// HasSubValue reports whether bytes remain inside the packed block.
							// For example, a block of length 3 containing 01 05 08 yields 1, 5 and
							// 8.
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
								fashionInfo.Add(source.ReadInt32());
							}
							// EndSubItem with the same token restores the outer message's limit.
							// Without it, the reader would stay bounded to the packed block.
							global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						}
						else
						{
							int repeatedField = source.FieldNumber;
							do {
								fashionInfo.Add(source.ReadInt32());
							} while(source.TryReadFieldHeader(repeatedField));
						}
						break;
					}
					case 6: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						// ReadString decodes a length-delimited UTF-8 string. The null check keeps
						// any existing gangName if nothing is returned.
						string gangName = source.ReadString();
						if(gangName != null) {
							((PBMessage.GM_RoleInfoTran)value).gangName = gangName;
						}
						break;
					}
					case 7: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInfoTran)value).titleId = source.ReadInt32();
						break;
					}
					case 8: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInfoTran)value).viplv = source.ReadInt32();
						break;
					}
					case 9: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInfoTran)value).petTypeID = source.ReadInt32();
						break;
					}
					case 10: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInfoTran)value).firstBattle = source.ReadInt32();
						break;
					}
					// Unknown field numbers are not discarded. AppendExtensionData copies the raw
					// field into the object's extension storage, which requires the type to
					// implement IExtensible, so the field can be written out again later.
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInfoTran();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			// This is reached when the input held no fields and value was null. An empty message
			// therefore still yields a default instance rather than null.
			if(value == null) {
				value = new global::PBMessage.GM_RoleInfoTran();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// The five float members arrive as Fixed32, four little-endian bytes each. The two ints
		/// and the 64-bit time arrive as varints. A member whose field is missing from the input is
		/// left untouched.
		/// </summary>
		private static object ReadGM_RoleInScene(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).posx = source.ReadSingle();
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).posy = source.ReadSingle();
						break;
					}
					case 3: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).vecx = source.ReadSingle();
						break;
					}
					case 4: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).vecy = source.ReadSingle();
						break;
					}
					case 5: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).speed = source.ReadSingle();
						break;
					}
					case 6: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).state = source.ReadInt32();
						break;
					}
					case 7: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).m_roleID = source.ReadInt32();
						break;
					}
					// time_t is read as a signed 64-bit varint. The writer omits it when it is
					// zero, so a reader sees no field 8 in that case.
					case 8: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleInScene)value).time_t = source.ReadInt64();
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleInScene();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleInScene();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// ThrowUnexpectedSubtype is called unless value is exactly GM_RoleInScene. A derived
		/// instance is therefore rejected rather than written out as its base type.
		/// </summary>
		private static void WriteGM_RoleInScene(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleInScene))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleInScene), value.GetType());
			float valposx = (float)((PBMessage.GM_RoleInScene)value).posx;
			// The field 1 header with wire type Fixed32 is the single byte 0x0D, followed by the
			// 4-byte float. posx, posy, vecx and vecy are written even when they are 0.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valposx, dest);
			float valposy = (float)((PBMessage.GM_RoleInScene)value).posy;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valposy, dest);
			float valvecx = (float)((PBMessage.GM_RoleInScene)value).vecx;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valvecx, dest);
			float valvecy = (float)((PBMessage.GM_RoleInScene)value).vecy;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valvecy, dest);
			float valspeed = (float)((PBMessage.GM_RoleInScene)value).speed;
			// speed is skipped when it compares equal to zero. Since -0.0F == 0 is true, negative
			// zero is skipped too, while NaN is written because NaN != 0 is true. A reader then
			// finds no field 5 and keeps its previous speed.
			if(valspeed != 0.000000F) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
			global::ProtoBuf.ProtoWriter.WriteSingle(valspeed, dest);
			}
			int valstate = ((PBMessage.GM_RoleInScene)value).state;
			// state and m_roleID are always written. A negative int32 written as a varint takes 10
			// bytes: for example, -1 encodes as nine 0xFF bytes followed by 0x01.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valstate, dest);
			int valm_roleID = ((PBMessage.GM_RoleInScene)value).m_roleID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valm_roleID, dest);
			long valtime_t = ((PBMessage.GM_RoleInScene)value).time_t;
			// Like speed, time_t is emitted only when it is nonzero.
			if(valtime_t != 0L) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(valtime_t, dest);
			}
			// Writes back any unknown fields captured by the read path's default branch, placing
			// them after all known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleInScene)value, dest);
			
		}
		
		/// <summary>
		/// Field 1 is a repeated embedded message. Each occurrence is a length-delimited sub-item
		/// that ReadGM_LeaveBattle decodes on the same reader.
		/// </summary>
		private static object ReadGM_RoleLeave(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleLeave();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						global::System.Collections.Generic.List<global::PBMessage.GM_LeaveBattle> leaveInfo = ((PBMessage.GM_RoleLeave)value).leaveInfo;
						if(leaveInfo == null) {
							leaveInfo = new global::System.Collections.Generic.List<global::PBMessage.GM_LeaveBattle>();
						}
						int repeatedField = source.FieldNumber;
						do {
							// StartSubItem limits the reader to this element's bytes, so
							// ReadGM_LeaveBattle's header loop stops at the element's end. Passing
							// null makes each element a new object. EndSubItem then restores the
							// outer limit before the next header check.
							global::ProtoBuf.SubItemToken now_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
							global::PBMessage.GM_LeaveBattle leaveBattle = (global::PBMessage.GM_LeaveBattle)ReadGM_LeaveBattle(null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(now_token, source);
							leaveInfo.Add(leaveBattle);
						} while(source.TryReadFieldHeader(repeatedField));
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleLeave();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleLeave();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Each element gets its own field 1 header with wire type String (tag 0x0A) and a
		/// length-prefixed body. Both a null list and an empty list produce no field 1 at all.
		/// </summary>
		private static void WriteGM_RoleLeave(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleLeave))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleLeave), value.GetType());
			if(((PBMessage.GM_RoleLeave)value).leaveInfo != null) {
			foreach(var leaveBattle in ((PBMessage.GM_RoleLeave)value).leaveInfo) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			// The StartSubItem and EndSubItem pair frames the nested bytes with their length.
			// WriteGM_LeaveBattle must write only to dest between these two calls, or the length
			// will not match the body.
			global::ProtoBuf.SubItemToken now_token = global::ProtoBuf.ProtoWriter.StartSubItem(leaveBattle, dest);
			WriteGM_LeaveBattle(leaveBattle, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(now_token, dest);
			}}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleLeave)value, dest);
			
		}

		/// <summary>
		/// Decodes two int32 varint fields into value, or into a new GM_RoleListRequest when value
		/// is null. If a field repeats, its last occurrence wins.
		/// </summary>
		private static object ReadGM_RoleListRequest(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleListRequest();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleListRequest)value).m_Account = source.ReadInt32();
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleListRequest();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleListRequest)value).m_AreaID = source.ReadInt32();
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleListRequest();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleListRequest();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Both fields are written unconditionally, so a zero still costs a header byte and a
		/// one-byte varint. For example, m_Account 300 encodes as 08 AC 02.
		/// </summary>
		private static void WriteGM_RoleListRequest(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleListRequest))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleListRequest), value.GetType());
			int valm_Account = ((PBMessage.GM_RoleListRequest)value).m_Account;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valm_Account, dest);
			int valm_AreaID = ((PBMessage.GM_RoleListRequest)value).m_AreaID;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valm_AreaID, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleListRequest)value, dest);
			
		}
		
		/// <summary>
		/// Reads id and type as varints and name as a length-delimited string. Each assignment
		/// replaces the previous value if a field repeats.
		/// </summary>
		private static object ReadGM_RoleNameChange(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleNameChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleNameChange)value).id = source.ReadInt32();
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleNameChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleNameChange)value).type = source.ReadInt32();
						break;
					}
					case 3: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleNameChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						string name = source.ReadString();
						if(name != null) {
							((PBMessage.GM_RoleNameChange)value).name = name;
						}
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleNameChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleNameChange();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// id and type are always written, each as a one-byte tag followed by a varint.
		/// </summary>
		private static void WriteGM_RoleNameChange(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleNameChange))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleNameChange), value.GetType());
			int valid = ((PBMessage.GM_RoleNameChange)value).id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valid, dest);
			int valtype = ((PBMessage.GM_RoleNameChange)value).type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valtype, dest);
			string valname = ((PBMessage.GM_RoleNameChange)value).name;
			// name is the only field written conditionally. When it is null, field 3 is skipped
			// entirely, so a reader merging into an existing object keeps its current name.
			if(valname != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(valname, dest);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleNameChange)value, dest);
			
		}

		/// <summary>
		/// roleID is a repeated int32 that is accepted packed or unpacked, with each value appended
		/// in input order.
		/// </summary>
		private static object ReadGM_RoleRestore(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleRestore();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						global::System.Collections.Generic.List<int> roleID = ((PBMessage.GM_RoleRestore)value).roleID;
						if(roleID == null) {
							roleID = new global::System.Collections.Generic.List<int>();
						}
						// Wire type String means the packed form: one field 1 header (tag 0x0A), a
						// byte length, then varints until that length is used up.
						if (source.WireType == global::ProtoBuf.WireType.String)
						{
							global::ProtoBuf.SubItemToken now_token_temp = global::ProtoBuf.ProtoReader.StartSubItem(source);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
								roleID.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(now_token_temp, source);
						}
						else
						{
							// In the unpacked form, each value carries its own field 1 header (tag
							// 0x08). TryReadFieldHeader keeps consuming those headers while they
							// repeat.
							int repeatedField = source.FieldNumber;
							do {
								roleID.Add(source.ReadInt32());
							} while(source.TryReadFieldHeader(repeatedField));
						}
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleRestore();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleRestore();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Writes roleID unpacked. For example, [5, 7] becomes 08 05 08 07, and the reader also
		/// accepts the packed form 0A 02 05 07. A null list writes nothing.
		/// </summary>
		private static void WriteGM_RoleRestore(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleRestore))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleRestore), value.GetType());
			if(((PBMessage.GM_RoleRestore)value).roleID != null) {
			foreach(var roleID in ((PBMessage.GM_RoleRestore)value).roleID) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(roleID, dest);
			}}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleRestore)value, dest);
			
		}
		
		/// <summary>
		/// Merges id, type, equipId and the fashionInfo list. The list is read packed or unpacked,
		/// in the same way as in GM_RoleInfoTran, but as field 4 here.
		/// </summary>
		private static object ReadGM_RoleShowChange(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleShowChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleShowChange)value).id = source.ReadInt32();
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleShowChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleShowChange)value).type = source.ReadInt32();
						break;
					}
					case 3: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleShowChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleShowChange)value).equipId = source.ReadInt32();
						break;
					}
					case 4: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleShowChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						global::System.Collections.Generic.List<int> fashionInfo = ((PBMessage.GM_RoleShowChange)value).fashionInfo;
						if(fashionInfo == null) {
							fashionInfo = new global::System.Collections.Generic.List<int>();
						}
						// For field 4, the packed form has tag 0x22 and the unpacked form has tag
						// 0x20.
						if (source.WireType == global::ProtoBuf.WireType.String)
						{
							global::ProtoBuf.SubItemToken now_token_temp = global::ProtoBuf.ProtoReader.StartSubItem(source);
							while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
								fashionInfo.Add(source.ReadInt32());
							}
							global::ProtoBuf.ProtoReader.EndSubItem(now_token_temp, source);
						}
						else
						{
							int repeatedField = source.FieldNumber;
							do {
								fashionInfo.Add(source.ReadInt32());
							} while(source.TryReadFieldHeader(repeatedField));
						}
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleShowChange();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleShowChange();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Writes the three scalar ints unconditionally, then fashionInfo as one field 4 varint per
		/// element, in list order.
		/// </summary>
		private static void WriteGM_RoleShowChange(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleShowChange))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleShowChange), value.GetType());
			int valid = ((PBMessage.GM_RoleShowChange)value).id;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valid, dest);
			int valtype = ((PBMessage.GM_RoleShowChange)value).type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valtype, dest);
			int valequipId = ((PBMessage.GM_RoleShowChange)value).equipId;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valequipId, dest);
			if(((PBMessage.GM_RoleShowChange)value).fashionInfo != null) {
			// Each element has its own header, so [3, 9] produces 20 03 20 09.
			foreach(var fashionId in ((PBMessage.GM_RoleShowChange)value).fashionInfo) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(fashionId, dest);
			}}
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleShowChange)value, dest);
			
		}
		
		/// <summary>
		/// Reads suittype, suitid and suitnumber as int32 varints, with unknown fields kept as
		/// extension data.
		/// </summary>
		private static object ReadGM_RoleSuitItem(object value, global::ProtoBuf.ProtoReader source) {
			int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber) {
					case 1: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleSuitItem();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleSuitItem)value).suittype = source.ReadInt32();
						break;
					}
					case 2: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleSuitItem();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleSuitItem)value).suitid = source.ReadInt32();
						break;
					}
					case 3: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleSuitItem();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						((PBMessage.GM_RoleSuitItem)value).suitnumber = source.ReadInt32();
						break;
					}
					default: {
						if(value == null) {
							value = new global::PBMessage.GM_RoleSuitItem();
							global::ProtoBuf.ProtoReader.NoteObject(value, source);
						}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
						break;
					}
				}
			}
			if(value == null) {
				value = new global::PBMessage.GM_RoleSuitItem();
				global::ProtoBuf.ProtoReader.NoteObject(value, source);
			}
			return value;
		}

		/// <summary>
		/// Writes all three fields unconditionally in field-number order, so a default instance
		/// still produces 06 bytes: 08 00 10 00 18 00. Extension data follows.
		/// </summary>
		private static void WriteGM_RoleSuitItem(object value, global::ProtoBuf.ProtoWriter dest) {
			if(value.GetType() != typeof(PBMessage.GM_RoleSuitItem))
                TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_RoleSuitItem), value.GetType());
			int valsuittype = ((PBMessage.GM_RoleSuitItem)value).suittype;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valsuittype, dest);
			int valsuitid = ((PBMessage.GM_RoleSuitItem)value).suitid;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valsuitid, dest);
			int valsuitnumber = ((PBMessage.GM_RoleSuitItem)value).suitnumber;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(valsuitnumber, dest);
			global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(PBMessage.GM_RoleSuitItem)value, dest);
			
		}
}
