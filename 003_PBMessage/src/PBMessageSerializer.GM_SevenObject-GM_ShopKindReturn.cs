/*
 * Converts four protobuf messages, GM_SevenObject, GM_Shop, GM_ShopKindInfo and GM_ShopKindReturn,
 * to and from protobuf-net's ProtoWriter and ProtoReader, one static Write and one Read method per
 * message. Each Write checks the exact runtime type, emits the fields in ascending field-number
 * order, and then appends any unknown fields kept from an earlier read. Each Read loops over field
 * headers until none remain, creates the instance on the first field if the caller passed none,
 * and returns it. GM_Shop nests GM_FashionPrise through WriteGM_FashionPrise and
 * ReadGM_FashionPrise, and GM_ShopKindReturn nests GM_ShopKindInfo through the pair defined here.
 * The methods share no state beyond the reader or writer passed in.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;


public sealed partial class PBMessageSerializer : TypeModel{

	/// <summary>
	/// days and objectId are written even when zero, but objectNum only when nonzero. A zero
	/// objectNum produces no bytes, so a reader leaves that member as the fresh instance holds it.
	/// </summary>
	private static void WriteGM_SevenObject(object oa,ProtoBuf.ProtoWriter bb){
		// The check is an exact type match, not assignability, so a subclass instance throws
		// through the inherited ThrowUnexpectedSubtype instead of being written with this layout.
		if((object)oa.GetType()!=typeof(PBMessage.GM_SevenObject)){ThrowUnexpectedSubtype(typeof(PBMessage.GM_SevenObject),oa.GetType()); }
		PBMessage.GM_SevenObject pa_t=(PBMessage.GM_SevenObject)oa;
		int pa_t_days=pa_t.days;
		// A varint field header is (number << 3) | wire type, so field 1 is the single byte 8. As
		// a varint, an Int32 of 300 takes two bytes, while a negative value such as -1 takes ten.
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_days,bb); 
		int pa_t_objectId=pa_t.objectId;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)2,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_objectId,bb); 
		int pa_t_objectNum=pa_t.objectNum;
		if(pa_t_objectNum!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)3,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_objectNum,bb);}
		// Re-emits fields this code does not recognise that ReadGM_SevenObject's default branch
		// stored on the object, so a read-then-write round trip keeps them.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)pa_t,bb);
	}

	/// <summary>
	/// oa is either an existing instance to merge into or null to build a new one. Fields present
	/// on the wire overwrite the matching members, and members whose fields are absent keep their
	/// current values.
	/// </summary>
	private static object ReadGM_SevenObject(object oa,ProtoBuf.ProtoReader bb){
		int pb_t;
		// ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item,
		// which ends the loop. Fields may arrive in any order, and a scalar field sent twice keeps
		// its last value.
		while((pb_t=bb.ReadFieldHeader())>0){
			switch(pb_t){
				case 1:
				// The instance is created only when the first field arrives and is registered with
				// NoteObject as the object the reader is building.
				if(oa==null){oa=new PBMessage.GM_SevenObject();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_SevenObject)oa).days=bb.ReadInt32();
				continue;
				case 2:
				if(oa==null){oa=new PBMessage.GM_SevenObject();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_SevenObject)oa).objectId=bb.ReadInt32();
				continue;
				case 3:
				if(oa==null){oa=new PBMessage.GM_SevenObject();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_SevenObject)oa).objectNum=bb.ReadInt32();
				continue;

				default:
				if(oa==null){oa=new PBMessage.GM_SevenObject();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				// Unknown field numbers go into the object's extension data, which also consumes
				// their payload. break leaves only the switch, so the while loop goes on to the
				// next header.
				bb.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_SevenObject)oa);
				break;
			}
		}

		// A message with no fields at all still yields a new instance rather than null.
		if(oa==null){oa=new PBMessage.GM_SevenObject();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
		return oa;
	}

	/// <summary>
	/// Fields 1–4, 8, 9, 17 and 21 are always written. The other scalars are written only when
	/// nonzero or true, and strings only when neither null nor empty, so a reader never sets those
	/// members from such a message.
	/// </summary>
	private static void WriteGM_Shop(object oa,ProtoBuf.ProtoWriter bb){
		if((object)oa.GetType()!=typeof(PBMessage.GM_Shop)){ThrowUnexpectedSubtype(typeof(PBMessage.GM_Shop),oa.GetType()); }
		PBMessage.GM_Shop pa_t=(PBMessage.GM_Shop)oa;
		uint pa_t_id=pa_t.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_id,bb); 
		uint pa_t_itemtypeid=pa_t.itemtypeid;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)2,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_itemtypeid,bb); 
		int pa_t_proffessionid=pa_t.proffessionid;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)3,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_proffessionid,bb); 
		uint pa_t_prise=pa_t.prise;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)4,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_prise,bb); 
		bool pa_t_ishot=pa_t.ishot;
		if(pa_t_ishot!=default(bool)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)5,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteBoolean(pa_t_ishot,bb);}
		bool pa_t_isusescore=pa_t.isusescore;
		if(pa_t_isusescore!=default(bool)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)6,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteBoolean(pa_t_isusescore,bb);}
		uint pa_t_hotprise=pa_t.hotprise;
		if(pa_t_hotprise!=default(uint)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)7,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_hotprise,bb);}
		int pa_t_mount=pa_t.mount;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)8,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_mount,bb); 
		uint pa_t_buylimit=pa_t.buylimit;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)9,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_buylimit,bb); 
		int pa_t_kindid=pa_t.kindid;
		if(pa_t_kindid!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)10,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_kindid,bb);}
		uint pa_t_fatherID=pa_t.fatherID;
		if(pa_t_fatherID!=default(uint)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)11,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_fatherID,bb);}
		int pa_t_deadtime=pa_t.deadtime;
		if(pa_t_deadtime!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)12,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_deadtime,bb);}
		string pa_t_name=pa_t.name;
		// An empty name is treated like null and emits nothing. Otherwise field 13, as a
		// length-delimited string, has the header byte (13 << 3) | 2 = 106.
		if(pa_t_name!=null && pa_t_name!=""){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)13,ProtoBuf.WireType.String,bb);
		ProtoBuf.ProtoWriter.WriteString(pa_t_name,bb);}
		string pa_t_descripte=pa_t.descripte;
		if(pa_t_descripte!=null && pa_t_descripte!=""){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)14,ProtoBuf.WireType.String,bb);
		ProtoBuf.ProtoWriter.WriteString(pa_t_descripte,bb);}
		string pa_t_iconurl=pa_t.iconurl;
		if(pa_t_iconurl!=null && pa_t_iconurl!=""){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)15,ProtoBuf.WireType.String,bb);
		ProtoBuf.ProtoWriter.WriteString(pa_t_iconurl,bb);}
		uint pa_t_position=pa_t.position;
		if(pa_t_position!=default(uint)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)16,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_position,bb);}
		int pa_t_globalmount=pa_t.globalmount;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)17,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_globalmount,bb); 
		bool pa_t_isreduce=pa_t.isreduce;
		if(pa_t_isreduce!=default(bool)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)18,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteBoolean(pa_t_isreduce,bb);}
		// Each fashion entry becomes its own field 19 record. The header (19 << 3) | 2 = 154 takes
		// two varint bytes. A null list and an empty list both write nothing.
		List<PBMessage.GM_FashionPrise> pb_t_fashion=pa_t.fashion;
		if(pb_t_fashion!=null)
			foreach(var item in pb_t_fashion){
				ProtoBuf.ProtoWriter.WriteFieldHeader((int)19,ProtoBuf.WireType.String,bb);
				// StartSubItem and EndSubItem bracket the nested write so the writer can emit the
				// length prefix for the bytes WriteGM_FashionPrise produces. The token from
				// StartSubItem must be handed to the matching EndSubItem.
				ProtoBuf.SubItemToken pa_it=ProtoBuf.ProtoWriter.StartSubItem(item,bb);
				WriteGM_FashionPrise(item,bb);
				ProtoBuf.ProtoWriter.EndSubItem(pa_it,bb);
			}
		int pa_t_isdown=pa_t.isdown;
		if(pa_t_isdown!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)20,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_isdown,bb);}
		int pa_t_hotlimit=pa_t.hotlimit;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)21,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_hotlimit,bb); 
		string pa_t_cornericon=pa_t.cornericon;
		if(pa_t_cornericon!=null && pa_t_cornericon!=""){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)22,ProtoBuf.WireType.String,bb);
		ProtoBuf.ProtoWriter.WriteString(pa_t_cornericon,bb);}
		uint pa_t_scoreprise=pa_t.scoreprise;
		if(pa_t_scoreprise!=default(uint)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)23,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_scoreprise,bb);}
		// suititems are written unpacked: one varint record per element, each with header (24 <<
		// 3) | 0 = 192. For example, three items give three headers and three values.
		List<int> pc_t_suititems=pa_t.suititems;
		if(pc_t_suititems!=null)
			foreach(var item in pc_t_suititems){
				ProtoBuf.ProtoWriter.WriteFieldHeader((int)24,ProtoBuf.WireType.Variant,bb);
				ProtoBuf.ProtoWriter.WriteInt32(item,bb);
			}
		int pd_t_type=pa_t.type;
		if(pd_t_type!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)25,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pd_t_type,bb);}
		int pd_t_isbinding=pa_t.isbinding;
		if(pd_t_isbinding!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)26,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pd_t_isbinding,bb);}
		int pd_t_lefttime=pa_t.lefttime;
		if(pd_t_lefttime!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)27,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pd_t_lefttime,bb);}
		int pd_t_roundtime=pa_t.roundtime;
		if(pd_t_roundtime!=default(int)){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)28,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pd_t_roundtime,bb);}
		// Unknown fields captured by ReadGM_Shop's default branch are re-emitted after all known
		// fields.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)pa_t,bb);
	}

	/// <summary>
	/// Follows the same merge-or-create pattern as ReadGM_SevenObject. Strings, the nested fashion
	/// records and suititems need extra handling.
	/// </summary>
	private static object ReadGM_Shop(object oa,ProtoBuf.ProtoReader bb){
		int pb_t;
		while((pb_t=bb.ReadFieldHeader())>0){
			switch(pb_t){
				case 1:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).id=bb.ReadUInt32();
				continue;
				case 2:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).itemtypeid=bb.ReadUInt32();
				continue;
				case 3:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).proffessionid=bb.ReadInt32();
				continue;
				case 4:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).prise=bb.ReadUInt32();
				continue;
				case 5:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).ishot=bb.ReadBoolean();
				continue;
				case 6:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).isusescore=bb.ReadBoolean();
				continue;
				case 7:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).hotprise=bb.ReadUInt32();
				continue;
				case 8:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).mount=bb.ReadInt32();
				continue;
				case 9:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).buylimit=bb.ReadUInt32();
				continue;
				case 10:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).kindid=bb.ReadInt32();
				continue;
				case 11:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).fatherID=bb.ReadUInt32();
				continue;
				case 12:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).deadtime=bb.ReadInt32();
				continue;
				case 13:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				PBMessage.GM_Shop pa_t13_t=(PBMessage.GM_Shop)oa;
				// The result of ReadString is assigned only when non-null, so a null result leaves
				// the existing name untouched.
				string pa_value13=bb.ReadString(); if (pa_value13!=null) { pa_t13_t.name=pa_value13; }

				continue;
				case 14:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				PBMessage.GM_Shop pa_t14_t=(PBMessage.GM_Shop)oa;
				string pa_value14=bb.ReadString(); if (pa_value14!=null) { pa_t14_t.descripte=pa_value14; }

				continue;
				case 15:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				PBMessage.GM_Shop pa_t15_t=(PBMessage.GM_Shop)oa;
				string pa_value15=bb.ReadString(); if (pa_value15!=null) { pa_t15_t.iconurl=pa_value15; }

				continue;
				case 16:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).position=bb.ReadUInt32();
				continue;
				case 17:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).globalmount=bb.ReadInt32();
				continue;
				case 18:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).isreduce=bb.ReadBoolean();
				continue;
				case 19:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				List<PBMessage.GM_FashionPrise> pd_t_fashion=((PBMessage.GM_Shop)oa).fashion;
				if(pd_t_fashion==null)pd_t_fashion=new List<PBMessage.GM_FashionPrise>();
				// pb_t is set to the current field number so that TryReadFieldHeader below
				// consumes the next header only when it is also field 19. A run of consecutive
				// fashion records is read in one pass, and a run interrupted by other fields
				// re-enters this case.
				pb_t=bb.FieldNumber;
				do{
					List<PBMessage.GM_FashionPrise> pa_it=pd_t_fashion;
					// Each element is a nested message: StartSubItem limits the reader to the
					// element's length and ReadGM_FashionPrise(null, …) builds a fresh element
					// from those bytes. EndSubItem then returns to the outer message.
					ProtoBuf.SubItemToken pa_t_t=ProtoBuf.ProtoReader.StartSubItem(bb);
					PBMessage.GM_FashionPrise pa_i=(PBMessage.GM_FashionPrise)ReadGM_FashionPrise(null,bb);
					ProtoBuf.ProtoReader.EndSubItem(pa_t_t,bb);
					pa_it.Add(pa_i);
				}while(bb.TryReadFieldHeader(pb_t));

				continue;
				case 20:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).isdown=bb.ReadInt32();
				continue;
				case 21:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).hotlimit=bb.ReadInt32();
				continue;
				case 22:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				PBMessage.GM_Shop pa_t22_t=(PBMessage.GM_Shop)oa;
				string pa_value22=bb.ReadString(); if (pa_value22!=null) { pa_t22_t.cornericon=pa_value22; }

				continue;
				case 23:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).scoreprise=bb.ReadUInt32();
				continue;
				case 24:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				List<int> pc_t_suititems=((PBMessage.GM_Shop)oa).suititems;
				if(pc_t_suititems==null)pc_t_suititems=new List<int>();
				// Both encodings of a repeated int32 are accepted: separate varint records, as
				// WriteGM_Shop emits them, or one packed block with wire type String whose length
				// bounds the values.
				if(bb.WireType!=ProtoBuf.WireType.String){
					pb_t=bb.FieldNumber;
					// As in case 19, TryReadFieldHeader keeps consuming records only while they
					// carry field 24.
					do{ pc_t_suititems.Add(bb.ReadInt32());}while(bb.TryReadFieldHeader(pb_t));
				}else{
					ProtoBuf.SubItemToken pa_t_t=ProtoBuf.ProtoReader.StartSubItem(bb);
					// HasSubValue reports whether bytes remain inside the packed block. For
					// example, a block of length 3 holding 1, 2 and 3 adds three items, one byte
					// each.
					while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant,bb)){
						pc_t_suititems.Add(bb.ReadInt32());}
					ProtoBuf.ProtoReader.EndSubItem(pa_t_t,bb);
				}
				continue;
				case 25:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).type=bb.ReadInt32();
				continue;
				case 26:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).isbinding=bb.ReadInt32();
				continue;
				case 27:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).lefttime=bb.ReadInt32();
				continue;
				case 28:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_Shop)oa).roundtime=bb.ReadInt32();
				continue;

				default:
				if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				bb.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_Shop)oa);
				break;
			}
		}

		if(oa==null){oa=new PBMessage.GM_Shop();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
		return oa;
	}

	/// <summary>
	/// Unlike GM_Shop, name is skipped only when null, so an empty string is written as field 2
	/// with length 0. id, fatherID and count are always written, even when zero.
	/// </summary>
	private static void WriteGM_ShopKindInfo(object oa,ProtoBuf.ProtoWriter bb){
		if((object)oa.GetType()!=typeof(PBMessage.GM_ShopKindInfo)){ThrowUnexpectedSubtype(typeof(PBMessage.GM_ShopKindInfo),oa.GetType()); }
		PBMessage.GM_ShopKindInfo pa_t=(PBMessage.GM_ShopKindInfo)oa;
		uint pa_t_id=pa_t.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)1,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_id,bb); 
		string pa_t_name=pa_t.name;
		if(pa_t_name!=null){ 
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)2,ProtoBuf.WireType.String,bb);
		ProtoBuf.ProtoWriter.WriteString(pa_t_name,bb);}
		int pa_t_fatherID=pa_t.fatherID;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)3,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteInt32(pa_t_fatherID,bb); 
		uint pa_t_count=pa_t.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader((int)4,ProtoBuf.WireType.Variant,bb);
		ProtoBuf.ProtoWriter.WriteUInt32(pa_t_count,bb); 
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)pa_t,bb);
	}

	/// <summary>
	/// Follows the same merge-or-create loop as the other readers. ReadGM_ShopKindReturn calls it
	/// with null for each nested element.
	/// </summary>
	private static object ReadGM_ShopKindInfo(object oa,ProtoBuf.ProtoReader bb){
		int pb_t;
		while((pb_t=bb.ReadFieldHeader())>0){
			switch(pb_t){
				case 1:
				if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_ShopKindInfo)oa).id=bb.ReadUInt32();
				continue;
				case 2:
				if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				PBMessage.GM_ShopKindInfo pa_t2_t=(PBMessage.GM_ShopKindInfo)oa;
				// The result of ReadString is assigned only when non-null, so a null result leaves
				// the existing name in place.
				string pa_value=bb.ReadString(); if (pa_value!=null) { pa_t2_t.name=pa_value; }

				continue;
				case 3:
				if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_ShopKindInfo)oa).fatherID=bb.ReadInt32();
				continue;
				case 4:
				if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				((PBMessage.GM_ShopKindInfo)oa).count=bb.ReadUInt32();
				continue;

				default:
				// Unrecognised fields are kept as extension data, so WriteGM_ShopKindInfo can
				// write them back.
				if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				bb.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_ShopKindInfo)oa);
				break;
			}
		}

		if(oa==null){oa=new PBMessage.GM_ShopKindInfo();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
		return oa;
	}

	/// <summary>
	/// Each GM_ShopKindInfo is nested with the same length-prefix bracket used for fashion in
	/// WriteGM_Shop, and WriteGM_ShopKindInfo writes the body. A null list writes no field 1.
	/// </summary>
	private static void WriteGM_ShopKindReturn(object oa,ProtoBuf.ProtoWriter bb){
		if((object)oa.GetType()!=typeof(PBMessage.GM_ShopKindReturn)){ThrowUnexpectedSubtype(typeof(PBMessage.GM_ShopKindReturn),oa.GetType()); }
		PBMessage.GM_ShopKindReturn pa_t=(PBMessage.GM_ShopKindReturn)oa;
		List<PBMessage.GM_ShopKindInfo> pa_t_shopKindinfo=pa_t.shopKindinfo;
		if(pa_t_shopKindinfo!=null)
			foreach(var item in pa_t_shopKindinfo){
				ProtoBuf.ProtoWriter.WriteFieldHeader((int)1,ProtoBuf.WireType.String,bb);
				ProtoBuf.SubItemToken pa_it=ProtoBuf.ProtoWriter.StartSubItem(item,bb);
				WriteGM_ShopKindInfo(item,bb);
				ProtoBuf.ProtoWriter.EndSubItem(pa_it,bb);
			}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)pa_t,bb);
	}

	private static object ReadGM_ShopKindReturn(object oa,ProtoBuf.ProtoReader bb){
		int pb_t;
		while((pb_t=bb.ReadFieldHeader())>0){
			switch(pb_t){
				case 1:
				if(oa==null){oa=new PBMessage.GM_ShopKindReturn();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				List<PBMessage.GM_ShopKindInfo> pd_t_shopKindinfo=((PBMessage.GM_ShopKindReturn)oa).shopKindinfo;
				if(pd_t_shopKindinfo==null)pd_t_shopKindinfo=new List<PBMessage.GM_ShopKindInfo>();
				// The reset field number lets TryReadFieldHeader read a run of consecutive field 1
				// records in one pass.
				pb_t=bb.FieldNumber;
				do{
					List<PBMessage.GM_ShopKindInfo> pa_it=pd_t_shopKindinfo;
					ProtoBuf.SubItemToken pa_t_t=ProtoBuf.ProtoReader.StartSubItem(bb);
					// Passing null makes ReadGM_ShopKindInfo create each element, so even an
					// element with no fields becomes a new instance added to the list.
					PBMessage.GM_ShopKindInfo pa_i=(PBMessage.GM_ShopKindInfo)ReadGM_ShopKindInfo(null,bb);
					ProtoBuf.ProtoReader.EndSubItem(pa_t_t,bb);
					pa_it.Add(pa_i);
				}while(bb.TryReadFieldHeader(pb_t));

				continue;

				default:
				if(oa==null){oa=new PBMessage.GM_ShopKindReturn();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
				bb.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GM_ShopKindReturn)oa);
				break;
			}
		}

		// An empty GM_ShopKindReturn message still yields an instance rather than null.
		if(oa==null){oa=new PBMessage.GM_ShopKindReturn();ProtoBuf.ProtoReader.NoteObject(oa,bb);}
		return oa;
	}

}
