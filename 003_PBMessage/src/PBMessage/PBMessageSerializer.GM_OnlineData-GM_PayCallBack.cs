/*
 * Converts several game messages to and from the protobuf wire format, as part of a serializer
 * class derived from protobuf-net's TypeModel. Each Write method rejects any object whose runtime
 * type is not exactly its message type. It then emits the fields with their field numbers, puts
 * nested messages inside length-prefixed sub-items by calling the matching Write method, and
 * appends any stored extension data last. Each Read method loops over field headers until the
 * reader reports the end of the current message or sub-item. It creates and registers the instance
 * on the first field, sends unknown field numbers to extension data, and returns an empty instance
 * when no fields arrive.
 */
using PBMessage;
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;

    public sealed partial class PBMessageSerializer : TypeModel
    {
        /// <summary>
        /// Builds a GM_OnlineData from the reader, or fills the object passed in when it is not
        /// null. Field 1 is read as an Int32 into lefttime. Field 2 holds repeated embedded
        /// GM_RewardObject messages. Any other field number is kept as extension data.
        /// </summary>
        private static object ReadGM_OnlineData(object obj, ProtoReader source)
        {
            int key;
            // ReadFieldHeader returns the next field number, or 0 once the current message or the
            // sub-item opened by the caller is exhausted. That 0 is what ends the loop, so nested
            // reads stop at their length boundary.
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        // The instance is created lazily at the first field it needs, so a
                        // non-null obj from the caller is filled in place. NoteObject registers
                        // the new instance with the reader's reference tracking before any of its
                        // fields are set.
                        if (obj == null)
                        {
                            object obj2 = new GM_OnlineData();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OnlineData) obj).lefttime = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_OnlineData();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        // The existing objects list on the message receives the items; when that
                        // list is null, a local fresh list collects them instead.
                        List<GM_RewardObject> objects = ((GM_OnlineData) obj).objects;
                        if (objects == null)
                        {
                            objects = new List<GM_RewardObject>();
                        }
                        // The current field number is remembered so that the do/while can keep
                        // consuming consecutive entries of the same field. TryReadFieldHeader
                        // advances only when the next header has that number. For example, headers
                        // 2,2,1 add two items in one pass, and then the outer loop picks up field
                        // 1.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<GM_RewardObject> list2 = objects;
                            // StartSubItem reads the length prefix and limits the nested read to
                            // those bytes. EndSubItem then checks that the reader stopped at that
                            // boundary. Without this pair, ReadGM_RewardObject would run on into
                            // the parent's fields.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes ReadGM_RewardObject create a new element for each
                            // entry, rather than merging into an existing one.
                            GM_RewardObject item = (GM_RewardObject) ReadGM_RewardObject(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OnlineData();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        // Field numbers this method does not know are stored on the object as
                        // extension data, so a later write can emit them again unchanged.
                        source.AppendExtensionData((GM_OnlineData) obj);
                        break;
                    }
                }
            }
            // A message that carried no fields at all, such as a zero-length sub-item, still
            // yields a registered instance, so callers never receive null.
            if (obj == null)
            {
                object obj5 = new GM_OnlineData();
                ProtoReader.NoteObject(obj5, source);
                obj = obj5;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OnlinePlayerReturn as a repeated, unpacked uint field 1 followed by any
        /// extension data.
        /// </summary>
        private static void WriteGM_OnlinePlayerReturn(object obj, ProtoWriter dest)
        {
            // Only the exact type passes this check. A subclass instance is rejected through
            // ThrowUnexpectedSubtype before any bytes are written.
            if (obj.GetType() != typeof(GM_OnlinePlayerReturn))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OnlinePlayerReturn), obj.GetType());
            }
            List<uint> roleid = ((GM_OnlinePlayerReturn) obj).roleid;
            if (roleid != null)
            {
                List<uint> list = roleid;
                // Each element gets its own varint header, which is the unpacked encoding. For
                // example, roleid [5, 7] becomes header(1, varint), 5, header(1, varint), 7. A
                // null or empty list writes nothing for field 1.
                foreach (uint num in list)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    ProtoWriter.WriteUInt32(num, dest);
                }
            }
            ProtoWriter.AppendExtensionData((GM_OnlinePlayerReturn) obj, dest);
        }

        /// <summary>
        /// Reads GM_OnlinePlayerReturn, appending each field-1 value to roleid and keeping other
        /// fields as extension data.
        /// </summary>
        private static object ReadGM_OnlinePlayerReturn(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OnlinePlayerReturn();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        // Values go into the object's roleid list; when that list is null, a local
                        // fresh list receives them instead.
                        List<uint> roleid = ((GM_OnlinePlayerReturn) obj).roleid;
                        if (roleid == null)
                        {
                            roleid = new List<uint>();
                        }
                        // Field 1 is accepted in both encodings. A varint wire type means unpacked
                        // values, one per header. WireType.String (length-delimited) means a
                        // packed block of varints. This lets the reader handle data from writers
                        // that use either form.
                        if (source.WireType != WireType.String)
                        {
                            // Unpacked case: after the first value, TryReadFieldHeader keeps
                            // consuming further field-1 headers until another field number or the
                            // end is reached.
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                roleid.Add(source.ReadUInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                            break;
                        }
                        // Packed case: the sub-item bounds the block by its length prefix, and
                        // HasSubValue reports true while bytes remain. For example, a block of
                        // length 2 holding 5 and 7 adds two values and then stops.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            roleid.Add(source.ReadUInt32());
                        }
                        ProtoReader.EndSubItem(token, source);
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OnlinePlayerReturn();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        source.AppendExtensionData((GM_OnlinePlayerReturn) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj4 = new GM_OnlinePlayerReturn();
                ProtoReader.NoteObject(obj4, source);
                obj = obj4;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OnLineReturn in the order playerid (1), activityid (2), each onlines entry
        /// (3), result (4), then extension data.
        /// </summary>
        private static void WriteGM_OnLineReturn(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_OnLineReturn))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OnLineReturn), obj.GetType());
            }
            int playerid = ((GM_OnLineReturn) obj).playerid;
            // playerid and activityid are written even when they are 0, so these two fields always
            // appear on the wire.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(playerid, dest);
            int activityid = ((GM_OnLineReturn) obj).activityid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(activityid, dest);
            List<GM_OnLine> onlines = ((GM_OnLineReturn) obj).onlines;
            if (onlines != null)
            {
                List<GM_OnLine> list = onlines;
                // Each GM_OnLine is a separate length-delimited field-3 entry. StartSubItem
                // reserves room for the length, WriteGM_OnLine fills in the body, and EndSubItem
                // writes the length back in. A null list writes no field 3.
                foreach (GM_OnLine line in list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(line, dest);
                    WriteGM_OnLine(line, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            int result = ((GM_OnLineReturn) obj).result;
            // result is omitted when it is 0. ReadGM_OnLineReturn then never assigns result, and
            // the field keeps whatever value the new instance holds.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(result, dest);
            }
            // Extension data collected by ReadGM_OnLineReturn's default case is written after the
            // known fields.
            ProtoWriter.AppendExtensionData((GM_OnLineReturn) obj, dest);
        }

        /// <summary>
        /// Reads GM_OnLineReturn. Fields 1, 2 and 4 are Int32 values, and field 3 is repeated
        /// embedded GM_OnLine messages. Any other field goes to extension data.
        /// </summary>
        private static object ReadGM_OnLineReturn(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OnLineReturn();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OnLineReturn) obj).playerid = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_OnLineReturn();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        ((GM_OnLineReturn) obj).activityid = source.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            object obj5 = new GM_OnLineReturn();
                            ProtoReader.NoteObject(obj5, source);
                            obj = obj5;
                        }
                        // Items are appended to the existing onlines list; when it is null, a
                        // local fresh list receives them instead.
                        List<GM_OnLine> onlines = ((GM_OnLineReturn) obj).onlines;
                        if (onlines == null)
                        {
                            onlines = new List<GM_OnLine>();
                        }
                        // This uses the same consecutive-entry loop as the reward objects in
                        // ReadGM_OnlineData: each GM_OnLine is read inside its own length-bounded
                        // sub-item.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<GM_OnLine> list2 = onlines;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // With null passed, ReadGM_OnLine creates one new element per entry.
                            GM_OnLine item = (GM_OnLine) ReadGM_OnLine(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OnLineReturn();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        ((GM_OnLineReturn) obj).result = source.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj6 = new GM_OnLineReturn();
                            ProtoReader.NoteObject(obj6, source);
                            obj = obj6;
                        }
                        source.AppendExtensionData((GM_OnLineReturn) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj7 = new GM_OnLineReturn();
                ProtoReader.NoteObject(obj7, source);
                obj = obj7;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OtherActivity as activityid (field 1, always written) and hasgift (field 2),
        /// then extension data.
        /// </summary>
        private static void WriteGM_OtherActivity(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_OtherActivity))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OtherActivity), obj.GetType());
            }
            int activityid = ((GM_OtherActivity) obj).activityid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(activityid, dest);
            bool hasgift = ((GM_OtherActivity) obj).hasgift;
            // hasgift is written only when it is true. A false value produces no field 2, and the
            // reader then leaves hasgift unassigned.
            if (hasgift)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteBoolean(hasgift, dest);
            }
            ProtoWriter.AppendExtensionData((GM_OtherActivity) obj, dest);
        }

        /// <summary>
        /// Reads GM_OtherActivity: field 1 is read into activityid as an Int32, field 2 into
        /// hasgift as a boolean, and other fields go to extension data.
        /// </summary>
        private static object ReadGM_OtherActivity(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OtherActivity();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OtherActivity) obj).activityid = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OtherActivity();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        ((GM_OtherActivity) obj).hasgift = source.ReadBoolean();
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_OtherActivity();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        source.AppendExtensionData((GM_OtherActivity) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj5 = new GM_OtherActivity();
                ProtoReader.NoteObject(obj5, source);
                obj = obj5;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OtherActivityClass as its single Int32 field 1, activityclass, which is
        /// emitted even when it is 0, followed by extension data.
        /// </summary>
        private static void WriteGM_OtherActivityClass(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_OtherActivityClass))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OtherActivityClass), obj.GetType());
            }
            int activityclass = ((GM_OtherActivityClass) obj).activityclass;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(activityclass, dest);
            ProtoWriter.AppendExtensionData((GM_OtherActivityClass) obj, dest);
        }

        /// <summary>
        /// Reads GM_OtherActivityClass, setting activityclass from field 1 and keeping every other
        /// field number as extension data.
        /// </summary>
        private static object ReadGM_OtherActivityClass(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OtherActivityClass();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OtherActivityClass) obj).activityclass = source.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OtherActivityClass();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        source.AppendExtensionData((GM_OtherActivityClass) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj4 = new GM_OtherActivityClass();
                ProtoReader.NoteObject(obj4, source);
                obj = obj4;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OtherActivityPack: roleid (1) and activityclass (2) are always emitted, then
        /// each activitys entry follows as a nested field-3 message written by
        /// WriteGM_OtherActivity.
        /// </summary>
        private static void WriteGM_OtherActivityPack(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_OtherActivityPack))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OtherActivityPack), obj.GetType());
            }
            int roleid = ((GM_OtherActivityPack) obj).roleid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(roleid, dest);
            int activityclass = ((GM_OtherActivityPack) obj).activityclass;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(activityclass, dest);
            List<GM_OtherActivity> activitys = ((GM_OtherActivityPack) obj).activitys;
            if (activitys != null)
            {
                List<GM_OtherActivity> list = activitys;
                foreach (GM_OtherActivity activity in list)
                {
                    // Each activity is length-delimited, so ReadGM_OtherActivity on the reading
                    // side sees only that entry's bytes inside its sub-item.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(activity, dest);
                    WriteGM_OtherActivity(activity, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
            ProtoWriter.AppendExtensionData((GM_OtherActivityPack) obj, dest);
        }

        /// <summary>
        /// Reads GM_OtherActivityPack. Fields 1 and 2 are Int32 values, and field 3 is repeated
        /// GM_OtherActivity messages. Any other field goes to extension data.
        /// </summary>
        private static object ReadGM_OtherActivityPack(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OtherActivityPack();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OtherActivityPack) obj).roleid = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OtherActivityPack();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        ((GM_OtherActivityPack) obj).activityclass = source.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_OtherActivityPack();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        // Entries are appended to the existing activitys list; when it is null, a
                        // local fresh list collects them instead.
                        List<GM_OtherActivity> activitys = ((GM_OtherActivityPack) obj).activitys;
                        if (activitys == null)
                        {
                            activitys = new List<GM_OtherActivity>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<GM_OtherActivity> list2 = activitys;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Each entry is decoded by ReadGM_OtherActivity with null, so every
                            // entry is a separate new object.
                            GM_OtherActivity item = (GM_OtherActivity) ReadGM_OtherActivity(null, source);
                            ProtoReader.EndSubItem(token, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj5 = new GM_OtherActivityPack();
                            ProtoReader.NoteObject(obj5, source);
                            obj = obj5;
                        }
                        source.AppendExtensionData((GM_OtherActivityPack) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj6 = new GM_OtherActivityPack();
                ProtoReader.NoteObject(obj6, source);
                obj = obj6;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_OtherPlayerResult: targetid (1), roleinfo (2), title (3), each equip entry (4)
        /// and ganginfo (5), then extension data.
        /// </summary>
        private static void WriteGM_OtherPlayerResult(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_OtherPlayerResult))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_OtherPlayerResult), obj.GetType());
            }
            int targetid = ((GM_OtherPlayerResult) obj).targetid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(targetid, dest);
            GM_CheckRoleInfo roleinfo = ((GM_OtherPlayerResult) obj).roleinfo;
            // roleinfo is an optional nested message. When it is null, field 2 is left out
            // entirely rather than written as an empty sub-item.
            if (roleinfo != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(roleinfo, dest);
                WriteGM_CheckRoleInfo(roleinfo, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            int title = ((GM_OtherPlayerResult) obj).title;
            // title is written unconditionally, so a title of 0 still costs a header and one byte.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(title, dest);
            List<GMEquipInfo> equip = ((GM_OtherPlayerResult) obj).equip;
            if (equip != null)
            {
                List<GMEquipInfo> list = equip;
                foreach (GMEquipInfo info in list)
                {
                    // Each GMEquipInfo is its own length-delimited field-4 entry, produced by
                    // WriteGMEquipInfo inside a sub-item.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    SubItemToken token2 = ProtoWriter.StartSubItem(info, dest);
                    WriteGMEquipInfo(info, dest);
                    ProtoWriter.EndSubItem(token2, dest);
                }
            }
            GM_GangInfoResult ganginfo = ((GM_OtherPlayerResult) obj).ganginfo;
            // ganginfo follows the same rule as roleinfo: it is written only when it is non-null.
            if (ganginfo != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token3 = ProtoWriter.StartSubItem(ganginfo, dest);
                WriteGM_GangInfoResult(ganginfo, dest);
                ProtoWriter.EndSubItem(token3, dest);
            }
            ProtoWriter.AppendExtensionData((GM_OtherPlayerResult) obj, dest);
        }

        /// <summary>
        /// Reads GM_OtherPlayerResult. Fields 2 and 5 are single nested messages read with merge
        /// semantics, and field 4 is a repeated list.
        /// </summary>
        private static object ReadGM_OtherPlayerResult(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_OtherPlayerResult) obj).targetid = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        // The current roleinfo, which is null the first time, is passed to
                        // ReadGM_CheckRoleInfo inside the sub-item. Whatever non-null object comes
                        // back is stored. If field 2 appears twice, the second read therefore
                        // receives the first result rather than null.
                        GM_OtherPlayerResult result = (GM_OtherPlayerResult) obj;
                        GM_CheckRoleInfo roleinfo = result.roleinfo;
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        GM_CheckRoleInfo info2 = (GM_CheckRoleInfo) ReadGM_CheckRoleInfo(roleinfo, source);
                        ProtoReader.EndSubItem(token, source);
                        if (info2 != null)
                        {
                            result.roleinfo = info2;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        ((GM_OtherPlayerResult) obj).title = source.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        if (obj == null)
                        {
                            object obj5 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj5, source);
                            obj = obj5;
                        }
                        // Entries are added to the existing equip list; when it is null, a local
                        // fresh list receives them instead.
                        List<GMEquipInfo> equip = ((GM_OtherPlayerResult) obj).equip;
                        if (equip == null)
                        {
                            equip = new List<GMEquipInfo>();
                        }
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            List<GMEquipInfo> list2 = equip;
                            SubItemToken token2 = ProtoReader.StartSubItem(source);
                            // Each equip entry is read with null, so every entry is a new
                            // GMEquipInfo.
                            GMEquipInfo item = (GMEquipInfo) ReadGMEquipInfo(null, source);
                            ProtoReader.EndSubItem(token2, source);
                            list2.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    case 5:
                    {
                        if (obj == null)
                        {
                            object obj6 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj6, source);
                            obj = obj6;
                        }
                        // ganginfo is handled like roleinfo: the existing value goes into
                        // ReadGM_GangInfoResult, and the returned object replaces it only when
                        // that object is non-null.
                        GM_OtherPlayerResult result2 = (GM_OtherPlayerResult) obj;
                        GM_GangInfoResult ganginfo = result2.ganginfo;
                        SubItemToken token3 = ProtoReader.StartSubItem(source);
                        GM_GangInfoResult result4 = (GM_GangInfoResult) ReadGM_GangInfoResult(ganginfo, source);
                        ProtoReader.EndSubItem(token3, source);
                        if (result4 != null)
                        {
                            result2.ganginfo = result4;
                        }
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj7 = new GM_OtherPlayerResult();
                            ProtoReader.NoteObject(obj7, source);
                            obj = obj7;
                        }
                        source.AppendExtensionData((GM_OtherPlayerResult) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj8 = new GM_OtherPlayerResult();
                ProtoReader.NoteObject(obj8, source);
                obj = obj8;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_PackageGridNotify as PackID (1) and ValidCount (2), both always emitted as
        /// Int32 varints, then extension data.
        /// </summary>
        private static void WriteGM_PackageGridNotify(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_PackageGridNotify))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_PackageGridNotify), obj.GetType());
            }
            int packID = ((GM_PackageGridNotify) obj).PackID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(packID, dest);
            int validCount = ((GM_PackageGridNotify) obj).ValidCount;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(validCount, dest);
            ProtoWriter.AppendExtensionData((GM_PackageGridNotify) obj, dest);
        }

        /// <summary>
        /// Reads GM_PackageGridNotify, assigning PackID and ValidCount from fields 1 and 2 and
        /// storing other fields as extension data.
        /// </summary>
        private static object ReadGM_PackageGridNotify(object obj, ProtoReader source)
        {
            int key;
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                    {
                        if (obj == null)
                        {
                            object obj2 = new GM_PackageGridNotify();
                            ProtoReader.NoteObject(obj2, source);
                            obj = obj2;
                        }
                        ((GM_PackageGridNotify) obj).PackID = source.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (obj == null)
                        {
                            object obj3 = new GM_PackageGridNotify();
                            ProtoReader.NoteObject(obj3, source);
                            obj = obj3;
                        }
                        ((GM_PackageGridNotify) obj).ValidCount = source.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (obj == null)
                        {
                            object obj4 = new GM_PackageGridNotify();
                            ProtoReader.NoteObject(obj4, source);
                            obj = obj4;
                        }
                        source.AppendExtensionData((GM_PackageGridNotify) obj);
                        break;
                    }
                }
            }
            if (obj == null)
            {
                object obj5 = new GM_PackageGridNotify();
                ProtoReader.NoteObject(obj5, source);
                obj = obj5;
            }
            return obj;
        }

        /// <summary>
        /// Writes GM_PayCallBack using field numbers 1, 3, 4, 5, 7, 8 and 9 in that order; no other
        /// field numbers are emitted apart from extension data. The numeric fields are always
        /// written, while string fields are skipped when absent.
        /// </summary>
        private static void WriteGM_PayCallBack(object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GM_PayCallBack))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(GM_PayCallBack), obj.GetType());
            }
            uint money = ((GM_PayCallBack) obj).money;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            // money is a uint, so it is written as an unsigned varint with no sign extension; for
            // example, 100 encodes as a single byte.
            ProtoWriter.WriteUInt32(money, dest);
            string orderid = ((GM_PayCallBack) obj).orderid;
            // orderid, channel and finish_time are skipped only when they are null. A zero-length
            // string is still written as a header followed by length 0.
            if (orderid != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(orderid, dest);
            }
            string channel = ((GM_PayCallBack) obj).channel;
            if (channel != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(channel, dest);
            }
            int platform = ((GM_PayCallBack) obj).platform;
            // platform and roleid are Int32 values written even when they are 0. A negative Int32
            // takes ten varint bytes here, because it is sign-extended to 64 bits.
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(platform, dest);
            int roleid = ((GM_PayCallBack) obj).roleid;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(roleid, dest);
            string finishTime = ((GM_PayCallBack) obj).finish_time;
            if (finishTime != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
                ProtoWriter.WriteString(finishTime, dest);
            }
            string productID = ((GM_PayCallBack) obj).productID;
            // productID is stricter than the other strings: it is emitted only when it is both
            // non-null and non-empty, so a zero-length productID produces no field 9.
            if ((productID != null) && (productID != ""))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoWriter.WriteString(productID, dest);
            }
            // Extension data comes after field 9, so unknown fields kept from an earlier read
            // follow the known fields.
            ProtoWriter.AppendExtensionData((GM_PayCallBack) obj, dest);
        }
    }
