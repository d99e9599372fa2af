/*
 * Converts several game message types to and from the protobuf wire format by hand, with one
 * static Write and one Read routine per type inside the partial serializer model. Write routines
 * emit fields in ascending field-number order as varint int32s, fixed32 floats, length-prefixed
 * strings or nested messages, then re-emit any unknown fields the object carried. Read routines
 * loop over field headers and create the target object lazily on the first field. They dispatch on
 * the field number and store unrecognised fields as extension data, so those fields are not lost.
 * Nested lists link the routines: the reward task readers and writers call each other for list
 * elements, and the role entry writer calls WriteGM_BattleRoleInfo for its fullInfo entries.
 */
using System;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads a GM_RewardTaskAllPack from source, filling obj when the caller passes one and
        /// otherwise creating a new instance. The loop ends when ReadFieldHeader returns zero or
        /// less, which happens at end of input or at the end of an enclosing sub-item, so the same
        /// routine works at top level and when nested. An input with no fields still yields an
        /// empty instance rather than null, because of the check after the loop.
        /// </summary>
        private static object ReadGM_RewardTaskAllPack(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            // Each pass takes one field header, and the field number chosen by the switch decides
            // how the value that follows is decoded.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Creation is deferred to the first field so that a caller-supplied obj is
                        // merged into rather than replaced. NoteObject registers the fresh
                        // instance with the reader as soon as it exists, before this field's value
                        // is read.
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskAllPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskAllPack)obj).roleid = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskAllPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskAllPack)obj).count = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskAllPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        {
                            // Field 3 is a repeated nested GM_RewardTaskPack, and elements are
                            // added after any the tasks list already holds, so merging into a
                            // filled object extends the list rather than replacing it.
                            System.Collections.Generic.List<PBMessage.GM_RewardTaskPack> listValue = ((global::PBMessage.GM_RewardTaskAllPack)obj).tasks;
                            if (listValue == null) listValue = new System.Collections.Generic.List<PBMessage.GM_RewardTaskPack>();
                            // The current field number is kept so the inner loop keeps consuming
                            // items only while the next header repeats it.
                            int repeatedField = source.FieldNumber;
                            // TryReadFieldHeader at the bottom consumes the next header only when
                            // it carries the same field number; otherwise it leaves it for the
                            // outer loop, and a later non-adjacent field 3 simply re-enters this
                            // case.
                            do
                            {
                                // StartSubItem reads the element's length prefix and bounds the
                                // reader to those bytes, so the nested read stops at the element's
                                // end. EndSubItem must be called with the same token before
                                // anything else is read.
                                ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null makes the nested reader build a new
                                // GM_RewardTaskPack for each element instead of merging every
                                // element into one shared object.
                                var newArrItem = ReadGM_RewardTaskPack(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                listValue.Add((global::PBMessage.GM_RewardTaskPack)newArrItem);
                            } while (source.TryReadFieldHeader(repeatedField));
                        }
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskAllPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // Any field number without a case, such as a field 4 here, is copied with
                        // its value into the object's extension store instead of being dropped.
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RewardTaskAllPack)obj);
                        continue;
                }
            }
            // Obj is still null here only when the message had no fields at all, for example a
            // zero-length nested item; the result is then a fresh, empty instance.
            if (obj == null) { obj = new global::PBMessage.GM_RewardTaskAllPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes the three int32 fields of a GM_RewardTaskObject as varints, each one
        /// unconditionally, so zero values still appear on the wire, and then appends the object's
        /// extension data. When the object is nested, the caller supplies the length framing, as
        /// WriteGM_RewardTaskPack does.
        /// </summary>
        private static void WriteGM_RewardTaskObject(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            // The check is for the exact runtime type, so an instance of a class derived from
            // GM_RewardTaskObject is rejected with an exception before anything is written.
            if (objType != typeof(global::PBMessage.GM_RewardTaskObject)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RewardTaskObject), objType);

            {
                int num = ((global::PBMessage.GM_RewardTaskObject)obj).objectid;
                // Field 1 with varint wire type gives the one-byte tag (1 << 3) | 0 = 8. A value
                // of 300 then follows as the two varint bytes 0xAC 0x02.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                // Int32 values are written as plain varints, not zigzag, so a negative value such
                // as -1 is sign-extended and takes ten bytes on the wire.
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskObject)obj).num;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskObject)obj).getnum;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            // Unknown fields that an earlier read stored on this object are written back here,
            // after all known fields, so they keep their values through a read-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Mirrors WriteGM_RewardTaskObject: fields 1 to 3 fill objectid, num and getnum, and
        /// anything else goes to extension data. When it is called from the list loop in
        /// ReadGM_RewardTaskPack, obj is null, and the bounded sub-item makes ReadFieldHeader
        /// return zero at the element's end.
        /// </summary>
        private static object ReadGM_RewardTaskObject(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // A field absent from the input leaves the matching member at whatever the
                        // new instance starts with. The writer always emits all three fields, so a
                        // message it produced sets each one.
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskObject(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskObject)obj).objectid = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskObject(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskObject)obj).num = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskObject(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskObject)obj).getnum = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskObject(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        // Extension data is attached to the object, so the object must exist
                        // before the unknown field is stored; that is why the same lazy creation
                        // appears in this branch.
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RewardTaskObject)obj);
                        continue;
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_RewardTaskObject(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes a GM_RewardTaskPack. Taskid and position are always written; star, reward, flag
        /// and time are written only when nonzero; the objects list becomes one length-delimited
        /// field 7 entry per element. No field 4 is written, and field numbers stay ascending,
        /// ending with position as field 8 after the list.
        /// </summary>
        private static void WriteGM_RewardTaskPack(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RewardTaskPack)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RewardTaskPack), objType);

            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).taskid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).star;
                // Zero is skipped as the default, so a reader sees no field 2 and keeps the new
                // instance's own value for star. A nonzero star such as 3 is written as tag 16
                // followed by the byte 3.
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).reward;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).flag;
                if (num != default(int))
                {
                    // Field numbers jump from 3 to 5 here, and ReadGM_RewardTaskPack has no case
                    // for 4, so a field 4 from elsewhere would land in extension data.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).time;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                System.Collections.Generic.List<PBMessage.GM_RewardTaskObject> listValue = ((global::PBMessage.GM_RewardTaskPack)obj).objects;
                // A null list writes nothing, the same as an empty one, so a reader cannot tell
                // the two apart.
                if (listValue != null)
                {
                    foreach (var subItem in listValue)
                    {
                        // Each element gets its own field-7 header with length-delimited wire
                        // type, giving tag (7 << 3) | 2 = 58, because nested messages are repeated
                        // one header per element rather than packed.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, list);
                        // StartSubItem and EndSubItem bracket the nested body so the writer can
                        // place the element's byte length in front of it. Every StartSubItem must
                        // be closed with its own token, in nesting order.
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, list);
                        WriteGM_RewardTaskObject(subItem, list);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, list);
                    }
                }
            }
            {
                int num = ((global::PBMessage.GM_RewardTaskPack)obj).position;
                // Position is written even when it is zero, unlike the optional fields above it.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Decodes what WriteGM_RewardTaskPack produces, with cases 1, 2, 3, 5, 6, 7 and 8. The
        /// numbers match the writer, so renumbering only one side would send a value into the wrong
        /// member or into extension data. Field 7 elements are decoded one at a time through
        /// ReadGM_RewardTaskObject.
        /// </summary>
        private static object ReadGM_RewardTaskPack(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).taskid = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).star = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).reward = source.ReadInt32();
                        continue;
                    case 5:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).flag = source.ReadInt32();
                        continue;
                    case 6:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).time = source.ReadInt32();
                        continue;
                    case 7:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        {
                            // When obj was supplied with a filled objects list, new elements go
                            // after the ones it already holds.
                            System.Collections.Generic.List<PBMessage.GM_RewardTaskObject> listValue = ((global::PBMessage.GM_RewardTaskPack)obj).objects;
                            if (listValue == null) listValue = new System.Collections.Generic.List<PBMessage.GM_RewardTaskObject>();
                            // Adjacent field-7 entries, which is how the writer produces them, are
                            // all taken inside this do-while without going back through the
                            // switch.
                            int repeatedField = source.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // A null target makes each element a separate new
                                // GM_RewardTaskObject.
                                var newArrItem = ReadGM_RewardTaskObject(null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                listValue.Add((global::PBMessage.GM_RewardTaskObject)newArrItem);
                            } while (source.TryReadFieldHeader(repeatedField));
                        }
                        continue;
                    case 8:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RewardTaskPack)obj).position = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RewardTaskPack)obj);
                        continue;
                }
            }
            // A zero-length element in the field-3 list of GM_RewardTaskAllPack ends up here, and
            // a non-null, empty GM_RewardTaskPack is still added.
            if (obj == null) { obj = new global::PBMessage.GM_RewardTaskPack(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes roleId as field 1 and mountId as field 2, both as varints and both present even
        /// when zero, followed by any extension data.
        /// </summary>
        private static void WriteGM_RideRequest(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RideRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RideRequest), objType);

            {
                int num = ((global::PBMessage.GM_RideRequest)obj).roleId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RideRequest)obj).mountId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Reverses WriteGM_RideRequest; fields other than 1 and 2 are kept as extension data.
        /// </summary>
        private static object ReadGM_RideRequest(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new global::PBMessage.GM_RideRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RideRequest)obj).roleId = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RideRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RideRequest)obj).mountId = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RideRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RideRequest)obj);
                        continue;
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_RideRequest(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes roleId, result and rideMount as fields 1 to 3 without skipping defaults, so a
        /// zero result is sent explicitly.
        /// </summary>
        private static void WriteGM_RideReturn(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RideReturn)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RideReturn), objType);

            {
                int num = ((global::PBMessage.GM_RideReturn)obj).roleId;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RideReturn)obj).result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RideReturn)obj).rideMount;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Reads the three fields written by WriteGM_RideReturn. If the same field number appears
        /// twice, the later value overwrites the earlier one, because each case assigns directly.
        /// </summary>
        private static object ReadGM_RideReturn(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new global::PBMessage.GM_RideReturn(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RideReturn)obj).roleId = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RideReturn(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RideReturn)obj).result = source.ReadInt32();
                        continue;
                    case 3:
                        if (obj == null) { obj = new global::PBMessage.GM_RideReturn(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RideReturn)obj).rideMount = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RideReturn(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RideReturn)obj);
                        continue;
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_RideReturn(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes accountid as field 1 and roleID as field 2, always both.
        /// </summary>
        private static void WriteGM_RoleDelete_Request(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RoleDelete_Request)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleDelete_Request), objType);

            {
                int num = ((global::PBMessage.GM_RoleDelete_Request)obj).accountid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RoleDelete_Request)obj).roleID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Reads accountid and roleID. Because of the shared lazy-creation pattern, a
        /// caller-supplied request keeps any member that the input does not mention.
        /// </summary>
        private static object ReadGM_RoleDelete_Request(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RoleDelete_Request)obj).accountid = source.ReadInt32();
                        continue;
                    case 2:
                        if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RoleDelete_Request)obj).roleID = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RoleDelete_Request)obj);
                        continue;
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Request(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes the single result field, so an object whose result is 0 still produces the two
        /// bytes 8 and 0, followed by any extension data.
        /// </summary>
        private static void WriteGM_RoleDelete_Return(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RoleDelete_Return)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleDelete_Return), objType);

            {
                int num = ((global::PBMessage.GM_RoleDelete_Return)obj).result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
        /// <summary>
        /// Reads result from field 1. An empty input returns a new GM_RoleDelete_Return, and no
        /// member is assigned here.
        /// </summary>
        private static object ReadGM_RoleDelete_Return(object obj, global::ProtoBuf.ProtoReader source)
        {
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Return(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_RoleDelete_Return)obj).result = source.ReadInt32();
                        continue;
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Return(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((ProtoBuf.IExtensible)(global::PBMessage.GM_RoleDelete_Return)obj);
                        continue;
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_RoleDelete_Return(); global::ProtoBuf.ProtoReader.NoteObject(obj, source); }

            return obj;
        }
        /// <summary>
        /// Writes a GM_RoleEntryInfo as fields 1 and 3 to 23 in ascending order. Id, posX, posy,
        /// moveSpeed, sceneID and type are always written, most other int32 members only when
        /// nonzero, the two strings under different empty rules, and three repeated members one
        /// entry per item. Floats use fixed32 wire type and take four bytes each whatever their
        /// value. No field 2 is written.
        /// </summary>
        private static void WriteGM_RoleEntryInfo(object obj, global::ProtoBuf.ProtoWriter list)
        {
            Type objType = obj.GetType();
            if (objType != typeof(global::PBMessage.GM_RoleEntryInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_RoleEntryInfo), objType);

            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                string strVal = ((global::PBMessage.GM_RoleEntryInfo)obj).name;
                // Name is written whenever it is non-null, so an empty name still produces tag 26
                // and a zero length byte, unlike gangName below.
                if (strVal != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, list);
                    // The length prefix counts UTF-8 bytes, not characters.
                    global::ProtoBuf.ProtoWriter.WriteString(strVal, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).standPoint;
                // StandPoint, typeId, titleId, rideId and equipId are omitted when zero. A typeId
                // of 5, for example, goes out as tag 40 followed by the byte 5.
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).typeId;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                string strVal = ((global::PBMessage.GM_RoleEntryInfo)obj).gangName;
                // GangName is skipped both when null and when empty, so a reader cannot
                // distinguish the two.
                if (strVal != null && strVal != "")
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, list);
                    global::ProtoBuf.ProtoWriter.WriteString(strVal, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).titleId;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                float num = ((global::PBMessage.GM_RoleEntryInfo)obj).posX;
                // Field 8 as fixed32 gives tag (8 << 3) | 5 = 69, followed by the float's four
                // IEEE 754 bytes, and 0.0 is still written.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, list);
                global::ProtoBuf.ProtoWriter.WriteSingle(num, list);
            }
            {
                float num = ((global::PBMessage.GM_RoleEntryInfo)obj).posy;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, list);
                global::ProtoBuf.ProtoWriter.WriteSingle(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).rideId;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).moveSpeed;
                // MoveSpeed is always emitted, even at zero, while rideId before it and equipId
                // after it are conditional.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).equipId;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                System.Collections.Generic.List<PBMessage.GM_BattleRoleInfo> listValue = ((global::PBMessage.GM_RoleEntryInfo)obj).fullInfo;
                if (listValue != null)
                {
                    foreach (var subItem in listValue)
                    {
                        // Each GM_BattleRoleInfo gets its own field-13 header, tag (13 << 3) | 2 =
                        // 106, and WriteGM_BattleRoleInfo produces its body inside the length
                        // bracket.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, list);
                        ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, list);
                        WriteGM_BattleRoleInfo(subItem, list);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, list);
                    }
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).sceneID;
                // SceneID and type are written unconditionally, including when they are zero.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, list);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
            }
            {
                System.Collections.Generic.List<int> intValues = ((global::PBMessage.GM_RoleEntryInfo)obj).fashionInfo;
                if (intValues != null)
                {
                    foreach (int value in intValues)
                    {
                        // Repeated ints are written unpacked, with one header per value. Field 16
                        // is the first here whose tag, (16 << 3) | 0 = 128, needs two varint
                        // bytes, so a list of three values costs six tag bytes plus the values.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, list);
                        global::ProtoBuf.ProtoWriter.WriteInt32(value, list);
                    }
                }
            }
            {
                // SkillData uses the same unpacked layout under field 17, and a null or empty list
                // writes nothing.
                System.Collections.Generic.List<int> intValues = ((global::PBMessage.GM_RoleEntryInfo)obj).skillData;
                if (intValues != null)
                {
                    foreach (int value in intValues)
                    {
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, list);
                        global::ProtoBuf.ProtoWriter.WriteInt32(value, list);
                    }
                }
            }
            {
                // SummonerId, summonerType, existsTime, viplv, petTypeID and equiplevel all follow
                // the same rule: a zero value writes no field.
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).summonerId;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).summonerType;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).existsTime;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).viplv;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).petTypeID;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            {
                int num = ((global::PBMessage.GM_RoleEntryInfo)obj).equiplevel;
                if (num != default(int))
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, list);
                    global::ProtoBuf.ProtoWriter.WriteInt32(num, list);
                }
            }
            // Extension data goes last, after field 23, so unknown fields kept from a read are
            // emitted after all known ones, whatever their own numbers.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, list);
        }
    }
