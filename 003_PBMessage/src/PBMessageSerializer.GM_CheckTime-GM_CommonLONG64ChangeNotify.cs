/*
 * Serializes and deserializes a set of protobuf-net message types inside a TypeModel, with one
 * Write and one Read method per message. Each Write method first checks that the object is exactly
 * the expected type. It then emits every mapped field under a fixed field number and wire type,
 * and finally appends any stored extension data. Each Read method loops over field headers until
 * the reader reports zero. It creates and registers the instance with NoteObject the first time it
 * is needed, dispatches on the field number, and keeps unmapped fields as extension data. An empty
 * input still yields a new, non-null instance.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Writes timet as field 1 and nowtick as field 2, both as varint int64. Both are written even
	/// when zero, so a default message still costs two header bytes plus two one-byte values.
	/// </summary>
	private static void WriteGM_CheckTime(object message, ProtoWriter writer)
	{
		// The comparison is on the exact runtime type, so a derived type is handed to
		// ThrowUnexpectedSubtype before any field is written. Its extra members are therefore
		// never silently dropped.
		if(message.GetType() != typeof(GM_CheckTime))
		{
			ThrowUnexpectedSubtype(typeof(GM_CheckTime), message.GetType());
		}
		long timet = ((GM_CheckTime)message).timet;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Int64 varints are written in two's complement, so a negative timet such as -1 takes ten
		// bytes, while 300 takes two.
		ProtoWriter.WriteInt64(timet, writer);
		long nowtick = ((GM_CheckTime)message).nowtick;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(nowtick, writer);
		// Re-emits fields that a previous read stored as extension data because their numbers had
		// no mapping. An object read and written again keeps those bytes.
		ProtoWriter.AppendExtensionData((GM_CheckTime)message, writer);
	}
	
	/// <summary>
	/// message is either an existing instance to merge into or null. Fields present on the wire
	/// overwrite its members, and absent fields leave them untouched.
	/// </summary>
	private static object ReadGM_CheckTime(object message, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. A
		// repeated field number is simply assigned again, so the last occurrence wins.
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num == 1)
			{
				GM_CheckTime obj;
				// The instance is created lazily inside each branch and registered with the reader
				// through NoteObject before any member is assigned. This same pattern repeats in
				// every branch below.
				if(message == null)
				{
					obj = new GM_CheckTime();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				((GM_CheckTime)message).timet = reader.ReadInt64();
			}
			else if(num == 2)
			{
				GM_CheckTime obj;
				if(message == null)
				{
					obj = new GM_CheckTime();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				((GM_CheckTime)message).nowtick = reader.ReadInt64();
			}
			else
			{
				GM_CheckTime obj;
				if(message == null)
				{
					obj = new GM_CheckTime();
					ProtoReader.NoteObject(obj, reader);
					message = obj;
				}
				// For a field number with no mapping, the field's bytes are stored on the object
				// instead of discarded, so the matching Write call can reproduce them.
				reader.AppendExtensionData((GM_CheckTime)message);
			}
		}
		// Reached when the input held no fields at all. This guarantees the caller never receives
		// null back.
		if(message == null)
		{
			GM_CheckTime obj = new GM_CheckTime();
			ProtoReader.NoteObject(obj, reader);
			message = obj;
		}
		return message;
	}
	
	/// <summary>
	/// Fields 1 and 2 are always written as varint int32. Field 3 is written as a length-prefixed
	/// string only when it is non-null.
	/// </summary>
	private static void WriteGM_ChooseArea(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_ChooseArea))
		{
			ThrowUnexpectedSubtype(typeof(GM_ChooseArea), message.GetType());
		}
		int m_Account = ((GM_ChooseArea)message).m_Account;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Account, writer);
		int m_AreaID = ((GM_ChooseArea)message).m_AreaID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_AreaID, writer);
		string m_RandStr = ((GM_ChooseArea)message).m_RandStr;
		// A null m_RandStr produces no bytes, while an empty string still writes a header and a
		// zero length. A reader can therefore tell "" apart from an absent field.
		if(m_RandStr != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(m_RandStr, writer);
		}
		ProtoWriter.AppendExtensionData((GM_ChooseArea)message, writer);
	}
	
	private static object ReadGM_ChooseArea(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			// The chain of inequality tests handles field 1 in the outermost else. For example,
			// header 3 passes num != 1 and num != 2, fails num != 3, and lands in the string
			// branch.
			if(num != 1)
			{
				if(num != 2)
				{
					if(num != 3)
					{
						GM_ChooseArea created;
						if(message == null)
						{
							created = new GM_ChooseArea();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((GM_ChooseArea)message);
					}
					else
					{
						GM_ChooseArea created;
						if(message == null)
						{
							created = new GM_ChooseArea();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						GM_ChooseArea target = (GM_ChooseArea)message;
						string text = reader.ReadString();
						// Only a non-null result replaces m_RandStr, so any value already on a
						// merged instance survives otherwise.
						if(text != null)
						{
							target.m_RandStr = text;
						}
					}
				}
				else
				{
					GM_ChooseArea created;
					if(message == null)
					{
						created = new GM_ChooseArea();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_ChooseArea)message).m_AreaID = reader.ReadInt32();
				}
			}
			else
			{
				GM_ChooseArea created;
				if(message == null)
				{
					created = new GM_ChooseArea();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_ChooseArea)message).m_Account = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_ChooseArea created = new GM_ChooseArea();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Writes fields in the order 1, 2, 3, 4: result, server address, password, port. Both strings
	/// are skipped when null, while the two ints are always written. The reader does not depend on
	/// this order.
	/// </summary>
	private static void WriteGM_ChooseAreaReturn(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_ChooseAreaReturn))
		{
			ThrowUnexpectedSubtype(typeof(GM_ChooseAreaReturn), message.GetType());
		}
		int m_Result = ((GM_ChooseAreaReturn)message).m_Result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_Result, writer);
		string m_ServerIP = ((GM_ChooseAreaReturn)message).m_ServerIP;
		if(m_ServerIP != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(m_ServerIP, writer);
		}
		string m_Password = ((GM_ChooseAreaReturn)message).m_Password;
		if(m_Password != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(m_Password, writer);
		}
		int m_PortNumber = ((GM_ChooseAreaReturn)message).m_PortNumber;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_PortNumber, writer);
		ProtoWriter.AppendExtensionData((GM_ChooseAreaReturn)message, writer);
	}
	
	private static object ReadGM_ChooseAreaReturn(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			// Nested dispatch again. Field 1 goes to the outer else, fields 2 and 3 to the string
			// branches, field 4 to the deepest else, and any other number becomes extension data.
			if(num != 1)
			{
				if(num != 2)
				{
					if(num != 3)
					{
						if(num != 4)
						{
							GM_ChooseAreaReturn created;
							if(message == null)
							{
								created = new GM_ChooseAreaReturn();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							reader.AppendExtensionData((GM_ChooseAreaReturn)message);
						}
						else
						{
							GM_ChooseAreaReturn created;
							if(message == null)
							{
								created = new GM_ChooseAreaReturn();
								ProtoReader.NoteObject(created, reader);
								message = created;
							}
							((GM_ChooseAreaReturn)message).m_PortNumber = reader.ReadInt32();
						}
					}
					else
					{
						GM_ChooseAreaReturn created;
						if(message == null)
						{
							created = new GM_ChooseAreaReturn();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						GM_ChooseAreaReturn target = (GM_ChooseAreaReturn)message;
						string text = reader.ReadString();
						// As with the server address below, a non-null string overwrites the
						// member and anything else leaves it unchanged.
						if(text != null)
						{
							target.m_Password = text;
						}
					}
				}
				else
				{
					GM_ChooseAreaReturn created;
					if(message == null)
					{
						created = new GM_ChooseAreaReturn();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					GM_ChooseAreaReturn target = (GM_ChooseAreaReturn)message;
					string text = reader.ReadString();
					if(text != null)
					{
						target.m_ServerIP = text;
					}
				}
			}
			else
			{
				GM_ChooseAreaReturn created;
				if(message == null)
				{
					created = new GM_ChooseAreaReturn();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_ChooseAreaReturn)message).m_Result = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_ChooseAreaReturn created = new GM_ChooseAreaReturn();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Writes roleID as an unpacked repeated int32. Each element gets its own field-1 header, so
	/// [5, 7] becomes header, 5, header, 7.
	/// </summary>
	private static void WriteGM_ClearPlayer(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_ClearPlayer))
		{
			ThrowUnexpectedSubtype(typeof(GM_ClearPlayer), message.GetType());
		}
		List<int> roleID = ((GM_ClearPlayer)message).roleID;
		// A null list and an empty list both produce no field-1 bytes, so the reader cannot
		// distinguish them.
		if(roleID != null)
		{
			List<int>.Enumerator enumerator = roleID.GetEnumerator();
			while(enumerator.MoveNext())
			{
				int current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(current, writer);
			}
		}
		ProtoWriter.AppendExtensionData((GM_ClearPlayer)message, writer);
	}
	
	private static object ReadGM_ClearPlayer(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			// New values are added after whatever the list already holds, so merging into an
			// existing message accumulates elements rather than replacing them.
			if(num == 1)
			{
				GM_ClearPlayer created;
				if(message == null)
				{
					created = new GM_ClearPlayer();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				List<int> list = ((GM_ClearPlayer)message).roleID;
				if(list == null)
				{
					list = new List<int>();
				}
				// A length-delimited wire type on a repeated scalar field means packed encoding.
				// StartSubItem limits reading to that block, HasSubValue reads varints until it is
				// exhausted, and EndSubItem returns to the outer message.
				if(reader.WireType == WireType.String)
				{
					SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
					while(ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(subItemToken, reader);
				}
				else
				{
					// This is the unpacked form. After one value, TryReadFieldHeader consumes only
					// a following header with the same number. For the input 1:5, 1:7, 2:x, it
					// adds 5 and 7, then stops and leaves field 2 for the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while(reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				GM_ClearPlayer created;
				if(message == null)
				{
					created = new GM_ClearPlayer();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				reader.AppendExtensionData((GM_ClearPlayer)message);
			}
		}
		if(message == null)
		{
			GM_ClearPlayer created = new GM_ClearPlayer();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Writes three int32 varints under fields 1 to 3. A negative int32 is sign-extended on the
	/// wire, so a result of -1 costs ten bytes rather than one.
	/// </summary>
	private static void WriteGM_ClimbResult(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_ClimbResult))
		{
			ThrowUnexpectedSubtype(typeof(GM_ClimbResult), message.GetType());
		}
		int result = ((GM_ClimbResult)message).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		int curfloor = ((GM_ClimbResult)message).curfloor;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(curfloor, writer);
		int nowpiece = ((GM_ClimbResult)message).nowpiece;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(nowpiece, writer);
		ProtoWriter.AppendExtensionData((GM_ClimbResult)message, writer);
	}
	
	/// <summary>
	/// Each of the three mapped numbers assigns one member directly. Any other number is stored as
	/// extension data, so unknown fields do not abort the read.
	/// </summary>
	private static object ReadGM_ClimbResult(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					if(num != 3)
					{
						GM_ClimbResult created;
						if(message == null)
						{
							created = new GM_ClimbResult();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((GM_ClimbResult)message);
					}
					else
					{
						GM_ClimbResult created;
						if(message == null)
						{
							created = new GM_ClimbResult();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						((GM_ClimbResult)message).nowpiece = reader.ReadInt32();
					}
				}
				else
				{
					GM_ClimbResult created;
					if(message == null)
					{
						created = new GM_ClimbResult();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_ClimbResult)message).curfloor = reader.ReadInt32();
				}
			}
			else
			{
				GM_ClimbResult created;
				if(message == null)
				{
					created = new GM_ClimbResult();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_ClimbResult)message).result = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_ClimbResult created = new GM_ClimbResult();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// The member NPCID goes out as field 1, objectID as field 2 and objectCount as field 3, all as
	/// varint int32 and all always written.
	/// </summary>
	private static void WriteGM_CommitObject(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_CommitObject))
		{
			ThrowUnexpectedSubtype(typeof(GM_CommitObject), message.GetType());
		}
		int npcId = ((GM_CommitObject)message).NPCID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(npcId, writer);
		int objectID = ((GM_CommitObject)message).objectID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(objectID, writer);
		int objectCount = ((GM_CommitObject)message).objectCount;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(objectCount, writer);
		ProtoWriter.AppendExtensionData((GM_CommitObject)message, writer);
	}
	
	/// <summary>
	/// The field-to-member mapping here must mirror WriteGM_CommitObject exactly. Swapping two
	/// numbers would make a round trip exchange the values of those members.
	/// </summary>
	private static object ReadGM_CommitObject(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					if(num != 3)
					{
						GM_CommitObject created;
						if(message == null)
						{
							created = new GM_CommitObject();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((GM_CommitObject)message);
					}
					else
					{
						GM_CommitObject created;
						if(message == null)
						{
							created = new GM_CommitObject();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						((GM_CommitObject)message).objectCount = reader.ReadInt32();
					}
				}
				else
				{
					GM_CommitObject created;
					if(message == null)
					{
						created = new GM_CommitObject();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_CommitObject)message).objectID = reader.ReadInt32();
				}
			}
			else
			{
				GM_CommitObject created;
				if(message == null)
				{
					created = new GM_CommitObject();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_CommitObject)message).NPCID = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_CommitObject created = new GM_CommitObject();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Field 1 is an Int64, while field 2 is an Int32. Both are varints on the wire, so the width
	/// difference lives only in how each side reads the value.
	/// </summary>
	private static void WriteGM_CommitTask(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_CommitTask))
		{
			ThrowUnexpectedSubtype(typeof(GM_CommitTask), message.GetType());
		}
		long m_gmid = ((GM_CommitTask)message).m_gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt64(m_gmid, writer);
		int m_object = ((GM_CommitTask)message).m_object;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(m_object, writer);
		ProtoWriter.AppendExtensionData((GM_CommitTask)message, writer);
	}
	
	private static object ReadGM_CommitTask(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					GM_CommitTask created;
					if(message == null)
					{
						created = new GM_CommitTask();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData((GM_CommitTask)message);
				}
				else
				{
					GM_CommitTask created;
					if(message == null)
					{
						created = new GM_CommitTask();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_CommitTask)message).m_object = reader.ReadInt32();
				}
			}
			else
			{
				GM_CommitTask created;
				if(message == null)
				{
					created = new GM_CommitTask();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_CommitTask)message).m_gmid = reader.ReadInt64();
			}
		}
		if(message == null)
		{
			GM_CommitTask created = new GM_CommitTask();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Two varint int32 fields, change_type as 1 and val as 2, written even when zero.
	/// </summary>
	private static void WriteGM_CommonChangeReturn(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_CommonChangeReturn))
		{
			ThrowUnexpectedSubtype(typeof(GM_CommonChangeReturn), message.GetType());
		}
		int change_type = ((GM_CommonChangeReturn)message).change_type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(change_type, writer);
		int val = ((GM_CommonChangeReturn)message).val;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		ProtoWriter.AppendExtensionData((GM_CommonChangeReturn)message, writer);
	}
	
	/// <summary>
	/// Fields arriving in either order are accepted, and a message carrying only field 2 leaves
	/// change_type at whatever the instance already held.
	/// </summary>
	private static object ReadGM_CommonChangeReturn(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					GM_CommonChangeReturn created;
					if(message == null)
					{
						created = new GM_CommonChangeReturn();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData((GM_CommonChangeReturn)message);
				}
				else
				{
					GM_CommonChangeReturn created;
					if(message == null)
					{
						created = new GM_CommonChangeReturn();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_CommonChangeReturn)message).val = reader.ReadInt32();
				}
			}
			else
			{
				GM_CommonChangeReturn created;
				if(message == null)
				{
					created = new GM_CommonChangeReturn();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_CommonChangeReturn)message).change_type = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_CommonChangeReturn created = new GM_CommonChangeReturn();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Field 1 is a varint int32. The float value in field 2 uses Fixed32, so it always takes four
	/// bytes after its header whatever the value, for example 0.5f or 1e30f.
	/// </summary>
	private static void WriteGM_CommonfloatChangeNotify(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_CommonfloatChangeNotify))
		{
			ThrowUnexpectedSubtype(typeof(GM_CommonfloatChangeNotify), message.GetType());
		}
		int property = ((GM_CommonfloatChangeNotify)message).property;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(property, writer);
		float value = ((GM_CommonfloatChangeNotify)message).value;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
		ProtoWriter.WriteSingle(value, writer);
		ProtoWriter.AppendExtensionData((GM_CommonfloatChangeNotify)message, writer);
	}
	
	private static object ReadGM_CommonfloatChangeNotify(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					GM_CommonfloatChangeNotify created;
					if(message == null)
					{
						created = new GM_CommonfloatChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData((GM_CommonfloatChangeNotify)message);
				}
				else
				{
					GM_CommonfloatChangeNotify created;
					if(message == null)
					{
						created = new GM_CommonfloatChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_CommonfloatChangeNotify)message).value = reader.ReadSingle();
				}
			}
			else
			{
				GM_CommonfloatChangeNotify created;
				if(message == null)
				{
					created = new GM_CommonfloatChangeNotify();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_CommonfloatChangeNotify)message).property = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_CommonfloatChangeNotify created = new GM_CommonfloatChangeNotify();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Same layout as the float variant except that field 2 is a varint int32, so small values such
	/// as 3 take one byte instead of four.
	/// </summary>
	private static void WriteGM_Commonint32ChangeNotify(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_Commonint32ChangeNotify))
		{
			ThrowUnexpectedSubtype(typeof(GM_Commonint32ChangeNotify), message.GetType());
		}
		int property = ((GM_Commonint32ChangeNotify)message).property;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(property, writer);
		int value = ((GM_Commonint32ChangeNotify)message).value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(value, writer);
		ProtoWriter.AppendExtensionData((GM_Commonint32ChangeNotify)message, writer);
	}
	
	private static object ReadGM_Commonint32ChangeNotify(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					GM_Commonint32ChangeNotify created;
					if(message == null)
					{
						created = new GM_Commonint32ChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData((GM_Commonint32ChangeNotify)message);
				}
				else
				{
					GM_Commonint32ChangeNotify created;
					if(message == null)
					{
						created = new GM_Commonint32ChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_Commonint32ChangeNotify)message).value = reader.ReadInt32();
				}
			}
			else
			{
				GM_Commonint32ChangeNotify created;
				if(message == null)
				{
					created = new GM_Commonint32ChangeNotify();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_Commonint32ChangeNotify)message).property = reader.ReadInt32();
			}
		}
		if(message == null)
		{
			GM_Commonint32ChangeNotify created = new GM_Commonint32ChangeNotify();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
	
	/// <summary>
	/// Field 1 is a varint int32 and field 2 is a varint int64. Values outside the int32 range,
	/// such as 5000000000, are written in full.
	/// </summary>
	private static void WriteGM_CommonLONG64ChangeNotify(object message, ProtoWriter writer)
	{
		if(message.GetType() != typeof(GM_CommonLONG64ChangeNotify))
		{
			ThrowUnexpectedSubtype(typeof(GM_CommonLONG64ChangeNotify), message.GetType());
		}
		int property = ((GM_CommonLONG64ChangeNotify)message).property;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(property, writer);
		long value = ((GM_CommonLONG64ChangeNotify)message).value;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt64(value, writer);
		ProtoWriter.AppendExtensionData((GM_CommonLONG64ChangeNotify)message, writer);
	}
	
	private static object ReadGM_CommonLONG64ChangeNotify(object message, ProtoReader reader)
	{
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		{
			if(num != 1)
			{
				if(num != 2)
				{
					GM_CommonLONG64ChangeNotify created;
					if(message == null)
					{
						created = new GM_CommonLONG64ChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					reader.AppendExtensionData((GM_CommonLONG64ChangeNotify)message);
				}
				else
				{
					GM_CommonLONG64ChangeNotify created;
					if(message == null)
					{
						created = new GM_CommonLONG64ChangeNotify();
						ProtoReader.NoteObject(created, reader);
						message = created;
					}
					((GM_CommonLONG64ChangeNotify)message).value = reader.ReadInt64();
				}
			}
			else
			{
				GM_CommonLONG64ChangeNotify created;
				if(message == null)
				{
					created = new GM_CommonLONG64ChangeNotify();
					ProtoReader.NoteObject(created, reader);
					message = created;
				}
				((GM_CommonLONG64ChangeNotify)message).property = reader.ReadInt32();
			}
		}
		// As in every reader here, an input with no fields still returns a freshly created and
		// registered instance.
		if(message == null)
		{
			GM_CommonLONG64ChangeNotify created = new GM_CommonLONG64ChangeNotify();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
}
