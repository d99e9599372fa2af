public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
	private static object ReadGM_ModuleFightValueResult(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (value == null)
				{
					PBMessage.GM_ModuleFightValueResult gM_ModuleFightValueResult = new PBMessage.GM_ModuleFightValueResult();
					global::ProtoBuf.ProtoReader.NoteObject(gM_ModuleFightValueResult, source);
					value = gM_ModuleFightValueResult;
				}
#pragma warning disable 618
				source.AppendExtensionData((PBMessage.GM_ModuleFightValueResult)value);
#pragma warning restore 618
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_ModuleFightValueResult gM_ModuleFightValueResult2 = new PBMessage.GM_ModuleFightValueResult();
					global::ProtoBuf.ProtoReader.NoteObject(gM_ModuleFightValueResult2, source);
					value = gM_ModuleFightValueResult2;
				}
				System.Collections.Generic.List<PBMessage.GM_ModuleFightValue> list = ((PBMessage.GM_ModuleFightValueResult)value).modulefightvalue;
				if (list == null)
				{
					list = new System.Collections.Generic.List<PBMessage.GM_ModuleFightValue>();
				}
				int fieldNumber = source.FieldNumber;
				do
				{
					System.Collections.Generic.List<PBMessage.GM_ModuleFightValue> target = list;
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
					PBMessage.GM_ModuleFightValue item = (PBMessage.GM_ModuleFightValue)PBMessageSerializer.ReadGM_ModuleFightValue(null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
					target.Add(item);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		if (value == null)
		{
			PBMessage.GM_ModuleFightValueResult gM_ModuleFightValueResult3 = new PBMessage.GM_ModuleFightValueResult();
			global::ProtoBuf.ProtoReader.NoteObject(gM_ModuleFightValueResult3, source);
			value = gM_ModuleFightValueResult3;
		}
		return value;
	}
	/// <summary>
	/// Writes a GM_MountReturn as field 1 (roleId), then field 2 (rideMount), then one field 3
	/// entry per playerMounts element, then any retained extension data. value must not be null,
	/// because GetType on null throws before anything is written.
	/// </summary>
	private static void WriteGM_MountReturn(object value, global::ProtoBuf.ProtoWriter dest)
	{
		// The comparison is on the exact runtime type, so an instance of a subclass of
		// GM_MountReturn also throws here.
		if (value.GetType() != typeof(PBMessage.GM_MountReturn))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MountReturn), value.GetType());
		}
		int roleId = ((PBMessage.GM_MountReturn)value).roleId;
		// Int fields are written every time, even when zero. The header for field 1 as a varint is
		// the byte 0x08, so roleId 5 encodes as 08 05; a negative int32 takes ten bytes as a
		// protobuf varint.
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
		int rideMount = ((PBMessage.GM_MountReturn)value).rideMount;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(rideMount, dest);
		System.Collections.Generic.List<PBMessage.GM_playerMounts> playerMounts = ((PBMessage.GM_MountReturn)value).playerMounts;
		// A null list and an empty list give the same output: no field 3 at all.
		if (playerMounts != null)
		{
			System.Collections.Generic.List<PBMessage.GM_playerMounts>.Enumerator enumerator = playerMounts.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_playerMounts current = enumerator.Current;
				// Each element gets its own field 3 header with length-delimited wire type (key
				// byte 0x1A) rather than one packed block. EndSubItem settles the element's length
				// prefix once WriteGM_playerMounts has written its body.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				PBMessageSerializer.WriteGM_playerMounts(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
#pragma warning disable 618
		// Extension data goes out after the known fields, so unknown fields captured by the
		// matching Read method are passed on when the object is written again.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_MountReturn)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Decodes a GM_MountReturn by dispatching on each field number through the nested inequality
	/// tests. For example, num = 2 passes the first test, fails the second and lands in the
	/// rideMount branch, while num = 7 falls through all three into extension data. value is null
	/// for a fresh object or an existing instance to merge into.
	/// </summary>
	private static object ReadGM_MountReturn(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the message, or at the end of the current
		// sub-item when called inside one, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						// The object is created lazily in whichever branch sees the first field.
						// NoteObject registers the new instance with the reader before any data is
						// stored in it.
						if (value == null)
						{
							PBMessage.GM_MountReturn gM_MountReturn = new PBMessage.GM_MountReturn();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MountReturn, source);
							value = gM_MountReturn;
						}
#pragma warning disable 618
						// Field numbers other than 1 to 3 are kept as extension data instead of
						// being skipped, so no unknown content is lost.
						source.AppendExtensionData((PBMessage.GM_MountReturn)value);
#pragma warning restore 618
					}
					else
					{
						if (value == null)
						{
							PBMessage.GM_MountReturn gM_MountReturn2 = new PBMessage.GM_MountReturn();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MountReturn2, source);
							value = gM_MountReturn2;
						}
						System.Collections.Generic.List<PBMessage.GM_playerMounts> list = ((PBMessage.GM_MountReturn)value).playerMounts;
						if (list == null)
						{
							list = new System.Collections.Generic.List<PBMessage.GM_playerMounts>();
						}
						// The field number is captured so the do-while can take consecutive field
						// 3 entries in one pass. TryReadFieldHeader consumes the next header only
						// when it carries this same number and otherwise leaves it for the outer
						// while loop.
						int fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<PBMessage.GM_playerMounts> target = list;
							// StartSubItem bounds the nested read to the element's length prefix,
							// so the inner ReadFieldHeader reaches 0 at the element's end.
							// EndSubItem must then be called with the same token before the next
							// element.
							global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
							// null is passed so each element is read into a new GM_playerMounts
							// instance.
							PBMessage.GM_playerMounts item = (PBMessage.GM_playerMounts)PBMessageSerializer.ReadGM_playerMounts(null, source);
							global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
							target.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_MountReturn gM_MountReturn3 = new PBMessage.GM_MountReturn();
						global::ProtoBuf.ProtoReader.NoteObject(gM_MountReturn3, source);
						value = gM_MountReturn3;
					}
					((PBMessage.GM_MountReturn)value).rideMount = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_MountReturn gM_MountReturn4 = new PBMessage.GM_MountReturn();
					global::ProtoBuf.ProtoReader.NoteObject(gM_MountReturn4, source);
					value = gM_MountReturn4;
				}
				((PBMessage.GM_MountReturn)value).roleId = source.ReadInt32();
			}
		}
		// With an empty message the loop body never runs, so this still returns a new, default
		// GM_MountReturn rather than null.
		if (value == null)
		{
			PBMessage.GM_MountReturn gM_MountReturn5 = new PBMessage.GM_MountReturn();
			global::ProtoBuf.ProtoReader.NoteObject(gM_MountReturn5, source);
			value = gM_MountReturn5;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_MpChangeNotify as three varint int fields, roleId (1), roleType (2) and mpChange
	/// (3), each written even when zero, followed by retained extension data.
	/// </summary>
	private static void WriteGM_MpChangeNotify(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_MpChangeNotify))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MpChangeNotify), value.GetType());
		}
		int roleId = ((PBMessage.GM_MpChangeNotify)value).roleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
		int roleType = ((PBMessage.GM_MpChangeNotify)value).roleType;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleType, dest);
		int mpChange = ((PBMessage.GM_MpChangeNotify)value).mpChange;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(mpChange, dest);
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_MpChangeNotify)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_MpChangeNotify: field 1 goes to roleId, 2 to roleType, 3 to mpChange, and anything
	/// else to extension data. The object is created on the first field, or at the end if no field
	/// came.
	/// </summary>
	private static object ReadGM_MpChangeNotify(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (value == null)
						{
							PBMessage.GM_MpChangeNotify gM_MpChangeNotify = new PBMessage.GM_MpChangeNotify();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MpChangeNotify, source);
							value = gM_MpChangeNotify;
						}
