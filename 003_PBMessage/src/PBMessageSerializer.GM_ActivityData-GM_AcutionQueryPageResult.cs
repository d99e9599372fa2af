/*
 * Encodes and decodes seven activity and auction message types in protobuf wire format, with one
 * static Write and Read pair per type inside a TypeModel subclass. Each Write method checks the
 * exact runtime type, writes every field as a numbered header followed by its value, wraps child
 * messages in StartSubItem and EndSubItem, and ends by appending stored unknown fields. Each Read
 * method loops over field headers until the reader reports none are left. It creates its object
 * when the first field arrives, and returns an empty instance when the message has no fields. List
 * messages call the element type's Write or Read routine on the same writer or reader, so each
 * nested call must sit between its header and the matching sub-item start and end.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes the body of a GM_ActivityData; the caller supplies any length prefix around it, as
	/// WriteGM_ActivityDataList does. Integer fields 1-4, 7, 8, 11 and 13 are written even when
	/// zero, so a default object still produces all eight headers.
	/// </summary>
	private static void WriteGM_ActivityData(object obj, ProtoWriter writer) {
		// The exact type comparison rejects a subclass instance instead of writing only its
		// base-class fields.
		if (obj.GetType() != typeof(GM_ActivityData))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ActivityData), obj.GetType());
		int activityid = ((GM_ActivityData) obj).activityid;
		// The tag byte is the field number shifted left three bits, ORed with the wire type. Field
		// 1 as a varint gives 0x08, and field 4 gives 0x20.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Under the protobuf int32 varint rule, a negative value takes ten bytes, while a value
		// such as 5 takes one.
		ProtoWriter.WriteInt32(activityid, writer);
		int isactivity = ((GM_ActivityData) obj).isactivity;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(isactivity, writer);
		int activityType = ((GM_ActivityData) obj).activity_type;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(activityType, writer);
		int level = ((GM_ActivityData) obj).level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		string rules = ((GM_ActivityData) obj).rules;
		// A null string is skipped entirely, so a reader sees the field as absent and leaves that
		// member as it was.
		if (rules != null) {
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(rules, writer);
		}
		string describe = ((GM_ActivityData) obj).describe;
		if (describe != null) {
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(describe, writer);
		}
		int times = ((GM_ActivityData) obj).times;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
		ProtoWriter.WriteInt32(times, writer);
		int jointimes = ((GM_ActivityData) obj).jointimes;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
		ProtoWriter.WriteInt32(jointimes, writer);
		string name = ((GM_ActivityData) obj).name;
		if (name != null) {
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		string strtime = ((GM_ActivityData) obj).strtime;
		if (strtime != null) {
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(strtime, writer);
		}
		int isEver = ((GM_ActivityData) obj).isEver;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
		ProtoWriter.WriteInt32(isEver, writer);
		// Each element gets its own field-12 header with the length-delimited wire type (tag
		// 0x62), so the list is written repeated rather than packed. A null or empty list writes
		// nothing.
		List<GM_TimeLimit> timelist = ((GM_ActivityData) obj).timelist;
		if (timelist != null) {
			List<GM_TimeLimit> items = timelist;
			for (int index=0; index<items.Count; ++index) {
				GM_TimeLimit item = (GM_TimeLimit) items[index];
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				// StartSubItem reserves the length prefix, and EndSubItem fills it in once the
				// nested body is written. The token links the two calls, so they must stay
				// balanced around the element write.
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WriteGM_TimeLimit(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		int buttontype = ((GM_ActivityData) obj).buttontype;
		ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
		ProtoWriter.WriteInt32(buttontype, writer);
		// Unknown fields captured by an earlier read are appended after the known ones, so a
		// message can pass through this code without losing fields it does not define.
		ProtoWriter.AppendExtensionData((IExtensible) (GM_ActivityData) obj, writer);
	}
	
	/// <summary>
	/// Reads fields into obj, or into a new GM_ActivityData when obj is null. ReadFieldHeader
	/// returns 0 at the end of the current message or sub-item, which ends the loop. Fields may
	/// arrive in any order, and a scalar field that appears twice keeps the last value.
	/// </summary>
	private static object ReadGM_ActivityData(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				// Unrecognised field numbers are kept as extension data instead of being skipped,
				// and WriteGM_ActivityData writes them out again.
				default:
					// The instance is created on the first field seen, whichever one it is, and
					// registered with the reader through NoteObject straight away. Every case
					// repeats this guard because any case may come first.
					if (obj == null) {
						object extensionOwner = new GM_ActivityData();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_ActivityData) obj);
					
					break;
				case 1:
					if (obj == null) {
						object activityidOwner = new GM_ActivityData();
						ProtoReader.NoteObject(activityidOwner, reader);
						obj = activityidOwner;
					}
					((GM_ActivityData) obj).activityid = reader.ReadInt32();
					
					break;
				case 2:
					if (obj == null) {
						object isactivityOwner = new GM_ActivityData();
						ProtoReader.NoteObject(isactivityOwner, reader);
						obj = isactivityOwner;
					}
					((GM_ActivityData) obj).isactivity = reader.ReadInt32();
					
					break;
				case 3:
					if (obj == null) {
						object activityTypeOwner = new GM_ActivityData();
						ProtoReader.NoteObject(activityTypeOwner, reader);
						obj = activityTypeOwner;
					}
					((GM_ActivityData) obj).activity_type = reader.ReadInt32();
					
					break;
				case 4:
					if (obj == null) {
						object levelOwner = new GM_ActivityData();
						ProtoReader.NoteObject(levelOwner, reader);
						obj = levelOwner;
					}
					((GM_ActivityData) obj).level = reader.ReadInt32();
					
					break;
				case 5:
					if (obj == null) {
						object rulesOwner = new GM_ActivityData();
						ProtoReader.NoteObject(rulesOwner, reader);
						obj = rulesOwner;
					}
					// The member is assigned only for a non-null string, so otherwise its current
					// value stays.
					string rules = reader.ReadString();
					if (rules != null)
						((GM_ActivityData) obj).rules = rules;
					break;
				case 6:
					if (obj == null) {
						object describeOwner = new GM_ActivityData();
						ProtoReader.NoteObject(describeOwner, reader);
						obj = describeOwner;
					}
					string describe = reader.ReadString();
					if (describe != null)
						((GM_ActivityData) obj).describe = describe;
					break;
				case 7:
					if (obj == null) {
						object timesOwner = new GM_ActivityData();
						ProtoReader.NoteObject(timesOwner, reader);
						obj = timesOwner;
					}
					((GM_ActivityData) obj).times = reader.ReadInt32();
					
					break;
				case 8:
					if (obj == null) {
						object jointimesOwner = new GM_ActivityData();
						ProtoReader.NoteObject(jointimesOwner, reader);
						obj = jointimesOwner;
					}
					((GM_ActivityData) obj).jointimes = reader.ReadInt32();
					
					break;
				case 9:
					if (obj == null) {
						object nameOwner = new GM_ActivityData();
						ProtoReader.NoteObject(nameOwner, reader);
						obj = nameOwner;
					}
					string name = reader.ReadString();
					if (name != null)
						((GM_ActivityData) obj).name = name;
					break;
				case 10:
					if (obj == null) {
						object strtimeOwner = new GM_ActivityData();
						ProtoReader.NoteObject(strtimeOwner, reader);
						obj = strtimeOwner;
					}
					string strtime = reader.ReadString();
					if (strtime != null)
						((GM_ActivityData) obj).strtime = strtime;
					break;
				case 11:
					if (obj == null) {
						object isEverOwner = new GM_ActivityData();
						ProtoReader.NoteObject(isEverOwner, reader);
						obj = isEverOwner;
					}
					((GM_ActivityData) obj).isEver = reader.ReadInt32();
					
					break;
				case 12:
					if (obj == null) {
						object timelistOwner = new GM_ActivityData();
						ProtoReader.NoteObject(timelistOwner, reader);
						obj = timelistOwner;
					}
					// When the object already holds a list, elements are appended to it. Reading
					// into an existing instance therefore adds to its items instead of replacing
					// them.
					List<GM_TimeLimit> timelist = ((GM_ActivityData) obj).timelist;
					if (timelist == null)
						timelist = new List<GM_TimeLimit>();
					// The field number is saved so the loop below can keep taking consecutive
					// field-12 headers. An element that comes after some other field goes back
					// through the switch and reaches this case again.
					int timelistField = reader.FieldNumber;
					do {
						List<GM_TimeLimit> target = timelist;
						// Each element sits in its own length-delimited block. StartSubItem limits
						// reading to that block so the nested header loop stops at its end.
						// Passing null makes the element reader build a new object each time.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						GM_TimeLimit item = (GM_TimeLimit) ReadGM_TimeLimit(null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					} while (reader.TryReadFieldHeader(timelistField));
					break;
				case 13:
					if (obj == null) {
						object buttontypeOwner = new GM_ActivityData();
						ProtoReader.NoteObject(buttontypeOwner, reader);
						obj = buttontypeOwner;
					}
					((GM_ActivityData) obj).buttontype = reader.ReadInt32();
					
					break;
			}
		// A message with no fields still yields a registered default instance instead of null.
		if (obj == null) {
			object emptyResult = new GM_ActivityData();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes count as stored, because it is not taken from the list length, and then writes each
	/// data element as a nested field-2 message (tag 0x12). Each element body is written by
	/// WriteGM_ActivityData.
	/// </summary>
	private static void WriteGM_ActivityDataList(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_ActivityDataList))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ActivityDataList), obj.GetType());
		int count = ((GM_ActivityDataList) obj).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(count, writer);
		List<GM_ActivityData> data = ((GM_ActivityDataList) obj).data;
		if (data != null) {
			List<GM_ActivityData> items = data;
			for (int index=0; index<items.Count; ++index) {
				GM_ActivityData item = (GM_ActivityData) items[index];
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WriteGM_ActivityData(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (GM_ActivityDataList) obj, writer);
	}
	
	/// <summary>
	/// Uses the same on-demand creation loop. Each field-2 block becomes one new GM_ActivityData,
	/// read by ReadGM_ActivityData within that block's bounds.
	/// </summary>
	private static object ReadGM_ActivityDataList(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_ActivityDataList();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_ActivityDataList) obj);
					
					break;
				case 1:
					if (obj == null) {
						object countOwner = new GM_ActivityDataList();
						ProtoReader.NoteObject(countOwner, reader);
						obj = countOwner;
					}
					((GM_ActivityDataList) obj).count = reader.ReadInt32();
					
					break;
				case 2:
					if (obj == null) {
						object dataOwner = new GM_ActivityDataList();
						ProtoReader.NoteObject(dataOwner, reader);
						obj = dataOwner;
					}
					// When the object already has a list, new elements are appended after the ones
					// it holds.
					List<GM_ActivityData> data = ((GM_ActivityDataList) obj).data;
					if (data == null)
						data = new List<GM_ActivityData>();
					int dataField = reader.FieldNumber;
					do {
						List<GM_ActivityData> target = data;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						GM_ActivityData item = (GM_ActivityData) ReadGM_ActivityData(null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					} while (reader.TryReadFieldHeader(dataField));
					break;
			}
		if (obj == null) {
			object emptyResult = new GM_ActivityDataList();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes only the two string fields and leaves out each one that is null, so an object with
	/// both null produces only its extension data.
	/// </summary>
	private static void WriteGM_ActivityInfo(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_ActivityInfo))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ActivityInfo), obj.GetType());
		string time = ((GM_ActivityInfo) obj).time;
		if (time != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(time, writer);
		}
		string describe = ((GM_ActivityInfo) obj).describe;
		if (describe != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(describe, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible) (GM_ActivityInfo) obj, writer);
	}
	
	/// <summary>
	/// Any header other than 1 or 2 goes to extension data, and string fields that arrive twice
	/// keep the later value.
	/// </summary>
	private static object ReadGM_ActivityInfo(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_ActivityInfo();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_ActivityInfo) obj);
					
					break;
				case 1:
					if (obj == null) {
						object timeOwner = new GM_ActivityInfo();
						ProtoReader.NoteObject(timeOwner, reader);
						obj = timeOwner;
					}
					string time = reader.ReadString();
					if (time != null)
						((GM_ActivityInfo) obj).time = time;
					break;
				case 2:
					if (obj == null) {
						object describeOwner = new GM_ActivityInfo();
						ProtoReader.NoteObject(describeOwner, reader);
						obj = describeOwner;
					}
					string describe = reader.ReadString();
					if (describe != null)
						((GM_ActivityInfo) obj).describe = describe;
					break;
			}
		if (obj == null) {
			object emptyResult = new GM_ActivityInfo();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes count as an unsigned varint, then the ids without packing.
	/// </summary>
	private static void WriteGM_ActivityList(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_ActivityList))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_ActivityList), obj.GetType());
		uint count = ((GM_ActivityList) obj).count;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The unsigned write means a value up to uint.MaxValue takes at most five bytes, and the
		// ten-byte negative int32 form never applies here.
		ProtoWriter.WriteUInt32(count, writer);
		List<int> activityid = ((GM_ActivityList) obj).activityid;
		if (activityid != null) {
			List<int> items = activityid;
			for (int index=0; index<items.Count; ++index) {
				int item = (int) items[index];
				// Each id gets its own varint header, so [3, 300] is written as 10 03 10 AC 02.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (GM_ActivityList) obj, writer);
	}
	
	/// <summary>
	/// Reads count as unsigned, and reads the ids in either the packed or the unpacked layout.
	/// </summary>
	private static object ReadGM_ActivityList(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_ActivityList();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_ActivityList) obj);
					
					break;
				case 1:
					if (obj == null) {
						object countOwner = new GM_ActivityList();
						ProtoReader.NoteObject(countOwner, reader);
						obj = countOwner;
					}
					((GM_ActivityList) obj).count = reader.ReadUInt32();
					
					break;
				case 2:
					if (obj == null) {
						object activityidOwner = new GM_ActivityList();
						ProtoReader.NoteObject(activityidOwner, reader);
						obj = activityidOwner;
					}
					List<int> activityid = ((GM_ActivityList) obj).activityid;
					if (activityid == null)
						activityid = new List<int>();
					// Both encodings of the repeated ids are accepted. A varint wire type means
					// unpacked values, read one per header. A length-delimited wire type means a
					// packed block, so 12 03 03 AC 02 also yields [3, 300].
					if (reader.WireType != WireType.String) {
						int activityidField = reader.FieldNumber;
						do {
							activityid.Add(reader.ReadInt32());
						} while (reader.TryReadFieldHeader(activityidField));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// HasSubValue stays true while bytes remain in the packed block, so values
						// are read until its length is used up.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							activityid.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					break;
			}
		if (obj == null) {
			object emptyResult = new GM_ActivityList();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Both paging integers are always written, even when zero, followed by any stored unknown
	/// fields.
	/// </summary>
	private static void WriteGM_AcutionQueryKindsResult(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_AcutionQueryKindsResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_AcutionQueryKindsResult), obj.GetType());
		int pagesize = ((GM_AcutionQueryKindsResult) obj).pagesize;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(pagesize, writer);
		int pagecount = ((GM_AcutionQueryKindsResult) obj).pagecount;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(pagecount, writer);
		ProtoWriter.AppendExtensionData((IExtensible) (GM_AcutionQueryKindsResult) obj, writer);
	}
	
	/// <summary>
	/// Fields 1 and 2 are copied into pagesize and pagecount, and every other field number becomes
	/// extension data.
	/// </summary>
	private static object ReadGM_AcutionQueryKindsResult(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_AcutionQueryKindsResult();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_AcutionQueryKindsResult) obj);
					
					break;
				case 1:
					if (obj == null) {
						object pagesizeOwner = new GM_AcutionQueryKindsResult();
						ProtoReader.NoteObject(pagesizeOwner, reader);
						obj = pagesizeOwner;
					}
					((GM_AcutionQueryKindsResult) obj).pagesize = reader.ReadInt32();
					
					break;
				case 2:
					if (obj == null) {
						object pagecountOwner = new GM_AcutionQueryKindsResult();
						ProtoReader.NoteObject(pagecountOwner, reader);
						obj = pagecountOwner;
					}
					((GM_AcutionQueryKindsResult) obj).pagecount = reader.ReadInt32();
					
					break;
			}
		if (obj == null) {
			object emptyResult = new GM_AcutionQueryKindsResult();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Field 1 is always written, but field 2 is written only when it is non-zero.
	/// </summary>
	private static void WriteGM_AcutionQueryPage(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_AcutionQueryPage))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_AcutionQueryPage), obj.GetType());
		int page = ((GM_AcutionQueryPage) obj).page;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(page, writer);
		int order = ((GM_AcutionQueryPage) obj).order;
		// A zero order leaves field 2 off the wire, so on reading the member keeps whatever value
		// a new object starts with. Order 3 writes 10 03, while order 0 writes nothing.
		if (order != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(order, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible) (GM_AcutionQueryPage) obj, writer);
	}
	
	/// <summary>
	/// Missing fields leave their members untouched, which matters for order because zero is never
	/// written for it.
	/// </summary>
	private static object ReadGM_AcutionQueryPage(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_AcutionQueryPage();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_AcutionQueryPage) obj);
					
					break;
				case 1:
					if (obj == null) {
						object pageOwner = new GM_AcutionQueryPage();
						ProtoReader.NoteObject(pageOwner, reader);
						obj = pageOwner;
					}
					((GM_AcutionQueryPage) obj).page = reader.ReadInt32();
					
					break;
				case 2:
					if (obj == null) {
						object orderOwner = new GM_AcutionQueryPage();
						ProtoReader.NoteObject(orderOwner, reader);
						obj = orderOwner;
					}
					((GM_AcutionQueryPage) obj).order = reader.ReadInt32();
					
					break;
			}
		if (obj == null) {
			object emptyResult = new GM_AcutionQueryPage();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
	
	/// <summary>
	/// Writes page and result unconditionally, then writes each auction item as its own nested
	/// field-3 message (tag 0x1A) through WriteGM_AuctionItem.
	/// </summary>
	private static void WriteGM_AcutionQueryPageResult(object obj, ProtoWriter writer) {
		if (obj.GetType() != typeof(GM_AcutionQueryPageResult))
			TypeModel.ThrowUnexpectedSubtype(typeof(GM_AcutionQueryPageResult), obj.GetType());
		int page = ((GM_AcutionQueryPageResult) obj).page;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(page, writer);
		int result = ((GM_AcutionQueryPageResult) obj).result;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		ProtoWriter.WriteInt32(result, writer);
		List<GM_AuctionItem> itemList = ((GM_AcutionQueryPageResult) obj).items;
		if (itemList != null) {
			List<GM_AuctionItem> items = itemList;
			for (int index=0; index<items.Count; ++index) {
				GM_AuctionItem item = (GM_AuctionItem) items[index];
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				WriteGM_AuctionItem(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (GM_AcutionQueryPageResult) obj, writer);
	}
	
	/// <summary>
	/// Reads page and result as plain int32 values. It collects field-3 blocks into the items list
	/// and keeps unknown fields as extension data.
	/// </summary>
	private static object ReadGM_AcutionQueryPageResult(object obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
			switch (field) {
				default:
					if (obj == null) {
						object extensionOwner = new GM_AcutionQueryPageResult();
						ProtoReader.NoteObject(extensionOwner, reader);
						obj = extensionOwner;
					}
					reader.AppendExtensionData((IExtensible) (GM_AcutionQueryPageResult) obj);
					
					break;
				case 1:
					if (obj == null) {
						object pageOwner = new GM_AcutionQueryPageResult();
						ProtoReader.NoteObject(pageOwner, reader);
						obj = pageOwner;
					}
					((GM_AcutionQueryPageResult) obj).page = reader.ReadInt32();
					
					break;
				case 2:
					if (obj == null) {
						object resultOwner = new GM_AcutionQueryPageResult();
						ProtoReader.NoteObject(resultOwner, reader);
						obj = resultOwner;
					}
					((GM_AcutionQueryPageResult) obj).result = reader.ReadInt32();
					
					break;
				case 3:
					if (obj == null) {
						object itemsOwner = new GM_AcutionQueryPageResult();
						ProtoReader.NoteObject(itemsOwner, reader);
						obj = itemsOwner;
					}
					// When the object already has a list, new auction items are appended after the
					// ones it holds.
					List<GM_AuctionItem> itemList = ((GM_AcutionQueryPageResult) obj).items;
					if (itemList == null)
						itemList = new List<GM_AuctionItem>();
					int itemsField = reader.FieldNumber;
					do {
						List<GM_AuctionItem> target = itemList;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each element is read inside its own sub-item bounds with a null target,
						// so every block produces a separate GM_AuctionItem.
						GM_AuctionItem item = (GM_AuctionItem) ReadGM_AuctionItem(null, reader);
						ProtoReader.EndSubItem(token, reader);
						target.Add(item);
					} while (reader.TryReadFieldHeader(itemsField));
					break;
			}
		// Empty input still returns a new registered GM_AcutionQueryPageResult instead of null.
		if (obj == null) {
			object emptyResult = new GM_AcutionQueryPageResult();
			ProtoReader.NoteObject(emptyResult, reader);
			obj = emptyResult;
		}
		return obj;
	}
}
