/*
 * Protobuf-net read and write routines for the top-fight rank, request, result and player messages
 * and for the VIP vendor record messages, all static members of the partial PBMessageSerializer
 * type model. Each Write method checks the exact runtime type and emits every field as a tag
 * followed by its value. It wraps nested messages in StartSubItem/EndSubItem and finally re-emits
 * any stored unknown fields. Each Read method loops over field headers until the reader reports
 * the end of the current message, creating the target lazily and passing unhandled field numbers
 * to extension storage. Container messages call the matching inner routine for each list item, so
 * the outer routine must open the sub-item before calling it.
 */
using System;
using proto = global::ProtoBuf;

/// <summary>
/// ProtoBuf 序列化器(注意：这个类是自动生成的，不要手动修改)
/// </summary>
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes SM_TopFightRank as one field-1 entry per element of rankdata. A null list writes no
	/// entries, so on the wire it looks the same as an empty list.
	/// </summary>
	static void WriteSM_TopFightRank(object obj, global::ProtoBuf.ProtoWriter writer) {
		// The check compares the exact runtime type, so a subclass of SM_TopFightRank is rejected
		// as well as an unrelated type.
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightRank), obj.GetType());
		var message = (global::PBMessage.SM_TopFightRank)obj;
		var list = (message.rankdata);
		if (list == null) {
			
		} else {
			foreach (var item in list) {
				// Field 1 with the length-delimited String wire type gives the tag byte (1 << 3) |
				// 2 = 10. The tag is repeated before every element, which is how a non-packed
				// repeated message field is encoded.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// StartSubItem opens the length-prefixed scope for the nested message and
				// EndSubItem closes it after the inner writer returns. The two calls must always
				// be paired around the inner Write call.
				var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteSM_TopFightRankSingle(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Re-emits unknown fields that a previous Read stored on the message, so fields this
		// routine does not handle survive a read followed by a write.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// obj may be an existing instance to merge into, or null. When it is null, an instance is made
	/// at the first field or at the end, so the return value is never null.
	/// </summary>
	static object ReadSM_TopFightRank(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// ends the loop.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					// The instance is created only when a field actually arrives and is registered
					// with the reader through NoteObject before any of its children are read.
					if (obj == null) {
					global::PBMessage.SM_TopFightRank newObj = new global::PBMessage.SM_TopFightRank();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRank)obj;
					// When rankdata already holds a list, new entries are appended to it, so
					// reading into an existing object adds to its entries rather than replacing
					// them.
					var list = (message.rankdata);
					if (list == null) list = new global::System.Collections.Generic.List<global::PBMessage.SM_TopFightRankSingle>();
					// The do/while drains consecutive field-1 entries in one pass.
					// TryReadFieldHeader consumes the next header only if it carries this same
					// field number. Entries separated by other fields come back through case 1 on
					// a later pass.
					var fieldNumber = reader.FieldNumber;
					do {
					var target = (list);
					// StartSubItem reads the length prefix and limits the reader to it, so the
					// inner Read stops at the element's end. EndSubItem then returns the reader to
					// the outer message.
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null makes every element a fresh instance instead of merging into an
					// earlier one.
					var item = (global::PBMessage.SM_TopFightRankSingle)ReadSM_TopFightRankSingle(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					// continue goes straight back to the header loop and skips the unknown-field
					// block below the switch, which is only for numbers no case handles.
					continue;
				}
			}

		// Reached only for field numbers the switch does not handle. The object is created if
		// needed and the field is handed to AppendExtensionData, which keeps it for the Write
		// method to emit again.
		if (obj == null) {
			global::PBMessage.SM_TopFightRank newObj = new global::PBMessage.SM_TopFightRank();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightRank)obj);

		}
		// An input with no fields at all still yields a new instance here, so callers get an
		// object rather than null.
		if (obj == null) {
			global::PBMessage.SM_TopFightRank newObj = new global::PBMessage.SM_TopFightRank();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Same layout as WriteSM_TopFightRank, but rankdata holds GM_TopFightRankSingle items, each
	/// written by WriteGM_TopFightRankSingle inside its own sub-item.
	/// </summary>
	static void WriteSM_TopFightRankFull(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightRankFull)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightRankFull), obj.GetType());
		var message = (global::PBMessage.SM_TopFightRankFull)obj;
		var list = (message.rankdata);
		if (list == null) {
			
		} else {
			foreach (var item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteGM_TopFightRankSingle(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Mirrors ReadSM_TopFightRank for the Full message. Elements are built by
	/// ReadGM_TopFightRankSingle and collected from every field-1 entry.
	/// </summary>
	static object ReadSM_TopFightRankFull(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_TopFightRankFull newObj = new global::PBMessage.SM_TopFightRankFull();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRankFull)obj;
					var list = (message.rankdata);
					if (list == null) list = new global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle>();
					// Remembering the field number lets the inner loop keep taking elements only
					// while the next header repeats it.
					var fieldNumber = reader.FieldNumber;
					do {
					var target = (list);
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var item = (global::PBMessage.GM_TopFightRankSingle)ReadGM_TopFightRankSingle(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_TopFightRankFull newObj = new global::PBMessage.SM_TopFightRankFull();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightRankFull)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_TopFightRankFull newObj = new global::PBMessage.SM_TopFightRankFull();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes the two uint fields of one rank entry, both unconditionally, so a zero score still
	/// costs its tag plus one byte. Example: roleID 300 becomes tag 8, then the varint bytes 0xAC
	/// 0x02.
	/// </summary>
	static void WriteSM_TopFightRankSingle(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightRankSingle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightRankSingle), obj.GetType());
		var message = (global::PBMessage.SM_TopFightRankSingle)obj;
		{
			var value = (message.roleID);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.score);
			// Field 2 with the Variant wire type gives tag (2 << 3) | 0 = 16.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Reads one rank entry. Each case assigns one member, so if a field appears twice in the
	/// stream, the last value read wins.
	/// </summary>
	static object ReadSM_TopFightRankSingle(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_TopFightRankSingle newObj = new global::PBMessage.SM_TopFightRankSingle();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRankSingle)obj;
					{
						(message).roleID = reader.ReadUInt32();
					}
					continue;
				}
				case 2: {
					if (obj == null) {
					global::PBMessage.SM_TopFightRankSingle newObj = new global::PBMessage.SM_TopFightRankSingle();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRankSingle)obj;
					{
						(message).score = reader.ReadUInt32();
					}
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_TopFightRankSingle newObj = new global::PBMessage.SM_TopFightRankSingle();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightRankSingle)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_TopFightRankSingle newObj = new global::PBMessage.SM_TopFightRankSingle();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes the request's roleID as field 1 and serverID as field 2, both as varints even when
	/// zero.
	/// </summary>
	static void WriteSM_TopFightRequest(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightRequest), obj.GetType());
		var message = (global::PBMessage.SM_TopFightRequest)obj;
		{
			var value = (message.roleID);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.serverID);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Reads the request fields back. A field absent from the stream leaves that member untouched
	/// on the instance.
	/// </summary>
	static object ReadSM_TopFightRequest(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_TopFightRequest newObj = new global::PBMessage.SM_TopFightRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRequest)obj;
					{
						(message).roleID = reader.ReadUInt32();
					}
					continue;
				}
				case 2: {
					if (obj == null) {
					global::PBMessage.SM_TopFightRequest newObj = new global::PBMessage.SM_TopFightRequest();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightRequest)obj;
					{
						(message).serverID = reader.ReadUInt32();
					}
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_TopFightRequest newObj = new global::PBMessage.SM_TopFightRequest();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightRequest)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_TopFightRequest newObj = new global::PBMessage.SM_TopFightRequest();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes every players entry as repeated field 1, then usetime as field 2. The Read side
	/// accepts these fields in any order.
	/// </summary>
	static void WriteSM_TopFightResult(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightResult), obj.GetType());
		var message = (global::PBMessage.SM_TopFightResult)obj;
		var list = (message.players);
		if (list == null) {
			
		} else {
			foreach (var item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteSM_TopFightSinglePlayer(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			var value = (message.usetime);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Reads a fight result. players entries are gathered as in ReadSM_TopFightRank, and usetime
	/// may appear before, between or after them.
	/// </summary>
	static object ReadSM_TopFightResult(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_TopFightResult newObj = new global::PBMessage.SM_TopFightResult();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightResult)obj;
					var list = (message.players);
					if (list == null) list = new global::System.Collections.Generic.List<global::PBMessage.SM_TopFightSinglePlayer>();
					// Same draining loop as the rank list: consecutive field-1 player entries are
					// read in one pass, and any that arrive later are picked up on a later pass
					// through case 1.
					var fieldNumber = reader.FieldNumber;
					do {
					var target = (list);
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each player is decoded by ReadSM_TopFightSinglePlayer inside its own
					// length-limited scope.
					var item = (global::PBMessage.SM_TopFightSinglePlayer)ReadSM_TopFightSinglePlayer(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				case 2: {
					if (obj == null) {
					global::PBMessage.SM_TopFightResult newObj = new global::PBMessage.SM_TopFightResult();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightResult)obj;
					{
						(message).usetime = reader.ReadUInt32();
					}
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_TopFightResult newObj = new global::PBMessage.SM_TopFightResult();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightResult)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_TopFightResult newObj = new global::PBMessage.SM_TopFightResult();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes one player's twelve fields in field-number order. The numeric and boolean fields are
	/// always written. playerdata, playerlogdata and serverName are skipped when null, so a reader
	/// cannot tell null from never set.
	/// </summary>
	static void WriteSM_TopFightSinglePlayer(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_TopFightSinglePlayer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_TopFightSinglePlayer), obj.GetType());
		var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
		{
			var value = (message.roleID);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.pvplevel);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.oldrank);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.pvptimes);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			// Booleans are written as a varint 0 or 1 under tag (5 << 3) | 0 = 40.
			var value = (message.result);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
		}
		{
			var value = (message.playerdata);
			if (value == null) {
				
			} else {
				// Bytes use the length-delimited wire type: tag (6 << 3) | 2 = 50, then the array
				// length as a varint, then the raw bytes. An empty array still writes the tag and
				// a zero length.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteBytes(value, writer);
			}
		}
		{
			var value = (message.serverid);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteUInt32(value, writer);
		}
		{
			var value = (message.serverName);
			if (value == null) {
				
			} else {
				// The string goes out as UTF-8 under tag (8 << 3) | 2 = 66, with its byte length
				// as the prefix.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = (message.playerlogdata);
			if (value == null) {
				
			} else {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteBytes(value, writer);
			}
		}
		{
			var value = (message.isdrop);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
		}
		{
			// level and proffession use int32 varint encoding: values 0 to 127 take one byte,
			// while a negative value such as -1 is sign-extended and takes ten bytes.
			var value = (message.level);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		{
			var value = (message.proffession);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Reads a player record field by field. None of these fields is a list, so each case simply
	/// overwrites its member.
	/// </summary>
	static object ReadSM_TopFightSinglePlayer(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).roleID = reader.ReadUInt32();
					}
					continue;
				}
				case 2: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).pvplevel = reader.ReadUInt32();
					}
					continue;
				}
				case 3: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).oldrank = reader.ReadUInt32();
					}
					continue;
				}
				case 4: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).pvptimes = reader.ReadUInt32();
					}
					continue;
				}
				case 5: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).result = reader.ReadBoolean();
					}
					continue;
				}
				case 6: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						var target = (message);
						// The current array is passed to AppendBytes so that a second field-6
						// entry in the same message can be added to the bytes already read. The
						// result is stored only when it is non-null.
						var current = ((message).playerdata);
						var bytes = global::ProtoBuf.ProtoReader.AppendBytes(current, reader);
						if ((bytes != null)) target.playerdata = bytes;
					}
					continue;
				}
				case 7: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).serverid = reader.ReadUInt32();
					}
					continue;
				}
				case 8: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						var target = (message);
						// The null check keeps any existing serverName when ReadString returns no
						// text.
						var text = reader.ReadString();
						if ((text != null)) target.serverName = text;
					}
					continue;
				}
				case 9: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						var target = (message);
						// Same append-and-store pattern as playerdata, applied to field 9.
						var current = ((message).playerlogdata);
						var bytes = global::ProtoBuf.ProtoReader.AppendBytes(current, reader);
						if ((bytes != null)) target.playerlogdata = bytes;
					}
					continue;
				}
				case 10: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).isdrop = reader.ReadBoolean();
					}
					continue;
				}
				case 11: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).level = reader.ReadInt32();
					}
					continue;
				}
				case 12: {
					if (obj == null) {
					global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_TopFightSinglePlayer)obj;
					{
						(message).proffession = reader.ReadInt32();
					}
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_TopFightSinglePlayer)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_TopFightSinglePlayer newObj = new global::PBMessage.SM_TopFightSinglePlayer();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes count as field 1, always, even when 0. Then each record entry is written as a
	/// length-delimited field 2 through WriteSM_VIPVendorRecord.
	/// </summary>
	static void WriteSM_VIPVendorAllRecord(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_VIPVendorAllRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_VIPVendorAllRecord), obj.GetType());
		var message = (global::PBMessage.SM_VIPVendorAllRecord)obj;
		{
			var value = (message.count);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		// count is taken from the member as it stands; nothing here compares it with the number of
		// record entries written after it.
		var list = (message.@record);
		if (list == null) {
			
		} else {
			foreach (var item in list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				WriteSM_VIPVendorRecord(item, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}


	/// <summary>
	/// Reads the vendor summary. count and record entries may arrive in any order, and each record
	/// element is built by ReadSM_VIPVendorRecord inside its own sub-item.
	/// </summary>
	static object ReadSM_VIPVendorAllRecord(object obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num) {
				case 1: {
					if (obj == null) {
					global::PBMessage.SM_VIPVendorAllRecord newObj = new global::PBMessage.SM_VIPVendorAllRecord();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_VIPVendorAllRecord)obj;
					{
						(message).count = reader.ReadInt32();
					}
					continue;
				}
				case 2: {
					if (obj == null) {
					global::PBMessage.SM_VIPVendorAllRecord newObj = new global::PBMessage.SM_VIPVendorAllRecord();
					global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
					obj = newObj;
					}
					var message = (global::PBMessage.SM_VIPVendorAllRecord)obj;
					var list = (message.@record);
					if (list == null) list = new global::System.Collections.Generic.List<global::PBMessage.SM_VIPVendorRecord>();
					// As with the other lists, consecutive field-2 entries are read in one pass,
					// and later ones come back through case 2.
					var fieldNumber = reader.FieldNumber;
					do {
					var target = (list);
					var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var item = (global::PBMessage.SM_VIPVendorRecord)ReadSM_VIPVendorRecord(null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
					target.Add(item);
					} while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
			}

		if (obj == null) {
			global::PBMessage.SM_VIPVendorAllRecord newObj = new global::PBMessage.SM_VIPVendorAllRecord();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		reader.AppendExtensionData((global::PBMessage.SM_VIPVendorAllRecord)obj);

		}
		if (obj == null) {
			global::PBMessage.SM_VIPVendorAllRecord newObj = new global::PBMessage.SM_VIPVendorAllRecord();
			global::ProtoBuf.ProtoReader.NoteObject(newObj, reader);
			obj = newObj;
		}
		return obj;
	}


	/// <summary>
	/// Writes one vendor record. getobjectid is always written, gettime is skipped when null, and
	/// count is skipped when it is 0.
	/// </summary>
	static void WriteSM_VIPVendorRecord(object obj, global::ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(global::PBMessage.SM_VIPVendorRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.SM_VIPVendorRecord), obj.GetType());
		var message = (global::PBMessage.SM_VIPVendorRecord)obj;
		{
			var value = (message.getobjectid);
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
		}
		{
			var value = (message.gettime);
			if (value == null) {
				
			} else {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value, writer);
			}
		}
		{
			var value = (message.count);
			// Comparing with default(int) makes zero the implied value: count 5 writes tag 24 and
			// the byte 0x05, while count 0 writes nothing, and a reader then leaves that member as
			// it already was.
			if ((value) != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
			}
		}
		// Unknown fields kept from an earlier read are written after the known ones, as in every
		// other Write method here.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);


	}

}