#pragma warning disable 618
						source.AppendExtensionData((PBMessage.GM_MpChangeNotify)value);
#pragma warning restore 618
					}
					else
					{
						if (value == null)
						{
							PBMessage.GM_MpChangeNotify gM_MpChangeNotify2 = new PBMessage.GM_MpChangeNotify();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MpChangeNotify2, source);
							value = gM_MpChangeNotify2;
						}
						((PBMessage.GM_MpChangeNotify)value).mpChange = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_MpChangeNotify gM_MpChangeNotify3 = new PBMessage.GM_MpChangeNotify();
						global::ProtoBuf.ProtoReader.NoteObject(gM_MpChangeNotify3, source);
						value = gM_MpChangeNotify3;
					}
					((PBMessage.GM_MpChangeNotify)value).roleType = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_MpChangeNotify gM_MpChangeNotify4 = new PBMessage.GM_MpChangeNotify();
					global::ProtoBuf.ProtoReader.NoteObject(gM_MpChangeNotify4, source);
					value = gM_MpChangeNotify4;
				}
				((PBMessage.GM_MpChangeNotify)value).roleId = source.ReadInt32();
			}
		}
		if (value == null)
		{
			PBMessage.GM_MpChangeNotify gM_MpChangeNotify5 = new PBMessage.GM_MpChangeNotify();
			global::ProtoBuf.ProtoReader.NoteObject(gM_MpChangeNotify5, source);
			value = gM_MpChangeNotify5;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_MultiUseReturn as four varint ints: m_result as field 1, then count, amount and
	/// typeid as fields 2 to 4. All four are always present in the output, followed by extension
	/// data.
	/// </summary>
	private static void WriteGM_MultiUseReturn(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_MultiUseReturn))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MultiUseReturn), value.GetType());
		}
		int result = ((PBMessage.GM_MultiUseReturn)value).m_result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		int count = ((PBMessage.GM_MultiUseReturn)value).count;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		int amount = ((PBMessage.GM_MultiUseReturn)value).amount;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
		int typeid = ((PBMessage.GM_MultiUseReturn)value).typeid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(typeid, dest);
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_MultiUseReturn)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_MultiUseReturn by testing the field number from 1 upward; for example, num = 4
	/// fails the first three tests and sets typeid. Any number above 4, or any other unmatched one,
	/// goes to extension data.
	/// </summary>
	private static object ReadGM_MultiUseReturn(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (value == null)
							{
								PBMessage.GM_MultiUseReturn gM_MultiUseReturn = new PBMessage.GM_MultiUseReturn();
								global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn, source);
								value = gM_MultiUseReturn;
							}
