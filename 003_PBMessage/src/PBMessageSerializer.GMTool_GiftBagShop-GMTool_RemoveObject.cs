/*
 * Converts six message types to and from the protobuf wire format through a static write/read pair
 * for each. Each writer checks the exact runtime type, then emits the fields in ascending
 * field-number order, and finally appends any unknown fields kept from an earlier read. Each
 * reader loops over field headers until the reader reports the end, creates the target object
 * lazily, and registers it with NoteObject. GMTool_GM_Shop nests a GM_Shop as a length-prefixed
 * sub-message by calling WriteGM_Shop and ReadGM_Shop. Because unrecognised fields are stored on
 * read and written back on write, a read followed by a write keeps data this code does not model.
 */
using System;

sealed public partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Writes every GMTool_GiftBagShop member in field-number order. Numeric and bool fields
		/// are written even when zero, except hotlimit; the string fields are omitted when they are
		/// null or empty.
		/// </summary>
		private static void WriteGMTool_GiftBagShop(object obj, ProtoBuf.ProtoWriter writer) {
			// The check compares the exact Type, so a subclass of GMTool_GiftBagShop is rejected
			// through ThrowUnexpectedSubtype instead of being written with only the base fields; a
			// null obj throws NullReferenceException at GetType.
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_GiftBagShop)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_GiftBagShop), obj.GetType());
			uint id = ((PBMessage.GMTool_GiftBagShop)obj).id;
			// A header is the varint of (field << 3) | wire type, so field 1 with Variant (0)
			// becomes the single byte 0x08.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			uint itemTypeId = ((PBMessage.GMTool_GiftBagShop)obj).itemtypeid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(itemTypeId, writer);
			// proffessionid is a signed int written as a plain varint, so a negative value such as
			// -1 is sign-extended and takes ten bytes on the wire, while 5 takes one.
			int professionId = ((PBMessage.GMTool_GiftBagShop)obj).proffessionid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(professionId, writer);
			uint price = ((PBMessage.GMTool_GiftBagShop)obj).prise;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(price, writer);
			// Bools go out as a one-byte varint of 0 or 1 and are always written, so false is sent
			// explicitly rather than being left out.
			bool isHot = ((PBMessage.GMTool_GiftBagShop)obj).ishot;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isHot, writer);
			bool isUseScore = ((PBMessage.GMTool_GiftBagShop)obj).isusescore;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(isUseScore, writer);
			uint hotPrice = ((PBMessage.GMTool_GiftBagShop)obj).hotprise;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(hotPrice, writer);
			int mount = ((PBMessage.GMTool_GiftBagShop)obj).mount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(mount, writer);
			uint buyLimit = ((PBMessage.GMTool_GiftBagShop)obj).buylimit;
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(buyLimit, writer);
			int kindId = ((PBMessage.GMTool_GiftBagShop)obj).kindid;
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(kindId, writer);
			uint fatherId = ((PBMessage.GMTool_GiftBagShop)obj).fatherID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(fatherId, writer);
			// The string is written only when it is neither null nor empty, so a reader cannot
			// tell an empty deadtime from an absent one. Field 12 with the String wire type (2)
			// gives the header (12 << 3) | 2 = 98.
			string deadTime = ((PBMessage.GMTool_GiftBagShop)obj).deadtime;
			if (deadTime != null && !(deadTime == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(deadTime, writer);
			}
			string name = ((PBMessage.GMTool_GiftBagShop)obj).name;
			if (name != null && !(name == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			string description = ((PBMessage.GMTool_GiftBagShop)obj).descripte;
			if (description != null && !(description == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(description, writer);
			}
			string iconUrl = ((PBMessage.GMTool_GiftBagShop)obj).iconurl;
			if (iconUrl != null && !(iconUrl == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(iconUrl, writer);
			}
			// Field numbers from 16 upward no longer fit a one-byte header: 16 << 3 = 128, which
			// encodes as the two bytes 0x80 0x01.
			uint position = ((PBMessage.GMTool_GiftBagShop)obj).position;
			ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(position, writer);
			int globalMount = ((PBMessage.GMTool_GiftBagShop)obj).globalmount;
			ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(globalMount, writer);
			// hotlimit is the only numeric field here that is skipped when zero. The reader then
			// leaves the object's existing value unchanged, so a zero is not sent over the value
			// of an instance passed in.
			int hotLimit = ((PBMessage.GMTool_GiftBagShop)obj).hotlimit;
			if (hotLimit != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(hotLimit, writer);
			}
			string luaFile = ((PBMessage.GMTool_GiftBagShop)obj).luafile;
			if (luaFile != null && !(luaFile == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(luaFile, writer);
			}
			// connect is written last among the known fields, under number 21 with header (21 <<
			// 3) = 168, which takes two bytes.
			uint connect = ((PBMessage.GMTool_GiftBagShop)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			// Unknown fields captured by ReadGMTool_GiftBagShop through AppendExtensionData are
			// re-emitted here after the known fields, which preserves them across a read and a
			// write.
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_GiftBagShop)obj, writer);
		}
		/// <summary>
		/// Fills obj, or a new GMTool_GiftBagShop when obj is null, from the current message.
		/// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		/// Fields may arrive in any order, and when a number repeats, each case assigns again, so
		/// the last value wins.
		/// </summary>
		private static object ReadGMTool_GiftBagShop(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				// Any field number without a case is stored as extension data on the object
				// instead of being dropped, so the writer can append it again.
				default:
					// Every branch creates the object only on first use and calls NoteObject right
					// after, so the instance is registered with the reader before any value is
					// assigned to it.
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_GiftBagShop)obj));
					break;
				case 21:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).connect = reader.ReadUInt32();
					break;
				case 20:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						// ReadString's result is assigned only when non-null; otherwise the string
						// already on the object is kept.
						PBMessage.GMTool_GiftBagShop shop = (PBMessage.GMTool_GiftBagShop)obj;
						string text = reader.ReadString();
						if (text != null) shop.luafile = text;
					}
					break;
				case 19:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).hotlimit = reader.ReadInt32();
					break;
				case 18:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).globalmount = reader.ReadInt32();
					break;
				case 16:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).position = reader.ReadUInt32();
					break;
				case 15:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_GiftBagShop shop = (PBMessage.GMTool_GiftBagShop)obj;
						string text = reader.ReadString();
						if (text != null) shop.iconurl = text;
					}
					break;
				case 14:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_GiftBagShop shop = (PBMessage.GMTool_GiftBagShop)obj;
						string text = reader.ReadString();
						if (text != null) shop.descripte = text;
					}
					break;
				case 13:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_GiftBagShop shop = (PBMessage.GMTool_GiftBagShop)obj;
						string text = reader.ReadString();
						if (text != null) shop.name = text;
					}
					break;
				case 12:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_GiftBagShop shop = (PBMessage.GMTool_GiftBagShop)obj;
						string text = reader.ReadString();
						if (text != null) shop.deadtime = text;
					}
					break;
				case 11:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).fatherID = reader.ReadUInt32();
					break;
				case 10:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).kindid = reader.ReadInt32();
					break;
				case 9:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).buylimit = reader.ReadUInt32();
					break;
				case 8:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).mount = reader.ReadInt32();
					break;
				case 7:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).hotprise = reader.ReadUInt32();
					break;
				case 6:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).isusescore = reader.ReadBoolean();
					break;
				case 5:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).ishot = reader.ReadBoolean();
					break;
				case 4:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).prise = reader.ReadUInt32();
					break;
				case 3:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).proffessionid = reader.ReadInt32();
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).itemtypeid = reader.ReadUInt32();
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_GiftBagShop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GiftBagShop)obj).id = reader.ReadUInt32();
					break;
				}
			}
			// An empty message, or one made only of an end marker, reaches this point with obj
			// still null, so the method still returns a fresh default GMTool_GiftBagShop and never
			// returns null.
			if (obj == null) {
				obj = new PBMessage.GMTool_GiftBagShop();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Writes connect as field 1, then the nested data as field 2 by delegating the inner
		/// fields to WriteGM_Shop.
		/// </summary>
		private static void WriteGMTool_GM_Shop(object obj, ProtoBuf.ProtoWriter writer) {
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_GM_Shop)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_GM_Shop), obj.GetType());
			uint connect = ((PBMessage.GMTool_GM_Shop)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			PBMessage.GM_Shop data = ((PBMessage.GMTool_GM_Shop)obj).data;
			// A null data omits field 2 entirely. Otherwise StartSubItem and EndSubItem bracket
			// the WriteGM_Shop call, so the nested bytes are written as one length-delimited field
			// under the String wire type; the token must be passed back to EndSubItem in this
			// order.
			if (data != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)data, writer);
				WriteGM_Shop(data, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			// Extension data is appended after both known fields, as in the other writers.
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_GM_Shop)obj, writer);
		}
		/// <summary>
		/// Reads connect and the nested data; unknown field numbers go to extension data through
		/// the default branch.
		/// </summary>
		private static object ReadGMTool_GM_Shop(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				default:
					if (obj == null) {
						obj = new PBMessage.GMTool_GM_Shop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_GM_Shop)obj));
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_GM_Shop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_GM_Shop message = (PBMessage.GMTool_GM_Shop)obj;
						// The current data value is handed to ReadGM_Shop, so a message holding
						// field 2 twice passes the first result into the second read instead of
						// starting from null.
						PBMessage.GM_Shop existing = message.data;
						// StartSubItem limits the reader to the length-prefixed bytes of field 2,
						// and EndSubItem with the same token returns to the outer message after
						// ReadGM_Shop finishes.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						PBMessage.GM_Shop data = (PBMessage.GM_Shop)ReadGM_Shop(existing, reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						// Only a non-null result replaces message.data, so an existing value is
						// kept if nothing comes back.
						if (data != null) message.data = data;
					}
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_GM_Shop();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_GM_Shop)obj).connect = reader.ReadUInt32();
					break;
				}
			}
			if (obj == null) {
				obj = new PBMessage.GMTool_GM_Shop();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// connect is always written; the two ints are written only when nonzero and the two
		/// strings only when non-empty, so a request carrying just connect costs two header bytes
		/// plus the connect varint.
		/// </summary>
		private static void WriteGMTool_OperateRequest(object obj, ProtoBuf.ProtoWriter writer) {
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_OperateRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_OperateRequest), obj.GetType());
			uint connect = ((PBMessage.GMTool_OperateRequest)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			int intParam = ((PBMessage.GMTool_OperateRequest)obj).int_param;
			// With int_param = 0 nothing is written for field 2, and the reader then leaves
			// int_param at whatever the target object already holds.
			if (intParam != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(intParam, writer);
			}
			string strParam = ((PBMessage.GMTool_OperateRequest)obj).str_param;
			if (strParam != null && !(strParam == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(strParam, writer);
			}
			string strParam2 = ((PBMessage.GMTool_OperateRequest)obj).str_param2;
			if (strParam2 != null && !(strParam2 == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(strParam2, writer);
			}
			// int_param2 follows the same rule as int_param: zero is left out, and a negative
			// value is sent as a ten-byte varint.
			int intParam2 = ((PBMessage.GMTool_OperateRequest)obj).int_param2;
			if (intParam2 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(intParam2, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_OperateRequest)obj, writer);
		}
		/// <summary>
		/// Same loop as the other readers: cases 1 to 5 assign their members, and any other number
		/// is kept as extension data.
		/// </summary>
		private static object ReadGMTool_OperateRequest(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				default:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_OperateRequest)obj));
					break;
				case 5:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_OperateRequest)obj).int_param2 = reader.ReadInt32();
					break;
				case 4:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_OperateRequest request = (PBMessage.GMTool_OperateRequest)obj;
						// As with str_param, a null from ReadString leaves str_param2 unchanged.
						string text = reader.ReadString();
						if (text != null) request.str_param2 = text;
					}
					break;
				case 3:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_OperateRequest request = (PBMessage.GMTool_OperateRequest)obj;
						string text = reader.ReadString();
						if (text != null) request.str_param = text;
					}
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_OperateRequest)obj).int_param = reader.ReadInt32();
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_OperateRequest();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_OperateRequest)obj).connect = reader.ReadUInt32();
					break;
				}
			}
			// A message with no fields still yields a new GMTool_OperateRequest with default
			// members.
			if (obj == null) {
				obj = new PBMessage.GMTool_OperateRequest();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Both fields are always written, operation_result first as field 1 and connect as field
		/// 2, so even a result of 0 is present on the wire.
		/// </summary>
		private static void WriteGMTool_Operation_result(object obj, ProtoBuf.ProtoWriter writer) {
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_Operation_result)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_Operation_result), obj.GetType());
			int operationResult = ((PBMessage.GMTool_Operation_result)obj).operation_result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(operationResult, writer);
			uint connect = ((PBMessage.GMTool_Operation_result)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_Operation_result)obj, writer);
		}
		/// <summary>
		/// Reads operation_result and connect in whatever order they arrive; other numbers are kept
		/// as extension data.
		/// </summary>
		private static object ReadGMTool_Operation_result(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				default:
					if (obj == null) {
						obj = new PBMessage.GMTool_Operation_result();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_Operation_result)obj));
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_Operation_result();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_Operation_result)obj).connect = reader.ReadUInt32();
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_Operation_result();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_Operation_result)obj).operation_result = reader.ReadInt32();
					break;
				}
			}
			if (obj == null) {
				obj = new PBMessage.GMTool_Operation_result();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Always writes id as field 1 and connect as field 2, both unsigned varints, then any
		/// stored extension data.
		/// </summary>
		private static void WriteGMTool_RemoveGiftBag(object obj, ProtoBuf.ProtoWriter writer) {
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_RemoveGiftBag)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_RemoveGiftBag), obj.GetType());
			uint id = ((PBMessage.GMTool_RemoveGiftBag)obj).id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			uint connect = ((PBMessage.GMTool_RemoveGiftBag)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_RemoveGiftBag)obj, writer);
		}
		/// <summary>
		/// Reader for GMTool_RemoveGiftBag; it follows the same lazy-create and NoteObject pattern
		/// as the other readers.
		/// </summary>
		private static object ReadGMTool_RemoveGiftBag(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				default:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveGiftBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_RemoveGiftBag)obj));
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveGiftBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_RemoveGiftBag)obj).connect = reader.ReadUInt32();
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveGiftBag();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_RemoveGiftBag)obj).id = reader.ReadUInt32();
					break;
				}
			}
			if (obj == null) {
				obj = new PBMessage.GMTool_RemoveGiftBag();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
		/// <summary>
		/// Writes connect and operation_result unconditionally, roleid only when nonzero and gmid
		/// only when non-empty; the field numbers differ from GMTool_Operation_result, where
		/// operation_result is field 1.
		/// </summary>
		private static void WriteGMTool_RemoveObject(object obj, ProtoBuf.ProtoWriter writer) {
			if ((object)obj.GetType() != (object)typeof(PBMessage.GMTool_RemoveObject)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMTool_RemoveObject), obj.GetType());
			uint connect = ((PBMessage.GMTool_RemoveObject)obj).connect;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(connect, writer);
			int operationResult = ((PBMessage.GMTool_RemoveObject)obj).operation_result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(operationResult, writer);
			int roleId = ((PBMessage.GMTool_RemoveObject)obj).roleid;
			// A roleid of 0 is left out, so the reader keeps the target's current roleid; a
			// negative roleid goes out as a ten-byte varint.
			if (roleId != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
			}
			// gmid is written only when it is neither null nor empty, under header (4 << 3) | 2 =
			// 34.
			string gmId = ((PBMessage.GMTool_RemoveObject)obj).gmid;
			if (gmId != null && !(gmId == "")) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(gmId, writer);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMTool_RemoveObject)obj, writer);
		}
		/// <summary>
		/// Reads the four GMTool_RemoveObject fields in any order; later duplicates overwrite
		/// earlier ones, and unknown numbers are stored as extension data.
		/// </summary>
		private static object ReadGMTool_RemoveObject(object obj, ProtoBuf.ProtoReader reader) {
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch (fieldNumber) {
				default:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveObject();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GMTool_RemoveObject)obj));
					break;
				case 4:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveObject();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					{
						PBMessage.GMTool_RemoveObject message = (PBMessage.GMTool_RemoveObject)obj;
						string text = reader.ReadString();
						// A null from ReadString leaves gmid unchanged.
						if (text != null) message.gmid = text;
					}
					break;
				case 3:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveObject();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_RemoveObject)obj).roleid = reader.ReadInt32();
					break;
				case 2:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveObject();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_RemoveObject)obj).operation_result = reader.ReadInt32();
					break;
				case 1:
					if (obj == null) {
						obj = new PBMessage.GMTool_RemoveObject();
						ProtoBuf.ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMTool_RemoveObject)obj).connect = reader.ReadUInt32();
					break;
				}
			}
			// With no fields read, obj is created here, so the caller always receives a
			// GMTool_RemoveObject instance.
			if (obj == null) {
				obj = new PBMessage.GMTool_RemoveObject();
				ProtoBuf.ProtoReader.NoteObject(obj, reader);
			}
			return obj;
		}
}
