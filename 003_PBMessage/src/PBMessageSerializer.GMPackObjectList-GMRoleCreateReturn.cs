public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a GMPackObjectList from the reader. When value is non-null, the fields are merged
	/// into it; otherwise the instance is created the first time a field arrives or when the
	/// message ends. The loop stops when ReadFieldHeader returns zero, which marks the end of the
	/// current message or sub-item.
	/// </summary>
	private static object ReadGMPackObjectList(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// Each branch creates the instance lazily and registers it with the reader through
				// NoteObject before storing any field. The first branch to run creates the object,
				// and every later branch reuses it.
				if (value == null)
				{
					PBMessage.GMPackObjectList gMPackObjectList = new PBMessage.GMPackObjectList();
					ProtoBuf.ProtoReader.NoteObject(gMPackObjectList, source);
					value = gMPackObjectList;
				}
				global::System.Collections.Generic.List<PBMessage.GMUserPackage> list = ((PBMessage.GMPackObjectList)value).m_Packages;
				if (list == null)
				{
					list = new global::System.Collections.Generic.List<PBMessage.GMUserPackage>();
				}
				// The current field number is kept so that TryReadFieldHeader below consumes the
				// next header only when it repeats this field. With three consecutive entries
				// tagged 1, the do-while runs three times. A field-1 entry that appears after some
				// other field comes back through this case on a later pass of the outer loop.
				int num2 = source.FieldNumber;
				do
				{
					global::System.Collections.Generic.List<PBMessage.GMUserPackage> obj = list;
					// Each package is a length-delimited sub-message. StartSubItem bounds the
					// reader to that length, so the nested ReadFieldHeader loop ends at the
					// element boundary. EndSubItem must follow the nested read to return the
					// reader to the outer message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// Passing null means the element reader starts from no existing object for
					// each entry, so one package's fields never merge into another's.
					PBMessage.GMUserPackage item = (PBMessage.GMUserPackage)ReadGMUserPackage(null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					obj.Add(item);
				}
				while (source.TryReadFieldHeader(num2));
				continue;
			}
			}
			// Any field number other than 1 lands here. The instance is still created if needed,
			// because the unknown field is kept through the IExtensible extension data rather than
			// thrown away.
			if (value == null)
			{
				PBMessage.GMPackObjectList gMPackObjectList2 = new PBMessage.GMPackObjectList();
				ProtoBuf.ProtoReader.NoteObject(gMPackObjectList2, source);
				value = gMPackObjectList2;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackObjectList)value);
		}
		// A message with no fields at all still yields a newly registered instance, so this reader
		// never returns null.
		if (value == null)
		{
			PBMessage.GMPackObjectList gMPackObjectList3 = new PBMessage.GMPackObjectList();
			ProtoBuf.ProtoReader.NoteObject(gMPackObjectList3, source);
			value = gMPackObjectList3;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMPackSplit by writing its four fields in field-number order as varints. All
	/// four are written even when they are zero, so the encoded message is never empty.
	/// </summary>
	private static void WriteGMPackSplit(object instance, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype raise
		// an exception rather than be serialized as its base type.
		if ((object)instance.GetType() != typeof(PBMessage.GMPackSplit))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackSplit), instance.GetType());
		}
		int packId = ((PBMessage.GMPackSplit)instance).m_PackID;
		// The header is (field << 3) | wire type. Field 1 as a varint therefore becomes 0x08, and
		// an m_PackID of 3 is written as the two bytes 08 03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(packId, dest);
		int grid = ((PBMessage.GMPackSplit)instance).m_Grid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(grid, dest);
		int count = ((PBMessage.GMPackSplit)instance).m_Count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		// m_GMID is a long and goes through WriteInt64, so values beyond the int range keep all 64
		// bits. ReadGMPackSplit mirrors this with ReadInt64 on field 4.
		long gmId = ((PBMessage.GMPackSplit)instance).m_GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(gmId, dest);
		// Extension data that a reader appended for unrecognised fields is written after the known
		// fields. This lets a message round-trip fields that this model does not declare.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMPackSplit. Fields may arrive in any order, and a scalar field seen twice is
	/// simply assigned again, so the last occurrence wins.
	/// </summary>
	private static object ReadGMPackSplit(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// When the caller passes in an existing object, any field missing from the stream
				// keeps the value that object already held.
				if (value == null)
				{
					PBMessage.GMPackSplit gMPackSplit = new PBMessage.GMPackSplit();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplit, source);
					value = gMPackSplit;
				}
				((PBMessage.GMPackSplit)value).m_PackID = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMPackSplit gMPackSplit2 = new PBMessage.GMPackSplit();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplit2, source);
					value = gMPackSplit2;
				}
				((PBMessage.GMPackSplit)value).m_Grid = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					PBMessage.GMPackSplit gMPackSplit3 = new PBMessage.GMPackSplit();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplit3, source);
					value = gMPackSplit3;
				}
				((PBMessage.GMPackSplit)value).m_Count = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					PBMessage.GMPackSplit gMPackSplit4 = new PBMessage.GMPackSplit();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplit4, source);
					value = gMPackSplit4;
				}
				((PBMessage.GMPackSplit)value).m_GMID = source.ReadInt64();
				continue;
			}
			}
			// Field numbers outside 1 to 4 are appended to the object's extension data so that
			// WriteGMPackSplit can emit them again.
			if (value == null)
			{
				PBMessage.GMPackSplit gMPackSplit5 = new PBMessage.GMPackSplit();
				ProtoBuf.ProtoReader.NoteObject(gMPackSplit5, source);
				value = gMPackSplit5;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackSplit)value);
		}
		// An empty GMPackSplit message still produces a registered instance with default field
		// values.
		if (value == null)
		{
			PBMessage.GMPackSplit gMPackSplit6 = new PBMessage.GMPackSplit();
			ProtoBuf.ProtoReader.NoteObject(gMPackSplit6, source);
			value = gMPackSplit6;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMPackSplitResult. It uses the same first four fields as GMPackSplit on numbers
	/// 1 to 4, followed by m_Result, m_NewGrid and m_NewGMID on 5 to 7, and all seven are written
	/// unconditionally.
	/// </summary>
	private static void WriteGMPackSplitResult(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMPackSplitResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackSplitResult), instance.GetType());
		}
		int packId = ((PBMessage.GMPackSplitResult)instance).m_PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(packId, dest);
		int grid = ((PBMessage.GMPackSplitResult)instance).m_Grid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(grid, dest);
		int count = ((PBMessage.GMPackSplitResult)instance).m_Count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		long gmId = ((PBMessage.GMPackSplitResult)instance).m_GMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(gmId, dest);
		int result = ((PBMessage.GMPackSplitResult)instance).m_Result;
		// Field 5 as a varint gives the header byte (5 << 3) | 0 = 0x28, so an m_Result of 1 is
		// encoded as 28 01.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		int newGrid = ((PBMessage.GMPackSplitResult)instance).m_NewGrid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(newGrid, dest);
		// m_NewGMID is the second 64-bit field, and ReadGMPackSplitResult reads it back with
		// ReadInt64 on field 7.
		long newGmId = ((PBMessage.GMPackSplitResult)instance).m_NewGMID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(newGmId, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMPackSplitResult using the writer's numbering. Cases 4 and 7 read 64-bit values
	/// and the other cases read 32-bit ones, so those widths must change together with
	/// WriteGMPackSplitResult.
	/// </summary>
	private static object ReadGMPackSplitResult(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult, source);
					value = gMPackSplitResult;
				}
				((PBMessage.GMPackSplitResult)value).m_PackID = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult2 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult2, source);
					value = gMPackSplitResult2;
				}
				((PBMessage.GMPackSplitResult)value).m_Grid = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult3 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult3, source);
					value = gMPackSplitResult3;
				}
				((PBMessage.GMPackSplitResult)value).m_Count = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult4 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult4, source);
					value = gMPackSplitResult4;
				}
				((PBMessage.GMPackSplitResult)value).m_GMID = source.ReadInt64();
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult5 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult5, source);
					value = gMPackSplitResult5;
				}
				((PBMessage.GMPackSplitResult)value).m_Result = source.ReadInt32();
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult6 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult6, source);
					value = gMPackSplitResult6;
				}
				((PBMessage.GMPackSplitResult)value).m_NewGrid = source.ReadInt32();
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					PBMessage.GMPackSplitResult gMPackSplitResult7 = new PBMessage.GMPackSplitResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult7, source);
					value = gMPackSplitResult7;
				}
				((PBMessage.GMPackSplitResult)value).m_NewGMID = source.ReadInt64();
				continue;
			}
			}
			// Unrecognised field numbers are kept in extension data rather than discarded.
			if (value == null)
			{
				PBMessage.GMPackSplitResult gMPackSplitResult8 = new PBMessage.GMPackSplitResult();
				ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult8, source);
				value = gMPackSplitResult8;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackSplitResult)value);
		}
		// With no fields in the stream, a registered default instance is returned rather than
		// null.
		if (value == null)
		{
			PBMessage.GMPackSplitResult gMPackSplitResult9 = new PBMessage.GMPackSplitResult();
			ProtoBuf.ProtoReader.NoteObject(gMPackSplitResult9, source);
			value = gMPackSplitResult9;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMPackTidy, whose only declared field is m_PackID on field 1. It is written
	/// even when zero, so the reader always receives it.
	/// </summary>
	private static void WriteGMPackTidy(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMPackTidy))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackTidy), instance.GetType());
		}
		int packId = ((PBMessage.GMPackTidy)instance).m_PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(packId, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// With only one declared field, an if statement takes the place of a switch. Every other field
	/// number falls through to the extension data below.
	/// </summary>
	private static object ReadGMPackTidy(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (value == null)
				{
					PBMessage.GMPackTidy gMPackTidy = new PBMessage.GMPackTidy();
					ProtoBuf.ProtoReader.NoteObject(gMPackTidy, source);
					value = gMPackTidy;
				}
				((PBMessage.GMPackTidy)value).m_PackID = source.ReadInt32();
				continue;
			}
			if (value == null)
			{
				PBMessage.GMPackTidy gMPackTidy2 = new PBMessage.GMPackTidy();
				ProtoBuf.ProtoReader.NoteObject(gMPackTidy2, source);
				value = gMPackTidy2;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackTidy)value);
		}
		// A GMPackTidy with no fields still comes back as a new registered instance.
		if (value == null)
		{
			PBMessage.GMPackTidy gMPackTidy3 = new PBMessage.GMPackTidy();
			ProtoBuf.ProtoReader.NoteObject(gMPackTidy3, source);
			value = gMPackTidy3;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMPackTidyResult with m_PackID on field 1 and m_Resutl on field 2. Both are
	/// always written as varints.
	/// </summary>
	private static void WriteGMPackTidyResult(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMPackTidyResult))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackTidyResult), instance.GetType());
		}
		int packId = ((PBMessage.GMPackTidyResult)instance).m_PackID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(packId, dest);
		int result = ((PBMessage.GMPackTidyResult)instance).m_Resutl;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMPackTidyResult, mapping field 1 to m_PackID and field 2 to m_Resutl. Any other
	/// field number goes to extension data.
	/// </summary>
	private static object ReadGMPackTidyResult(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					PBMessage.GMPackTidyResult gMPackTidyResult = new PBMessage.GMPackTidyResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackTidyResult, source);
					value = gMPackTidyResult;
				}
				((PBMessage.GMPackTidyResult)value).m_PackID = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMPackTidyResult gMPackTidyResult2 = new PBMessage.GMPackTidyResult();
					ProtoBuf.ProtoReader.NoteObject(gMPackTidyResult2, source);
					value = gMPackTidyResult2;
				}
				((PBMessage.GMPackTidyResult)value).m_Resutl = source.ReadInt32();
				continue;
			}
			}
			if (value == null)
			{
				PBMessage.GMPackTidyResult gMPackTidyResult3 = new PBMessage.GMPackTidyResult();
				ProtoBuf.ProtoReader.NoteObject(gMPackTidyResult3, source);
				value = gMPackTidyResult3;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackTidyResult)value);
		}
		// An empty message yields a default GMPackTidyResult rather than null.
		if (value == null)
		{
			PBMessage.GMPackTidyResult gMPackTidyResult4 = new PBMessage.GMPackTidyResult();
			ProtoBuf.ProtoReader.NoteObject(gMPackTidyResult4, source);
			value = gMPackTidyResult4;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMPlayerAppend. The four counters on fields 1 to 4 are always written, while
	/// the six consumablehotkey values on fields 5 to 10 are written only when they are non-zero.
	/// </summary>
	private static void WriteGMPlayerAppend(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMPlayerAppend))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPlayerAppend), instance.GetType());
		}
		// WriteInt32 sign-extends negative values to 64-bit varints. A counter of -1 therefore
		// takes ten bytes on the wire, while values from 0 to 127 take one.
		int remainsp = ((PBMessage.GMPlayerAppend)instance).remainsp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(remainsp, dest);
		int totalsp = ((PBMessage.GMPlayerAppend)instance).totalsp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(totalsp, dest);
		int remainqp = ((PBMessage.GMPlayerAppend)instance).remainqp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(remainqp, dest);
		int totalqp = ((PBMessage.GMPlayerAppend)instance).totalqp;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(totalqp, dest);
		int consumablehotkey = ((PBMessage.GMPlayerAppend)instance).consumablehotkey1;
		// Skipping zero means a hotkey of 0 produces no bytes at all. On reading, the field is
		// then left at whatever the target object already held, which for a newly created object
		// is 0.
		if (consumablehotkey != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey, dest);
		}
		int consumablehotkey2 = ((PBMessage.GMPlayerAppend)instance).consumablehotkey2;
		if (consumablehotkey2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey2, dest);
		}
		int consumablehotkey3 = ((PBMessage.GMPlayerAppend)instance).consumablehotkey3;
		if (consumablehotkey3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey3, dest);
		}
		int consumablehotkey4 = ((PBMessage.GMPlayerAppend)instance).consumablehotkey4;
		if (consumablehotkey4 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey4, dest);
		}
		int consumablehotkey5 = ((PBMessage.GMPlayerAppend)instance).consumablehotkey5;
		if (consumablehotkey5 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey5, dest);
		}
		int consumablehotkey6 = ((PBMessage.GMPlayerAppend)instance).consumablehotkey6;
		if (consumablehotkey6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(consumablehotkey6, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMPlayerAppend. Fields 1 to 10 map in order to remainsp, totalsp, remainqp,
	/// totalqp and consumablehotkey1 to consumablehotkey6, matching WriteGMPlayerAppend.
	/// </summary>
	private static object ReadGMPlayerAppend(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend, source);
					value = gMPlayerAppend;
				}
				((PBMessage.GMPlayerAppend)value).remainsp = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend2 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend2, source);
					value = gMPlayerAppend2;
				}
				((PBMessage.GMPlayerAppend)value).totalsp = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend3 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend3, source);
					value = gMPlayerAppend3;
				}
				((PBMessage.GMPlayerAppend)value).remainqp = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend4 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend4, source);
					value = gMPlayerAppend4;
				}
				((PBMessage.GMPlayerAppend)value).totalqp = source.ReadInt32();
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend5 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend5, source);
					value = gMPlayerAppend5;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey1 = source.ReadInt32();
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend6 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend6, source);
					value = gMPlayerAppend6;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey2 = source.ReadInt32();
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend7 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend7, source);
					value = gMPlayerAppend7;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey3 = source.ReadInt32();
				continue;
			}
			case 8:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend8 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend8, source);
					value = gMPlayerAppend8;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey4 = source.ReadInt32();
				continue;
			}
			case 9:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend9 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend9, source);
					value = gMPlayerAppend9;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey5 = source.ReadInt32();
				continue;
			}
			case 10:
			{
				if (value == null)
				{
					PBMessage.GMPlayerAppend gMPlayerAppend10 = new PBMessage.GMPlayerAppend();
					ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend10, source);
					value = gMPlayerAppend10;
				}
				((PBMessage.GMPlayerAppend)value).consumablehotkey6 = source.ReadInt32();
				continue;
			}
			}
			// Numbers above 10, or any other undeclared field, are preserved in extension data.
			if (value == null)
			{
				PBMessage.GMPlayerAppend gMPlayerAppend11 = new PBMessage.GMPlayerAppend();
				ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend11, source);
				value = gMPlayerAppend11;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPlayerAppend)value);
		}
		// A message with no fields returns a fresh GMPlayerAppend with every counter and hotkey at
		// its default.
		if (value == null)
		{
			PBMessage.GMPlayerAppend gMPlayerAppend12 = new PBMessage.GMPlayerAppend();
			ProtoBuf.ProtoReader.NoteObject(gMPlayerAppend12, source);
			value = gMPlayerAppend12;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMRoleCreate. m_AccountID and m_RoleProfession are always written, m_RoleName
	/// only when it is non-null, and m_info as a nested message only when it is non-null.
	/// </summary>
	private static void WriteGMRoleCreate(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMRoleCreate))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleCreate), instance.GetType());
		}
		int accountId = ((PBMessage.GMRoleCreate)instance).m_AccountID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(accountId, dest);
		string rolename = ((PBMessage.GMRoleCreate)instance).m_RoleName;
		// A null name writes nothing. An empty string is still written as field 2 with a zero
		// length prefix, giving the bytes 12 00.
		if (rolename != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(rolename, dest);
		}
		int profession = ((PBMessage.GMRoleCreate)instance).m_RoleProfession;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(profession, dest);
		PBMessage.GMLogServerInfo m_info = ((PBMessage.GMRoleCreate)instance).m_info;
		if (m_info != null)
		{
			// The nested message uses the length-delimited wire type, giving header 0x22 for field
			// 4. StartSubItem and EndSubItem bracket the inner fields so that the length prefix
			// matches what WriteGMLogServerInfo writes, which means these three calls must stay in
			// this order.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(m_info, dest);
			WriteGMLogServerInfo(m_info, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMRoleCreate and merges into the passed-in object when there is one. Fields absent
	/// from the stream leave that object's existing values untouched.
	/// </summary>
	private static object ReadGMRoleCreate(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreate gMRoleCreate = new PBMessage.GMRoleCreate();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreate, source);
					value = gMRoleCreate;
				}
				((PBMessage.GMRoleCreate)value).m_AccountID = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreate gMRoleCreate2 = new PBMessage.GMRoleCreate();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreate2, source);
					value = gMRoleCreate2;
				}
				PBMessage.GMRoleCreate gMRoleCreate3 = (PBMessage.GMRoleCreate)value;
				// The name is assigned only when ReadString returns a non-null string; otherwise
				// any previous m_RoleName stays in place.
				string text = source.ReadString();
				if (text != null)
				{
					gMRoleCreate3.m_RoleName = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreate gMRoleCreate4 = new PBMessage.GMRoleCreate();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreate4, source);
					value = gMRoleCreate4;
				}
				((PBMessage.GMRoleCreate)value).m_RoleProfession = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreate gMRoleCreate5 = new PBMessage.GMRoleCreate();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreate5, source);
					value = gMRoleCreate5;
				}
				PBMessage.GMRoleCreate gMRoleCreate6 = (PBMessage.GMRoleCreate)value;
				// The current m_info is handed to ReadGMLogServerInfo as its starting object, so
				// several field-4 entries in one message are decoded into the same nested object
				// rather than replacing one another.
				PBMessage.GMLogServerInfo obj = ((PBMessage.GMRoleCreate)value).m_info;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
				PBMessage.GMLogServerInfo gMLogServerInfo = (PBMessage.GMLogServerInfo)ReadGMLogServerInfo(obj, source);
				ProtoBuf.ProtoReader.EndSubItem(token, source);
				// m_info is replaced only by a non-null result, so a null from the nested reader
				// keeps the earlier value.
				if (gMLogServerInfo != null)
				{
					gMRoleCreate6.m_info = gMLogServerInfo;
				}
				continue;
			}
			}
			// Undeclared fields of GMRoleCreate are stored as extension data and written again by
			// WriteGMRoleCreate.
			if (value == null)
			{
				PBMessage.GMRoleCreate gMRoleCreate7 = new PBMessage.GMRoleCreate();
				ProtoBuf.ProtoReader.NoteObject(gMRoleCreate7, source);
				value = gMRoleCreate7;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMRoleCreate)value);
		}
		if (value == null)
		{
			PBMessage.GMRoleCreate gMRoleCreate8 = new PBMessage.GMRoleCreate();
			ProtoBuf.ProtoReader.NoteObject(gMRoleCreate8, source);
			value = gMRoleCreate8;
		}
		return value;
	}

	/// <summary>
	/// Serializes a GMRoleCreateReturn. m_Result and m_RoleID are always written, whereas
	/// m_accountid, m_rolename and m_profession are omitted when they hold 0, null or the empty
	/// string.
	/// </summary>
	private static void WriteGMRoleCreateReturn(object instance, ProtoBuf.ProtoWriter dest)
	{
		if ((object)instance.GetType() != typeof(PBMessage.GMRoleCreateReturn))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleCreateReturn), instance.GetType());
		}
		int result = ((PBMessage.GMRoleCreateReturn)instance).m_Result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		int roleId = ((PBMessage.GMRoleCreateReturn)instance).m_RoleID;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
		int accountid = ((PBMessage.GMRoleCreateReturn)instance).m_accountid;
		if (accountid != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(accountid, dest);
		}
		string rolename = ((PBMessage.GMRoleCreateReturn)instance).m_rolename;
		// Both null and "" are skipped, so the reader cannot tell them apart. In either case field
		// 4 is absent and m_rolename keeps its prior or default value.
		if (rolename != null && rolename != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(rolename, dest);
		}
		int profession = ((PBMessage.GMRoleCreateReturn)instance).m_profession;
		if (profession != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(profession, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
	}

	/// <summary>
	/// Decodes a GMRoleCreateReturn using the writer's field numbers 1 to 5. Optional fields that
	/// were omitted on write simply never reach their case.
	/// </summary>
	private static object ReadGMRoleCreateReturn(object value, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreateReturn gMRoleCreateReturn = new PBMessage.GMRoleCreateReturn();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn, source);
					value = gMRoleCreateReturn;
				}
				((PBMessage.GMRoleCreateReturn)value).m_Result = source.ReadInt32();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreateReturn gMRoleCreateReturn2 = new PBMessage.GMRoleCreateReturn();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn2, source);
					value = gMRoleCreateReturn2;
				}
				((PBMessage.GMRoleCreateReturn)value).m_RoleID = source.ReadInt32();
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreateReturn gMRoleCreateReturn3 = new PBMessage.GMRoleCreateReturn();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn3, source);
					value = gMRoleCreateReturn3;
				}
				((PBMessage.GMRoleCreateReturn)value).m_accountid = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreateReturn gMRoleCreateReturn4 = new PBMessage.GMRoleCreateReturn();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn4, source);
					value = gMRoleCreateReturn4;
				}
				PBMessage.GMRoleCreateReturn gMRoleCreateReturn5 = (PBMessage.GMRoleCreateReturn)value;
				// As in ReadGMRoleCreate, a null string from the reader does not overwrite an
				// existing m_rolename.
				string text = source.ReadString();
				if (text != null)
				{
					gMRoleCreateReturn5.m_rolename = text;
				}
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					PBMessage.GMRoleCreateReturn gMRoleCreateReturn6 = new PBMessage.GMRoleCreateReturn();
					ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn6, source);
					value = gMRoleCreateReturn6;
				}
				((PBMessage.GMRoleCreateReturn)value).m_profession = source.ReadInt32();
				continue;
			}
			}
			if (value == null)
			{
				PBMessage.GMRoleCreateReturn gMRoleCreateReturn7 = new PBMessage.GMRoleCreateReturn();
				ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn7, source);
				value = gMRoleCreateReturn7;
			}
			source.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMRoleCreateReturn)value);
		}
		// An empty stream returns a registered default GMRoleCreateReturn, so callers always get
		// an object back.
		if (value == null)
		{
			PBMessage.GMRoleCreateReturn gMRoleCreateReturn8 = new PBMessage.GMRoleCreateReturn();
			ProtoBuf.ProtoReader.NoteObject(gMRoleCreateReturn8, source);
			value = gMRoleCreateReturn8;
		}
		return value;
	}
}
