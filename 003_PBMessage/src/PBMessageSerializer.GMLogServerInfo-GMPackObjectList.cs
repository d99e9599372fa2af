/*
 * Converts a set of GM message types between object form and the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each type has a Write method that checks
 * the object's exact runtime type, emits its members in ascending field-number order, and then
 * re-emits any unknown fields kept in the object's extension data. Each Read method loops over
 * field headers until the reader returns zero, creates the target instance lazily, assigns known
 * fields and stores unknown ones as extension data. Container types reuse the element methods:
 * GMPackageAllGrid nests GMObject entries as length-delimited sub-messages, and GMPackObjectList
 * nests package entries written by WriteGMUserPackage. The field numbers and wire types in each
 * Write method must stay in step with the Read method for the same type, or values end up in
 * extension data instead of their members.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Emits only the body of a GMLogServerInfo, with no outer length prefix. A caller that nests
    /// it inside another message must frame it with StartSubItem and EndSubItem, as
    /// WriteGMPackageAllGrid does for GMObject.
    /// </summary>
    private static void WriteGMLogServerInfo(object obj, ProtoWriter writer)
    {
        // This is an exact type comparison, so a subclass is rejected as well.
        // ThrowUnexpectedSubtype throws, so nothing is written for a mismatched object.
        if (obj.GetType() != typeof(PBMessage.GMLogServerInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMLogServerInfo), obj.GetType());
        }

        int platformId = ((PBMessage.GMLogServerInfo)obj).platformid;
        // platformid is written unconditionally, so a zero still costs two bytes: the header and a
        // one-byte varint. A negative value is sign-extended to a ten-byte varint, as usual for
        // protobuf int32.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(platformId, writer);
        string ditchId = ((PBMessage.GMLogServerInfo)obj).ditchid;
        // ditchid and version are skipped only when null. An empty string is still written as a
        // header followed by a zero length, unlike fields 5 to 7.
        if (ditchId != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(ditchId, writer);
        }
        string version = ((PBMessage.GMLogServerInfo)obj).version;
        if (version != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(version, writer);
        }
        int serverId = ((PBMessage.GMLogServerInfo)obj).serverid;
        // serverid is omitted when zero. A reader then leaves the member at whatever value the new
        // instance starts with.
        if (serverId != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(serverId, writer);
        }
        string ipAddress = ((PBMessage.GMLogServerInfo)obj).ipaddress;
        // For fields 5, 6 and 7, both null and empty strings skip the field. On the wire the two
        // cases look the same, and the reader never assigns the member.
        if (ipAddress != null)
        {
            if (ipAddress != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(ipAddress, writer);
            }
        }
        string macAddress = ((PBMessage.GMLogServerInfo)obj).macAddress;
        if (macAddress != null)
        {
            if (macAddress != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(macAddress, writer);
            }
        }
        string deviceUuid = ((PBMessage.GMLogServerInfo)obj).deviceUUID;
        if (deviceUuid != null)
        {
            if (deviceUuid != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(deviceUuid, writer);
            }
        }
        // Re-emits the unknown fields that ReadGMLogServerInfo captured, placing them after the
        // known fields. A message that is read and written back unchanged therefore keeps fields
        // this code does not handle. The object must implement IExtensible or the cast throws
        // InvalidCastException.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMLogServerInfo)obj, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// current sub-item. When obj is supplied, fields are merged into it. When obj is null, an
    /// instance is created on the first field or after the loop, so even an empty message yields a
    /// non-null object.
    /// </summary>
    private static object ReadGMLogServerInfo(object obj, ProtoReader reader)
    {
        int field;
        // Fields may arrive in any order, and a scalar field that appears twice is overwritten.
        // For example, field 4 carrying 7 followed by field 4 carrying 9 leaves serverid at 9.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    // NoteObject records the new instance with the reader before any member is
                    // set. This creation block is repeated in every branch because whichever field
                    // arrives first must find an instance ready.
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                ((PBMessage.GMLogServerInfo)obj).platformid = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                PBMessage.GMLogServerInfo info = (PBMessage.GMLogServerInfo)obj;
                string text = reader.ReadString();
                // A null from ReadString keeps the member's existing value rather than clearing
                // it.
                if (text != null)
                {
                    info.ditchid = text;
                }
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                PBMessage.GMLogServerInfo info = (PBMessage.GMLogServerInfo)obj;
                string text = reader.ReadString();
                if (text != null)
                {
                    info.version = text;
                }
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                ((PBMessage.GMLogServerInfo)obj).serverid = reader.ReadInt32();
                continue;
            }
            // Field 5 is read whenever present, even though WriteGMLogServerInfo never emits it
            // for an empty string. Bytes from another writer can therefore still set ipaddress to
            // empty.
            if (field == 5)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                PBMessage.GMLogServerInfo info = (PBMessage.GMLogServerInfo)obj;
                string text = reader.ReadString();
                if (text != null)
                {
                    info.ipaddress = text;
                }
                continue;
            }
            if (field == 6)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                PBMessage.GMLogServerInfo info = (PBMessage.GMLogServerInfo)obj;
                string text = reader.ReadString();
                if (text != null)
                {
                    info.macAddress = text;
                }
                continue;
            }
            if (field == 7)
            {
                if (obj == null)
                {
                    PBMessage.GMLogServerInfo created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                    obj = created;
                }
                PBMessage.GMLogServerInfo info = (PBMessage.GMLogServerInfo)obj;
                string text = reader.ReadString();
                if (text != null)
                {
                    info.deviceUUID = text;
                }
                continue;
            }
            // Any field number outside 1 to 7 lands here. Its raw data is stored in the object's
            // extension data rather than skipped, and WriteGMLogServerInfo emits it again.
            if (obj == null)
            {
                PBMessage.GMLogServerInfo created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMLogServerInfo)obj);
        }
        // obj can still be null here only when no input object was given and the message held no
        // fields at all.
        if (obj == null)
        {
            PBMessage.GMLogServerInfo created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMLogServerInfo()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes s_PackID, s_Grid, d_PackID and d_Grid as fields 1 to 4 with no default-skipping. A
    /// reader therefore always receives all four, including zeros.
    /// </summary>
    private static void WriteGMMoveObject(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMMoveObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMMoveObject), obj.GetType());
        }

        int sourcePackId = ((PBMessage.GMMoveObject)obj).s_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sourcePackId, writer);
        int sourceGrid = ((PBMessage.GMMoveObject)obj).s_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sourceGrid, writer);
        int destPackId = ((PBMessage.GMMoveObject)obj).d_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(destPackId, writer);
        int destGrid = ((PBMessage.GMMoveObject)obj).d_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(destGrid, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMMoveObject)obj, writer);
    }
    /// <summary>
    /// Follows the same lazy-create, merge-into-obj loop as ReadGMLogServerInfo, with fields 1 to 4
    /// mapped to the four int members.
    /// </summary>
    private static object ReadGMMoveObject(object obj, ProtoReader reader)
    {
        int field;
        // A field that repeats overwrites the earlier value. Because the writer emits each field
        // once, that only occurs with bytes from another source or with concatenated messages.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObject)obj).s_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObject)obj).s_Grid = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObject)obj).d_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObject)obj).d_Grid = reader.ReadInt32();
                continue;
            }
            // Unknown fields are kept as extension data, so they are written back out by
            // WriteGMMoveObject.
            if (obj == null)
            {
                PBMessage.GMMoveObject created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMMoveObject)obj);
        }
        if (obj == null)
        {
            PBMessage.GMMoveObject created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObject()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Uses the same four fields and numbers as GMMoveObject, plus m_Result on field 5, all written
    /// unconditionally. Bytes from WriteGMMoveObject read by ReadGMMoveObjectResult fill the first
    /// four members and leave m_Result at its initial value.
    /// </summary>
    private static void WriteGMMoveObjectResult(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMMoveObjectResult))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMMoveObjectResult), obj.GetType());
        }

        int sourcePackId = ((PBMessage.GMMoveObjectResult)obj).s_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sourcePackId, writer);
        int sourceGrid = ((PBMessage.GMMoveObjectResult)obj).s_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(sourceGrid, writer);
        int destPackId = ((PBMessage.GMMoveObjectResult)obj).d_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(destPackId, writer);
        int destGrid = ((PBMessage.GMMoveObjectResult)obj).d_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(destGrid, writer);
        int result = ((PBMessage.GMMoveObjectResult)obj).m_Result;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMMoveObjectResult)obj, writer);
    }
    /// <summary>
    /// Maps fields 1 to 5 onto the members. Any other field number goes to extension data, and an
    /// empty message still returns a new instance.
    /// </summary>
    private static object ReadGMMoveObjectResult(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObjectResult created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObjectResult)obj).s_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObjectResult created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObjectResult)obj).s_Grid = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObjectResult created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObjectResult)obj).d_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObjectResult created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObjectResult)obj).d_Grid = reader.ReadInt32();
                continue;
            }
            // m_Result arrives as a plain int32. A value written by WriteGMMoveObjectResult comes
            // back exactly, including negative numbers.
            if (field == 5)
            {
                if (obj == null)
                {
                    PBMessage.GMMoveObjectResult created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                    obj = created;
                }
                ((PBMessage.GMMoveObjectResult)obj).m_Result = reader.ReadInt32();
                continue;
            }
            // Reached for any field number other than 1 to 5.
            if (obj == null)
            {
                PBMessage.GMMoveObjectResult created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMMoveObjectResult)obj);
        }
        if (obj == null)
        {
            PBMessage.GMMoveObjectResult created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMMoveObjectResult()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes m_GMID as a 64-bit varint so values beyond the int32 range survive. Fields 2 to 8 are
    /// 32-bit and always written, even when zero.
    /// </summary>
    private static void WriteGMObject(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMObject), obj.GetType());
        }

        long gmId = ((PBMessage.GMObject)obj).m_GMID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gmId, writer);
        int typeId = ((PBMessage.GMObject)obj).m_TypeID;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(typeId, writer);
        int packId = ((PBMessage.GMObject)obj).m_PackID;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(packId, writer);
        int grid = ((PBMessage.GMObject)obj).m_Grid;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(grid, writer);
        int count = ((PBMessage.GMObject)obj).m_Count;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        int bind = ((PBMessage.GMObject)obj).m_Bind;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(bind, writer);
        int seal = ((PBMessage.GMObject)obj).m_Seal;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(seal, writer);
        int indate = ((PBMessage.GMObject)obj).m_Indate;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(indate, writer);
        int way = ((PBMessage.GMObject)obj).m_way;
        // m_way is the only field here that is left out when zero, so a reader sees field 9 only
        // for non-zero values.
        if (way != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(way, writer);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMObject)obj, writer);
    }
    /// <summary>
    /// ReadGMPackageAllGrid calls this with obj null for each list entry, so every entry gets a
    /// fresh instance.
    /// </summary>
    private static object ReadGMObject(object obj, ProtoReader reader)
    {
        int field;
        // Inside a sub-item, ReadFieldHeader returns 0 at the end of that entry's length. The loop
        // therefore stops at the entry boundary instead of running into the enclosing message.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_GMID = reader.ReadInt64();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_TypeID = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_Grid = reader.ReadInt32();
                continue;
            }
            if (field == 5)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_Count = reader.ReadInt32();
                continue;
            }
            if (field == 6)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_Bind = reader.ReadInt32();
                continue;
            }
            if (field == 7)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_Seal = reader.ReadInt32();
                continue;
            }
            if (field == 8)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_Indate = reader.ReadInt32();
                continue;
            }
            // When field 9 is absent, which is how the writer encodes an m_way of zero, the member
            // keeps the new instance's value.
            if (field == 9)
            {
                if (obj == null)
                {
                    PBMessage.GMObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMObject)obj).m_way = reader.ReadInt32();
                continue;
            }
            // Any field numbered above 9, or otherwise unknown, goes to extension data.
            if (obj == null)
            {
                PBMessage.GMObject created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMObject)obj);
        }
        if (obj == null)
        {
            PBMessage.GMObject created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMObject()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes m_PackID on field 1, then each list entry as its own field 2 occurrence, which is the
    /// usual unpacked encoding for a repeated message field.
    /// </summary>
    private static void WriteGMPackageAllGrid(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMPackageAllGrid))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackageAllGrid), obj.GetType());
        }

        int packId = ((PBMessage.GMPackageAllGrid)obj).m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(packId, writer);
        List<PBMessage.GMObject> grids = ((PBMessage.GMPackageAllGrid)obj).m_Grids;
        // A null list writes no field 2 at all, and so does an empty list, so a reader cannot tell
        // the two apart.
        if (grids != null)
        {
            foreach (PBMessage.GMObject item in grids)
            {
                // WireType.String is the length-delimited wire type, used for nested messages as
                // well. StartSubItem reserves room for the length, and EndSubItem fills it in once
                // WriteGMObject has written the body, so the token must go back to EndSubItem
                // after the body.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)item, writer);
                WriteGMObject((object)item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackageAllGrid)obj, writer);
    }
    /// <summary>
    /// Assigns m_PackID from field 1 and gathers field 2 entries into a GMObject list. Other fields
    /// go to extension data.
    /// </summary>
    private static object ReadGMPackageAllGrid(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMPackageAllGrid created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageAllGrid()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackageAllGrid)obj).m_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMPackageAllGrid created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageAllGrid()), reader);
                    obj = created;
                }
                List<PBMessage.GMObject> grids = ((PBMessage.GMPackageAllGrid)obj).m_Grids;
                if (grids == null)
                {
                    grids = new List<PBMessage.GMObject>();
                }
                // The do-while reads the current entry, then continues while the next header is
                // field 2 again. TryReadFieldHeader consumes the next header only when it matches.
                // For example, three consecutive field 2 entries are read in a single pass, while
                // a field 1 between them ends the inner loop and the outer loop handles it.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    // StartSubItem limits the reader to this entry's declared length so
                    // ReadGMObject stops at its end. EndSubItem then returns the reader to the
                    // enclosing message.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes ReadGMObject create a fresh GMObject for this entry
                    // instead of merging into an earlier one.
                    PBMessage.GMObject item = (PBMessage.GMObject)ReadGMObject(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    grids.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                continue;
            }
            if (obj == null)
            {
                PBMessage.GMPackageAllGrid created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageAllGrid()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackageAllGrid)obj);
        }
        if (obj == null)
        {
            PBMessage.GMPackageAllGrid created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageAllGrid()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// GMPackageRequest carries a single int, m_Reserve, on field 1. It is always written, so even
    /// a zero produces two bytes before any extension data.
    /// </summary>
    private static void WriteGMPackageRequest(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMPackageRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackageRequest), obj.GetType());
        }

        int reserve = ((PBMessage.GMPackageRequest)obj).m_Reserve;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(reserve, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackageRequest)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into m_Reserve. Every other field goes to extension data, and a message with
    /// no fields still returns a new instance.
    /// </summary>
    private static object ReadGMPackageRequest(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMPackageRequest created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageRequest()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackageRequest)obj).m_Reserve = reader.ReadInt32();
                continue;
            }
            // Any field other than 1 is stored rather than dropped.
            if (obj == null)
            {
                PBMessage.GMPackageRequest created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageRequest()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackageRequest)obj);
        }
        if (obj == null)
        {
            PBMessage.GMPackageRequest created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMPackageRequest()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// The int64 m_GMID sits on field 4 here but on field 1 in GMObject. The two types are not
    /// interchangeable on the wire even though they share member names.
    /// </summary>
    private static void WriteGMPackDeleteObject(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMPackDeleteObject))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackDeleteObject), obj.GetType());
        }

        int packId = ((PBMessage.GMPackDeleteObject)obj).m_PackID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(packId, writer);
        int grid = ((PBMessage.GMPackDeleteObject)obj).m_Grid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(grid, writer);
        int count = ((PBMessage.GMPackDeleteObject)obj).m_Count;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        long gmId = ((PBMessage.GMPackDeleteObject)obj).m_GMID;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gmId, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackDeleteObject)obj, writer);
    }
    /// <summary>
    /// Fields 1 to 3 are 32-bit and field 4 is 64-bit, matching WriteGMPackDeleteObject. As
    /// elsewhere, a repeated field overwrites and an unknown field goes to extension data.
    /// </summary>
    private static object ReadGMPackDeleteObject(object obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field == 1)
            {
                if (obj == null)
                {
                    PBMessage.GMPackDeleteObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackDeleteObject)obj).m_PackID = reader.ReadInt32();
                continue;
            }
            if (field == 2)
            {
                if (obj == null)
                {
                    PBMessage.GMPackDeleteObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackDeleteObject)obj).m_Grid = reader.ReadInt32();
                continue;
            }
            if (field == 3)
            {
                if (obj == null)
                {
                    PBMessage.GMPackDeleteObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackDeleteObject)obj).m_Count = reader.ReadInt32();
                continue;
            }
            if (field == 4)
            {
                if (obj == null)
                {
                    PBMessage.GMPackDeleteObject created;
                    ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
                    obj = created;
                }
                ((PBMessage.GMPackDeleteObject)obj).m_GMID = reader.ReadInt64();
                continue;
            }
            // Any number outside 1 to 4 is kept as extension data.
            if (obj == null)
            {
                PBMessage.GMPackDeleteObject created;
                ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
                obj = created;
            }
            reader.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackDeleteObject)obj);
        }
        if (obj == null)
        {
            PBMessage.GMPackDeleteObject created;
            ProtoReader.NoteObject((object)(created = new PBMessage.GMPackDeleteObject()), reader);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes each entry of m_Packages as a length-delimited sub-message on field 1, with the body
    /// produced by WriteGMUserPackage inside the StartSubItem/EndSubItem pair. A null or empty list
    /// writes no field 1, leaving only any extension data.
    /// </summary>
    private static void WriteGMPackObjectList(object obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(PBMessage.GMPackObjectList))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMPackObjectList), obj.GetType());
        }

        List<PBMessage.GMUserPackage> packages = ((PBMessage.GMPackObjectList)obj).m_Packages;
        if (packages != null)
        {
            foreach (PBMessage.GMUserPackage package in packages)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem((object)package, writer);
                WriteGMUserPackage((object)package, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data comes after all package entries, so unknown fields read earlier end up
        // after field 1 on output.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(PBMessage.GMPackObjectList)obj, writer);
    }
}
