/*
 * Converts several GM message types to and from the protobuf wire format, with one Write and one
 * Read method per type on the partial PBMessageSerializer type model. Each Write method first
 * requires the exact runtime type, then emits the fields in field-number order. Last, it appends
 * any unknown fields kept in the object's extension data. Each Read method loops over field
 * headers until the reader reports the end of the message, merging each value into the passed
 * instance or into one it creates. Nested and repeated messages are framed with
 * StartSubItem/EndSubItem and delegate to the matching Write or Read method for the inner type.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Serializes a GM_ADDCDKEY into the writer, using field numbers 1 to 6. The cdkey string is
	/// the only field that can be left out.
	/// </summary>
	private static void WriteGM_ADDCDKEY(global::System.Object a, ProtoWriter b)
	{
		// Compares type objects by reference, so the runtime type must be exactly GM_ADDCDKEY; any
		// subclass is rejected through ThrowUnexpectedSubtype instead of being written as the
		// base.
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_ADDCDKEY))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ADDCDKEY), a.GetType());
		global::System.String field0 = ((global::PBMessage.GM_ADDCDKEY)a).cdkey;
		// A null cdkey is omitted entirely. An empty string still passes this check and is written
		// as a field-1 header followed by a zero length.
		if(field0 != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(field0, b);
		}
		global::System.Int32 field1 = ((global::PBMessage.GM_ADDCDKEY)a).type;
		// The integer fields are written unconditionally, zeros included. For example, type = 0
		// still costs two bytes: the header 0x10 ((2 << 3) | 0) and the value 0x00. Negative
		// values are written as plain int32 varints, not zigzag, and take ten bytes each.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(field1, b);
		global::System.Int32 field2 = ((global::PBMessage.GM_ADDCDKEY)a).timestart;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(field2, b);
		global::System.Int32 field3 = ((global::PBMessage.GM_ADDCDKEY)a).timeend;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(field3, b);
		global::System.Int32 field4 = ((global::PBMessage.GM_ADDCDKEY)a).objectid;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(field4, b);
		global::System.Int32 field5 = ((global::PBMessage.GM_ADDCDKEY)a).areaid;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(field5, b);
		// Writes back any fields this model does not know that were kept on the object when it was
		// read, so they survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_ADDCDKEY)a, b);
	}
	/// <summary>
	/// Reads a GM_ADDCDKEY, merging into the given instance when one is passed. Scalar fields that
	/// appear more than once end with the last value read.
	/// </summary>
	private static global::System.Object ReadGM_ADDCDKEY(global::System.Object a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
		// Every positive number is dispatched to exactly one branch.
		while((num = b.ReadFieldHeader()) > 0)
		{
			// cdkey
			if(num == 1)
			{
				// The instance is created only when the first field arrives, and registered with
				// the reader through NoteObject. The same guard repeats in every branch, because
				// any field number may come first.
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				global::PBMessage.GM_ADDCDKEY typedObj = ((global::PBMessage.GM_ADDCDKEY)a);
				global::System.String field0 = (b.ReadString());
				// The property is only assigned when ReadString returns a non-null value, so a
				// string already on a passed instance is not replaced by null.
				if(field0 != null)
					((global::PBMessage.GM_ADDCDKEY)typedObj).cdkey = field0;
			}
			// type
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDCDKEY)a).type = (global::System.Int32)b.ReadInt32();
			}
			// timestart
			else if(num == 3)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDCDKEY)a).timestart = (global::System.Int32)b.ReadInt32();
			}
			// timeend
			else if(num == 4)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDCDKEY)a).timeend = (global::System.Int32)b.ReadInt32();
			}
			// objectid
			else if(num == 5)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDCDKEY)a).objectid = (global::System.Int32)b.ReadInt32();
			}
			// areaid
			else if(num == 6)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDCDKEY)a).areaid = (global::System.Int32)b.ReadInt32();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				// Any field number other than 1 to 6 is not discarded. Its raw data is stored in
				// the object's extension data, which the Write method later appends.
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_ADDCDKEY)a);
			}
		}
		// Covers input with no fields at all, such as a zero-length payload: the loop never runs,
		// and a default instance is returned instead of null.
		if(a == null)
		{
			global::PBMessage.GM_ADDCDKEY newObj = new global::PBMessage.GM_ADDCDKEY();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_ADDFriendPack. Unlike GM_ADDCDKEY, it leaves out several fields when they
	/// hold their default value.
	/// </summary>
	private static void WriteGM_ADDFriendPack(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_ADDFriendPack))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_ADDFriendPack), a.GetType());
		// Fields 1 and 2 (add_f_playerid, add_f_friendid) are always written, even when zero.
		global::System.Int32 field0 = ((global::PBMessage.GM_ADDFriendPack)a).add_f_playerid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		global::System.Int32 field1 = ((global::PBMessage.GM_ADDFriendPack)a).add_f_friendid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(field1, b);
		global::System.Int32 field2 = ((global::PBMessage.GM_ADDFriendPack)a).add_f_flag;
		// add_f_flag is skipped when 0. A reader therefore sees no field 3 and keeps whatever the
		// fresh or passed instance already holds.
		if(field2 != (global::System.Int32)0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(field2, b);
		}
		global::System.String field3 = ((global::PBMessage.GM_ADDFriendPack)a).add_f_name;
		// The name is written only when it is neither null nor empty, so both cases produce the
		// same bytes: no field 4 at all.
		if(field3 != null && field3 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(field3, b);
		}
		global::System.Int32 field4 = ((global::PBMessage.GM_ADDFriendPack)a).add_f_level;
		// add_f_level follows the same rule as add_f_flag: a value of 0 is not written.
		if(field4 != (global::System.Int32)0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(field4, b);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_ADDFriendPack)a, b);
	}
	/// <summary>
	/// Reads a GM_ADDFriendPack with the same lazy-create and merge pattern. Fields 1, 2, 3 and 5
	/// are read as int32 varints and field 4 as a string.
	/// </summary>
	private static global::System.Object ReadGM_ADDFriendPack(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// add_f_playerid
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDFriendPack)a).add_f_playerid = (global::System.Int32)b.ReadInt32();
			}
			// add_f_friendid
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDFriendPack)a).add_f_friendid = (global::System.Int32)b.ReadInt32();
			}
			// add_f_flag
			else if(num == 3)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDFriendPack)a).add_f_flag = (global::System.Int32)b.ReadInt32();
			}
			// add_f_name
			else if(num == 4)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				global::PBMessage.GM_ADDFriendPack typedObj = ((global::PBMessage.GM_ADDFriendPack)a);
				global::System.String field0 = (b.ReadString());
				if(field0 != null)
					((global::PBMessage.GM_ADDFriendPack)typedObj).add_f_name = field0;
			}
			// add_f_level
			else if(num == 5)
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_ADDFriendPack)a).add_f_level = (global::System.Int32)b.ReadInt32();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_ADDFriendPack)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_ADDFriendPack newObj = new global::PBMessage.GM_ADDFriendPack();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AddFriendRequest as two unconditional int32 varints, friendid as field 1 and
	/// way as field 2, followed by any extension data.
	/// </summary>
	private static void WriteGM_AddFriendRequest(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AddFriendRequest))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AddFriendRequest), a.GetType());
		global::System.Int32 field0 = ((global::PBMessage.GM_AddFriendRequest)a).friendid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		global::System.Int32 field1 = ((global::PBMessage.GM_AddFriendRequest)a).way;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(field1, b);
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddFriendRequest)a, b);
	}
	/// <summary>
	/// Reads a GM_AddFriendRequest. Unknown field numbers go to extension data, and an empty
	/// payload still yields a new instance.
	/// </summary>
	private static global::System.Object ReadGM_AddFriendRequest(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// friendid
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddFriendRequest newObj = new global::PBMessage.GM_AddFriendRequest();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AddFriendRequest)a).friendid = (global::System.Int32)b.ReadInt32();
			}
			// way
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddFriendRequest newObj = new global::PBMessage.GM_AddFriendRequest();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AddFriendRequest)a).way = (global::System.Int32)b.ReadInt32();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AddFriendRequest newObj = new global::PBMessage.GM_AddFriendRequest();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddFriendRequest)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AddFriendRequest newObj = new global::PBMessage.GM_AddFriendRequest();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AdditionAfresh: gmid as an int64 varint, the slots list as repeated field 2,
	/// and vip only when true.
	/// </summary>
	private static void WriteGM_AdditionAfresh(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AdditionAfresh))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AdditionAfresh), a.GetType());
		global::System.Int64 field0 = ((global::PBMessage.GM_AdditionAfresh)a).gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt64(field0, b);
		// A null slots list writes nothing for field 2, and so does an empty list, since its
		// foreach adds no bytes.
		List<global::System.Int32> field1 = ((global::PBMessage.GM_AdditionAfresh)a).slots;
		if(field1 != null)
		{
			List<global::System.Int32> list1 = field1;
			// The list is written unpacked, with its own header for every element. For slots [3,
			// 7], this gives the bytes 0x10 0x03 0x10 0x07.
			foreach(global::System.Int32 item1 in list1)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(item1, b);
			}
		}
		global::System.Boolean field2 = ((global::PBMessage.GM_AdditionAfresh)a).vip;
		// vip is written only when true, as the header 0x18 ((3 << 3) | 0) followed by 0x01.
		if(field2 != (global::System.Boolean)false)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteBoolean(field2, b);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionAfresh)a, b);
	}
	/// <summary>
	/// Reads a GM_AdditionAfresh. Field 2 accepts both the unpacked and the packed encoding of the
	/// int32 list.
	/// </summary>
	private static global::System.Object ReadGM_AdditionAfresh(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// gmid
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfresh newObj = new global::PBMessage.GM_AdditionAfresh();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionAfresh)a).gmid = (global::System.Int64)b.ReadInt64();
			}
			// slots
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfresh newObj = new global::PBMessage.GM_AdditionAfresh();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				// Takes the slots list already on the instance, so repeated occurrences of field 2
				// append to it rather than replacing it.
				List<global::System.Int32> den1 = ((global::PBMessage.GM_AdditionAfresh)(object)((global::PBMessage.GM_AdditionAfresh)a)).slots;
				if(den1 == null)
					den1 = new System.Collections.Generic.List<global::System.Int32>();
				// is there an array/etc?
				if(((ProtoReader)(object)b).WireType != WireType.String)
				{
					// Unpacked path: reads the current element, then keeps reading while the next
					// header has the same field number. For 0x10 0x03 0x10 0x07, this adds 3 and
					// then 7 in one pass of this branch.
					int f = ((ProtoReader)(object)b).FieldNumber;
					do
					{
						den1.Add((global::System.Int32)b.ReadInt32());
					} while(b.TryReadFieldHeader(f));
				}
				else
				{
					// Packed path, used when field 2 arrives length-delimited. For 0x12 0x02 0x03
					// 0x07, the sub-item spans two bytes, and HasSubValue yields varints until
					// that span is used up, adding 3 and 7.
					global::ProtoBuf.SubItemToken den2 = ProtoReader.StartSubItem(b);
					while(ProtoReader.HasSubValue(WireType.Variant, b))
						den1.Add((global::System.Int32)b.ReadInt32());
					// EndSubItem must follow the inner loop, to close the length-delimited span
					// before the outer loop reads the next header.
					ProtoReader.EndSubItem(den2, b);
				}
			}
			// vip
			else if(num == 3)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfresh newObj = new global::PBMessage.GM_AdditionAfresh();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionAfresh)a).vip = (global::System.Boolean)b.ReadBoolean();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfresh newObj = new global::PBMessage.GM_AdditionAfresh();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionAfresh)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AdditionAfresh newObj = new global::PBMessage.GM_AdditionAfresh();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AdditionAfreshReturn. It has two unconditional varints, an optional nested
	/// GM_ExAdditionInfo, and a grade written only when non-zero.
	/// </summary>
	private static void WriteGM_AdditionAfreshReturn(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AdditionAfreshReturn))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AdditionAfreshReturn), a.GetType());
		global::System.Int32 field0 = ((global::PBMessage.GM_AdditionAfreshReturn)a).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		global::System.Int64 field1 = ((global::PBMessage.GM_AdditionAfreshReturn)a).gmid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt64(field1, b);
		global::PBMessage.GM_ExAdditionInfo field2 = ((global::PBMessage.GM_AdditionAfreshReturn)a).addition;
		if(field2 != null)
		{
			// The nested message uses wire type String (length-delimited). StartSubItem and
			// EndSubItem frame the bytes that WriteGM_ExAdditionInfo produces with their length,
			// and must be called as a pair around that call.
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			global::ProtoBuf.SubItemToken token0 = ProtoWriter.StartSubItem(field2, b);
			PBMessageSerializer.WriteGM_ExAdditionInfo(field2, b);
			ProtoWriter.EndSubItem(token0, b);
		}
		global::System.Int32 field3 = ((global::PBMessage.GM_AdditionAfreshReturn)a).grade;
		// A grade of 0 is left out, like the other default-skipped integers in this file.
		if(field3 != (global::System.Int32)0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(field3, b);
		}
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionAfreshReturn)a, b);
	}
	/// <summary>
	/// Reads a GM_AdditionAfreshReturn. Field 3 is decoded as a nested message inside its own
	/// length-limited sub-item.
	/// </summary>
	private static global::System.Object ReadGM_AdditionAfreshReturn(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// result
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionAfreshReturn)a).result = (global::System.Int32)b.ReadInt32();
			}
			// gmid
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionAfreshReturn)a).gmid = (global::System.Int64)b.ReadInt64();
			}
			// addition
			else if(num == 3)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				global::PBMessage.GM_AdditionAfreshReturn typedObj = ((global::PBMessage.GM_AdditionAfreshReturn)a);
				// The existing addition value, which may be null, is passed to
				// ReadGM_ExAdditionInfo as its target. Repeated field-3 occurrences therefore go
				// to that method with the value already held, rather than always starting from
				// nothing.
				global::PBMessage.GM_ExAdditionInfo field0 = ((global::PBMessage.GM_AdditionAfreshReturn)(object)((global::PBMessage.GM_AdditionAfreshReturn)a)).addition;
				global::ProtoBuf.SubItemToken token0 = ProtoReader.StartSubItem(b);
				global::PBMessage.GM_ExAdditionInfo field1 = (global::PBMessage.GM_ExAdditionInfo)PBMessageSerializer.ReadGM_ExAdditionInfo(field0, b);
				ProtoReader.EndSubItem(token0, b);
				// The property is assigned only when the nested read returns a non-null object.
				if(field1 != null)
					((global::PBMessage.GM_AdditionAfreshReturn)typedObj).addition = field1;
			}
			// grade
			else if(num == 4)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionAfreshReturn)a).grade = (global::System.Int32)b.ReadInt32();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionAfreshReturn)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AdditionAfreshReturn newObj = new global::PBMessage.GM_AdditionAfreshReturn();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AdditionSlot as four unconditional fields. isfull is written even when
	/// false, as the header 0x20 followed by 0x00.
	/// </summary>
	private static void WriteGM_AdditionSlot(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AdditionSlot))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AdditionSlot), a.GetType());
		global::System.Int32 field0 = ((global::PBMessage.GM_AdditionSlot)a).slotproperty;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		global::System.Int32 field1 = ((global::PBMessage.GM_AdditionSlot)a).slotlevel;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(field1, b);
		global::System.Int32 field2 = ((global::PBMessage.GM_AdditionSlot)a).propertyvalue;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(field2, b);
		global::System.Boolean field3 = ((global::PBMessage.GM_AdditionSlot)a).isfull;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteBoolean(field3, b);
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionSlot)a, b);
	}
	/// <summary>
	/// Reads a GM_AdditionSlot. Fields 1 to 3 are int32 varints, field 4 is a boolean, and all
	/// other fields go to extension data.
	/// </summary>
	private static global::System.Object ReadGM_AdditionSlot(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// slotproperty
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionSlot)a).slotproperty = (global::System.Int32)b.ReadInt32();
			}
			// slotlevel
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionSlot)a).slotlevel = (global::System.Int32)b.ReadInt32();
			}
			// propertyvalue
			else if(num == 3)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionSlot)a).propertyvalue = (global::System.Int32)b.ReadInt32();
			}
			// isfull
			else if(num == 4)
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AdditionSlot)a).isfull = (global::System.Boolean)b.ReadBoolean();
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AdditionSlot)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AdditionSlot newObj = new global::PBMessage.GM_AdditionSlot();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AddMine: roleId as field 1, then each entry of mines as its own
	/// length-delimited field-2 sub-message.
	/// </summary>
	private static void WriteGM_AddMine(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AddMine))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AddMine), a.GetType());
		global::System.Int32 field0 = ((global::PBMessage.GM_AddMine)a).roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		List<global::PBMessage.GM_Mine> field1 = ((global::PBMessage.GM_AddMine)a).mines;
		if(field1 != null)
		{
			List<global::PBMessage.GM_Mine> list1 = field1;
			foreach(global::PBMessage.GM_Mine item1 in list1)
			{
				// Every list element gets its own header and its own StartSubItem/EndSubItem pair.
				// Two mines therefore produce two separate field-2 records, each prefixed with its
				// own length.
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				global::ProtoBuf.SubItemToken token1 = ProtoWriter.StartSubItem(item1, b);
				PBMessageSerializer.WriteGM_Mine(item1, b);
				ProtoWriter.EndSubItem(token1, b);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddMine)a, b);
	}
	/// <summary>
	/// Reads a GM_AddMine. Consecutive field-2 records are collected as GM_Mine elements in the
	/// list already held on the instance.
	/// </summary>
	private static global::System.Object ReadGM_AddMine(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// roleId
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddMine newObj = new global::PBMessage.GM_AddMine();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AddMine)a).roleId = (global::System.Int32)b.ReadInt32();
			}
			// mines
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddMine newObj = new global::PBMessage.GM_AddMine();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				List<global::PBMessage.GM_Mine> den2 = ((global::PBMessage.GM_AddMine)(object)((global::PBMessage.GM_AddMine)a)).mines;
				if(den2 == null)
					den2 = new System.Collections.Generic.List<global::PBMessage.GM_Mine>();
				// Remembers the current field number, so that the loop below consumes every
				// directly following record with the same number before returning to the outer
				// dispatch.
				int f = ((ProtoReader)(object)b).FieldNumber;
				do
				{
					List<global::PBMessage.GM_Mine> den1 = den2;
					global::ProtoBuf.SubItemToken token0 = ProtoReader.StartSubItem(b);
					// Passes null as the target, so each record is read into its own instance
					// instead of being merged into an existing element.
					global::PBMessage.GM_Mine field0 = (global::PBMessage.GM_Mine)PBMessageSerializer.ReadGM_Mine(null, b);
					ProtoReader.EndSubItem(token0, b);
					den1.Add(field0);
				} while(b.TryReadFieldHeader(f));
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AddMine newObj = new global::PBMessage.GM_AddMine();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddMine)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AddMine newObj = new global::PBMessage.GM_AddMine();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
	/// <summary>
	/// Serializes a GM_AddPlayerList. The count field is written from its own property and is not
	/// computed here from the length of the playerid list.
	/// </summary>
	private static void WriteGM_AddPlayerList(global::System.Object a, ProtoWriter b)
	{
		if((object)a.GetType() != (object)typeof(global::PBMessage.GM_AddPlayerList))
			ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AddPlayerList), a.GetType());
		global::System.Int32 field0 = ((global::PBMessage.GM_AddPlayerList)a).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(field0, b);
		List<global::System.Int32> field1 = ((global::PBMessage.GM_AddPlayerList)a).playerid;
		if(field1 != null)
		{
			List<global::System.Int32> list1 = field1;
			foreach(global::System.Int32 item1 in list1)
			{
				// Player ids are written unpacked, one field-2 header per id. For the ids [5, 9],
				// this gives 0x10 0x05 0x10 0x09.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(item1, b);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddPlayerList)a, b);
	}
	/// <summary>
	/// Reads a GM_AddPlayerList. Field 2 can be decoded from either the unpacked or the packed
	/// encoding.
	/// </summary>
	private static global::System.Object ReadGM_AddPlayerList(global::System.Object a, ProtoReader b)
	{
		int num;
		while((num = b.ReadFieldHeader()) > 0)
		{
			// count
			if(num == 1)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddPlayerList newObj = new global::PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				((global::PBMessage.GM_AddPlayerList)a).count = (global::System.Int32)b.ReadInt32();
			}
			// playerid
			else if(num == 2)
			{
				if(a == null)
				{
					global::PBMessage.GM_AddPlayerList newObj = new global::PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				List<global::System.Int32> den1 = ((global::PBMessage.GM_AddPlayerList)(object)((global::PBMessage.GM_AddPlayerList)a)).playerid;
				if(den1 == null)
					den1 = new System.Collections.Generic.List<global::System.Int32>();
				// is there an array/etc?
				if(((ProtoReader)(object)b).WireType != WireType.String)
				{
					// Unpacked path: reads ids while the next header is still field 2, so a run of
					// individual records is consumed in one pass of this branch.
					int f = ((ProtoReader)(object)b).FieldNumber;
					do
					{
						den1.Add((global::System.Int32)b.ReadInt32());
					} while(b.TryReadFieldHeader(f));
				}
				else
				{
					// Packed path: the ids sit inside one length-delimited block and are read
					// until its length is used up. The block is then closed, so the outer header
					// loop resumes at the correct position.
					global::ProtoBuf.SubItemToken den2 = ProtoReader.StartSubItem(b);
					while(ProtoReader.HasSubValue(WireType.Variant, b))
						den1.Add((global::System.Int32)b.ReadInt32());
					ProtoReader.EndSubItem(den2, b);
				}
			}
			else
			{
				if(a == null)
				{
					global::PBMessage.GM_AddPlayerList newObj = new global::PBMessage.GM_AddPlayerList();
					ProtoReader.NoteObject(newObj, b);
					a = newObj;
				}
				b.AppendExtensionData((IExtensible)(global::PBMessage.GM_AddPlayerList)a);
			}
		}
		if(a == null)
		{
			global::PBMessage.GM_AddPlayerList newObj = new global::PBMessage.GM_AddPlayerList();
			ProtoReader.NoteObject(newObj, b);
			a = newObj;
		}
		return a;
	}
}
