/*
 * Reads and writes several gift-bag and GM request message types in the protobuf wire format
 * through protobuf-net's ProtoReader and ProtoWriter. Each Write method rejects any object whose
 * runtime type is not exactly the expected class, emits its fields in ascending field-number
 * order, wraps each nested message in a StartSubItem/EndSubItem pair around a call to the matching
 * Write method, and ends by appending the object's extension data. Each Read method loops over
 * field headers, creates the target object the first time it is needed, dispatches on the field
 * number, and hands repeated nested messages to the matching Read method one sub-item at a time.
 * Fields these methods do not recognise are stored as extension data and written back out on the
 * next Write, so they survive a read-then-write cycle.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Builds or fills a GM_GiftBagData from the reader: field 1 holds repeated GM_GiftBagItem
	/// sub-messages and field 2 holds type_id. The caller may pass an existing object to merge
	/// into, or null to have one created.
	/// </summary>
	private static object ReadGM_GiftBagData(object obj, ProtoReader reader){
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; any positive value is the field number.
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				// The object is created lazily and registered with the reader through NoteObject
				// right after construction, before any field value is stored in it.
				if (obj == null) {obj = new PBMessage.GM_GiftBagData(); ProtoReader.NoteObject(obj, reader);}
				List<PBMessage.GM_GiftBagItem> list = ((PBMessage.GM_GiftBagData)obj).giftbag_item;
				if (list == null) { list = new List<PBMessage.GM_GiftBagItem>(); }
				// The field number is remembered so that the loop below keeps consuming entries
				// only while the next header carries this same number; for example three
				// back-to-back field-1 entries are read in one pass of the do-while.
				int num2 = reader.FieldNumber;
				do {List<PBMessage.GM_GiftBagItem> list2 = list;
					// Each item is length-delimited; StartSubItem limits the reader to that item's
					// bytes, so the nested ReadGM_GiftBagItem loop stops at the item's end and not
					// at the end of the outer message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_GiftBagItem item = (PBMessage.GM_GiftBagItem) ReadGM_GiftBagItem(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				} while (reader.TryReadFieldHeader(num2));
				// After the run of repeated entries the outer loop continues, so a later field-1
				// entry separated by other fields is handled by this case again.
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagData(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagData)obj).type_id = reader.ReadInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagData(); ProtoReader.NoteObject(obj, reader);}
				// Unknown field numbers are kept as extension data on the object instead of being
				// skipped, which requires every message type here to implement IExtensible.
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		// A message with no fields at all still produces a new, registered instance, so the method
		// never returns null.
		if (obj == null) {obj = new PBMessage.GM_GiftBagData(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GiftBagInfo; unlike the other Write methods here, it omits every scalar field
	/// whose value is 0 and the name when it is null or empty, so a reader sees such fields as
	/// absent and keeps the default.
	/// </summary>
	private static void WriteGM_GiftBagInfo(object obj, ProtoWriter writer){
		// The check compares exact types, so a subclass instance is refused here rather than
		// written as if it were the base class.
		if (obj.GetType() != typeof(PBMessage.GM_GiftBagInfo)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagInfo), obj.GetType());
		}
		int num = ((PBMessage.GM_GiftBagInfo)obj).gold;
		// Variant encoding of an int32: a header of (1 << 3) | 0 = 0x08, then for example gold =
		// 300 is written as the two bytes 0xAC 0x02.
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		} 
		int num2 = ((PBMessage.GM_GiftBagInfo)obj).money;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		} 
		int num3 = ((PBMessage.GM_GiftBagInfo)obj).exp;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		} 
		// giftbagid and num are 64-bit and use WriteInt64, while the other numeric fields of this
		// message use WriteInt32.
		long num4 = ((PBMessage.GM_GiftBagInfo)obj).giftbagid;
		if (num4 != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(num4, writer);
		} 
		int num5 = ((PBMessage.GM_GiftBagInfo)obj).flag;
		if (num5 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
		} 
		string text = ((PBMessage.GM_GiftBagInfo)obj).bagname;
		// Both null and the empty string skip field 6; a non-empty name gets header (6 << 3) | 2 =
		// 0x32, followed by its length and UTF-8 bytes.
		if (text == null) {} else if(text != "") {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		} 
		int num6 = ((PBMessage.GM_GiftBagInfo)obj).level;
		if (num6 != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num6, writer);
		} 
		long num7 = ((PBMessage.GM_GiftBagInfo)obj).num;
		if (num7 != 0) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(num7, writer);
		} 
		int num8 = ((PBMessage.GM_GiftBagInfo)obj).time;
		if (num8 != 0) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num8, writer);
		} 
		// A null list writes nothing for field 10; a list of n entries writes n separate field-10
		// records, one per GM_GiftBagObj, in list order.
		List<PBMessage.GM_GiftBagObj> list = ((PBMessage.GM_GiftBagInfo)obj).objs;
		if (list == null) {} else {
		List<PBMessage.GM_GiftBagObj> list2 = list;
		foreach(PBMessage.GM_GiftBagObj item in list2){
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			// StartSubItem returns a token that must be passed to the matching EndSubItem once the
			// nested fields are written, so that the entry becomes a length-delimited block.
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			WriteGM_GiftBagObj(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		} 
		// Extension data goes last, after all known fields, so previously unrecognised fields are
		// re-emitted after fields 1 to 10.
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBagInfo)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBagInfo; any field absent from the input keeps whatever value the new or
	/// passed-in object already holds.
	/// </summary>
	private static object ReadGM_GiftBagInfo(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).gold = reader.ReadInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).money = reader.ReadInt32();
				continue;}
			case 3:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).exp = reader.ReadInt32();
				continue;}
			case 4:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).giftbagid = reader.ReadInt64();
				continue;}
			case 5:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).flag = reader.ReadInt32();
				continue;}
			case 6:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				PBMessage.GM_GiftBagInfo tmpobj = (PBMessage.GM_GiftBagInfo)obj;
				// A null result from ReadString leaves the current bagname untouched; any other
				// string, including an empty one, replaces it.
				string text = reader.ReadString();
				if (text != null) {tmpobj.bagname = text;};
				continue;}
			case 7:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).level = reader.ReadInt32();
				continue;}
			case 8:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).num = reader.ReadInt64();
				continue;}
			case 9:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagInfo)obj).time = reader.ReadInt32();
				continue;}
			case 10:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				List<PBMessage.GM_GiftBagObj> list = ((PBMessage.GM_GiftBagInfo)obj).objs;
				if (list == null) { list = new List<PBMessage.GM_GiftBagObj>(); }
				// Same grouping as for gift-bag items: consecutive field-10 headers are consumed
				// inside the do-while, each decoded by ReadGM_GiftBagObj within its own sub-item.
				int num2 = reader.FieldNumber;
				do {List<PBMessage.GM_GiftBagObj> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_GiftBagObj item = (PBMessage.GM_GiftBagObj) ReadGM_GiftBagObj(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				} while (reader.TryReadFieldHeader(num2));
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBagInfo(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes both fields of a GM_GiftBagItem unconditionally, so a zero objectid or count is still
	/// put on the wire.
	/// </summary>
	private static void WriteGM_GiftBagItem(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GiftBagItem)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagItem), obj.GetType());
		}
		// objectid and count are unsigned and use WriteUInt32; ReadGM_GiftBagItem reads them back
		// with ReadUInt32 to match.
		uint num = ((PBMessage.GM_GiftBagItem)obj).objectid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num, writer);
		uint num2 = ((PBMessage.GM_GiftBagItem)obj).count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num2, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBagItem)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBagItem; ReadGM_GiftBagData calls it with null for each entry in a repeated
	/// field 1, so each call yields a fresh item.
	/// </summary>
	private static object ReadGM_GiftBagItem(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagItem(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagItem)obj).objectid = reader.ReadUInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagItem(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagItem)obj).count = reader.ReadUInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagItem(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBagItem(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GiftBagObj with signed 32-bit objid and count as fields 1 and 2, always present
	/// even when zero; WriteGM_GiftBagInfo calls it once per entry of objs.
	/// </summary>
	private static void WriteGM_GiftBagObj(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GiftBagObj)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagObj), obj.GetType());
		}
		int num = ((PBMessage.GM_GiftBagObj)obj).objid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		int num2 = ((PBMessage.GM_GiftBagObj)obj).count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBagObj)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBagObj, the counterpart of WriteGM_GiftBagObj, and is called by
	/// ReadGM_GiftBagInfo with null for each field-10 entry.
	/// </summary>
	private static object ReadGM_GiftBagObj(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagObj(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagObj)obj).objid = reader.ReadInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagObj(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagObj)obj).count = reader.ReadInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagObj(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBagObj(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GiftBagRecord's four scalar fields in order 1 to 4, unsigned for objectid and
	/// count and signed for type_id and profession, without skipping zero values.
	/// </summary>
	private static void WriteGM_GiftBagRecord(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GiftBagRecord)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagRecord), obj.GetType());
		}
		uint num = ((PBMessage.GM_GiftBagRecord)obj).objectid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num, writer);
		int num2 = ((PBMessage.GM_GiftBagRecord)obj).type_id;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num2, writer);
		uint num3 = ((PBMessage.GM_GiftBagRecord)obj).count;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num3, writer);
		int num4 = ((PBMessage.GM_GiftBagRecord)obj).profession;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num4, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBagRecord)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBagRecord; field numbers must match WriteGM_GiftBagRecord, since a value sent
	/// under another number ends up in extension data.
	/// </summary>
	private static object ReadGM_GiftBagRecord(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagRecord)obj).objectid = reader.ReadUInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagRecord)obj).type_id = reader.ReadInt32();
				continue;}
			case 3:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagRecord)obj).count = reader.ReadUInt32();
				continue;}
			case 4:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagRecord)obj).profession = reader.ReadInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBagRecord(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GiftBags: count as field 1, each record as its own length-delimited field 2,
	/// then version as field 3; count and version are written even when zero.
	/// </summary>
	private static void WriteGM_GiftBags(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GiftBags)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBags), obj.GetType());
		}
		uint num = ((PBMessage.GM_GiftBags)obj).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num, writer);
		// The record list is written between the two scalar fields, keeping field numbers
		// ascending on the wire.
		List<PBMessage.GM_GiftBagRecord> list = ((PBMessage.GM_GiftBags)obj).@record;
		if (list == null) {} else {
		List<PBMessage.GM_GiftBagRecord> list2 = list;
		foreach(PBMessage.GM_GiftBagRecord item in list2){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(item, writer);
			WriteGM_GiftBagRecord(item, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		} 
		// version is read back by the field-3 case regardless of where it appears in the input.
		uint num2 = ((PBMessage.GM_GiftBags)obj).version;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(num2, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBags)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBags; count is stored exactly as received and is not compared with how many
	/// records the repeated field 2 actually contains.
	/// </summary>
	private static object ReadGM_GiftBags(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBags(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBags)obj).count = reader.ReadUInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GiftBags(); ProtoReader.NoteObject(obj, reader);}
				List<PBMessage.GM_GiftBagRecord> list = ((PBMessage.GM_GiftBags)obj).@record;
				if (list == null) { list = new List<PBMessage.GM_GiftBagRecord>(); }
				// Consecutive field-2 headers are consumed in the do-while, each decoded by
				// ReadGM_GiftBagRecord inside its own sub-item.
				int num2 = reader.FieldNumber;
				do {List<PBMessage.GM_GiftBagRecord> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_GiftBagRecord item = (PBMessage.GM_GiftBagRecord) ReadGM_GiftBagRecord(null, reader);
					ProtoReader.EndSubItem(token, reader);
					list2.Add(item);
				} while (reader.TryReadFieldHeader(num2));
				continue;}
			case 3:{
				if (obj == null) {obj = new PBMessage.GM_GiftBags(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBags)obj).version = reader.ReadUInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBags(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBags(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes the single signed type_id field of a GM_GiftBagTypeId, always present on the wire
	/// even when zero.
	/// </summary>
	private static void WriteGM_GiftBagTypeId(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GiftBagTypeId)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GiftBagTypeId), obj.GetType());
		}
		int num = ((PBMessage.GM_GiftBagTypeId)obj).type_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GiftBagTypeId)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GiftBagTypeId; if field 1 appears more than once, the last value read wins.
	/// </summary>
	private static object ReadGM_GiftBagTypeId(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagTypeId(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GiftBagTypeId)obj).type_id = reader.ReadInt32();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GiftBagTypeId(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GiftBagTypeId(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GmidRequest with roleId as a 32-bit field 1 and gmid as a 64-bit field 2, both
	/// unconditionally.
	/// </summary>
	private static void WriteGM_GmidRequest(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GmidRequest)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GmidRequest), obj.GetType());
		}
		int num = ((PBMessage.GM_GmidRequest)obj).roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// gmid is written with WriteInt64, so ReadGM_GmidRequest must read it with ReadInt64 to
		// match.
		long num2 = ((PBMessage.GM_GmidRequest)obj).gmid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(num2, writer);
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GmidRequest)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GmidRequest; a missing field keeps its default, and an unknown field goes to
	/// extension data.
	/// </summary>
	private static object ReadGM_GmidRequest(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GmidRequest(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GmidRequest)obj).roleId = reader.ReadInt32();
				continue;}
			case 2:{
				if (obj == null) {obj = new PBMessage.GM_GmidRequest(); ProtoReader.NoteObject(obj, reader);}
				((PBMessage.GM_GmidRequest)obj).gmid = reader.ReadInt64();
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GmidRequest(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GmidRequest(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes the single string field of a GM_GMTOOL_PLUG.
	/// </summary>
	private static void WriteGM_GMTOOL_PLUG(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GMTOOL_PLUG)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GMTOOL_PLUG), obj.GetType());
		}
		string text = ((PBMessage.GM_GMTOOL_PLUG)obj).plugname;
		// Only null skips the field here; an empty plugname is still written as field 1 with
		// length 0, unlike bagname in WriteGM_GiftBagInfo.
		if (text == null) {} else {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(text, writer);
		} 
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GMTOOL_PLUG)obj, writer);
	}

	/// <summary>
	/// Reads a GM_GMTOOL_PLUG, whose only known field is the plugname string in field 1.
	/// </summary>
	private static object ReadGM_GMTOOL_PLUG(object obj, ProtoReader reader){
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch(field) {
			case 1:{
				if (obj == null) {obj = new PBMessage.GM_GMTOOL_PLUG(); ProtoReader.NoteObject(obj, reader);}
				PBMessage.GM_GMTOOL_PLUG tmpobj = (PBMessage.GM_GMTOOL_PLUG)obj;
				// plugname is assigned only when ReadString returns a non-null value, so a null
				// result keeps the previous value.
				string text = reader.ReadString();
				if (text != null) {tmpobj.plugname = text;};
				continue;}
			default:{
				if (obj == null) {obj = new PBMessage.GM_GMTOOL_PLUG(); ProtoReader.NoteObject(obj, reader);}
				reader.AppendExtensionData((IExtensible)obj);
				continue;}
			}
		}
		if (obj == null) {obj = new PBMessage.GM_GMTOOL_PLUG(); ProtoReader.NoteObject(obj, reader);}
		return obj;
	}

	/// <summary>
	/// Writes a GM_GoblinShop_Choice_Request, whose only known field is roleID as a 32-bit variant
	/// field 1, written even when zero.
	/// </summary>
	private static void WriteGM_GoblinShop_Choice_Request(object obj, ProtoWriter writer){
		if (obj.GetType() != typeof(PBMessage.GM_GoblinShop_Choice_Request)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_GoblinShop_Choice_Request), obj.GetType());
		}
		int num = ((PBMessage.GM_GoblinShop_Choice_Request)obj).roleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(num, writer);
		// As in every other Write method here, the object's stored unknown fields are appended
		// after the known field.
		ProtoWriter.AppendExtensionData((IExtensible)(PBMessage.GM_GoblinShop_Choice_Request)obj, writer);
	}
}
