/*
 * Converts equipment-related PBMessage types to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method checks the exact runtime type and
 * writes its fields in ascending field-number order. It then re-emits any unknown fields kept on
 * the IExtensible message. Each Read method loops over field headers, creates the target object on
 * the first field it sees, and hands unrecognised field numbers to the extension store. Nested
 * messages go through the sibling Write/Read pair inside a length-prefixed sub-item, so a parent's
 * order of calls must match the child's layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using pb  = global::ProtoBuf;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes a GM_EquipInfo as tags 1, 3, 4 and 5, then any retained extension data. Tags 1 and 5
	/// are always emitted, while 3 and 4 are dropped when their value is zero.
	/// </summary>
	private static void WriteGM_EquipInfo(object pbControl, ProtoWriter head)
	{
		
		// Compares the exact runtime type, so an instance of a subclass is rejected and throws
		// rather than being serialised under this layout.
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipInfo))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipInfo), pbControl.GetType());
		// equipGmid is written unconditionally, so zero still costs two bytes: header 0x08 (field
		// 1, varint) followed by 0x00.
		long equipGmid = ((PBMessage.GM_EquipInfo) pbControl).equipGmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt64(equipGmid, head);
		int repairMoney2 = ((PBMessage.GM_EquipInfo) pbControl).repairMoney;
		// Zero is skipped because a reader leaves an absent field at its default. For example,
		// repairMoney 150 becomes header 0x18 and varint 0x96 0x01, and repairMoney 0 writes
		// nothing. A negative value is sign-extended to ten varint bytes.
		if (repairMoney2 != 0)
		{
		
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, head);
			ProtoWriter.WriteInt32(repairMoney2, head);
		}
		else
		{
		
		}
		int Durability = ((PBMessage.GM_EquipInfo) pbControl).Durability;
		if (Durability != 0)
		{
		
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, head);
			ProtoWriter.WriteInt32(Durability, head);
		}
		else
		{
		
		}
		// Unlike Durability above, equipId has no zero check and is always written under field 5.
		int equipId = ((PBMessage.GM_EquipInfo) pbControl).equipId;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, head);
		ProtoWriter.WriteInt32(equipId, head);
		// Re-emits fields that an earlier read could not map to a known number. A
		// decode-then-encode round trip therefore keeps them; they are appended after all known
		// fields.
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipInfo) pbControl, head);
	}

	/// <summary>
	/// Fills pbControl if one is given, otherwise builds a new GM_EquipInfo. Fields absent from the
	/// input keep their current values. Repeated occurrences of a scalar field overwrite, so the
	/// last one wins.
	/// </summary>
	private static object ReadGM_EquipInfo(object pbControl, ProtoReader head)
	{
		
		int num;
		// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
		// is what stops this loop for both top-level and nested messages.
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					// The object is created lazily on the first field and registered with
					// NoteObject before any value is assigned. Every case repeats this guard
					// because any field may arrive first.
					if (pbControl == null)
					{
						PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
						ProtoReader.NoteObject(gmEquipInfo, head);
						pbControl = (object) gmEquipInfo;
					}
					((PBMessage.GM_EquipInfo) pbControl).equipGmid = head.ReadInt64();
					continue;
				case 3:
					if (pbControl == null)
					{
						PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
						ProtoReader.NoteObject(gmEquipInfo, head);
						pbControl = (object) gmEquipInfo;
					}
					((PBMessage.GM_EquipInfo) pbControl).repairMoney = head.ReadInt32();
					continue;
				case 4:
					if (pbControl == null)
					{
						PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
						ProtoReader.NoteObject(gmEquipInfo, head);
						pbControl = (object) gmEquipInfo;
					}
					((PBMessage.GM_EquipInfo) pbControl).Durability = head.ReadInt32();
					continue;
				case 5:
					if (pbControl == null)
					{
						PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
						ProtoReader.NoteObject(gmEquipInfo, head);
						pbControl = (object) gmEquipInfo;
					}
					((PBMessage.GM_EquipInfo) pbControl).equipId = head.ReadInt32();
					continue;
				// Any field number without a case here, including 2, is kept as extension data on
				// the object rather than discarded.
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
						ProtoReader.NoteObject(gmEquipInfo, head);
						pbControl = (object) gmEquipInfo;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipInfo) pbControl);
					continue;
			}
		}
		// Covers input with no fields at all: an empty message still yields a fresh, registered
		// default instance rather than null.
		if (pbControl == null)
		{
			PBMessage.GM_EquipInfo gmEquipInfo = new PBMessage.GM_EquipInfo();
			ProtoReader.NoteObject(gmEquipInfo, head);
			pbControl = (object) gmEquipInfo;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes repairSpend under tag 1, always, followed by one tag-2 entry per element of equipId
	/// and then extension data.
	/// </summary>
	private static void WriteGM_EquipList(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipList))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipList), pbControl.GetType());
		int repairSpend = ((PBMessage.GM_EquipList) pbControl).repairSpend;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt32(repairSpend, head);
		List<int> equipId = ((PBMessage.GM_EquipList) pbControl).equipId;
		// A null list and an empty list both produce no tag-2 bytes, so a reader cannot tell the
		// two apart.
		if (equipId == null)
		{
		
		}
		else
		{
			using (List<int>.Enumerator enumerator = equipId.GetEnumerator())
			{
			
				// Elements are written unpacked, each with its own header. For example, [3, 300]
				// becomes 0x10 0x03 0x10 0xAC 0x02.
				while (enumerator.MoveNext())
				{
				
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
					ProtoWriter.WriteInt32(current, head);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipList) pbControl, head);
	}

	/// <summary>
	/// Decodes a GM_EquipList, taking repairSpend from tag 1 and integers from tag 2. It accepts
	/// both the packed and unpacked encodings of tag 2.
	/// </summary>
	private static object ReadGM_EquipList(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipList gmEquipList = new PBMessage.GM_EquipList();
						ProtoReader.NoteObject(gmEquipList, head);
						pbControl = (object) gmEquipList;
					}
					((PBMessage.GM_EquipList) pbControl).repairSpend = head.ReadInt32();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipList gmEquipList = new PBMessage.GM_EquipList();
						ProtoReader.NoteObject(gmEquipList, head);
						pbControl = (object) gmEquipList;
					}
                    List<int> equipId = ((PBMessage.GM_EquipList) pbControl).equipId;
					if (equipId == null)
						equipId = new List<int>();
					// Wire type String on a repeated varint field means packed encoding, and
					// anything else is treated as one unpacked element. For example, packed [3,
					// 300] arrives as 0x12 0x03 0x03 0xAC 0x02.
					if (head.WireType != WireType.String)
					{
					
						// The current field number is remembered so that TryReadFieldHeader
						// consumes the next header only if it repeats this field. Consecutive
						// unpacked elements are therefore read in one pass, and a different field
						// is left for the outer loop.
						int fieldNumber = head.FieldNumber;
						do
						{
						
							equipId.Add(head.ReadInt32());
						}
						while (head.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						// Opens the length-delimited block and reads varints while HasSubValue
						// reports bytes remaining inside it. The loop body is empty because the
						// read happens in the iterator clause.
						SubItemToken subItemToken; for (subItemToken = ProtoReader.StartSubItem(head); ProtoReader.HasSubValue(WireType.Variant, head); equipId.Add(head.ReadInt32()))
						{
						
						}
						// Must pair with StartSubItem so the reader leaves the packed block's
						// bounds and resumes at the parent level; skipping it would misread the
						// following fields.
						ProtoReader.EndSubItem(subItemToken, head);
					}
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipList gmEquipList = new PBMessage.GM_EquipList();
						ProtoReader.NoteObject(gmEquipList, head);
						pbControl = (object) gmEquipList;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipList) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipList gmEquipList = new PBMessage.GM_EquipList();
			ProtoReader.NoteObject(gmEquipList, head);
			pbControl = (object) gmEquipList;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes roleId, targetId and drawingGmid as tags 1 to 3, always, even when zero. Each
	/// material entry then follows as a separate tag-4 sub-message.
	/// </summary>
	private static void WriteGM_EquipLvupMaterial(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipLvupMaterial))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipLvupMaterial), pbControl.GetType());
		int roleId = ((PBMessage.GM_EquipLvupMaterial) pbControl).roleId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt32(roleId, head);
		int targetId = ((PBMessage.GM_EquipLvupMaterial) pbControl).targetId;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
		ProtoWriter.WriteInt32(targetId, head);
		long drawingGmid = ((PBMessage.GM_EquipLvupMaterial) pbControl).drawingGmid;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, head);
		ProtoWriter.WriteInt64(drawingGmid, head);
		List<PBMessage.GM_EquipMaterial> material = ((PBMessage.GM_EquipLvupMaterial) pbControl).material;
		if (material == null)
		{
		
		}
		else
		{
			using (List<PBMessage.GM_EquipMaterial>.Enumerator enumerator = material.GetEnumerator())
			{
			
				while (enumerator.MoveNext())
				{
				
					PBMessage.GM_EquipMaterial current = enumerator.Current;
					// Nested messages use wire type String, so each element carries a length
					// prefix. For example, a material with typeId 7 and num 2 becomes 0x22 0x04
					// 0x08 0x07 0x10 0x02.
					ProtoWriter.WriteFieldHeader(4, WireType.String, head);
					// StartSubItem and EndSubItem bracket the nested write so the writer can fill
					// in the length prefix once the child's size is known. The token from this
					// call must be the one passed to EndSubItem.
					SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, head);
					PBMessageSerializer.WriteGM_EquipMaterial((object) current, head);
					ProtoWriter.EndSubItem(subItemToken, head);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipLvupMaterial) pbControl, head);
	}

	/// <summary>
	/// Decodes a GM_EquipLvupMaterial, reading scalars from tags 1 to 3 and nested GM_EquipMaterial
	/// messages from tag 4.
	/// </summary>
	private static object ReadGM_EquipLvupMaterial(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
						ProtoReader.NoteObject(gmEquipLvupMaterial, head);
						pbControl = (object) gmEquipLvupMaterial;
					}
					((PBMessage.GM_EquipLvupMaterial) pbControl).roleId = head.ReadInt32();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
						ProtoReader.NoteObject(gmEquipLvupMaterial, head);
						pbControl = (object) gmEquipLvupMaterial;
					}
					((PBMessage.GM_EquipLvupMaterial) pbControl).targetId = head.ReadInt32();
					continue;
				case 3:
					if (pbControl == null)
					{
						PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
						ProtoReader.NoteObject(gmEquipLvupMaterial, head);
						pbControl = (object) gmEquipLvupMaterial;
					}
					((PBMessage.GM_EquipLvupMaterial) pbControl).drawingGmid = head.ReadInt64();
					continue;
				case 4:
					if (pbControl == null)
					{
						PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
						ProtoReader.NoteObject(gmEquipLvupMaterial, head);
						pbControl = (object) gmEquipLvupMaterial;
					}
					List<PBMessage.GM_EquipMaterial> material = ((PBMessage.GM_EquipLvupMaterial) pbControl).material;
					if (material == null)
						material = new List<PBMessage.GM_EquipMaterial>();
					// Like the unpacked scalar lists, consecutive tag-4 entries are consumed in
					// one do-while, so each iteration handles exactly one nested message.
					int fieldNumber = head.FieldNumber;
					do
					{
						// The nested reader is given null, so each element is a new
						// GM_EquipMaterial. Its field loop stops at the sub-item boundary, and
						// EndSubItem then returns to the parent stream.
						SubItemToken subItemToken = ProtoReader.StartSubItem(head);
						PBMessage.GM_EquipMaterial item = (PBMessage.GM_EquipMaterial) PBMessageSerializer.ReadGM_EquipMaterial((object) null, head);
						ProtoReader.EndSubItem(subItemToken, head);
						material.Add(item);
					}
					while (head.TryReadFieldHeader(fieldNumber));
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
						ProtoReader.NoteObject(gmEquipLvupMaterial, head);
						pbControl = (object) gmEquipLvupMaterial;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipLvupMaterial) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipLvupMaterial gmEquipLvupMaterial = new PBMessage.GM_EquipLvupMaterial();
			ProtoReader.NoteObject(gmEquipLvupMaterial, head);
			pbControl = (object) gmEquipLvupMaterial;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes typeId and num as tags 1 and 2, always, followed by extension data. This is also the
	/// body nested inside each tag-4 entry of WriteGM_EquipLvupMaterial.
	/// </summary>
	private static void WriteGM_EquipMaterial(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipMaterial))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipMaterial), pbControl.GetType());
		int typeId = ((PBMessage.GM_EquipMaterial) pbControl).typeId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt32(typeId, head);
		int num = ((PBMessage.GM_EquipMaterial) pbControl).num;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
		ProtoWriter.WriteInt32(num, head);
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipMaterial) pbControl, head);
	}

	/// <summary>
	/// Called with null from ReadGM_EquipLvupMaterial, so inside a nested block it always creates
	/// the instance itself. A block with no fields yields a default GM_EquipMaterial.
	/// </summary>
	private static object ReadGM_EquipMaterial(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipMaterial gmEquipMaterial = new PBMessage.GM_EquipMaterial();
						ProtoReader.NoteObject(gmEquipMaterial, head);
						pbControl = (object) gmEquipMaterial;
					}
					((PBMessage.GM_EquipMaterial) pbControl).typeId = head.ReadInt32();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipMaterial gmEquipMaterial = new PBMessage.GM_EquipMaterial();
						ProtoReader.NoteObject(gmEquipMaterial, head);
						pbControl = (object) gmEquipMaterial;
					}
					((PBMessage.GM_EquipMaterial) pbControl).num = head.ReadInt32();
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipMaterial gmEquipMaterial = new PBMessage.GM_EquipMaterial();
						ProtoReader.NoteObject(gmEquipMaterial, head);
						pbControl = (object) gmEquipMaterial;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipMaterial) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipMaterial gmEquipMaterial = new PBMessage.GM_EquipMaterial();
			ProtoReader.NoteObject(gmEquipMaterial, head);
			pbControl = (object) gmEquipMaterial;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes ticket and count as tags 1 and 2, always, even when zero. The same layout is nested
	/// inside each tag-3 entry of WriteGM_EquipUpgradeReturn.
	/// </summary>
	private static void WriteGM_EquipTicketConsume(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipTicketConsume))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipTicketConsume), pbControl.GetType());
		int ticket = ((PBMessage.GM_EquipTicketConsume) pbControl).ticket;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt32(ticket, head);
		int count = ((PBMessage.GM_EquipTicketConsume) pbControl).count;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
		ProtoWriter.WriteInt32(count, head);
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipTicketConsume) pbControl, head);
	}

	/// <summary>
	/// Decodes GM_EquipTicketConsume with the same lazy-creation pattern. Repeated tags overwrite,
	/// and unknown tags go to extension data.
	/// </summary>
	private static object ReadGM_EquipTicketConsume(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipTicketConsume equipTicketConsume = new PBMessage.GM_EquipTicketConsume();
						ProtoReader.NoteObject(equipTicketConsume, head);
						pbControl = (object) equipTicketConsume;
					}
					((PBMessage.GM_EquipTicketConsume) pbControl).ticket = head.ReadInt32();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipTicketConsume equipTicketConsume = new PBMessage.GM_EquipTicketConsume();
						ProtoReader.NoteObject(equipTicketConsume, head);
						pbControl = (object) equipTicketConsume;
					}
					((PBMessage.GM_EquipTicketConsume) pbControl).count = head.ReadInt32();
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipTicketConsume equipTicketConsume = new PBMessage.GM_EquipTicketConsume();
						ProtoReader.NoteObject(equipTicketConsume, head);
						pbControl = (object) equipTicketConsume;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipTicketConsume) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipTicketConsume equipTicketConsume = new PBMessage.GM_EquipTicketConsume();
			ProtoReader.NoteObject(equipTicketConsume, head);
			pbControl = (object) equipTicketConsume;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes gmid under tag 1, then every element of the int64 list under tag 2 and every element
	/// of the int list under tag 3. All elements are unpacked and each has its own header.
	/// </summary>
	private static void WriteGM_EquipUpgrade(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipUpgrade))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipUpgrade), pbControl.GetType());
		long gmid = ((PBMessage.GM_EquipUpgrade) pbControl).gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt64(gmid, head);
		List<long> equip = ((PBMessage.GM_EquipUpgrade) pbControl).equip;
		if (equip == null)
		{
		
		}
		else
		{
			using (List<long>.Enumerator enumerator = equip.GetEnumerator())
			{
			
				while (enumerator.MoveNext())
				{
				
					long current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
					// Int64 values use the same varint encoding as Int32 here. For example, 1
					// takes one byte after header 0x10, while a negative value takes ten.
					ProtoWriter.WriteInt64(current, head);
				}
			}
		}
		List<int> ticket = ((PBMessage.GM_EquipUpgrade) pbControl).ticket;
		if (ticket == null)
		{
		
		}
		else
		{
			using (List<int>.Enumerator enumerator = ticket.GetEnumerator())
			{
			
				while (enumerator.MoveNext())
				{
				
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, head);
					ProtoWriter.WriteInt32(current, head);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipUpgrade) pbControl, head);
	}

	/// <summary>
	/// Decodes GM_EquipUpgrade: gmid from tag 1, int64 elements from tag 2 and int elements from
	/// tag 3, each list accepting packed or unpacked input.
	/// </summary>
	private static object ReadGM_EquipUpgrade(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgrade gmEquipUpgrade = new PBMessage.GM_EquipUpgrade();
						ProtoReader.NoteObject(gmEquipUpgrade, head);
						pbControl = (object) gmEquipUpgrade;
					}
					((PBMessage.GM_EquipUpgrade) pbControl).gmid = head.ReadInt64();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgrade gmEquipUpgrade = new PBMessage.GM_EquipUpgrade();
						ProtoReader.NoteObject(gmEquipUpgrade, head);
						pbControl = (object) gmEquipUpgrade;
					}
					List<long> equip = ((PBMessage.GM_EquipUpgrade) pbControl).equip;
					if (equip == null)
						equip = new List<long>();
					// Same packed-versus-unpacked split as in ReadGM_EquipList, but each element
					// is read with ReadInt64.
					if (head.WireType != WireType.String)
					{
					
						int fieldNumber = head.FieldNumber;
						do
						{
						
							equip.Add(head.ReadInt64());
						}
						while (head.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken subItemToken; for (subItemToken = ProtoReader.StartSubItem(head); ProtoReader.HasSubValue(WireType.Variant, head); equip.Add(head.ReadInt64()))
						{
						}
						ProtoReader.EndSubItem(subItemToken, head);
					}
					continue;
				case 3:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgrade gmEquipUpgrade = new PBMessage.GM_EquipUpgrade();
						ProtoReader.NoteObject(gmEquipUpgrade, head);
						pbControl = (object) gmEquipUpgrade;
					}
					List<int> ticket = ((PBMessage.GM_EquipUpgrade) pbControl).ticket;
					if (ticket == null)
						ticket = new List<int>();
					// Handles tag 3 like tag 2 but with ReadInt32. Interleaved tags 2 and 3 are
					// fine, because each do-while stops at the first header with another number.
					if (head.WireType != WireType.String)
					{
					
						int fieldNumber = head.FieldNumber;
						do
						{
						
							ticket.Add(head.ReadInt32());
						}
						while (head.TryReadFieldHeader(fieldNumber));
					}
					else
					{
						SubItemToken subItemToken; for (subItemToken = ProtoReader.StartSubItem(head); ProtoReader.HasSubValue(WireType.Variant, head); ticket.Add(head.ReadInt32()))
						{
						}
						ProtoReader.EndSubItem(subItemToken, head);
					}
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgrade gmEquipUpgrade = new PBMessage.GM_EquipUpgrade();
						ProtoReader.NoteObject(gmEquipUpgrade, head);
						pbControl = (object) gmEquipUpgrade;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipUpgrade) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipUpgrade gmEquipUpgrade = new PBMessage.GM_EquipUpgrade();
			ProtoReader.NoteObject(gmEquipUpgrade, head);
			pbControl = (object) gmEquipUpgrade;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes gmid, type, level and curexp as tags 1 to 4, all unconditionally, followed by
	/// extension data. It also serves as the nested body for tag 5 of WriteGM_EquipUpgradeReturn.
	/// </summary>
	private static void WriteGM_EquipUpgradeItem(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipUpgradeItem))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipUpgradeItem), pbControl.GetType());
		long gmid = ((PBMessage.GM_EquipUpgradeItem) pbControl).gmid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt64(gmid, head);
		int type = ((PBMessage.GM_EquipUpgradeItem) pbControl).type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
		ProtoWriter.WriteInt32(type, head);
		int level = ((PBMessage.GM_EquipUpgradeItem) pbControl).level;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, head);
		ProtoWriter.WriteInt32(level, head);
		int curexp = ((PBMessage.GM_EquipUpgradeItem) pbControl).curexp;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, head);
		ProtoWriter.WriteInt32(curexp, head);
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipUpgradeItem) pbControl, head);
	}

	/// <summary>
	/// Decodes the four GM_EquipUpgradeItem fields by tag; any other tag is kept as extension data
	/// on the object.
	/// </summary>
	private static object ReadGM_EquipUpgradeItem(object pbControl, ProtoReader head)
	{
		
		int num;
		while ((num = head.ReadFieldHeader()) > 0)
		{
		
			switch (num)
			{
				case 1:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
						ProtoReader.NoteObject(upgradeItem, head);
						pbControl = (object) upgradeItem;
					}
					((PBMessage.GM_EquipUpgradeItem) pbControl).gmid = head.ReadInt64();
					continue;
				case 2:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
						ProtoReader.NoteObject(upgradeItem, head);
						pbControl = (object) upgradeItem;
					}
					((PBMessage.GM_EquipUpgradeItem) pbControl).type = head.ReadInt32();
					continue;
				case 3:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
						ProtoReader.NoteObject(upgradeItem, head);
						pbControl = (object) upgradeItem;
					}
					((PBMessage.GM_EquipUpgradeItem) pbControl).level = head.ReadInt32();
					continue;
				case 4:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
						ProtoReader.NoteObject(upgradeItem, head);
						pbControl = (object) upgradeItem;
					}
					((PBMessage.GM_EquipUpgradeItem) pbControl).curexp = head.ReadInt32();
					continue;
				default:
					if (pbControl == null)
					{
						PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
						ProtoReader.NoteObject(upgradeItem, head);
						pbControl = (object) upgradeItem;
					}
					head.AppendExtensionData((IExtensible) (PBMessage.GM_EquipUpgradeItem) pbControl);
					continue;
			}
		}
		if (pbControl == null)
		{
			PBMessage.GM_EquipUpgradeItem upgradeItem = new PBMessage.GM_EquipUpgradeItem();
			ProtoReader.NoteObject(upgradeItem, head);
			pbControl = (object) upgradeItem;
		}
		return pbControl;
	}

	/// <summary>
	/// Writes result and gmid under tags 1 and 2, always. It then writes one tag-3 sub-message per
	/// ticket entry, grade under tag 4 only when nonzero, an optional tag-5 sub-message, and
	/// extension data.
	/// </summary>
	private static void WriteGM_EquipUpgradeReturn(object pbControl, ProtoWriter head)
	{
		
		if (((object) pbControl.GetType()) != typeof (PBMessage.GM_EquipUpgradeReturn))
			TypeModel.ThrowUnexpectedSubtype(typeof (PBMessage.GM_EquipUpgradeReturn), pbControl.GetType());
		int result = ((PBMessage.GM_EquipUpgradeReturn) pbControl).result;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, head);
		ProtoWriter.WriteInt32(result, head);
		long gmid = ((PBMessage.GM_EquipUpgradeReturn) pbControl).gmid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, head);
		ProtoWriter.WriteInt64(gmid, head);
		// As with the other lists, null and empty both emit nothing for tag 3.
		List<PBMessage.GM_EquipTicketConsume> tickets = ((PBMessage.GM_EquipUpgradeReturn) pbControl).tickets;
		if (tickets == null)
		{
		
		}
		else
		{
			List<PBMessage.GM_EquipTicketConsume>.Enumerator enumerator;
			using (enumerator = tickets.GetEnumerator())
			{
			
				while (enumerator.MoveNext())
				{
				
					PBMessage.GM_EquipTicketConsume current = enumerator.Current;
					// Each ticket entry becomes its own length-prefixed block under header 0x1A
					// (field 3, wire type String), written by WriteGM_EquipTicketConsume between
					// StartSubItem and EndSubItem.
					ProtoWriter.WriteFieldHeader(3, WireType.String, head);
					SubItemToken subItemToken = ProtoWriter.StartSubItem((object) current, head);
					PBMessageSerializer.WriteGM_EquipTicketConsume((object) current, head);
					ProtoWriter.EndSubItem(subItemToken, head);
				}
			}
		}
		int grade = ((PBMessage.GM_EquipUpgradeReturn) pbControl).grade;
		// grade follows the zero-skip rule, so grade 0 leaves no tag 4 and grade 2 writes 0x20
		// 0x02.
		if (grade != 0)
		{
		
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, head);
			ProtoWriter.WriteInt32(grade, head);
		}
		else
		{
		
		}
		PBMessage.GM_EquipUpgradeItem iteminfo = ((PBMessage.GM_EquipUpgradeReturn) pbControl).iteminfo;
		// A null iteminfo omits tag 5 entirely. When present, it is nested once under header 0x2A
		// with a length prefix filled in by EndSubItem.
		if (iteminfo == null)
		{
		
		}
		else
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, head);
			SubItemToken subItemToken = ProtoWriter.StartSubItem((object) iteminfo, head);
			PBMessageSerializer.WriteGM_EquipUpgradeItem((object) iteminfo, head);
			ProtoWriter.EndSubItem(subItemToken, head);
		}
		// Unknown fields kept from an earlier decode are appended last, after tag 5, so the known
		// fields keep their ascending order.
		ProtoWriter.AppendExtensionData((IExtensible) (PBMessage.GM_EquipUpgradeReturn) pbControl, head);
	}
}
