/*
 * Hand-written protobuf-net routines that turn several PBMessage classes into protocol buffer
 * bytes and back, as part of a TypeModel. Each Write method first checks that the object's runtime
 * type matches its class exactly. It then writes known fields in ascending field-number order and
 * uses a nested writer inside a sub-item for each element of a repeated message field. It ends by
 * appending any stored extension data. Each Read method loops over field headers, creates its
 * target message the first time one is needed, fills in known fields and keeps unknown ones as
 * extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

/// <summary>
/// Precompiled serializer for PBMessage types
/// </summary>
public sealed partial class PBMessageSerializer : TypeModel {
	
	/// <summary>
	/// Decodes a GM_BookmarkAllRecord: field 1 is record_count, field 2 is the repeated int
	/// pagenum, and any other field number is kept as extension data. When `a` is non-null, the
	/// fields are read into that existing instance instead of a new one.
	/// </summary>
	private static object ReadGM_BookmarkAllRecord(object a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// The message is created lazily. NoteObject registers the new instance with
					// the reader before any field is assigned, and the same three steps appear in
					// every branch.
					if (a == null)
					{
						PBMessage.GM_BookmarkAllRecord message = new PBMessage.GM_BookmarkAllRecord();
						ProtoReader.NoteObject(message, b);
						a = message;
					}
					// Unknown fields are kept instead of skipped, so a Write method that calls
					// AppendExtensionData can emit them again.
					b.AppendExtensionData(a as PBMessage.GM_BookmarkAllRecord);
				}
				else
				{
					if (a == null)
					{
						PBMessage.GM_BookmarkAllRecord message = new PBMessage.GM_BookmarkAllRecord();
						ProtoReader.NoteObject(message, b);
						a = message;
					}
					// Starts from the list already on the message, so values read here follow any
					// elements it held before.
					List<int> list = (a as PBMessage.GM_BookmarkAllRecord).pagenum;
					if (list == null)
					{
						list = new List<int>();
					}
					// Repeated ints arrive in one of two encodings. Unpacked values look like
					// header, 3, header, 5, with one header per element. Packed values use
					// WireType.String and look like header, length 2, 3, 5, with every varint in
					// one length-delimited block.
					if (b.WireType != WireType.String)
					{
						// Saves the field number so that TryReadFieldHeader consumes the next
						// header only if it belongs to the same field; a different header is left
						// for the outer loop.
						int fieldNumber = b.FieldNumber;
						do
						{
							list.Add(b.ReadInt32());
						}
						while (b.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						List<int> list2 = list;
						// StartSubItem limits reading to the block's length prefix, and
						// HasSubValue turns false once the block is used up. EndSubItem must
						// receive this token to restore the outer reading position.
						SubItemToken token = ProtoReader.StartSubItem(b);
						while (ProtoReader.HasSubValue(WireType.Variant, b))
						{
							list2.Add(b.ReadInt32());
						}
						ProtoReader.EndSubItem(token, b);
					}
				}
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BookmarkAllRecord message = new PBMessage.GM_BookmarkAllRecord();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BookmarkAllRecord).record_count = b.ReadInt32();
			}
		}
		// With empty input the loop never runs, so a default instance is returned instead of null;
		// the other Read methods end the same way.
		if (a == null)
		{
			PBMessage.GM_BookmarkAllRecord message = new PBMessage.GM_BookmarkAllRecord();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BookmarkRemove as field 2 only, and writes it even when pagenum is 0. A
	/// subclass instance is rejected by ThrowUnexpectedSubtype because the check compares exact
	/// types.
	/// </summary>
	private static void WriteGM_BookmarkRemove(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BookmarkRemove))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BookmarkRemove), a.GetType());
		}
		int pagenum = (a as PBMessage.GM_BookmarkRemove).pagenum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(pagenum, b);
		// Extension data goes after the known fields, so unknown fields picked up on read are
		// written out again.
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BookmarkRemove, b);
	}

	/// <summary>
	/// Decodes a GM_BookmarkRemove. Only field 2 is known, so a field 1 in the input goes to
	/// extension data like any other unknown number.
	/// </summary>
	private static object ReadGM_BookmarkRemove(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 2)
			{
				if (a == null)
				{
					PBMessage.GM_BookmarkRemove message = new PBMessage.GM_BookmarkRemove();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				b.AppendExtensionData(a as PBMessage.GM_BookmarkRemove);
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BookmarkRemove message = new PBMessage.GM_BookmarkRemove();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BookmarkRemove).pagenum = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BookmarkRemove message = new PBMessage.GM_BookmarkRemove();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BookmarkRequest as field 1, roleId, written as a varint even when it is 0.
	/// </summary>
	private static void WriteGM_BookmarkRequest(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BookmarkRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BookmarkRequest), a.GetType());
		}
		int roleId = (a as PBMessage.GM_BookmarkRequest).roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(roleId, b);
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BookmarkRequest, b);
	}

	/// <summary>
	/// Decodes a GM_BookmarkRequest: field 1 fills roleId and every other field goes to extension
	/// data.
	/// </summary>
	private static object ReadGM_BookmarkRequest(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					PBMessage.GM_BookmarkRequest message = new PBMessage.GM_BookmarkRequest();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				b.AppendExtensionData(a as PBMessage.GM_BookmarkRequest);
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BookmarkRequest message = new PBMessage.GM_BookmarkRequest();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BookmarkRequest).roleId = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BookmarkRequest message = new PBMessage.GM_BookmarkRequest();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BossFightInfoReturn in field order 1 to 7. Fields 1, 5 and 6 are written even
	/// when they are 0. Fields 3, 4 and 7 are left out when they are 0, so the reader leaves those
	/// members as they were.
	/// </summary>
	private static void WriteGM_BossFightInfoReturn(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BossFightInfoReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BossFightInfoReturn), a.GetType());
		}
		int ranklevel = (a as PBMessage.GM_BossFightInfoReturn).ranklevel;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(ranklevel, b);
		List<PBMessage.GM_RankInfoSingle> rankinfo = (a as PBMessage.GM_BossFightInfoReturn).rankinfo;
		// A null list and an empty list both write nothing. Otherwise each element gets its own
		// field-2 header as a length-delimited message, and the elements are not packed.
		if (rankinfo != null)
		{
			List<PBMessage.GM_RankInfoSingle>.Enumerator enumerator = rankinfo.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_RankInfoSingle current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				// StartSubItem and EndSubItem bracket the nested message so that its length prefix
				// can be written. WriteGM_RankInfoSingle writes only the element's body inside
				// them.
				SubItemToken token = ProtoWriter.StartSubItem(current, b);
				WriteGM_RankInfoSingle(current, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		int myselfrank = (a as PBMessage.GM_BossFightInfoReturn).myselfrank;
		// A value of 0 writes no bytes for field 3. For example, myselfrank 0 adds nothing, while
		// myselfrank 12 adds a header and a one-byte varint.
		if (myselfrank != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(myselfrank, b);
		}
		int myselfscore = (a as PBMessage.GM_BossFightInfoReturn).myselfscore;
		if (myselfscore != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(myselfscore, b);
		}
		int count = (a as PBMessage.GM_BossFightInfoReturn).count;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(count, b);
		int rankcount = (a as PBMessage.GM_BossFightInfoReturn).rankcount;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(rankcount, b);
		int lasttime = (a as PBMessage.GM_BossFightInfoReturn).lasttime;
		if (lasttime != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(lasttime, b);
		}
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BossFightInfoReturn, b);
	}

	/// <summary>
	/// Decodes a GM_BossFightInfoReturn. The nested if chain sends field numbers 1 to 7 to their
	/// members and any other number to extension data.
	/// </summary>
	private static object ReadGM_BossFightInfoReturn(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (a == null)
										{
											PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
											ProtoReader.NoteObject(message, b);
											a = message;
										}
										b.AppendExtensionData(a as PBMessage.GM_BossFightInfoReturn);
									}
									else
									{
										if (a == null)
										{
											PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
											ProtoReader.NoteObject(message, b);
											a = message;
										}
										(a as PBMessage.GM_BossFightInfoReturn).lasttime = b.ReadInt32();
									}
								}
								else
								{
									if (a == null)
									{
										PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
										ProtoReader.NoteObject(message, b);
										a = message;
									}
									(a as PBMessage.GM_BossFightInfoReturn).rankcount = b.ReadInt32();
								}
							}
							else
							{
								if (a == null)
								{
									PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
									ProtoReader.NoteObject(message, b);
									a = message;
								}
								(a as PBMessage.GM_BossFightInfoReturn).count = b.ReadInt32();
							}
						}
						else
						{
							if (a == null)
							{
								PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
								ProtoReader.NoteObject(message, b);
								a = message;
							}
							(a as PBMessage.GM_BossFightInfoReturn).myselfscore = b.ReadInt32();
						}
					}
					else
					{
						if (a == null)
						{
							PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
							ProtoReader.NoteObject(message, b);
							a = message;
						}
						(a as PBMessage.GM_BossFightInfoReturn).myselfrank = b.ReadInt32();
					}
				}
				else
				{
					if (a == null)
					{
						PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
						ProtoReader.NoteObject(message, b);
						a = message;
					}
					List<PBMessage.GM_RankInfoSingle> list = (a as PBMessage.GM_BossFightInfoReturn).rankinfo;
					if (list == null)
					{
						list = new List<PBMessage.GM_RankInfoSingle>();
					}
					// Field 2 holds one length-delimited message per element. The do/while keeps
					// reading elements for as long as the next header is again field 2.
					int fieldNumber = b.FieldNumber;
					do
					{
						List<PBMessage.GM_RankInfoSingle> list2 = list;
						SubItemToken token = ProtoReader.StartSubItem(b);
						// Passing null makes ReadGM_RankInfoSingle create a new element for each
						// entry. Its field loop stops at the sub-item's end, so it cannot read
						// into the next element.
						PBMessage.GM_RankInfoSingle item = (PBMessage.GM_RankInfoSingle)ReadGM_RankInfoSingle(null, b);
						ProtoReader.EndSubItem(token, b);
						list2.Add(item);
					}
					while (b.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BossFightInfoReturn).ranklevel = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BossFightInfoReturn message = new PBMessage.GM_BossFightInfoReturn();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BossFightRelive as a single varint field 1, result, written even when it is 0.
	/// </summary>
	private static void WriteGM_BossFightRelive(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BossFightRelive))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BossFightRelive), a.GetType());
		}
		int result = (a as PBMessage.GM_BossFightRelive).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(result, b);
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BossFightRelive, b);
	}

	/// <summary>
	/// Decodes a GM_BossFightRelive: field 1 fills result and every other field goes to extension
	/// data.
	/// </summary>
	private static object ReadGM_BossFightRelive(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					PBMessage.GM_BossFightRelive message = new PBMessage.GM_BossFightRelive();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				b.AppendExtensionData(a as PBMessage.GM_BossFightRelive);
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BossFightRelive message = new PBMessage.GM_BossFightRelive();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BossFightRelive).result = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BossFightRelive message = new PBMessage.GM_BossFightRelive();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BossFightRequest as a single varint field 1, level, written even when it is 0.
	/// </summary>
	private static void WriteGM_BossFightRequest(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BossFightRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BossFightRequest), a.GetType());
		}
		int level = (a as PBMessage.GM_BossFightRequest).level;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(level, b);
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BossFightRequest, b);
	}

	/// <summary>
	/// Decodes a GM_BossFightRequest: field 1 fills level and every other field goes to extension
	/// data.
	/// </summary>
	private static object ReadGM_BossFightRequest(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					PBMessage.GM_BossFightRequest message = new PBMessage.GM_BossFightRequest();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				b.AppendExtensionData(a as PBMessage.GM_BossFightRequest);
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BossFightRequest message = new PBMessage.GM_BossFightRequest();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BossFightRequest).level = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BossFightRequest message = new PBMessage.GM_BossFightRequest();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BossFightReturn as a single varint field 1, result, written even when it is 0.
	/// </summary>
	private static void WriteGM_BossFightReturn(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BossFightReturn))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BossFightReturn), a.GetType());
		}
		int result = (a as PBMessage.GM_BossFightReturn).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(result, b);
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BossFightReturn, b);
	}

	/// <summary>
	/// Decodes a GM_BossFightReturn: field 1 fills result and every other field goes to extension
	/// data.
	/// </summary>
	private static object ReadGM_BossFightReturn(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					PBMessage.GM_BossFightReturn message = new PBMessage.GM_BossFightReturn();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				b.AppendExtensionData(a as PBMessage.GM_BossFightReturn);
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BossFightReturn message = new PBMessage.GM_BossFightReturn();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BossFightReturn).result = b.ReadInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BossFightReturn message = new PBMessage.GM_BossFightReturn();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_BroadCast. roleID, action and teamid (fields 1 to 3) are written even when they
	/// are 0. fbid and hardlevel (fields 4 and 5) are written only when they are non-zero.
	/// newplayerinfo is written as repeated nested messages under field 6.
	/// </summary>
	private static void WriteGM_BroadCast(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_BroadCast))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_BroadCast), a.GetType());
		}
		uint roleID = (a as PBMessage.GM_BroadCast).roleID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		// WriteUInt32 uses a varint, so small values take one byte. For example, 300 takes two
		// bytes and the largest uint takes five.
		ProtoWriter.WriteUInt32(roleID, b);
		uint action = (a as PBMessage.GM_BroadCast).action;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteUInt32(action, b);
		uint teamid = (a as PBMessage.GM_BroadCast).teamid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteUInt32(teamid, b);
		uint fbid = (a as PBMessage.GM_BroadCast).fbid;
		// A value of 0u writes nothing, so a reader leaves fbid unchanged.
		if (fbid != 0u)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteUInt32(fbid, b);
		}
		uint hardlevel = (a as PBMessage.GM_BroadCast).hardlevel;
		if (hardlevel != 0u)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteUInt32(hardlevel, b);
		}
		List<PBMessage.GM_TeamPlayerInfo> newplayerinfo = (a as PBMessage.GM_BroadCast).newplayerinfo;
		if (newplayerinfo != null)
		{
			List<PBMessage.GM_TeamPlayerInfo>.Enumerator enumerator = newplayerinfo.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_TeamPlayerInfo current = enumerator.Current;
				// Each player entry gets its own field-6 header, with its body written by
				// WriteGM_TeamPlayerInfo inside a sub-item.
				ProtoWriter.WriteFieldHeader(6, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(current, b);
				WriteGM_TeamPlayerInfo(current, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_BroadCast, b);
	}

	/// <summary>
	/// Decodes a GM_BroadCast. Fields 1 to 5 are read with ReadUInt32 to match the writer's
	/// unsigned varints, field 6 holds player entries and any other number goes to extension data.
	/// </summary>
	private static object ReadGM_BroadCast(object a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (a == null)
									{
										PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
										ProtoReader.NoteObject(message, b);
										a = message;
									}
									b.AppendExtensionData(a as PBMessage.GM_BroadCast);
								}
								else
								{
									if (a == null)
									{
										PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
										ProtoReader.NoteObject(message, b);
										a = message;
									}
									List<PBMessage.GM_TeamPlayerInfo> list = (a as PBMessage.GM_BroadCast).newplayerinfo;
									if (list == null)
									{
										list = new List<PBMessage.GM_TeamPlayerInfo>();
									}
									// Reads consecutive field-6 entries in one pass. Each entry is
									// decoded into a new GM_TeamPlayerInfo within its own sub-item
									// bounds.
									int fieldNumber = b.FieldNumber;
									do
									{
										List<PBMessage.GM_TeamPlayerInfo> list2 = list;
										SubItemToken token = ProtoReader.StartSubItem(b);
										PBMessage.GM_TeamPlayerInfo item = (PBMessage.GM_TeamPlayerInfo)ReadGM_TeamPlayerInfo(null, b);
										ProtoReader.EndSubItem(token, b);
										list2.Add(item);
									}
									while (b.TryReadFieldHeader(fieldNumber));
								}
							}
							else
							{
								if (a == null)
								{
									PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
									ProtoReader.NoteObject(message, b);
									a = message;
								}
								(a as PBMessage.GM_BroadCast).hardlevel = b.ReadUInt32();
							}
						}
						else
						{
							if (a == null)
							{
								PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
								ProtoReader.NoteObject(message, b);
								a = message;
							}
							(a as PBMessage.GM_BroadCast).fbid = b.ReadUInt32();
						}
					}
					else
					{
						if (a == null)
						{
							PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
							ProtoReader.NoteObject(message, b);
							a = message;
						}
						(a as PBMessage.GM_BroadCast).teamid = b.ReadUInt32();
					}
				}
				else
				{
					if (a == null)
					{
						PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
						ProtoReader.NoteObject(message, b);
						a = message;
					}
					(a as PBMessage.GM_BroadCast).action = b.ReadUInt32();
				}
			}
			else
			{
				if (a == null)
				{
					PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
					ProtoReader.NoteObject(message, b);
					a = message;
				}
				(a as PBMessage.GM_BroadCast).roleID = b.ReadUInt32();
			}
		}
		if (a == null)
		{
			PBMessage.GM_BroadCast message = new PBMessage.GM_BroadCast();
			ProtoReader.NoteObject(message, b);
			a = message;
		}
		return a;
	}

	/// <summary>
	/// Encodes a GM_Buff using field numbers 1 to 6 and then 8 to 12; field number 7 is never
	/// written. Only buffId is written when it is 0; every other field is left out at its zero
	/// value.
	/// </summary>
	private static void WriteGM_Buff(object a, ProtoWriter b)
	{
		if (a.GetType() != typeof(PBMessage.GM_Buff))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Buff), a.GetType());
		}
		int buffId = (a as PBMessage.GM_Buff).buffId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(buffId, b);
		float existTime = (a as PBMessage.GM_Buff).existTime;
		// The float fields use Fixed32, always 4 bytes, through WriteSingle. Because -0f compares
		// equal to 0f, negative zero is left out like zero. NaN compares unequal to 0f, so it is
		// written.
		if (existTime != 0f)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(existTime, b);
		}
		int repeat_times = (a as PBMessage.GM_Buff).repeat_times;
		if (repeat_times != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(repeat_times, b);
		}
		uint roleID = (a as PBMessage.GM_Buff).roleID;
		if (roleID != 0u)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteUInt32(roleID, b);
		}
		uint roleType = (a as PBMessage.GM_Buff).roleType;
		if (roleType != 0u)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteUInt32(roleType, b);
		}
		uint skillid = (a as PBMessage.GM_Buff).skillid;
		if (skillid != 0u)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteUInt32(skillid, b);
		}
		float posX = (a as PBMessage.GM_Buff).posX;
		if (posX != 0f)
		{
			// posX and posZ are fields 8 and 9, and vecX and vecZ are fields 10 and 11. Each is
			// skipped independently, so a position of (0, 5) writes only field 9.
			ProtoWriter.WriteFieldHeader(8, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(posX, b);
		}
		float posZ = (a as PBMessage.GM_Buff).posZ;
		if (posZ != 0f)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(posZ, b);
		}
		float vecX = (a as PBMessage.GM_Buff).vecX;
		if (vecX != 0f)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(vecX, b);
		}
		float vecZ = (a as PBMessage.GM_Buff).vecZ;
		if (vecZ != 0f)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Fixed32, b);
			ProtoWriter.WriteSingle(vecZ, b);
		}
		// time is a 64-bit varint. Small positive values stay short, but any negative value takes
		// ten bytes because WriteInt64 does not use zigzag encoding.
		long time = (a as PBMessage.GM_Buff).time;
		if (time != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
			ProtoWriter.WriteInt64(time, b);
		}
		// Extension data is appended last, after field 12, so unknown fields stored on the message
		// are written back out.
		ProtoWriter.AppendExtensionData(a as PBMessage.GM_Buff, b);
	}
}
