/*
 * Converts a set of GM protocol messages to and from the protobuf wire format, with one write
 * method and one read method per message type, all added to the shared PBMessageSerializer type
 * model. Each write method rejects any object that is not exactly its message type. It then emits
 * the fields in field-number order and finally re-emits any unknown fields kept on the message
 * through IExtensible. Each read method loops over field headers until the reader reports the end
 * of the message or sub-item. It creates the message instance only when the first field arrives,
 * or at the end if none do, and registers it with NoteObject. Repeated message fields are
 * delegated to the element type's own Write/Read method, wrapped in a length-delimited sub-item.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Writes a GM_RequestUseCDKey as up to three fields: cdkey as field 1, areaid as field 2 and
	/// roleid as field 3.
	/// </summary>
	private static void WriteGM_RequestUseCDKey(object obj, ProtoWriter writer)
	{
		// The check compares exact runtime types, so a subclass of the message is rejected as well
		// as an unrelated type.
		if (obj.GetType() != typeof(PBMessage.GM_RequestUseCDKey))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_RequestUseCDKey), obj.GetType());
		String cdkey = ((PBMessage.GM_RequestUseCDKey)obj).cdkey;
		// A null cdkey is left out entirely, but an empty string is still written, as header 0x0A
		// followed by length 0x00.
		if (cdkey == null)
			;
		else
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(cdkey, writer);
		}
		int areaid = ((PBMessage.GM_RequestUseCDKey)obj).areaid;
		// Zero is the protobuf default, so it is skipped: areaid = 0 writes nothing, while areaid
		// = 5 writes header 0x10 and then the varint 0x05.
		if (areaid != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(areaid, writer);
		}
		int roleid = ((PBMessage.GM_RequestUseCDKey)obj).roleid;
		if (roleid != default(int))
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(roleid, writer);
		}
		// Unknown fields captured when the message was read are written after the known fields, so
		// they survive a read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RequestUseCDKey)obj), writer);
	}

	/// <summary>
	/// Fills obj if one is passed in, otherwise builds a new GM_RequestUseCDKey; either way the
	/// populated message is returned.
	/// </summary>
	private static object ReadGM_RequestUseCDKey(object obj, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			// Each empty branch falls through to the next field-number test; a matching branch
			// handles its field and continues the loop.
			if (num != 1)
			{
				
			}
			else
			{
				// The instance is created lazily and passed to NoteObject before any field is set,
				// so the reader's object tracking sees it at the same point whichever field
				// arrives first.
				if (obj == null)
				{
					PBMessage.GM_RequestUseCDKey instance = new PBMessage.GM_RequestUseCDKey();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				PBMessage.GM_RequestUseCDKey message = (PBMessage.GM_RequestUseCDKey)obj;
				String text = reader.ReadString();
				// A null result from ReadString leaves any existing cdkey unchanged.
				if (text != null)
				{
					message.cdkey = text;
				}
				else
				{
					
				}
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RequestUseCDKey instance = new PBMessage.GM_RequestUseCDKey();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RequestUseCDKey)obj).areaid = reader.ReadInt32();
				continue;
			}
			if (num != 3)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RequestUseCDKey instance = new PBMessage.GM_RequestUseCDKey();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RequestUseCDKey)obj).roleid = reader.ReadInt32();
				continue;
			}
			// Any field number other than 1–3 is copied into the message's extension data instead
			// of being discarded; WriteGM_RequestUseCDKey later writes it back out.
			if (obj == null)
			{
				PBMessage.GM_RequestUseCDKey instance = new PBMessage.GM_RequestUseCDKey();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_RequestUseCDKey)obj));
		}
		// An empty input, with no fields at all, still returns a new instance holding default
		// values, so callers never get null back.
		if (obj == null)
		{
			PBMessage.GM_RequestUseCDKey instance = new PBMessage.GM_RequestUseCDKey();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes gmid as field 1 and count as field 2 with no default check, so zero values are still
	/// emitted; gmid = 0 produces bytes 0x08 0x00.
	/// </summary>
	private static void WriteGM_RestoreObject(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RestoreObject))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_RestoreObject), obj.GetType());
		long gmid = ((PBMessage.GM_RestoreObject)obj).gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The int64 is encoded as a varint, so small positive ids take few bytes.
		ProtoWriter.WriteInt64(gmid, writer);
		int count = ((PBMessage.GM_RestoreObject)obj).count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RestoreObject)obj), writer);
	}

	/// <summary>
	/// Reads gmid (field 1, int64) and count (field 2, int32), sending any other field to extension
	/// data, and returns a message even when the input is empty.
	/// </summary>
	private static object ReadGM_RestoreObject(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RestoreObject instance = new PBMessage.GM_RestoreObject();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RestoreObject)obj).gmid = reader.ReadInt64();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RestoreObject instance = new PBMessage.GM_RestoreObject();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RestoreObject)obj).count = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_RestoreObject instance = new PBMessage.GM_RestoreObject();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_RestoreObject)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_RestoreObject instance = new PBMessage.GM_RestoreObject();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// All three fields are written unconditionally, in the order result, gmid, count, matching
	/// field numbers 1–3.
	/// </summary>
	private static void WriteGM_RestoreObjectResult(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RestoreObjectResult))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_RestoreObjectResult), obj.GetType());
		int result = ((PBMessage.GM_RestoreObjectResult)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		long gmid = ((PBMessage.GM_RestoreObjectResult)obj).gmid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(gmid, writer);
		int count = ((PBMessage.GM_RestoreObjectResult)obj).count;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RestoreObjectResult)obj), writer);
	}

	/// <summary>
	/// Mirrors WriteGM_RestoreObjectResult: field 1 is read as int32, field 2 as int64 and field 3
	/// as int32. Any other field goes to extension data.
	/// </summary>
	private static object ReadGM_RestoreObjectResult(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RestoreObjectResult instance = new PBMessage.GM_RestoreObjectResult();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RestoreObjectResult)obj).result = reader.ReadInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RestoreObjectResult instance = new PBMessage.GM_RestoreObjectResult();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RestoreObjectResult)obj).gmid = reader.ReadInt64();
				continue;
			}
			if (num != 3)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RestoreObjectResult instance = new PBMessage.GM_RestoreObjectResult();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RestoreObjectResult)obj).count = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_RestoreObjectResult instance = new PBMessage.GM_RestoreObjectResult();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_RestoreObjectResult)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_RestoreObjectResult instance = new PBMessage.GM_RestoreObjectResult();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// m_Result is always written as field 1. userData is written as field 2 only when it is
	/// neither null nor empty.
	/// </summary>
	private static void WriteGM_Result(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_Result))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_Result), obj.GetType());
		int result = ((PBMessage.GM_Result)obj).m_Result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		String userData = ((PBMessage.GM_Result)obj).userData;
		// Unlike cdkey in WriteGM_RequestUseCDKey, an empty userData is skipped as well as a null
		// one, so "" and null produce identical bytes.
		if (userData == null)
			;
		else if (!(userData == ""))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(userData, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_Result)obj), writer);
	}

	/// <summary>
	/// Reads m_Result from field 1 and userData from field 2. Because the writer omits an empty
	/// userData, a message sent with "" arrives with whatever default GM_Result gives userData.
	/// </summary>
	private static object ReadGM_Result(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_Result instance = new PBMessage.GM_Result();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_Result)obj).m_Result = reader.ReadInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_Result instance = new PBMessage.GM_Result();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				PBMessage.GM_Result message = (PBMessage.GM_Result)obj;
				String text = reader.ReadString();
				if (text != null)
				{
					message.userData = text;
				}
				else
				{
					
				}
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_Result instance = new PBMessage.GM_Result();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_Result)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_Result instance = new PBMessage.GM_Result();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes the single result field as field 1, even when it is zero, followed by any stored
	/// extension data.
	/// </summary>
	private static void WriteGM_RetryReturn(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_RetryReturn))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_RetryReturn), obj.GetType());
		int result = ((PBMessage.GM_RetryReturn)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RetryReturn)obj), writer);
	}

	/// <summary>
	/// Reads result from field 1; every other field is kept as extension data.
	/// </summary>
	private static object ReadGM_RetryReturn(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_RetryReturn instance = new PBMessage.GM_RetryReturn();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_RetryReturn)obj).result = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_RetryReturn instance = new PBMessage.GM_RetryReturn();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_RetryReturn)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_RetryReturn instance = new PBMessage.GM_RetryReturn();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes rankcount as an unsigned varint in field 1, then each entry of rankinfo as its own
	/// field 2 record. rankcount is a separate field and is not derived from the list's length
	/// here.
	/// </summary>
	private static void WriteGM_Return3V3Info(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_Return3V3Info))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_Return3V3Info), obj.GetType());
		uint rankcount = ((PBMessage.GM_Return3V3Info)obj).rankcount;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(rankcount, writer);
		List<PBMessage.GM_3v3RankSingle> rankinfo = ((PBMessage.GM_Return3V3Info)obj).rankinfo;
		if (rankinfo == null)
			;
		else
		{
			// The enumerator is disposed in finally, so it is released even if writing an element
			// throws.
			List<PBMessage.GM_3v3RankSingle>.Enumerator enumerator = rankinfo.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PBMessage.GM_3v3RankSingle item = enumerator.Current;
					// Each element gets its own header, so a list of three entries produces three
					// field 2 records; a null list produces none.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					// StartSubItem opens a length-delimited region for the element, and EndSubItem
					// closes it and fixes up its length, so the two calls must stay paired around
					// the element write.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WriteGM_3v3RankSingle(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_Return3V3Info)obj), writer);
	}

	/// <summary>
	/// Reads rankcount from field 1 and gathers field 2 sub-messages into the rankinfo list; other
	/// fields go to extension data.
	/// </summary>
	private static object ReadGM_Return3V3Info(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_Return3V3Info instance = new PBMessage.GM_Return3V3Info();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_Return3V3Info)obj).rankcount = reader.ReadUInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_Return3V3Info instance = new PBMessage.GM_Return3V3Info();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				// Elements are added to the list currently held in rankinfo, after any entries it
				// already has; when rankinfo is null the elements go into a new local list.
				List<PBMessage.GM_3v3RankSingle> list = ((PBMessage.GM_Return3V3Info)obj).rankinfo;
				if (list == null)
					list = new List<PBMessage.GM_3v3RankSingle>();
				// The current field number is captured so TryReadFieldHeader can consume any
				// directly following headers with the same number. A run of adjacent elements is
				// then read in one pass; a later, non-adjacent field 2 re-enters this branch
				// through the outer loop.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBMessage.GM_3v3RankSingle> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the element reader create a fresh GM_3v3RankSingle for
					// each entry.
					PBMessage.GM_3v3RankSingle item = (PBMessage.GM_3v3RankSingle)ReadGM_3v3RankSingle(null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_Return3V3Info instance = new PBMessage.GM_Return3V3Info();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_Return3V3Info)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_Return3V3Info instance = new PBMessage.GM_Return3V3Info();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Always writes result as field 1, then each GM_PlayerReady in playerList as a
	/// length-delimited field 2 record built by WriteGM_PlayerReady.
	/// </summary>
	private static void WriteGM_ReturnGangFightJoin(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ReturnGangFightJoin))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnGangFightJoin), obj.GetType());
		int result = ((PBMessage.GM_ReturnGangFightJoin)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		List<PBMessage.GM_PlayerReady> playerList = ((PBMessage.GM_ReturnGangFightJoin)obj).playerList;
		if (playerList == null)
			;
		else
		{
			List<PBMessage.GM_PlayerReady>.Enumerator enumerator = playerList.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PBMessage.GM_PlayerReady item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WriteGM_PlayerReady(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnGangFightJoin)obj), writer);
	}

	/// <summary>
	/// Reads result from field 1 and collects field 2 entries through ReadGM_PlayerReady, using the
	/// same run-reading pattern as ReadGM_Return3V3Info.
	/// </summary>
	private static object ReadGM_ReturnGangFightJoin(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnGangFightJoin instance = new PBMessage.GM_ReturnGangFightJoin();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnGangFightJoin)obj).result = reader.ReadInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnGangFightJoin instance = new PBMessage.GM_ReturnGangFightJoin();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<PBMessage.GM_PlayerReady> list = ((PBMessage.GM_ReturnGangFightJoin)obj).playerList;
				if (list == null)
					list = new List<PBMessage.GM_PlayerReady>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBMessage.GM_PlayerReady> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_PlayerReady item = (PBMessage.GM_PlayerReady)ReadGM_PlayerReady(null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_ReturnGangFightJoin instance = new PBMessage.GM_ReturnGangFightJoin();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnGangFightJoin)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_ReturnGangFightJoin instance = new PBMessage.GM_ReturnGangFightJoin();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Always writes m_kindID as an unsigned varint in field 1, then each GM_Shop in m_shop as its
	/// own length-delimited field 2 record.
	/// </summary>
	private static void WriteGM_ReturnList(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ReturnList))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnList), obj.GetType());
		uint kindID = ((PBMessage.GM_ReturnList)obj).m_kindID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteUInt32(kindID, writer);
		List<PBMessage.GM_Shop> shops = ((PBMessage.GM_ReturnList)obj).m_shop;
		if (shops == null)
			;
		else
		{
			List<PBMessage.GM_Shop>.Enumerator enumerator = shops.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					PBMessage.GM_Shop item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					WriteGM_Shop(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnList)obj), writer);
	}

	/// <summary>
	/// Reads m_kindID from field 1 and collects GM_Shop sub-messages from field 2; unknown fields
	/// go to extension data.
	/// </summary>
	private static object ReadGM_ReturnList(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnList instance = new PBMessage.GM_ReturnList();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnList)obj).m_kindID = reader.ReadUInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnList instance = new PBMessage.GM_ReturnList();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<PBMessage.GM_Shop> list = ((PBMessage.GM_ReturnList)obj).m_shop;
				if (list == null)
					list = new List<PBMessage.GM_Shop>();
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<PBMessage.GM_Shop> target = list;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					PBMessage.GM_Shop item = (PBMessage.GM_Shop)ReadGM_Shop(null, reader);
					ProtoReader.EndSubItem(token, reader);
					target.Add(item);
				} while (reader.TryReadFieldHeader(fieldNumber));
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_ReturnList instance = new PBMessage.GM_ReturnList();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnList)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_ReturnList instance = new PBMessage.GM_ReturnList();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// result is always written. type is written only when non-zero. data is written unpacked, with
	/// one field 3 header per integer.
	/// </summary>
	private static void WriteGM_ReturnLover_Buy(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ReturnLover_Buy))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnLover_Buy), obj.GetType());
		int result = ((PBMessage.GM_ReturnLover_Buy)obj).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int type = ((PBMessage.GM_ReturnLover_Buy)obj).type;
		if (type != default(int))
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(type, writer);
		}
		List<int> data = ((PBMessage.GM_ReturnLover_Buy)obj).data;
		if (data == null)
			;
		else
		{
			List<int>.Enumerator enumerator = data.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					// For data = [1, 2] this emits 0x18 0x01 0x18 0x02; an empty or null list
					// emits no field 3 at all.
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnLover_Buy)obj), writer);
	}

	/// <summary>
	/// Reads result, type and the repeated integer data field. Field 3 is accepted in both packed
	/// and unpacked form, so it matches senders using either encoding.
	/// </summary>
	private static object ReadGM_ReturnLover_Buy(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnLover_Buy instance = new PBMessage.GM_ReturnLover_Buy();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnLover_Buy)obj).result = reader.ReadInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnLover_Buy instance = new PBMessage.GM_ReturnLover_Buy();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnLover_Buy)obj).type = reader.ReadInt32();
				continue;
			}
			if (num != 3)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnLover_Buy instance = new PBMessage.GM_ReturnLover_Buy();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				List<int> list = ((PBMessage.GM_ReturnLover_Buy)obj).data;
				if (list == null)
					list = new List<int>();
				// A varint wire type means one unpacked value per header, read while the following
				// headers keep the same field number. A String wire type means a packed block
				// holding several varints.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue returns true until the packed block's length is used up, so
					// every varint inside it is appended; an empty block adds nothing.
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_ReturnLover_Buy instance = new PBMessage.GM_ReturnLover_Buy();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnLover_Buy)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_ReturnLover_Buy instance = new PBMessage.GM_ReturnLover_Buy();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}

	/// <summary>
	/// Writes posx and posy as fields 1 and 2, even when zero. A negative value is encoded as a
	/// plain int32 varint, which takes ten bytes.
	/// </summary>
	private static void WriteGM_ReturnResetPos(object obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PBMessage.GM_ReturnResetPos))
			ThrowUnexpectedSubtype(typeof(PBMessage.GM_ReturnResetPos), obj.GetType());
		int posx = ((PBMessage.GM_ReturnResetPos)obj).posx;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(posx, writer);
		int posy = ((PBMessage.GM_ReturnResetPos)obj).posy;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(posy, writer);
		ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnResetPos)obj), writer);
	}

	/// <summary>
	/// Reads posx from field 1 and posy from field 2, keeping any other field as extension data,
	/// and returns a default instance when the input has no fields.
	/// </summary>
	private static object ReadGM_ReturnResetPos(object obj, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnResetPos instance = new PBMessage.GM_ReturnResetPos();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnResetPos)obj).posx = reader.ReadInt32();
				continue;
			}
			if (num != 2)
			{
				
			}
			else
			{
				if (obj == null)
				{
					PBMessage.GM_ReturnResetPos instance = new PBMessage.GM_ReturnResetPos();
					ProtoReader.NoteObject(instance, reader);
					obj = instance;
				}
				((PBMessage.GM_ReturnResetPos)obj).posy = reader.ReadInt32();
				continue;
			}
			if (obj == null)
			{
				PBMessage.GM_ReturnResetPos instance = new PBMessage.GM_ReturnResetPos();
				ProtoReader.NoteObject(instance, reader);
				obj = instance;
			}
			reader.AppendExtensionData((IExtensible)((PBMessage.GM_ReturnResetPos)obj));
		}
		if (obj == null)
		{
			PBMessage.GM_ReturnResetPos instance = new PBMessage.GM_ReturnResetPos();
			ProtoReader.NoteObject(instance, reader);
			obj = instance;
		}
		return obj;
	}
}