#pragma warning disable 618
							source.AppendExtensionData((PBMessage.GM_MultiUseReturn)value);
#pragma warning restore 618
						}
						else
						{
							if (value == null)
							{
								PBMessage.GM_MultiUseReturn gM_MultiUseReturn2 = new PBMessage.GM_MultiUseReturn();
								global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn2, source);
								value = gM_MultiUseReturn2;
							}
							((PBMessage.GM_MultiUseReturn)value).typeid = source.ReadInt32();
						}
					}
					else
					{
						if (value == null)
						{
							PBMessage.GM_MultiUseReturn gM_MultiUseReturn3 = new PBMessage.GM_MultiUseReturn();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn3, source);
							value = gM_MultiUseReturn3;
						}
						((PBMessage.GM_MultiUseReturn)value).amount = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_MultiUseReturn gM_MultiUseReturn4 = new PBMessage.GM_MultiUseReturn();
						global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn4, source);
						value = gM_MultiUseReturn4;
					}
					((PBMessage.GM_MultiUseReturn)value).count = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_MultiUseReturn gM_MultiUseReturn5 = new PBMessage.GM_MultiUseReturn();
					global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn5, source);
					value = gM_MultiUseReturn5;
				}
				((PBMessage.GM_MultiUseReturn)value).m_result = source.ReadInt32();
			}
		}
		if (value == null)
		{
			PBMessage.GM_MultiUseReturn gM_MultiUseReturn6 = new PBMessage.GM_MultiUseReturn();
			global::ProtoBuf.ProtoReader.NoteObject(gM_MultiUseReturn6, source);
			value = gM_MultiUseReturn6;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_MyGang in field order 1 to 9. The ints (roleId, pow, richies, hisRichies, exp,
	/// nextExp) are always written, baseInfo and notice only when non-null, and roles as one
	/// length-delimited field 9 entry per element.
	/// </summary>
	private static void WriteGM_MyGang(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_MyGang))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MyGang), value.GetType());
		}
		int roleId = ((PBMessage.GM_MyGang)value).roleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
		PBMessage.GM_GangInfo baseInfo = ((PBMessage.GM_MyGang)value).baseInfo;
		if (baseInfo != null)
		{
			// baseInfo is written as a nested message under field 2. Its body comes from
			// WriteGM_GangInfo between StartSubItem and EndSubItem, which frame it with a length
			// prefix.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(baseInfo, dest);
			PBMessageSerializer.WriteGM_GangInfo(baseInfo, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		int pow = ((PBMessage.GM_MyGang)value).pow;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(pow, dest);
		int richies = ((PBMessage.GM_MyGang)value).richies;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(richies, dest);
		int hisRichies = ((PBMessage.GM_MyGang)value).hisRichies;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(hisRichies, dest);
		string notice = ((PBMessage.GM_MyGang)value).notice;
		// A null notice omits field 6 entirely. WriteString writes the text as a length-prefixed
		// string under a length-delimited header.
		if (notice != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(notice, dest);
		}
		int exp = ((PBMessage.GM_MyGang)value).exp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
		int nextExp = ((PBMessage.GM_MyGang)value).nextExp;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(nextExp, dest);
		System.Collections.Generic.List<PBMessage.GM_GangRole> roles = ((PBMessage.GM_MyGang)value).roles;
		if (roles != null)
		{
			System.Collections.Generic.List<PBMessage.GM_GangRole>.Enumerator enumerator = roles.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PBMessage.GM_GangRole current = enumerator.Current;
				// Roles are not packed: each GM_GangRole gets its own field 9 header and framed
				// sub-item, in list order.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				PBMessageSerializer.WriteGM_GangRole(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_MyGang)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_MyGang by walking the nine nested field tests. Scalar fields overwrite, roles
	/// entries go through the repeated sub-item loop, baseInfo is read as one nested message, and
	/// unmatched numbers go to extension data.
	/// </summary>
	private static object ReadGM_MyGang(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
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
										if (num != 8)
										{
											if (num != 9)
											{
												if (value == null)
												{
													PBMessage.GM_MyGang gM_MyGang = new PBMessage.GM_MyGang();
													global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang, source);
													value = gM_MyGang;
												}
#pragma warning disable 618
												source.AppendExtensionData((PBMessage.GM_MyGang)value);
#pragma warning restore 618
											}
											else
											{
												if (value == null)
												{
													PBMessage.GM_MyGang gM_MyGang2 = new PBMessage.GM_MyGang();
													global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang2, source);
													value = gM_MyGang2;
												}
												System.Collections.Generic.List<PBMessage.GM_GangRole> list = ((PBMessage.GM_MyGang)value).roles;
												if (list == null)
												{
													list = new System.Collections.Generic.List<PBMessage.GM_GangRole>();
												}
												// Consecutive field 9 entries are consumed in this
												// loop. A field 9 entry that arrives after some
												// other field is handled when the outer loop reaches
												// this branch again.
												int fieldNumber = source.FieldNumber;
												do
												{
													System.Collections.Generic.List<PBMessage.GM_GangRole> target = list;
													global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
													PBMessage.GM_GangRole item = (PBMessage.GM_GangRole)PBMessageSerializer.ReadGM_GangRole(null, source);
													global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
													target.Add(item);
												}
												while (source.TryReadFieldHeader(fieldNumber));
											}
										}
										else
										{
											if (value == null)
											{
												PBMessage.GM_MyGang gM_MyGang3 = new PBMessage.GM_MyGang();
												global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang3, source);
												value = gM_MyGang3;
											}
											((PBMessage.GM_MyGang)value).nextExp = source.ReadInt32();
										}
									}
									else
									{
										if (value == null)
										{
											PBMessage.GM_MyGang gM_MyGang4 = new PBMessage.GM_MyGang();
											global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang4, source);
											value = gM_MyGang4;
										}
										((PBMessage.GM_MyGang)value).exp = source.ReadInt32();
									}
								}
								else
								{
									if (value == null)
									{
										PBMessage.GM_MyGang gM_MyGang5 = new PBMessage.GM_MyGang();
										global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang5, source);
										value = gM_MyGang5;
									}
									// notice is assigned only when ReadString returns non-null, so
									// otherwise the field keeps its current value.
									PBMessage.GM_MyGang gangForNotice = (PBMessage.GM_MyGang)value;
									string notice = source.ReadString();
									if (notice != null)
									{
										gangForNotice.notice = notice;
									}
								}
							}
							else
							{
								if (value == null)
								{
									PBMessage.GM_MyGang gM_MyGang6 = new PBMessage.GM_MyGang();
									global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang6, source);
									value = gM_MyGang6;
								}
								((PBMessage.GM_MyGang)value).hisRichies = source.ReadInt32();
							}
						}
						else
						{
							if (value == null)
							{
								PBMessage.GM_MyGang gM_MyGang7 = new PBMessage.GM_MyGang();
								global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang7, source);
								value = gM_MyGang7;
							}
							((PBMessage.GM_MyGang)value).richies = source.ReadInt32();
						}
					}
					else
					{
						if (value == null)
						{
							PBMessage.GM_MyGang gM_MyGang8 = new PBMessage.GM_MyGang();
							global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang8, source);
							value = gM_MyGang8;
						}
						((PBMessage.GM_MyGang)value).pow = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_MyGang gM_MyGang9 = new PBMessage.GM_MyGang();
						global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang9, source);
						value = gM_MyGang9;
					}
					PBMessage.GM_MyGang myGang = (PBMessage.GM_MyGang)value;
					// The current baseInfo is passed to ReadGM_GangInfo so the nested read can
					// build on an existing instance. The result is stored only when non-null, and
					// otherwise the existing reference is left in place.
					PBMessage.GM_GangInfo baseInfo = myGang.baseInfo;
					// The nested GangInfo is length-prefixed. StartSubItem and EndSubItem bracket
					// the call so ReadGM_GangInfo stops at that boundary and does not consume the
					// following GM_MyGang fields.
					global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(source);
					PBMessage.GM_GangInfo gM_GangInfo = (PBMessage.GM_GangInfo)PBMessageSerializer.ReadGM_GangInfo(baseInfo, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token_, source);
					if (gM_GangInfo != null)
					{
						myGang.baseInfo = gM_GangInfo;
					}
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_MyGang gM_MyGang10 = new PBMessage.GM_MyGang();
					global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang10, source);
					value = gM_MyGang10;
				}
				((PBMessage.GM_MyGang)value).roleId = source.ReadInt32();
			}
		}
		if (value == null)
		{
			PBMessage.GM_MyGang gM_MyGang11 = new PBMessage.GM_MyGang();
			global::ProtoBuf.ProtoReader.NoteObject(gM_MyGang11, source);
			value = gM_MyGang11;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_NameChange as one optional string field, newname as field 1, skipped when null,
	/// then extension data.
	/// </summary>
	private static void WriteGM_NameChange(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_NameChange))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NameChange), value.GetType());
		}
		string newname = ((PBMessage.GM_NameChange)value).newname;
		if (newname != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(newname, dest);
		}
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_NameChange)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_NameChange: field 1 sets newname when ReadString returns non-null, and all other
	/// fields go to extension data. An empty message still yields a new instance.
	/// </summary>
	private static object ReadGM_NameChange(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (value == null)
				{
					PBMessage.GM_NameChange gM_NameChange = new PBMessage.GM_NameChange();
					global::ProtoBuf.ProtoReader.NoteObject(gM_NameChange, source);
					value = gM_NameChange;
				}
#pragma warning disable 618
				source.AppendExtensionData((PBMessage.GM_NameChange)value);
#pragma warning restore 618
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_NameChange gM_NameChange2 = new PBMessage.GM_NameChange();
					global::ProtoBuf.ProtoReader.NoteObject(gM_NameChange2, source);
					value = gM_NameChange2;
				}
				PBMessage.GM_NameChange nameChange = (PBMessage.GM_NameChange)value;
				string newname = source.ReadString();
				if (newname != null)
				{
					nameChange.newname = newname;
				}
			}
		}
		if (value == null)
		{
			PBMessage.GM_NameChange gM_NameChange3 = new PBMessage.GM_NameChange();
			global::ProtoBuf.ProtoReader.NoteObject(gM_NameChange3, source);
			value = gM_NameChange3;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_NearByRequest as three varint ints, mapid (1), roleid (2) and r (3), all written
	/// even when zero, then extension data.
	/// </summary>
	private static void WriteGM_NearByRequest(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_NearByRequest))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NearByRequest), value.GetType());
		}
		int mapid = ((PBMessage.GM_NearByRequest)value).mapid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(mapid, dest);
		int roleid = ((PBMessage.GM_NearByRequest)value).roleid;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(roleid, dest);
		int rValue = ((PBMessage.GM_NearByRequest)value).r;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(rValue, dest);
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_NearByRequest)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_NearByRequest: field 1 goes to mapid, 2 to roleid, 3 to r, and others to extension
	/// data. Repeated scalar fields keep the last value read.
	/// </summary>
	private static object ReadGM_NearByRequest(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (value == null)
						{
							PBMessage.GM_NearByRequest gM_NearByRequest = new PBMessage.GM_NearByRequest();
							global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRequest, source);
							value = gM_NearByRequest;
						}
