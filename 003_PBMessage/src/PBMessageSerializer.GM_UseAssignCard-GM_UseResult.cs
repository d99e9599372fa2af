/*
 * Encodes and decodes a group of GM_Use message types in the protobuf wire format, using
 * protobuf-net's ProtoWriter and ProtoReader, as static methods of the partial PBMessageSerializer
 * type model. Every writer here checks the exact runtime type, emits its known fields in ascending
 * field-number order, and finishes by replaying extension data kept from earlier reads. Every
 * reader loops over field headers until the end of the current message, creates and registers the
 * target only when it has none, and routes unknown field numbers into that object's extension data
 * so they survive a round trip. Nested GM_Object entries go through WriteGM_Object and
 * ReadGM_Object inside length-delimited sub-items.
 */
using System; using System.Collections.Generic; using ProtoBuf; using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
/// <summary>
/// Decodes fields 1 and 2 as int32 varints into objectID and smallRoleID. When __pb_this is an
/// existing instance, the input is merged into it, so a field missing from the input keeps its
/// prior value rather than being reset.
/// </summary>
private static object ReadGM_UseAssignCard(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseAssignCard result = (PBMessage.GM_UseAssignCard)__pb_this;
			// ReadFieldHeader yields the next field number, and a result of zero or less ends the
			// loop at the end of the current message or sub-item. For example, the bytes 08 07 10
			// 03 give field 1 = 7, then field 2 = 3, then 0.
			while ((num = source.ReadFieldHeader()) > 0)
			{
				// The instance is created lazily inside the loop so that an object passed in by
				// the caller is reused. NoteObject registers a newly built one with the reader
				// before any field is stored on it.
				if (result == null)
				{
					PBMessage.GM_UseAssignCard __pb_x = new PBMessage.GM_UseAssignCard();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.objectID = source.ReadInt32();
					break;
				case 2:
					result.smallRoleID = source.ReadInt32();
					break;
				default:
					// Unrecognised field numbers are not dropped. AppendExtensionData stores the
					// raw field on the object, and the writers in this file replay it, so extra
					// fields survive a decode-then-encode round trip.
					source.AppendExtensionData(result);
					break;
				}
			}
			// An empty input has no field headers, so the loop body never runs. This fallback then
			// returns a fresh, registered instance instead of null when the caller passed null.
			if (result == null)
			{
				PBMessage.GM_UseAssignCard __pb_x2 = new PBMessage.GM_UseAssignCard();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// Writes result as field 1 unconditionally, so even 0 is emitted; a value of 0 encodes as
		/// the bytes 08 00.
		/// </summary>
		private static void WriteGM_UseAssignCardReturn(object value, ProtoBuf.ProtoWriter writer)
		{
			// The check compares exact runtime types, so a subclass of the message is rejected
			// through ThrowUnexpectedSubtype rather than written with only the base fields.
			if (value.GetType() != typeof(PBMessage.GM_UseAssignCardReturn))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseAssignCardReturn), value.GetType());
			PBMessage.GM_UseAssignCardReturn obj = (PBMessage.GM_UseAssignCardReturn)value;
			int num1 = obj.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			// Extension data is written last, so previously kept unknown fields follow the known
			// ones in the output.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Uses the same decode loop as ReadGM_UseAssignCard, with a single int32 field. If field 1
		/// appears more than once, each occurrence overwrites result, so the last value wins.
		/// </summary>
		private static object ReadGM_UseAssignCardReturn(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseAssignCardReturn result = (PBMessage.GM_UseAssignCardReturn)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseAssignCardReturn __pb_x = new PBMessage.GM_UseAssignCardReturn();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.result = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseAssignCardReturn __pb_x2 = new PBMessage.GM_UseAssignCardReturn();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// m_result is always written, while objid and keytype are skipped when zero. For example,
		/// m_result 1, objid 0 and keytype 2 encode as 08 01 18 02.
		/// </summary>
		private static void WriteGM_UseCDkeyReturn(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseCDkeyReturn))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseCDkeyReturn), value.GetType());
			PBMessage.GM_UseCDkeyReturn obj = (PBMessage.GM_UseCDkeyReturn)value;
			int num1 = obj.m_result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = obj.objid;
			if (num2 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			int num3 = obj.keytype;
			if (num3 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fields 1 to 3 map back to m_result, objid and keytype. Because the writer skips zeros,
		/// an absent objid or keytype simply leaves the target's current value, which is zero for a
		/// fresh instance.
		/// </summary>
		private static object ReadGM_UseCDkeyReturn(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseCDkeyReturn result = (PBMessage.GM_UseCDkeyReturn)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseCDkeyReturn __pb_x = new PBMessage.GM_UseCDkeyReturn();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.m_result = source.ReadInt32();
					break;
				case 2:
					result.objid = source.ReadInt32();
					break;
				case 3:
					result.keytype = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseCDkeyReturn __pb_x2 = new PBMessage.GM_UseCDkeyReturn();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// m_result is always written as field 1. Each element of objects becomes its own field-2
		/// entry holding a length-delimited sub-message, and a null list writes no field-2 entries,
		/// the same as an empty list.
		/// </summary>
		private static void WriteGM_UseGiftBagResult(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseGiftBagResult))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseGiftBagResult), value.GetType());
			PBMessage.GM_UseGiftBagResult obj = (PBMessage.GM_UseGiftBagResult)value;
			int num1 = obj.m_result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			List<PBMessage.GM_Object> list1 = obj.objects;
			if (list1 != null)
			{
				// The list's enumerator is disposed in the finally block, so it is released even
				// if writing an element throws.
				List<PBMessage.GM_Object>.Enumerator enumerator = list1.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						PBMessage.GM_Object obj1 = enumerator.Current;
						// The header uses WireType.String (tag byte 12) because a nested message
						// is length-delimited. StartSubItem and EndSubItem bracket WriteGM_Object
						// so the writer can place the element's byte length before its content.
						ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
						SubItemToken token = ProtoWriter.StartSubItem(obj1, writer);
						WriteGM_Object(obj1, writer);
						ProtoWriter.EndSubItem(token, writer);
					}
				}
				finally
				{
					enumerator.Dispose();
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Decodes m_result from field 1 and a run of GM_Object sub-messages from field 2. Any
		/// other field number goes to extension data.
		/// </summary>
		private static object ReadGM_UseGiftBagResult(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseGiftBagResult result = (PBMessage.GM_UseGiftBagResult)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseGiftBagResult __pb_x2 = new PBMessage.GM_UseGiftBagResult();
					ProtoReader.NoteObject(__pb_x2, source);
					result = __pb_x2;
				}
				switch (num)
				{
				case 1:
					result.m_result = source.ReadInt32();
					break;
				case 2:
				{
					List<PBMessage.GM_Object> list = result.objects;
					if (list == null)
						list = new List<PBMessage.GM_Object>();
					// The current field number is remembered so the do-while can consume
					// consecutive field-2 entries in one pass. TryReadFieldHeader advances only
					// when the next header has that same number; any other header is left for the
					// outer loop.
					int tryReadFieldNumber = source.FieldNumber;
					do
					{
						List<PBMessage.GM_Object> __pb_x = list;
						// StartSubItem limits the reader to one element's bytes, ReadGM_Object is
						// passed null so it builds a new GM_Object each time, and EndSubItem
						// returns the reader to the parent message.
						ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
						PBMessage.GM_Object obj = (PBMessage.GM_Object)PBMessageSerializer.ReadGM_Object((object)null, source);
						ProtoReader.EndSubItem(token, source);
						__pb_x.Add(obj);
					}
					while (source.TryReadFieldHeader(tryReadFieldNumber));
					break;
				}
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseGiftBagResult __pb_x3 = new PBMessage.GM_UseGiftBagResult();
				ProtoReader.NoteObject(__pb_x3, source);
				result = __pb_x3;
			}
			return result;
		}

		/// <summary>
		/// Has the same shape as WriteGM_UseAssignCardReturn: result is always written as field 1.
		/// </summary>
		private static void WriteGM_UseNameCardReturn(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseNameCardReturn))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseNameCardReturn), value.GetType());
			PBMessage.GM_UseNameCardReturn obj = (PBMessage.GM_UseNameCardReturn)value;
			int num1 = obj.result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static object ReadGM_UseNameCardReturn(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseNameCardReturn result = (PBMessage.GM_UseNameCardReturn)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseNameCardReturn __pb_x = new PBMessage.GM_UseNameCardReturn();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.result = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseNameCardReturn __pb_x2 = new PBMessage.GM_UseNameCardReturn();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// newname is written only when it is not null. An empty string still produces field 1 with
		/// length zero (bytes 0A 00), whereas null produces nothing apart from extension data.
		/// </summary>
		private static void WriteGM_UseNameChangeCard(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseNameChangeCard))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseNameChangeCard), value.GetType());
			PBMessage.GM_UseNameChangeCard obj = (PBMessage.GM_UseNameChangeCard)value;
			string val1 = obj.newname;
			if (val1 != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(val1, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static object ReadGM_UseNameChangeCard(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseNameChangeCard result = (PBMessage.GM_UseNameChangeCard)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseNameChangeCard __pb_x2 = new PBMessage.GM_UseNameChangeCard();
					ProtoReader.NoteObject(__pb_x2, source);
					result = __pb_x2;
				}
				switch (num)
				{
				case 1:
				{
					PBMessage.GM_UseNameChangeCard __pb_x = result;
					// A string read from field 1 replaces newname. When field 1 is absent, newname
					// keeps whatever the target already held.
					string val4 = source.ReadString();
					if (val4 != null)
						__pb_x.newname = val4;
					break;
				}
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseNameChangeCard __pb_x3 = new PBMessage.GM_UseNameChangeCard();
				ProtoReader.NoteObject(__pb_x3, source);
				result = __pb_x3;
			}
			return result;
		}

		/// <summary>
		/// All five int32 fields are written every time, zeros included, in field order 1 to 5.
		/// With every value zero, the body is the ten bytes 08 00 10 00 18 00 20 00 28 00.
		/// </summary>
		private static void WriteGM_UseObjCompose(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseObjCompose))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseObjCompose), value.GetType());
			PBMessage.GM_UseObjCompose obj = (PBMessage.GM_UseObjCompose)value;
			int num1 = obj.cardobjectid;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = obj.object1;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			int num3 = obj.object2;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
			int num4 = obj.targetobject;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
			int num5 = obj.propertyidx;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads the five int32 fields back by number. Fields may arrive in any order, since each
		/// case assigns its member independently.
		/// </summary>
		private static object ReadGM_UseObjCompose(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseObjCompose result = (PBMessage.GM_UseObjCompose)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseObjCompose __pb_x = new PBMessage.GM_UseObjCompose();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.cardobjectid = source.ReadInt32();
					break;
				case 2:
					result.object1 = source.ReadInt32();
					break;
				case 3:
					result.object2 = source.ReadInt32();
					break;
				case 4:
					result.targetobject = source.ReadInt32();
					break;
				case 5:
					result.propertyidx = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseObjCompose __pb_x2 = new PBMessage.GM_UseObjCompose();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// targetobject and rareobject are both always written, as fields 1 and 2.
		/// </summary>
		private static void WriteGM_UseObjComposeResult(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseObjComposeResult))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseObjComposeResult), value.GetType());
			PBMessage.GM_UseObjComposeResult obj = (PBMessage.GM_UseObjComposeResult)value;
			int num1 = obj.targetobject;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = obj.rareobject;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		private static object ReadGM_UseObjComposeResult(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseObjComposeResult result = (PBMessage.GM_UseObjComposeResult)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseObjComposeResult __pb_x = new PBMessage.GM_UseObjComposeResult();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.targetobject = source.ReadInt32();
					break;
				case 2:
					result.rareobject = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseObjComposeResult __pb_x2 = new PBMessage.GM_UseObjComposeResult();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// Fields 1 to 5 are always written, with m_PartnerID and m_GMID as 64-bit varints through
		/// WriteInt64, while flag (field 6) is omitted when zero. A negative int32 such as m_Grid =
		/// -1 is sign-extended to a ten-byte varint, as the protobuf int32 encoding requires.
		/// </summary>
		private static void WriteGM_UseRequest(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseRequest))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseRequest), value.GetType());
			PBMessage.GM_UseRequest obj = (PBMessage.GM_UseRequest)value;
			int num1 = obj.m_RoleID;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			int num2 = obj.m_PackID;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
			long num3 = obj.m_PartnerID;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(num3, writer);
			int num4 = obj.m_Grid;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
			long num5 = obj.m_GMID;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt64(num5, writer);
			int num6 = obj.flag;
			if (num6 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num6, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fields 3 and 5 are read with ReadInt64 to match the writer, which keeps m_PartnerID and
		/// m_GMID values beyond the 32-bit range intact.
		/// </summary>
		private static object ReadGM_UseRequest(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseRequest result = (PBMessage.GM_UseRequest)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseRequest __pb_x = new PBMessage.GM_UseRequest();
					ProtoReader.NoteObject(__pb_x, source);
					result = __pb_x;
				}
				switch (num)
				{
				case 1:
					result.m_RoleID = source.ReadInt32();
					break;
				case 2:
					result.m_PackID = source.ReadInt32();
					break;
				case 3:
					result.m_PartnerID = source.ReadInt64();
					break;
				case 4:
					result.m_Grid = source.ReadInt32();
					break;
				case 5:
					result.m_GMID = source.ReadInt64();
					break;
				case 6:
					result.flag = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseRequest __pb_x2 = new PBMessage.GM_UseRequest();
				ProtoReader.NoteObject(__pb_x2, source);
				result = __pb_x2;
			}
			return result;
		}

		/// <summary>
		/// Only m_Result is written unconditionally. second_result is skipped when null or empty,
		/// and fields 3 to 7 are skipped when zero. For example, m_Result 0, second_result "ok" and
		/// typeId 3, with everything else zero, encode as 08 00 12 02 6F 6B 38 03.
		/// </summary>
		private static void WriteGM_UseResult(object value, ProtoBuf.ProtoWriter writer)
		{
			if (value.GetType() != typeof(PBMessage.GM_UseResult))
				TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_UseResult), value.GetType());
			PBMessage.GM_UseResult obj = (PBMessage.GM_UseResult)value;
			int num1 = obj.m_Result;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num1, writer);
			string val2 = obj.second_result;
			// Unlike newname in WriteGM_UseNameChangeCard, an empty second_result is handled like
			// null and emits no field 2, so a receiver sees the same bytes for both.
			if (val2 != null && val2 != ("")) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(val2, writer);
			}
			int num2 = obj.m_RoleID;
			if (num2 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
			int num3 = obj.m_PackID;
			if (num3 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
			int num4 = obj.m_Grid;
			if (num4 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num4, writer);
			}
			// m_GMID is a long, so it is compared against (long)0 and written with WriteInt64 as
			// field 6.
			long num5 = obj.m_GMID;
			if (num5 != (long)0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt64(num5, writer);
			}
			int num6 = obj.typeId;
			if (num6 != (int)0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num6, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fields 1 to 7 map back in the writer's order. Because the writer omits empty and zero
		/// values, the members for absent fields keep the target's existing values, and a string
		/// read from field 2 replaces second_result.
		/// </summary>
		private static object ReadGM_UseResult(object __pb_this, ProtoBuf.ProtoReader source)
		{
			int num;
			PBMessage.GM_UseResult result = (PBMessage.GM_UseResult)__pb_this;
			while ((num = source.ReadFieldHeader()) > 0)
			{
				if (result == null)
				{
					PBMessage.GM_UseResult __pb_x2 = new PBMessage.GM_UseResult();
					ProtoReader.NoteObject(__pb_x2, source);
					result = __pb_x2;
				}
				switch (num)
				{
				case 1:
					result.m_Result = source.ReadInt32();
					break;
				case 2:
				{
					PBMessage.GM_UseResult __pb_x = result;
					string val5 = source.ReadString();
					if (val5 != null)
						__pb_x.second_result = val5;
					break;
				}
				case 3:
					result.m_RoleID = source.ReadInt32();
					break;
				case 4:
					result.m_PackID = source.ReadInt32();
					break;
				case 5:
					result.m_Grid = source.ReadInt32();
					break;
				case 6:
					result.m_GMID = source.ReadInt64();
					break;
				case 7:
					result.typeId = source.ReadInt32();
					break;
				default:
					source.AppendExtensionData(result);
					break;
				}
			}
			if (result == null)
			{
				PBMessage.GM_UseResult __pb_x3 = new PBMessage.GM_UseResult();
				ProtoReader.NoteObject(__pb_x3, source);
				result = __pb_x3;
			}
			return result;
		}
}
