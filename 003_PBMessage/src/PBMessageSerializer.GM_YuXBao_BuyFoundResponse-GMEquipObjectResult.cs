/*
 * Converts a group of PBMessage types to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, as part of the partial PBMessageSerializer type model. Each Write
 * method first checks the object's exact runtime type. It then writes its fields in ascending
 * field-number order as a header plus a value, and ends by re-emitting extension data. Each Read
 * method loops over field headers, creates the target object the first time it needs one, and
 * registers that object with NoteObject. GM_YuXBao_OpenResponse nests GM_YuXBao_FoundData as
 * length-delimited sub-items, so its reader and writer call the FoundData methods between
 * StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Builds a GM_YuXBao_BuyFoundResponse from fields 1 to 3, reading each as a varint int32 into
	/// result, foundType and lackGold. If the caller passes an existing instance, the fields found
	/// overwrite its values and absent fields leave them unchanged.
	/// </summary>
	private static object ReadGM_YuXBao_BuyFoundResponse(object obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns zero once the message or the current length-limited sub-item is
		// used up, which ends the loop. A scalar field that appears twice is simply assigned
		// twice, so the last occurrence wins.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_BuyFoundResponse();
						// The instance is noted with the reader right after construction and
						// before any field is assigned. That is why every case repeats the same
						// null check and note: any field may be the first one seen.
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_BuyFoundResponse)obj).result = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_BuyFoundResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_BuyFoundResponse)obj).foundType = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_BuyFoundResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_BuyFoundResponse)obj).lackGold = reader.ReadInt32();
					break;
				}
				// Unknown field numbers are read and kept on the object as extension data rather
				// than skipped, so extra fields from the sender do not break this reader.
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_BuyFoundResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GM_YuXBao_BuyFoundResponse)obj);
					break;
				}
			}
		}
		// A message with no fields never enters a case, so the instance is created here instead,
		// and the method never returns null.
		if (obj == null)
		{
			obj = new PBMessage.GM_YuXBao_BuyFoundResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes a GM_YuXBao_FoundData as fields 1 to 3 (totalGold, giftGold, giftDay). It also runs
	/// nested inside the GM_YuXBao_OpenResponse writer, where the caller has already written the
	/// field header and opened the sub-item.
	/// </summary>
	private static void WriteGM_YuXBao_FoundData(object obj, ProtoWriter writer)
	{
		// The exact-type comparison rejects subclasses as well as unrelated types, because this
		// method writes only the fields of this one type.
		if (obj.GetType() != typeof(PBMessage.GM_YuXBao_FoundData))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_FoundData), obj.GetType());
		int x = ((PBMessage.GM_YuXBao_FoundData)obj).totalGold;
		// Fields are written unconditionally, so a zero still costs a header and a one-byte
		// varint. Under the protobuf encoding, a negative int32 is sign-extended to ten varint
		// bytes.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GM_YuXBao_FoundData)obj).giftGold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		int x2 = ((PBMessage.GM_YuXBao_FoundData)obj).giftDay;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x2, writer);
		// Extension data captured by a reader's default case is written after the known fields, so
		// unknown fields survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData((PBMessage.GM_YuXBao_FoundData)obj, writer);
	}
	/// <summary>
	/// Reads one GM_YuXBao_FoundData. When the OpenResponse reader calls it with obj null inside a
	/// sub-item, the header loop stops at the end of that element, not at the end of the whole
	/// message.
	/// </summary>
	private static object ReadGM_YuXBao_FoundData(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_FoundData();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_FoundData)obj).totalGold = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_FoundData();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_FoundData)obj).giftGold = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_FoundData();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_FoundData)obj).giftDay = reader.ReadInt32();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_FoundData();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GM_YuXBao_FoundData)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_YuXBao_FoundData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes result as field 1 and getGold as field 2, both as varint int32 and both always
	/// present.
	/// </summary>
	private static void WriteGM_YuXBao_GetRebateResponse(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_YuXBao_GetRebateResponse))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_GetRebateResponse), obj.GetType());
		int x = ((PBMessage.GM_YuXBao_GetRebateResponse)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GM_YuXBao_GetRebateResponse)obj).getGold;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GM_YuXBao_GetRebateResponse)obj, writer);
	}
	/// <summary>
	/// Mirrors the writer above: field 1 goes to result, field 2 to getGold, and anything else to
	/// extension data.
	/// </summary>
	private static object ReadGM_YuXBao_GetRebateResponse(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_GetRebateResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_GetRebateResponse)obj).result = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_GetRebateResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_GetRebateResponse)obj).getGold = reader.ReadInt32();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_GetRebateResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GM_YuXBao_GetRebateResponse)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_YuXBao_GetRebateResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes the scalar fields 1 to 4, then each foundData element as its own field 5, then
	/// getInfo as field 6.
	/// </summary>
	private static void WriteGM_YuXBao_OpenResponse(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_YuXBao_OpenResponse))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_YuXBao_OpenResponse), obj.GetType());
		int x = ((PBMessage.GM_YuXBao_OpenResponse)obj).foundType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GM_YuXBao_OpenResponse)obj).getGoldNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		int x2 = ((PBMessage.GM_YuXBao_OpenResponse)obj).hasGet;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x2, writer);
		int x3 = ((PBMessage.GM_YuXBao_OpenResponse)obj).curDays;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x3, writer);
		// A null list writes no field 5 at all, which is the same wire result as an empty list, so
		// a reader cannot tell the two apart.
		if (((PBMessage.GM_YuXBao_OpenResponse)obj).foundData != null)
			foreach (PBMessage.GM_YuXBao_FoundData z5 in ((PBMessage.GM_YuXBao_OpenResponse)obj).foundData)
			{
				// Each element gets its own header with the length-delimited wire type. The list
				// is not packed, so three elements produce three field 5 headers.
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				// StartSubItem opens a length-delimited frame for the element and EndSubItem
				// closes it. The nested write must sit between the two calls, and the same token
				// must be passed back.
				SubItemToken token5 = ProtoWriter.StartSubItem(z5, writer);
				WriteGM_YuXBao_FoundData(z5, writer);
				ProtoWriter.EndSubItem(token5, writer);
			}
		// getInfo is written as a varint int64 after the repeated field, which keeps the field
		// numbers ascending on the wire.
		long x5 = ((PBMessage.GM_YuXBao_OpenResponse)obj).getInfo;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt64(x5, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GM_YuXBao_OpenResponse)obj, writer);
	}
	/// <summary>
	/// Reads GM_YuXBao_OpenResponse. Fields 1 to 4 and 6 are scalars, and field 5 is a repeated
	/// nested GM_YuXBao_FoundData read in runs of consecutive headers.
	/// </summary>
	private static object ReadGM_YuXBao_OpenResponse(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_OpenResponse)obj).foundType = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_OpenResponse)obj).getGoldNum = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_OpenResponse)obj).hasGet = reader.ReadInt32();
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_OpenResponse)obj).curDays = reader.ReadInt32();
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					// An existing list is appended to, so if field 5 appears in several separated
					// runs, each run adds to that same list.
					List<PBMessage.GM_YuXBao_FoundData> foundData = ((PBMessage.GM_YuXBao_OpenResponse)obj).foundData;
					if (foundData == null)
						foundData = new List<PBMessage.GM_YuXBao_FoundData>();
					// Saves the current field number, 5, so the loop below consumes only further
					// headers carrying that same number.
					int l = reader.FieldNumber;
					// A do-while is needed because the outer loop has already consumed the first
					// element's header. For example, headers 5, 5, 6 read two elements here;
					// TryReadFieldHeader then sees 6, leaves it unread, and the outer loop handles
					// field 6.
					do
					{
						List<PBMessage.GM_YuXBao_FoundData> list = foundData;
						// StartSubItem reads the element's length and limits the reader to it,
						// which lets the nested reader's loop stop at the element boundary.
						// EndSubItem then restores the outer limit.
						SubItemToken token5 = ProtoReader.StartSubItem(reader);
							// Passing null makes the nested reader create a fresh element each
							// time, so no two list entries share an instance.
							PBMessage.GM_YuXBao_FoundData x5 = (PBMessage.GM_YuXBao_FoundData)ReadGM_YuXBao_FoundData(null, reader);
						ProtoReader.EndSubItem(token5, reader);
						list.Add((PBMessage.GM_YuXBao_FoundData)x5);
					}
					while (reader.TryReadFieldHeader(l));
					break;
				}
				// getInfo is read as a varint int64, matching the type the writer uses for field
				// 6.
				case 6:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GM_YuXBao_OpenResponse)obj).getInfo = reader.ReadInt64();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GM_YuXBao_OpenResponse();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GM_YuXBao_OpenResponse)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GM_YuXBao_OpenResponse();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes fields 1 to 5 in order. m_GMID at field 4 is int64 and the rest are int32, and all
	/// five are written even when zero.
	/// </summary>
	private static void WriteGMDelObjectResult(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMDelObjectResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMDelObjectResult), obj.GetType());
		int x = ((PBMessage.GMDelObjectResult)obj).m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GMDelObjectResult)obj).m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		int x2 = ((PBMessage.GMDelObjectResult)obj).m_Count;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x2, writer);
		long x3 = ((PBMessage.GMDelObjectResult)obj).m_GMID;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(x3, writer);
		int x4 = ((PBMessage.GMDelObjectResult)obj).m_Result;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x4, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GMDelObjectResult)obj, writer);
	}
	/// <summary>
	/// Reads the five fields the writer emits, field 4 as int64 and the others as int32, and keeps
	/// any other field number as extension data.
	/// </summary>
	private static object ReadGMDelObjectResult(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMDelObjectResult)obj).m_PackID = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMDelObjectResult)obj).m_Grid = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMDelObjectResult)obj).m_Count = reader.ReadInt32();
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMDelObjectResult)obj).m_GMID = reader.ReadInt64();
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMDelObjectResult)obj).m_Result = reader.ReadInt32();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMDelObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GMDelObjectResult)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GMDelObjectResult();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes packid, grid and type as fields 1 to 3 every time, but writes gmid as field 4 only
	/// when it is non-zero.
	/// </summary>
	private static void WriteGMEquipInfo(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipInfo))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipInfo), obj.GetType());
		int x = ((PBMessage.GMEquipInfo)obj).packid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GMEquipInfo)obj).grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		int x2 = ((PBMessage.GMEquipInfo)obj).type;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x2, writer);
		long x3 = ((PBMessage.GMEquipInfo)obj).gmid;
		// Skipping zero means a gmid of 0 never reaches the wire. On read, field 4 is then absent
		// and gmid keeps whatever value the new instance starts with. For example, gmid 0 writes
		// three fields and gmid 42 writes four.
		if (x3 != default(long))
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt64(x3, writer);
		}
		ProtoWriter.AppendExtensionData((PBMessage.GMEquipInfo)obj, writer);
	}
	/// <summary>
	/// Reads packid, grid, type and gmid from fields 1 to 4. A payload without field 4 leaves gmid
	/// untouched instead of setting it to zero explicitly.
	/// </summary>
	private static object ReadGMEquipInfo(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipInfo)obj).packid = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipInfo)obj).grid = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipInfo)obj).type = reader.ReadInt32();
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipInfo)obj).gmid = reader.ReadInt64();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipInfo();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GMEquipInfo)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GMEquipInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Writes m_PackID, m_Grid and m_GMID as fields 1 to 3. Unlike gmid in GMEquipInfo, the int64
	/// m_GMID is written even when it is zero.
	/// </summary>
	private static void WriteGMEquipObject(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipObject))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipObject), obj.GetType());
		int x = ((PBMessage.GMEquipObject)obj).m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GMEquipObject)obj).m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		long x2 = ((PBMessage.GMEquipObject)obj).m_GMID;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(x2, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GMEquipObject)obj, writer);
	}
	/// <summary>
	/// Reads fields 1 to 3 back into m_PackID, m_Grid and m_GMID, with the same lazy creation and
	/// extension handling as the other readers.
	/// </summary>
	private static object ReadGMEquipObject(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObject();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObject)obj).m_PackID = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObject();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObject)obj).m_Grid = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObject();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObject)obj).m_GMID = reader.ReadInt64();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObject();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GMEquipObject)obj);
					break;
				}
			}
		}
		if (obj == null)
		{
			obj = new PBMessage.GMEquipObject();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
	/// <summary>
	/// Uses the same m_PackID, m_Grid and m_GMID at fields 1 to 3 as GMEquipObject, then adds
	/// m_ExchGMID as int64 field 4 and m_Result as int32 field 5.
	/// </summary>
	private static void WriteGMEquipObjectResult(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GMEquipObjectResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMEquipObjectResult), obj.GetType());
		int x = ((PBMessage.GMEquipObjectResult)obj).m_PackID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x, writer);
		int x1 = ((PBMessage.GMEquipObjectResult)obj).m_Grid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x1, writer);
		long x2 = ((PBMessage.GMEquipObjectResult)obj).m_GMID;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt64(x2, writer);
		long x3 = ((PBMessage.GMEquipObjectResult)obj).m_ExchGMID;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt64(x3, writer);
		int x4 = ((PBMessage.GMEquipObjectResult)obj).m_Result;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(x4, writer);
		ProtoWriter.AppendExtensionData((PBMessage.GMEquipObjectResult)obj, writer);
	}
	/// <summary>
	/// Reads the five fields of GMEquipObjectResult. Because fields 1 to 3 match GMEquipObject, a
	/// GMEquipObject payload read here fills those three and leaves m_ExchGMID and m_Result
	/// unassigned.
	/// </summary>
	private static object ReadGMEquipObjectResult(object obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
				case 1:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObjectResult)obj).m_PackID = reader.ReadInt32();
					break;
				}
				case 2:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObjectResult)obj).m_Grid = reader.ReadInt32();
					break;
				}
				case 3:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObjectResult)obj).m_GMID = reader.ReadInt64();
					break;
				}
				case 4:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObjectResult)obj).m_ExchGMID = reader.ReadInt64();
					break;
				}
				case 5:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					((PBMessage.GMEquipObjectResult)obj).m_Result = reader.ReadInt32();
					break;
				}
				default:
				{
					if (obj == null)
					{
						obj = new PBMessage.GMEquipObjectResult();
						ProtoReader.NoteObject(obj, reader);
					}
					reader.AppendExtensionData((PBMessage.GMEquipObjectResult)obj);
					break;
				}
			}
		}
		// As in the other readers, an empty payload still yields a new GMEquipObjectResult
		// instance rather than null.
		if (obj == null)
		{
			obj = new PBMessage.GMEquipObjectResult();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