#pragma warning disable 618
						source.AppendExtensionData((PBMessage.GM_NearByRequest)value);
#pragma warning restore 618
					}
					else
					{
						if (value == null)
						{
							PBMessage.GM_NearByRequest gM_NearByRequest2 = new PBMessage.GM_NearByRequest();
							global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRequest2, source);
							value = gM_NearByRequest2;
						}
						((PBMessage.GM_NearByRequest)value).r = source.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_NearByRequest gM_NearByRequest3 = new PBMessage.GM_NearByRequest();
						global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRequest3, source);
						value = gM_NearByRequest3;
					}
					((PBMessage.GM_NearByRequest)value).roleid = source.ReadInt32();
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_NearByRequest gM_NearByRequest4 = new PBMessage.GM_NearByRequest();
					global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRequest4, source);
					value = gM_NearByRequest4;
				}
				((PBMessage.GM_NearByRequest)value).mapid = source.ReadInt32();
			}
		}
		if (value == null)
		{
			PBMessage.GM_NearByRequest gM_NearByRequest5 = new PBMessage.GM_NearByRequest();
			global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRequest5, source);
			value = gM_NearByRequest5;
		}
		return value;
	}
	/// <summary>
	/// Writes GM_NearByRoles as count under field 1, encoded as an unsigned varint, then each
	/// roleID as its own unpacked varint under field 2, then extension data.
	/// </summary>
	private static void WriteGM_NearByRoles(object value, global::ProtoBuf.ProtoWriter dest)
	{
		if (value.GetType() != typeof(PBMessage.GM_NearByRoles))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_NearByRoles), value.GetType());
		}
		uint count = ((PBMessage.GM_NearByRoles)value).count;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		// count is a uint, so WriteUInt32 is used and its varint never takes the ten-byte form a
		// negative int32 would.
		global::ProtoBuf.ProtoWriter.WriteUInt32(count, dest);
		System.Collections.Generic.List<int> roleIds = ((PBMessage.GM_NearByRoles)value).roleID;
		if (roleIds != null)
		{
			System.Collections.Generic.List<int>.Enumerator enumerator = roleIds.GetEnumerator();
			while (enumerator.MoveNext())
			{
				int current = enumerator.Current;
				// Each id carries its own header. With ids 1 and 2 the bytes are 10 01 10 02,
				// where 0x10 is field 2 with varint wire type.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
			}
		}
