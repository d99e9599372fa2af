/*
 * Converts the PBMessage game messages from GM_TotalDur through GM_TradeItem to and from the
 * protobuf wire format through static Read and Write methods in the serializer model. Each Write
 * method checks the object's exact type and writes each field as a header followed by its value.
 * It wraps nested messages in sub-items and ends with the object's extension data. Each Read
 * method loops over field headers until none remain, creates its instance lazily, dispatches by
 * field number and keeps unknown fields as extension data. Tower info calls the tower record
 * methods, and trade content calls the trade item methods.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;



public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	
	/// <summary>
	/// Fills obj when the caller passes one; otherwise it builds a GM_TotalDur on the first field
	/// seen. Fields 1 to 3 are plain varint integers and field 4 is a run of nested equip-id
	/// messages. The result is never null, even for an empty message.
	/// </summary>
	private static object ReadGM_TotalDur(object obj, ProtoReader props_reader)
	{
		int propnum;
		// ReadFieldHeader returns the next field number, or zero at the end of the current message
		// or sub-item, which ends the loop. Fields may arrive in any order, and a repeated scalar
		// field overwrites the earlier value.
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						// Creation is lazy, so an obj passed in by the caller is filled in place.
						// NoteObject registers a fresh instance with the reader as soon as it
						// exists, before any of its fields are read.
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
						}
						((PBMessage.GM_TotalDur)obj).spend = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
						}
						((PBMessage.GM_TotalDur)obj).current = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
						}
						((PBMessage.GM_TotalDur)obj).max = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 4 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
						}
						// Starts from the list already on the object when there is one, so new
						// entries are appended after any it already holds.
						global::System.Collections.Generic.List<PBMessage.GM_EquipIds> loc_list = ((PBMessage.GM_TotalDur)obj).equipIds;
						if (loc_list == null){
							loc_list = new global::System.Collections.Generic.List<PBMessage.GM_EquipIds>();
						}
						// Keeps the field number so the loop below consumes entries only while the
						// next header carries the same number.
						int loc_field = props_reader.FieldNumber;
						do {
							// Each entry is a length-delimited sub-message. StartSubItem limits
							// the reader to that entry's bytes so the nested read stops at its
							// end, and EndSubItem with the same token restores the outer limit.
							// The two calls must stay paired.
							SubItemToken token_4 = ProtoBuf.ProtoReader.StartSubItem(props_reader);
							PBMessage.GM_EquipIds loc_item = (PBMessage.GM_EquipIds)ReadGM_EquipIds(null, props_reader);
							ProtoBuf.ProtoReader.EndSubItem(token_4, props_reader);
							loc_list.Add(loc_item);
						} while (props_reader.TryReadFieldHeader(loc_field));
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
						}
						// Unknown field numbers are not dropped. AppendExtensionData copies the
						// raw field into the object's extension store, and the Write methods here
						// append such data back out, so a round trip keeps fields this code does
						// not model.
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TotalDur)obj));
						continue;
					}
				
			}
		}
		// Reached when the message had no fields at all, for example a zero-length sub-item. An
		// instance with default values is still created and registered, so callers never receive
		// null.
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TotalDur(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes the five integer fields of a tower floor reward as varints in field order 1 to 5,
	/// then any retained extension fields.
	/// </summary>
	private static void WriteGM_TowerFloorReward(object obj, ProtoWriter props_writer)
	{
		// Accepts only the exact type GM_TowerFloorReward; a derived type throws through
		// ThrowUnexpectedSubtype before anything is written.
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TowerFloorReward)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TowerFloorReward), obj.GetType());
		}
		;
		// Header and value are written as a pair; field 1 with varint wire type is the single tag
		// byte 0x08, being (1 << 3) | 0. Every field here is written even when it is zero, so a
		// zero still costs two bytes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		// WriteInt32 uses plain varint, not zigzag. A negative value such as -1 is sign-extended
		// to ten bytes, while 5 takes one.
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerFloorReward)obj).balltypeid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerFloorReward)obj).ballnum, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerFloorReward)obj).buffobjtypeid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerFloorReward)obj).expget, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerFloorReward)obj).goldget, props_writer);
		// Extension data goes last, after the known fields, so unknown fields kept by
		// ReadGM_TowerFloorReward's default case are written back out with the object.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerFloorReward)obj), props_writer);
	}
	
	/// <summary>
	/// Mirrors WriteGM_TowerFloorReward: field numbers 1 to 5 map back to the same five properties,
	/// each read as a signed varint.
	/// </summary>
	private static object ReadGM_TowerFloorReward(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						((PBMessage.GM_TowerFloorReward)obj).balltypeid = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						((PBMessage.GM_TowerFloorReward)obj).ballnum = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						((PBMessage.GM_TowerFloorReward)obj).buffobjtypeid = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 4 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						((PBMessage.GM_TowerFloorReward)obj).expget = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 5 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						((PBMessage.GM_TowerFloorReward)obj).goldget = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerFloorReward)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerFloorReward(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes type and lastTime as unsigned varints, then one length-delimited tower record per
	/// list entry under field 3, then nowFloor as field 4. The repeated records therefore sit
	/// between the scalar fields on the wire.
	/// </summary>
	private static void WriteGM_towerinfo(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_towerinfo)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_towerinfo), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteUInt32(((PBMessage.GM_towerinfo)obj).type, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteUInt32(((PBMessage.GM_towerinfo)obj).lastTime, props_writer);
		// A null record list writes nothing for field 3. An empty list also writes nothing, so
		// both produce the same bytes.
		if (((PBMessage.GM_towerinfo)obj).@record!=null){
			global::System.Collections.Generic.List<PBMessage.GM_towerRecord> loc_state_0 = ((PBMessage.GM_towerinfo)obj).@record;
			foreach (PBMessage.GM_towerRecord loc_item in loc_state_0)
			{
				// Each record repeats the field 3 header with wire type String, meaning
				// length-delimited. That is tag byte (3 << 3) | 2 = 0x1A, then a length, then the
				// record's bytes.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, props_writer);
				// StartSubItem opens the length-prefixed region and EndSubItem closes it, fixing
				// the length once WriteGM_towerRecord has written the body. The token ties the two
				// calls together, and they must nest correctly.
				SubItemToken token_3 = ProtoBuf.ProtoWriter.StartSubItem((object)loc_item, props_writer);
				WriteGM_towerRecord(loc_item, props_writer);
				ProtoBuf.ProtoWriter.EndSubItem(token_3, props_writer);
			}
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteUInt32(((PBMessage.GM_towerinfo)obj).nowFloor, props_writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_towerinfo)obj), props_writer);
	}
	
	/// <summary>
	/// Reads tower info. The type, lastTime and nowFloor fields come from unsigned varints, and
	/// field 3 collects nested tower records decoded by ReadGM_towerRecord.
	/// </summary>
	private static object ReadGM_towerinfo(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
						}
						((PBMessage.GM_towerinfo)obj).type = (global::System.UInt32)props_reader.ReadUInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
						}
						((PBMessage.GM_towerinfo)obj).lastTime = (global::System.UInt32)props_reader.ReadUInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
						}
						// Uses the record list already on the object if present, so records from
						// separate runs of field 3 are added in arrival order.
						global::System.Collections.Generic.List<PBMessage.GM_towerRecord> loc_list = ((PBMessage.GM_towerinfo)obj).@record;
						if (loc_list == null){
							loc_list = new global::System.Collections.Generic.List<PBMessage.GM_towerRecord>();
						}
						int loc_field = props_reader.FieldNumber;
						do {
							SubItemToken token_3 = ProtoBuf.ProtoReader.StartSubItem(props_reader);
							// Passing null makes ReadGM_towerRecord build a fresh record for every
							// entry. Inside the sub-item its loop ends at the entry's own end, not
							// at the end of the tower info.
							PBMessage.GM_towerRecord loc_item = (PBMessage.GM_towerRecord)ReadGM_towerRecord(null, props_reader);
							ProtoBuf.ProtoReader.EndSubItem(token_3, props_reader);
							loc_list.Add(loc_item);
						} while (props_reader.TryReadFieldHeader(loc_field));
						continue;
					}
				
				case 4 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
						}
						((PBMessage.GM_towerinfo)obj).nowFloor = (global::System.UInt32)props_reader.ReadUInt32();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_towerinfo)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerinfo(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes one tower record: challengedate under field 1 only when it is set, then floor as an
	/// unsigned varint and result as a boolean varint.
	/// </summary>
	private static void WriteGM_towerRecord(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_towerRecord)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_towerRecord), obj.GetType());
		}
		;
		// A null challengedate omits field 1 entirely. An empty string is still written, as the
		// header plus a zero length.
		if (((PBMessage.GM_towerRecord)obj).challengedate!=null){
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, props_writer);
			ProtoBuf.ProtoWriter.WriteString(((PBMessage.GM_towerRecord)obj).challengedate, props_writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteUInt32(((PBMessage.GM_towerRecord)obj).floor, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, props_writer);
		// WriteBoolean stores true as varint 1 and false as 0, and the field is emitted even when
		// false.
		ProtoBuf.ProtoWriter.WriteBoolean(((PBMessage.GM_towerRecord)obj).result, props_writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_towerRecord)obj), props_writer);
	}
	
	/// <summary>
	/// Reads a tower record: field 1 is a UTF-8 string, field 2 an unsigned varint and field 3 a
	/// boolean.
	/// </summary>
	private static object ReadGM_towerRecord(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerRecord(), props_reader);
						}
						global::System.String loc_value = props_reader.ReadString();
						// Only a non-null value replaces challengedate, so the property keeps what
						// the object already held if the reader yields null.
						if (loc_value != null){
							((PBMessage.GM_towerRecord)obj).challengedate = loc_value;
						}
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerRecord(), props_reader);
						}
						((PBMessage.GM_towerRecord)obj).floor = (global::System.UInt32)props_reader.ReadUInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerRecord(), props_reader);
						}
						((PBMessage.GM_towerRecord)obj).result = (global::System.Boolean)props_reader.ReadBoolean();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerRecord(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_towerRecord)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_towerRecord(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes the single integer result as field 1, then any extension data.
	/// </summary>
	private static void WriteGM_TowerRelive(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TowerRelive)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TowerRelive), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerRelive)obj).result, props_writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerRelive)obj), props_writer);
	}
	
	/// <summary>
	/// Reads the single result field; any other field number goes to extension data through the
	/// default case.
	/// </summary>
	private static object ReadGM_TowerRelive(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerRelive(), props_reader);
						}
						((PBMessage.GM_TowerRelive)obj).result = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerRelive(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerRelive)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerRelive(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes result and cost as signed varint fields 1 and 2, then extension data.
	/// </summary>
	private static void WriteGM_TowerResult(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TowerResult)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TowerResult), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerResult)obj).result, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TowerResult)obj).cost, props_writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerResult)obj), props_writer);
	}
	
	/// <summary>
	/// Reads result and cost back by field number. Wire order does not matter, because each case
	/// assigns only its own property.
	/// </summary>
	private static object ReadGM_TowerResult(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerResult(), props_reader);
						}
						((PBMessage.GM_TowerResult)obj).result = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerResult(), props_reader);
						}
						((PBMessage.GM_TowerResult)obj).cost = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerResult(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TowerResult)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TowerResult(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes result and peerid as 32-bit varints and tradeid as a 64-bit varint, as fields 1 to 3
	/// in order.
	/// </summary>
	private static void WriteGM_TradeCommitFail(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TradeCommitFail)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TradeCommitFail), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeCommitFail)obj).result, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeCommitFail)obj).peerid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, props_writer);
		// WriteInt64 also uses plain varint. A trade id of 300 takes two bytes, 0xAC 0x02, and a
		// negative id takes ten.
		ProtoBuf.ProtoWriter.WriteInt64(((PBMessage.GM_TradeCommitFail)obj).tradeid, props_writer);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeCommitFail)obj), props_writer);
	}
	
	/// <summary>
	/// Reads the three fields back; tradeid is read with ReadInt64, matching the 64-bit write in
	/// WriteGM_TradeCommitFail.
	/// </summary>
	private static object ReadGM_TradeCommitFail(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeCommitFail(), props_reader);
						}
						((PBMessage.GM_TradeCommitFail)obj).result = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeCommitFail(), props_reader);
						}
						((PBMessage.GM_TradeCommitFail)obj).peerid = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeCommitFail(), props_reader);
						}
						((PBMessage.GM_TradeCommitFail)obj).tradeid = (global::System.Int64)props_reader.ReadInt64();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeCommitFail(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeCommitFail)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeCommitFail(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes tradeid and silver as 64-bit varints under fields 1 and 2, then each trade item as a
	/// length-delimited field 3 entry, then extension data.
	/// </summary>
	private static void WriteGM_TradeContent(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TradeContent)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TradeContent), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt64(((PBMessage.GM_TradeContent)obj).tradeid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt64(((PBMessage.GM_TradeContent)obj).silver, props_writer);
		// A null item list writes no field 3 at all. Items are written in list order, which is the
		// order ReadGM_TradeContent adds them in.
		if (((PBMessage.GM_TradeContent)obj).item!=null){
			global::System.Collections.Generic.List<PBMessage.GM_TradeItem> loc_state_0 = ((PBMessage.GM_TradeContent)obj).item;
			foreach (PBMessage.GM_TradeItem loc_item in loc_state_0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, props_writer);
				SubItemToken token_3 = ProtoBuf.ProtoWriter.StartSubItem((object)loc_item, props_writer);
				WriteGM_TradeItem(loc_item, props_writer);
				ProtoBuf.ProtoWriter.EndSubItem(token_3, props_writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeContent)obj), props_writer);
	}
	
	/// <summary>
	/// Reads trade content. The two 64-bit scalars are plain varints, and field 3 collects trade
	/// items parsed by ReadGM_TradeItem inside their own sub-items.
	/// </summary>
	private static object ReadGM_TradeContent(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeContent(), props_reader);
						}
						((PBMessage.GM_TradeContent)obj).tradeid = (global::System.Int64)props_reader.ReadInt64();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeContent(), props_reader);
						}
						((PBMessage.GM_TradeContent)obj).silver = (global::System.Int64)props_reader.ReadInt64();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeContent(), props_reader);
						}
						global::System.Collections.Generic.List<PBMessage.GM_TradeItem> loc_list = ((PBMessage.GM_TradeContent)obj).item;
						if (loc_list == null){
							loc_list = new global::System.Collections.Generic.List<PBMessage.GM_TradeItem>();
						}
						// As with the other repeated fields, the number is kept so consecutive
						// field 3 entries are drained in one do/while pass.
						int loc_field = props_reader.FieldNumber;
						do {
							SubItemToken token_3 = ProtoBuf.ProtoReader.StartSubItem(props_reader);
							PBMessage.GM_TradeItem loc_item = (PBMessage.GM_TradeItem)ReadGM_TradeItem(null, props_reader);
							ProtoBuf.ProtoReader.EndSubItem(token_3, props_reader);
							loc_list.Add(loc_item);
						} while (props_reader.TryReadFieldHeader(loc_field));
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeContent(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeContent)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeContent(), props_reader);
		}
		return obj;
	}
	
	/// <summary>
	/// Writes packid, grid and count always, but gmid, type and seal only when nonzero. An item
	/// whose last three values are all zero encodes fields 1 to 3 only.
	/// </summary>
	private static void WriteGM_TradeItem(object obj, ProtoWriter props_writer)
	{
		if ((object)obj.GetType() != (object)typeof(PBMessage.GM_TradeItem)){
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_TradeItem), obj.GetType());
		}
		;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeItem)obj).packid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeItem)obj).grid, props_writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, props_writer);
		ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeItem)obj).count, props_writer);
		// Zero counts as the default and is skipped. With gmid 0 no field 4 header is written, and
		// ReadGM_TradeItem then never assigns gmid for that item.
		if (((PBMessage.GM_TradeItem)obj).gmid!=(global::System.Int64)0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, props_writer);
			ProtoBuf.ProtoWriter.WriteInt64(((PBMessage.GM_TradeItem)obj).gmid, props_writer);
		}
		// type and seal follow the same rule. For example, type 0 and seal 3 write only field 6 of
		// the two, as tag 0x30 followed by 0x03.
		if (((PBMessage.GM_TradeItem)obj).type!=(global::System.Int32)0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, props_writer);
			ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeItem)obj).type, props_writer);
		}
		if (((PBMessage.GM_TradeItem)obj).seal!=(global::System.Int32)0){
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, props_writer);
			ProtoBuf.ProtoWriter.WriteInt32(((PBMessage.GM_TradeItem)obj).seal, props_writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeItem)obj), props_writer);
	}
	
	/// <summary>
	/// Reads a trade item; every field number from 1 to 6 is accepted whether or not the writer
	/// would have skipped it. Fields absent from the message keep the values of the object being
	/// filled.
	/// </summary>
	private static object ReadGM_TradeItem(object obj, ProtoReader props_reader)
	{
		int propnum;
		while ((propnum = props_reader.ReadFieldHeader()) > 0)
		{
			switch (propnum)
			{
				case 1 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).packid = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 2 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).grid = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 3 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).count = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 4 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).gmid = (global::System.Int64)props_reader.ReadInt64();
						continue;
					}
				
				case 5 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).type = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				case 6 :
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						((PBMessage.GM_TradeItem)obj).seal = (global::System.Int32)props_reader.ReadInt32();
						continue;
					}
				
				default:
					{
						if (obj == null){
							ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
						}
						props_reader.AppendExtensionData((ProtoBuf.IExtensible)((PBMessage.GM_TradeItem)obj));
						continue;
					}
				
			}
		}
		if (obj == null){
			ProtoBuf.ProtoReader.NoteObject(obj = new PBMessage.GM_TradeItem(), props_reader);
		}
		// Returns the instance that was filled, which is the caller's own obj when one was passed
		// in.
		return obj;
	}
	
}
