/*
 * Converts several account, area, handbook, repair, seal and system records to and from protobuf
 * wire format, with one hand-written reader and writer per message type instead of reflection.
 * Each reader loops over field headers until its message or sub-item ends, creates the target
 * object on the first field it sees, and keeps unknown fields as extension data. Each writer
 * checks the exact runtime type, emits known fields in ascending field order, and then replays any
 * kept extension data so that a read-then-write round trip keeps fields this code does not know.
 * The list-holding messages nest the element reader or writer inside length-delimited sub-items
 * under field 2 or field 7.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads an SM_DBAreaAccount from the current message or sub-item. If baseType is non-null, the
    /// incoming fields are merged into that object. If it is null, a new object is created. Fields
    /// may arrive in any order. A field that appears twice ends with its last value, because each
    /// case simply assigns again.
    /// </summary>
    private static object ReadSM_DBAreaAccount(object baseType, ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 when the current message or sub-item runs out, so this loop
        // stops at the end of the nested record and does not read into the parent's bytes.
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    // The object is created lazily on the first field of any kind, so a
                    // caller-supplied instance is never replaced. Every case repeats this guard
                    // because any field may be the first one seen.
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        // The new instance is registered with the reader before any value is
                        // stored in it, and every creation site in this file follows that same
                        // order.
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).m_roleCount = source.ReadInt32();
                    break;
                case 2:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).serverId = source.ReadInt32();
                    break;
                case 3:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).serverState = source.ReadInt32();
                    break;
                case 4:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).onlinePlayer = source.ReadInt32();
                    break;
                case 5:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBAreaAccount();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        SM_DBAreaAccount lhs = (SM_DBAreaAccount)baseType;
                        string value = source.ReadString();
                        // ReadString is only allowed to overwrite useip when it returns a non-null
                        // value, so a missing value leaves any existing useip in place.
                        if (value != null)
                        {
                            lhs.useip = value;
                        }
                        break;
                    }
                case 6:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).areaId = source.ReadInt32();
                    break;
                case 7:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBAreaAccount();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        // Field 7 holds repeated SM_DBAreaInfo entries, and each entry is a
                        // length-delimited sub-item.
                        List<SM_DBAreaInfo> value = ((SM_DBAreaAccount)baseType).dbAreaInfo;
                        if (value == null)
                        {
                            value = new List<SM_DBAreaInfo>();
                        }
                        // The current field number is remembered here so that later entries with
                        // the same number are taken by the inner loop.
                        int num = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it equals num. For
                        // example, three adjacent field-7 entries are all read in this one
                        // do/while. If a field 9 comes next, that header is left for the outer
                        // loop.
                        do
                        {
                            List<SM_DBAreaInfo> list = value;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Null is passed so that every entry gets a fresh SM_DBAreaInfo.
                            // StartSubItem and EndSubItem bound that nested read to the entry's
                            // length prefix.
                            SM_DBAreaInfo item = (SM_DBAreaInfo)ReadSM_DBAreaInfo(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num));
                        break;
                    }
                case 8:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).serverFlag = source.ReadInt32();
                    break;
                case 9:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaAccount)baseType).accountId = source.ReadInt32();
                    break;
                // An unknown field number is kept on the object as extension data, and its bytes
                // are consumed, so the loop can move on to the next header.
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaAccount();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // If this data is kept, a later writer can emit these bytes again through
                    // ProtoWriter.AppendExtensionData.
                    source.AppendExtensionData((SM_DBAreaAccount)baseType);
                    break;
            }
        }
        // An empty message, or an empty sub-item, has no fields and so never enters the switch.
        // This fallback makes sure the method never returns null and hands back an instance with
        // default field values.
        if (baseType == null)
        {
            object val = new SM_DBAreaAccount();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes one SM_DBAreaInfo. Here it is called for list entries, between the caller's
    /// StartSubItem and EndSubItem, so that the length prefix wraps exactly these fields.
    /// </summary>
    private static void WriteSM_DBAreaInfo(object pbBaseTypeObj, ProtoWriter dest)
    {
        // Only the exact type is accepted. A subclass of SM_DBAreaInfo would have fields this
        // writer does not know, so it throws rather than silently dropping them.
        if (pbBaseTypeObj.GetType() != typeof(SM_DBAreaInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBAreaInfo), pbBaseTypeObj.GetType());
        }
        SM_DBAreaInfo pbBaseType = (SM_DBAreaInfo)pbBaseTypeObj;
        int m_roleLevel_1 = pbBaseType.m_roleLevel;
        // Fields 1 and 2 are always written, even when they are 0. The header byte for field 1
        // with varint wire type is (1 << 3) | 0 = 0x08. Under the protobuf int32 rule, a negative
        // level is written as a ten-byte varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_roleLevel_1, dest);
        int m_roleProfession_1 = pbBaseType.m_roleProfession;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(m_roleProfession_1, dest);
        string m_roleName_1 = pbBaseType.m_roleName;
        // A null name is left out entirely. ReadSM_DBAreaInfo then keeps m_roleName at whatever
        // default the new object has.
        if (m_roleName_1 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteString(m_roleName_1, dest);
        }
        int m_accountId_1 = pbBaseType.m_accountId;
        // Fields 4, 5 and 6 are skipped when they are zero, unlike fields 1 and 2. A reader that
        // gets no field 4 leaves m_accountId at its default, so the round trip only keeps the
        // value if that default is 0.
        if (m_accountId_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(m_accountId_1, dest);
        }
        int m_roleID_1 = pbBaseType.m_roleID;
        if (m_roleID_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(m_roleID_1, dest);
        }
        int m_areaid_1 = pbBaseType.m_areaid;
        if (m_areaid_1 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(m_areaid_1, dest);
        }
        // Unknown fields kept by ReadSM_DBAreaInfo are written after the known ones, so a record
        // read and then written again keeps fields this code does not model.
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBAreaInfo, either as a top-level message or as one list entry for
    /// ReadSM_DBAreaAccount, which always passes a null baseType. Field numbers 1 to 6 match what
    /// WriteSM_DBAreaInfo emits.
    /// </summary>
    private static object ReadSM_DBAreaInfo(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaInfo)baseType).m_roleLevel = source.ReadInt32();
                    break;
                case 2:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaInfo)baseType).m_roleProfession = source.ReadInt32();
                    break;
                case 3:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBAreaInfo();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        SM_DBAreaInfo lhs = (SM_DBAreaInfo)baseType;
                        // As with useip, a null result leaves m_roleName unchanged.
                        string value = source.ReadString();
                        if (value != null)
                        {
                            lhs.m_roleName = value;
                        }
                        break;
                    }
                case 4:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaInfo)baseType).m_accountId = source.ReadInt32();
                    break;
                case 5:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaInfo)baseType).m_roleID = source.ReadInt32();
                    break;
                case 6:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBAreaInfo)baseType).m_areaid = source.ReadInt32();
                    break;
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBAreaInfo();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // Any field numbered 7 or higher, or any unknown number, goes to extension
                    // data instead of causing an error.
                    source.AppendExtensionData((SM_DBAreaInfo)baseType);
                    break;
            }
        }
        // A zero-length list entry therefore still produces a non-null SM_DBAreaInfo with default
        // values in the caller's list.
        if (baseType == null)
        {
            object val = new SM_DBAreaInfo();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes the single handbookId field and then any kept extension data. A handbookId of 0 is
    /// still written, so the field is always present on the wire.
    /// </summary>
    private static void WriteSM_DBHandbook(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBHandbook))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBHandbook), pbBaseTypeObj.GetType());
        }
        SM_DBHandbook pbBaseType = (SM_DBHandbook)pbBaseTypeObj;
        int handbookId_1 = pbBaseType.handbookId;
        // For example, a handbookId of 300 is written as header 0x08 followed by the varint bytes
        // 0xAC 0x02.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(handbookId_1, dest);
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBHandbook. Only field 1 is known, and every other number is kept as extension
    /// data.
    /// </summary>
    private static object ReadSM_DBHandbook(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBHandbook();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBHandbook)baseType).handbookId = source.ReadInt32();
                    break;
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBHandbook();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // An empty message skips this switch entirely, and the object is then made by
                    // the fallback below.
                    source.AppendExtensionData((SM_DBHandbook)baseType);
                    break;
            }
        }
        if (baseType == null)
        {
            object val = new SM_DBHandbook();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes all five SM_DBRepair fields without any zero or null checks, in ascending order from
    /// 1 to 5, followed by extension data.
    /// </summary>
    private static void WriteSM_DBRepair(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBRepair))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBRepair), pbBaseTypeObj.GetType());
        }
        SM_DBRepair pbBaseType = (SM_DBRepair)pbBaseTypeObj;
        int roleId_1 = pbBaseType.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleId_1, dest);
        long gmid_1 = pbBaseType.gmid;
        // gmid is a 64-bit value and uses WriteInt64. ReadSM_DBRepair reads it back with
        // ReadInt64, and both sides must keep the same width for values above the int range.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(gmid_1, dest);
        int typeid_1 = pbBaseType.typeid;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(typeid_1, dest);
        int durability_1 = pbBaseType.durability;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(durability_1, dest);
        int socre_1 = pbBaseType.socre;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(socre_1, dest);
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBRepair, either on its own or as a list entry for ReadSM_DBRepairData, which
    /// passes null so that each entry is a new object.
    /// </summary>
    private static object ReadSM_DBRepair(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepair)baseType).roleId = source.ReadInt32();
                    break;
                // Field 2 is read as a 64-bit integer, matching WriteSM_DBRepair. Reading it with
                // ReadInt32 would reject or truncate large gmid values.
                case 2:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepair)baseType).gmid = source.ReadInt64();
                    break;
                case 3:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepair)baseType).typeid = source.ReadInt32();
                    break;
                case 4:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepair)baseType).durability = source.ReadInt32();
                    break;
                case 5:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepair)baseType).socre = source.ReadInt32();
                    break;
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepair();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // Unknown fields within a single repair entry are kept on that entry, not on
                    // the SM_DBRepairData that contains it.
                    source.AppendExtensionData((SM_DBRepair)baseType);
                    break;
            }
        }
        if (baseType == null)
        {
            object val = new SM_DBRepair();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes roleId as field 1 and then one length-delimited field-2 entry for each SM_DBRepair in
    /// the list, in list order.
    /// </summary>
    private static void WriteSM_DBRepairData(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBRepairData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBRepairData), pbBaseTypeObj.GetType());
        }
        SM_DBRepairData pbBaseType = (SM_DBRepairData)pbBaseTypeObj;
        int roleId_1 = pbBaseType.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleId_1, dest);
        List<SM_DBRepair> repairs_1 = pbBaseType.repairs;
        // A null list writes nothing for field 2, and so does an empty list. A reader cannot tell
        // these two cases apart.
        if (repairs_1 != null)
        {
            List<SM_DBRepair>.Enumerator enumerator = repairs_1.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SM_DBRepair eachRepair = enumerator.Current;
                // The list entries use wire type String, which means length-delimited. The header
                // byte is (2 << 3) | 2 = 0x12, and it is repeated once for each element.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem reserves room for the entry's length. EndSubItem fills in that
                // length after WriteSM_DBRepair has written the element's fields, so the calls
                // must be properly nested.
                SubItemToken token = ProtoWriter.StartSubItem(eachRepair, dest);
                // A null element in the list would reach the GetType call in WriteSM_DBRepair, so
                // every element must be non-null.
                WriteSM_DBRepair(eachRepair, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // The container's own extension data is written after all list entries.
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBRepairData, with field 1 holding roleId and field 2 holding repeated
    /// SM_DBRepair entries.
    /// </summary>
    private static object ReadSM_DBRepairData(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepairData();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBRepairData)baseType).roleId = source.ReadInt32();
                    break;
                case 2:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBRepairData();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        List<SM_DBRepair> value = ((SM_DBRepairData)baseType).repairs;
                        if (value == null)
                        {
                            value = new List<SM_DBRepair>();
                        }
                        // num stays at 2, so the do/while below drains a run of adjacent field-2
                        // entries before returning to the outer switch.
                        int num = source.FieldNumber;
                        do
                        {
                            List<SM_DBRepair> list = value;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each entry is read in its own sub-item, so ReadSM_DBRepair stops at
                            // the entry boundary instead of reading the next header of the
                            // container.
                            SM_DBRepair item = (SM_DBRepair)ReadSM_DBRepair(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num));
                        break;
                    }
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBRepairData();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    source.AppendExtensionData((SM_DBRepairData)baseType);
                    break;
            }
        }
        if (baseType == null)
        {
            object val = new SM_DBRepairData();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes the three SM_DBSeal fields unconditionally, with gmid as a 64-bit varint in field 2,
    /// followed by extension data.
    /// </summary>
    private static void WriteSM_DBSeal(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBSeal))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBSeal), pbBaseTypeObj.GetType());
        }
        SM_DBSeal pbBaseType = (SM_DBSeal)pbBaseTypeObj;
        int roleId_1 = pbBaseType.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleId_1, dest);
        long gmid_1 = pbBaseType.gmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(gmid_1, dest);
        int sealCount_1 = pbBaseType.sealCount;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(sealCount_1, dest);
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBSeal. The field numbers and widths mirror WriteSM_DBSeal, with fields 1 and 3
    /// as Int32 and field 2 as Int64.
    /// </summary>
    private static object ReadSM_DBSeal(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBSeal();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBSeal)baseType).roleId = source.ReadInt32();
                    break;
                case 2:
                    if (baseType == null)
                    {
                        object val = new SM_DBSeal();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBSeal)baseType).gmid = source.ReadInt64();
                    break;
                case 3:
                    if (baseType == null)
                    {
                        object val = new SM_DBSeal();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBSeal)baseType).sealCount = source.ReadInt32();
                    break;
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBSeal();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // Unknown seal fields are kept per entry, in the same way as for the repair
                    // entries.
                    source.AppendExtensionData((SM_DBSeal)baseType);
                    break;
            }
        }
        if (baseType == null)
        {
            object val = new SM_DBSeal();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes count as field 1 and the seals as repeated field-2 sub-items. count is written
    /// exactly as stored and is not derived from, or checked against, the number of seals written.
    /// </summary>
    private static void WriteSM_DBSealData(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBSealData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBSealData), pbBaseTypeObj.GetType());
        }
        SM_DBSealData pbBaseType = (SM_DBSealData)pbBaseTypeObj;
        int count_1 = pbBaseType.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count_1, dest);
        List<SM_DBSeal> seals_1 = pbBaseType.seals;
        // A null list and an empty list both produce no field-2 entries.
        if (seals_1 != null)
        {
            List<SM_DBSeal>.Enumerator enumerator = seals_1.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SM_DBSeal eachSeal = enumerator.Current;
                // Each seal is framed as its own length-delimited entry under the same header
                // byte, 0x12.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(eachSeal, dest);
                WriteSM_DBSeal(eachSeal, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data is written last, after every seal entry.
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBSealData. As in the writer, count is read as a plain field and is not compared
    /// with the number of seal entries that follow.
    /// </summary>
    private static object ReadSM_DBSealData(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBSealData();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBSealData)baseType).count = source.ReadInt32();
                    break;
                case 2:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBSealData();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        List<SM_DBSeal> value = ((SM_DBSealData)baseType).seals;
                        if (value == null)
                        {
                            value = new List<SM_DBSeal>();
                        }
                        // This is the same drain pattern used by the other list readers, where
                        // consecutive field-2 headers are consumed without going back to the
                        // switch.
                        int num = source.FieldNumber;
                        do
                        {
                            List<SM_DBSeal> list = value;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null gives each seal entry its own new SM_DBSeal object.
                            SM_DBSeal item = (SM_DBSeal)ReadSM_DBSeal(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        } while (source.TryReadFieldHeader(num));
                        break;
                    }
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBSealData();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // Unknown container fields are kept, so a later WriteSM_DBSealData can emit
                    // them again.
                    source.AppendExtensionData((SM_DBSealData)baseType);
                    break;
            }
        }
        if (baseType == null)
        {
            object val = new SM_DBSealData();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes an SM_DBSystem, with roleId always written as field 1 and state written as field 2
    /// only when it is non-null.
    /// </summary>
    private static void WriteSM_DBSystem(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBSystem))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBSystem), pbBaseTypeObj.GetType());
        }
        SM_DBSystem pbBaseType = (SM_DBSystem)pbBaseTypeObj;
        int roleId_1 = pbBaseType.roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(roleId_1, dest);
        string state_1 = pbBaseType.state;
        // Skipping a null state means the field is absent on the wire. ReadSM_DBSystem then leaves
        // state at the new object's default.
        if (state_1 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(state_1, dest);
        }
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }

    /// <summary>
    /// Reads an SM_DBSystem. It is the counterpart of WriteSM_DBSystem, with field 1 as Int32 and
    /// field 2 as a string.
    /// </summary>
    private static object ReadSM_DBSystem(object baseType, ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader())>0)
        {
            switch (fieldNumber)
            {
                case 1:
                    if (baseType == null)
                    {
                        object val = new SM_DBSystem();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    ((SM_DBSystem)baseType).roleId = source.ReadInt32();
                    break;
                case 2:
                    {
                        if (baseType == null)
                        {
                            object val = new SM_DBSystem();
                            ProtoReader.NoteObject(val, source);
                            baseType = val;
                        }
                        SM_DBSystem lhs = (SM_DBSystem)baseType;
                        // The string is read first and assigned only if it is non-null, so an
                        // existing state on a passed-in baseType is not cleared.
                        string value = source.ReadString();
                        if (value != null)
                        {
                            lhs.state = value;
                        }
                        break;
                    }
                default:
                    if (baseType == null)
                    {
                        object val = new SM_DBSystem();
                        ProtoReader.NoteObject(val, source);
                        baseType = val;
                    }
                    // Any other field number is kept as extension data on this system entry.
                    source.AppendExtensionData((SM_DBSystem)baseType);
                    break;
            }
        }
        // If there are no fields at all, a default SM_DBSystem is still returned, never null.
        if (baseType == null)
        {
            object val = new SM_DBSystem();
            ProtoReader.NoteObject(val, source);
            baseType = val;
        }
        return baseType;
    }

    /// <summary>
    /// Writes an SM_DBSystemData, with count as field 1 and one field-2 sub-item for each
    /// SM_DBSystem, built with the same list pattern as WriteSM_DBSealData.
    /// </summary>
    private static void WriteSM_DBSystemData(object pbBaseTypeObj, ProtoWriter dest)
    {
        if (pbBaseTypeObj.GetType() != typeof(SM_DBSystemData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SM_DBSystemData), pbBaseTypeObj.GetType());
        }
        SM_DBSystemData pbBaseType = (SM_DBSystemData)pbBaseTypeObj;
        int count_1 = pbBaseType.count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(count_1, dest);
        List<SM_DBSystem> systems_1 = pbBaseType.systems;
        // If the systems list is null, field 2 is not written at all. count is still written as
        // stored.
        if (systems_1 != null)
        {
            List<SM_DBSystem>.Enumerator enumerator = systems_1.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SM_DBSystem eachSystem = enumerator.Current;
                // Each system is written as a length-delimited entry, with WriteSM_DBSystem nested
                // between StartSubItem and EndSubItem so that its length is filled in correctly.
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(eachSystem, dest);
                WriteSM_DBSystem(eachSystem, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // The container's kept extension data is written after all system entries, which completes
        // the message.
        ProtoWriter.AppendExtensionData(pbBaseType, dest);
    }
}