#pragma warning disable 618
		global::ProtoBuf.ProtoWriter.AppendExtensionData((PBMessage.GM_NearByRoles)value, dest);
#pragma warning restore 618
	}
	/// <summary>
	/// Reads GM_NearByRoles: field 1 goes to count through ReadUInt32, field 2 ids are read in
	/// either unpacked or packed form, and other fields go to extension data.
	/// </summary>
	private static object ReadGM_NearByRoles(object value, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						PBMessage.GM_NearByRoles gM_NearByRoles = new PBMessage.GM_NearByRoles();
						global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRoles, source);
						value = gM_NearByRoles;
					}
#pragma warning disable 618
					source.AppendExtensionData((PBMessage.GM_NearByRoles)value);
#pragma warning restore 618
				}
				else
				{
					if (value == null)
					{
						PBMessage.GM_NearByRoles gM_NearByRoles2 = new PBMessage.GM_NearByRoles();
						global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRoles2, source);
						value = gM_NearByRoles2;
					}
					System.Collections.Generic.List<int> list = ((PBMessage.GM_NearByRoles)value).roleID;
					if (list == null)
					{
						list = new System.Collections.Generic.List<int>();
					}
					// The wire type tells the two encodings apart. A varint header means one id
					// per header, read in the do-while below; a length-delimited header (key 0x12)
					// means a packed block, so 12 03 01 02 03 yields three ids: 1, 2 and 3.
					if (source.WireType != global::ProtoBuf.WireType.String)
					{
						int fieldNumber = source.FieldNumber;
						// The unpacked loop keeps reading while the next header is again field 2.
						// A header for any other field ends it without being consumed.
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// HasSubValue keeps returning true while bytes remain inside the packed
						// block. After the last id, EndSubItem returns the reader to the enclosing
						// message.
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
				}
			}
			else
			{
				if (value == null)
				{
					PBMessage.GM_NearByRoles gM_NearByRoles3 = new PBMessage.GM_NearByRoles();
					global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRoles3, source);
					value = gM_NearByRoles3;
				}
				((PBMessage.GM_NearByRoles)value).count = source.ReadUInt32();
			}
		}
		if (value == null)
		{
			PBMessage.GM_NearByRoles gM_NearByRoles4 = new PBMessage.GM_NearByRoles();
			global::ProtoBuf.ProtoReader.NoteObject(gM_NearByRoles4, source);
			value = gM_NearByRoles4;
		}
		return value;
	}
}
