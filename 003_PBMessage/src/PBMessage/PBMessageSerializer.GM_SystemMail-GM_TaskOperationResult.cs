/*
 * Converts a group of message classes to and from the protobuf wire format, with one Write and one
 * Read method per class, as part of a partial TypeModel. Each Write method checks the object's
 * exact runtime type and emits its fields in ascending field-number order through ProtoWriter. It
 * ends by appending any stored extension data, and it frames each nested message with StartSubItem
 * and EndSubItem while handing it to that child's Write method. Each Read method loops over field
 * headers from ProtoReader, creates its object lazily on the first field, sends unknown field
 * numbers into extension data, and reads nested messages inside matching sub-item tokens. The
 * Write and Read methods for a class must agree on every field number and wire type.
 */
using PBMessage;
    using global::System;
    using global::System.IO;
    using global::System.Collections.Generic;
    using global::ProtoBuf;

    public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Writes type as field 1, userData as field 2, data as nested field 3 and each rolenames
        /// entry as field 4, then the extension data.
        /// </summary>
        private static void WriteGM_SystemMail(object obj, global::ProtoBuf.ProtoWriter dest){
            // Compares types by reference, so a subclass of GM_SystemMail is rejected through
            // ThrowUnexpectedSubtype rather than written with only the base fields. Every Write
            // method in this class applies the same exact-type rule.
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_SystemMail)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_SystemMail), obj.GetType());
            // Field 1 is written on every call, even when type is 0, as a varint with tag byte (1
            // << 3) | 0 = 8. A negative int is sign-extended as a varint and takes ten bytes on
            // the wire.
            int prop = ((global::PBMessage.GM_SystemMail)obj).type;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            string userData = ((global::PBMessage.GM_SystemMail)obj).userData;
            // A null userData writes nothing, so on reading the target's userData is left as it
            // was. An empty string is still written as tag (2 << 3) | 2 = 18 followed by a zero
            // length.
            if (userData != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(userData, dest);
            }
            global::PBMessage.GM_Mail data = ((global::PBMessage.GM_SystemMail)obj).data;
            // The nested GM_Mail is length-delimited. StartSubItem opens the frame, WriteGM_Mail
            // fills it, and EndSubItem closes it with the token from this same call, so the three
            // calls must stay in this order on the same writer.
            if (data != null){
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(data, dest);
                WriteGM_Mail(data, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
            List<string> rolenames = ((global::PBMessage.GM_SystemMail)obj).rolenames;
            // Repeated strings are not packed. Each element gets its own field-4 header (tag (4 <<
            // 3) | 2 = 34), so two names produce two separate entries, and a null or empty list
            // writes no field 4 at all.
            if (rolenames != null){for (int i=0;i<rolenames.Count;i++){
                string value = rolenames[i];
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(value, dest);
            }}
            // Extension data is appended after all known fields. Unknown fields that an earlier
            // read stored on the object are emitted again here, after the known ones.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_SystemMail)obj), dest);
        }
        /// <summary>
        /// Fills the passed-in obj, or a new GM_SystemMail when obj is null, and returns it. The
        /// result is never null, because the object is created on the first field or, for a message
        /// with no fields, after the loop.
        /// </summary>
        private static object ReadGM_SystemMail(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            // ReadFieldHeader returns 0 when the current message or sub-item is exhausted, and
            // that ends the loop. When this method runs inside a sub-item, that is the point where
            // the caller's EndSubItem takes over.
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        // Any field number other than 1 to 4 lands here and is stored in the
                        // object's extension data, which WriteGM_SystemMail appends again on
                        // output.
                        if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_SystemMail)obj));
                        break;
                    case 1: {
                        // Every case creates the object before touching it, because the first
                        // field to arrive may be any of them. NoteObject registers the new
                        // instance with the reader straight after construction. If field 1
                        // repeats, type is overwritten and the last value read wins.
                        if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_SystemMail)obj).type = source.ReadInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
                        global::PBMessage.GM_SystemMail local_prop = (global::PBMessage.GM_SystemMail)obj;
                        // Assigns userData only when ReadString gives a non-null value, so a null
                        // result keeps the existing userData.
                        string tmp = source.ReadString(); if (tmp != null) local_prop.userData = tmp;
                        break;
                    }
                    case 3: {
                        if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
                        global::PBMessage.GM_SystemMail local_prop = (global::PBMessage.GM_SystemMail)obj;
                        // The current data is passed into ReadGM_Mail, so a field 3 that arrives
                        // while data already exists is merged into that same object instead of
                        // replacing it. When data is null, ReadGM_Mail builds a new GM_Mail.
                        global::PBMessage.GM_Mail tmp = ((global::PBMessage.GM_SystemMail)obj).data;
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                        tmp = (global::PBMessage.GM_Mail)global::PBMessageSerializer.ReadGM_Mail(tmp, source);
                        ProtoReader.EndSubItem(token, source);
                        // Only a non-null result is stored, so an existing data reference is never
                        // cleared here.
                        if (tmp != null) local_prop.data = tmp;
                        break;
                    }
                    case 4: {
                        if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
                        // Starts from the existing rolenames list, or from a fresh list when
                        // rolenames is null, and records the current field number so the loop
                        // below can consume adjacent entries.
                        List<string> list = ((global::PBMessage.GM_SystemMail)obj).rolenames ?? new List<string>();
                        int field = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only when it has the same
                        // field number, so consecutive field-4 entries are read in one pass. For
                        // headers 4, 4, 1, two strings are read here and field 1 is left for the
                        // outer loop. A later field 4 that is not adjacent re-enters this case and
                        // adds again.
                        do {
                            list.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                }
            }
            // Reached once the input has no more fields. An empty message still yields a
            // GM_SystemMail holding its default values.
            if (obj == null) { obj = new global::PBMessage.GM_SystemMail(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes NPCID unconditionally as varint field 1 (tag 8), so a zero NPCID is still on the
        /// wire, followed by the extension data.
        /// </summary>
        private static void WriteGM_TalkEvent(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TalkEvent)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TalkEvent), obj.GetType());
            int prop = ((global::PBMessage.GM_TalkEvent)obj).NPCID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            ProtoWriter.AppendExtensionData(((global::PBMessage.GM_TalkEvent)obj), dest);
        }
        /// <summary>
        /// Uses the same lazy-creation pattern as ReadGM_SystemMail with a single known field.
        /// Every other field number goes into extension data, and an input with no fields returns a
        /// default GM_TalkEvent.
        /// </summary>
        private static object ReadGM_TalkEvent(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TalkEvent(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TalkEvent)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TalkEvent(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TalkEvent)obj).NPCID = source.ReadInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TalkEvent(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes roleId as field 1 and then every buffInfo entry as its own length-delimited field
        /// 2, built by WriteGM_TankBuffInfo.
        /// </summary>
        private static void WriteGM_TankBuff(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TankBuff)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TankBuff), obj.GetType());
            int prop = ((global::PBMessage.GM_TankBuff)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            List<global::PBMessage.GM_TankBuffInfo> buffInfo = ((global::PBMessage.GM_TankBuff)obj).buffInfo;
            // Walks the list by index. Each element is framed by its own sub-item token, so the
            // frames of successive elements never overlap. A null or empty list writes no field 2.
            if (buffInfo != null){for (int i=0;i<buffInfo.Count;i++){
                global::PBMessage.GM_TankBuffInfo value = buffInfo[i];
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                WriteGM_TankBuffInfo(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }}
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_TankBuff)obj), dest);
        }
        /// <summary>
        /// Reads roleId and the repeated buffInfo sub-messages. Unknown fields go to extension
        /// data, and a message with no fields returns a default GM_TankBuff.
        /// </summary>
        private static object ReadGM_TankBuff(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuff(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TankBuff)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuff(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TankBuff)obj).roleId = source.ReadInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuff(); ProtoReader.NoteObject(obj, source); }
                        // Reuses the existing buffInfo list, or a new one when buffInfo is null.
                        // Adjacent field-2 entries are read in one do-while pass through
                        // TryReadFieldHeader.
                        List<global::PBMessage.GM_TankBuffInfo> list = ((global::PBMessage.GM_TankBuff)obj).buffInfo ?? new List<global::PBMessage.GM_TankBuffInfo>();
                        int field = source.FieldNumber;
                        do {
                            List<global::PBMessage.GM_TankBuffInfo> __ref_list = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // ReadGM_TankBuffInfo is called with null, so each element becomes a
                            // fresh GM_TankBuffInfo rather than merging into an earlier one. This
                            // differs from field 3 of ReadGM_SystemMail, which merges into the
                            // existing data.
                            global::PBMessage.GM_TankBuffInfo tmp = (global::PBMessage.GM_TankBuffInfo)global::PBMessageSerializer.ReadGM_TankBuffInfo(null, source);
                            ProtoReader.EndSubItem(token, source);
                            __ref_list.Add(tmp);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TankBuff(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes buffId and buffTime on every call but writes buffNum only when it is nonzero,
        /// then appends the extension data.
        /// </summary>
        private static void WriteGM_TankBuffInfo(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TankBuffInfo)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TankBuffInfo), obj.GetType());
            int prop = ((global::PBMessage.GM_TankBuffInfo)obj).buffId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            int buffTime = ((global::PBMessage.GM_TankBuffInfo)obj).buffTime;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(buffTime, dest);
            int buffNum = ((global::PBMessage.GM_TankBuffInfo)obj).buffNum;
            // A buffNum of 0 produces no field 3. On reading, buffNum then keeps whatever the
            // target already holds, which is 0 for a freshly created GM_TankBuffInfo.
            if (buffNum != default(int)){
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(buffNum, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_TankBuffInfo)obj), dest);
        }
        /// <summary>
        /// Reads up to three varint fields. Any field missing from the input keeps the value of the
        /// passed-in object, or the default of a new GM_TankBuffInfo.
        /// </summary>
        private static object ReadGM_TankBuffInfo(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuffInfo(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TankBuffInfo)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuffInfo(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TankBuffInfo)obj).buffId = source.ReadInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuffInfo(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TankBuffInfo)obj).buffTime = source.ReadInt32();
                        break;
                    }
                    case 3: {
                        if (obj == null) { obj = new global::PBMessage.GM_TankBuffInfo(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TankBuffInfo)obj).buffNum = source.ReadInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TankBuffInfo(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes m_TaskID with WriteInt64 and m_FinshState with WriteUInt32, both as varints and
        /// always present, then m_TaskDescribe only when it is non-null.
        /// </summary>
        private static void WriteGM_Task_Finsh(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_Task_Finsh)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_Task_Finsh), obj.GetType());
            long prop = ((global::PBMessage.GM_Task_Finsh)obj).m_TaskID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(prop, dest);
            // As an unsigned varint, 300 takes two bytes, 0xAC 0x02: the low seven bits carry the
            // continuation flag and the remaining bits follow in the next byte.
            uint finshState = ((global::PBMessage.GM_Task_Finsh)obj).m_FinshState;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(finshState, dest);
            string taskDescribe = ((global::PBMessage.GM_Task_Finsh)obj).m_TaskDescribe;
            if (taskDescribe != null) {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(taskDescribe, dest);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_Task_Finsh)obj), dest);
        }
        /// <summary>
        /// The Read calls must match the Write types: ReadInt64 for field 1 and ReadUInt32 for
        /// field 2. Reading a field with a different width or signedness would give wrong values.
        /// </summary>
        private static object ReadGM_Task_Finsh(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_Task_Finsh(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_Task_Finsh)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_Task_Finsh(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_Task_Finsh)obj).m_TaskID = source.ReadInt64();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_Task_Finsh(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_Task_Finsh)obj).m_FinshState = source.ReadUInt32();
                        break;
                    }
                    case 3: {
                        if (obj == null) { obj = new global::PBMessage.GM_Task_Finsh(); ProtoReader.NoteObject(obj, source); }
                        // ReadString's result replaces m_TaskDescribe only when it is non-null. A
                        // repeated field 3 overwrites the description with the last value.
                        global::PBMessage.GM_Task_Finsh local_prop = (global::PBMessage.GM_Task_Finsh)obj;
                        string tmp = source.ReadString(); if (tmp != null) local_prop.m_TaskDescribe = tmp;
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_Task_Finsh(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes three unsigned varints unconditionally, so zero values still appear on the wire,
        /// then appends the extension data.
        /// </summary>
        private static void WriteGM_TaskFinishCondition(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TaskFinishCondition)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskFinishCondition), obj.GetType());
            uint prop = ((global::PBMessage.GM_TaskFinishCondition)obj).objectTypeID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(prop, dest);
            uint objectRepeat = ((global::PBMessage.GM_TaskFinishCondition)obj).objectRepeat;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(objectRepeat, dest);
            uint finishnum = ((global::PBMessage.GM_TaskFinishCondition)obj).finishnum;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(finishnum, dest);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_TaskFinishCondition)obj), dest);
        }
        /// <summary>
        /// Reads the three unsigned fields in whatever order they arrive. Unknown numbers go to
        /// extension data, and an empty input gives a default GM_TaskFinishCondition.
        /// </summary>
        private static object ReadGM_TaskFinishCondition(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TaskFinishCondition(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TaskFinishCondition)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskFinishCondition(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskFinishCondition)obj).objectTypeID = source.ReadUInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskFinishCondition(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskFinishCondition)obj).objectRepeat = source.ReadUInt32();
                        break;
                    }
                    case 3: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskFinishCondition(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskFinishCondition)obj).finishnum = source.ReadUInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TaskFinishCondition(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes taskID as field 1 and each taskFinishCondition element as a separate field-2
        /// sub-message through WriteGM_TaskFinishCondition.
        /// </summary>
        private static void WriteGM_TaskList(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TaskList)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskList), obj.GetType());
            uint prop = ((global::PBMessage.GM_TaskList)obj).taskID;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(prop, dest);
            List<global::PBMessage.GM_TaskFinishCondition> taskFinishCondition = ((global::PBMessage.GM_TaskList)obj).taskFinishCondition;
            if (taskFinishCondition != null){for (int i=0;i<taskFinishCondition.Count;i++){
                global::PBMessage.GM_TaskFinishCondition value = taskFinishCondition[i];
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                WriteGM_TaskFinishCondition(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }}
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_TaskList)obj), dest);
        }
        /// <summary>
        /// Reads taskID and the repeated condition sub-messages, creating the GM_TaskList lazily as
        /// the other Read methods do.
        /// </summary>
        private static object ReadGM_TaskList(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TaskList(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TaskList)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskList(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskList)obj).taskID = source.ReadUInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskList(); ProtoReader.NoteObject(obj, source); }
                        // Starts from the existing taskFinishCondition list or a fresh one, then
                        // reads adjacent field-2 entries in one pass.
                        List<global::PBMessage.GM_TaskFinishCondition> list = ((global::PBMessage.GM_TaskList)obj).taskFinishCondition ?? new List<global::PBMessage.GM_TaskFinishCondition>();
                        int field = source.FieldNumber;
                        do {
                            List<global::PBMessage.GM_TaskFinishCondition> __ref_list = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // Called with null, so each condition read here is a new instance that
                            // is added at the end of the list.
                            global::PBMessage.GM_TaskFinishCondition tmp = (global::PBMessage.GM_TaskFinishCondition)global::PBMessageSerializer.ReadGM_TaskFinishCondition(null, source);
                            ProtoReader.EndSubItem(token, source);
                            __ref_list.Add(tmp);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TaskList(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes the repeated playerTaskList first, as field-1 sub-messages through
        /// WriteGM_PlayerTaskList, and then fbID as field 2. Ascending field order is kept even
        /// though the list comes first.
        /// </summary>
        private static void WriteGM_TaskListTran(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TaskListTran)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskListTran), obj.GetType());
            List<global::PBMessage.GM_PlayerTaskList> playerTaskList = ((global::PBMessage.GM_TaskListTran)obj).playerTaskList;
            if (playerTaskList != null){for (int i=0;i<playerTaskList.Count;i++){
                global::PBMessage.GM_PlayerTaskList value = playerTaskList[i];
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(value, dest);
                WriteGM_PlayerTaskList(value, dest);
                ProtoWriter.EndSubItem(token, dest);
            }}
            // fbID is written even when it is 0, because there is no default check on this field.
            uint fbID = ((global::PBMessage.GM_TaskListTran)obj).fbID;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(fbID, dest);
            ProtoWriter.AppendExtensionData(((global::PBMessage.GM_TaskListTran)obj), dest);
        }
        /// <summary>
        /// Reads the repeated field-1 sub-messages and the field-2 fbID in either order. Unknown
        /// fields are kept as extension data.
        /// </summary>
        private static object ReadGM_TaskListTran(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TaskListTran(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TaskListTran)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskListTran(); ProtoReader.NoteObject(obj, source); }
                        // Takes the existing playerTaskList, or a new list when it is null, before
                        // reading the sub-messages.
                        List<global::PBMessage.GM_PlayerTaskList> list = ((global::PBMessage.GM_TaskListTran)obj).playerTaskList ?? new List<global::PBMessage.GM_PlayerTaskList>();
                        int field = source.FieldNumber;
                        do {
                            List<global::PBMessage.GM_PlayerTaskList> __ref_list = list;
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(source);
                            // A null target makes ReadGM_PlayerTaskList build a new instance for
                            // each element. The sub-item token bounds that read to the element's
                            // own bytes.
                            global::PBMessage.GM_PlayerTaskList tmp = (global::PBMessage.GM_PlayerTaskList)global::PBMessageSerializer.ReadGM_PlayerTaskList(null, source);
                            ProtoReader.EndSubItem(token, source);
                            __ref_list.Add(tmp);
                        } while (source.TryReadFieldHeader(field));
                        break;
                    }
                    case 2: {
                        // fbID is read as an unsigned varint to match WriteUInt32 in
                        // WriteGM_TaskListTran.
                        if (obj == null) { obj = new global::PBMessage.GM_TaskListTran(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskListTran)obj).fbID = source.ReadUInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TaskListTran(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes taskid and position as signed varint fields 1 and 2, both always present, then
        /// the extension data.
        /// </summary>
        private static void WriteGM_TaskOperation(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TaskOperation)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskOperation), obj.GetType());
            int prop = ((global::PBMessage.GM_TaskOperation)obj).taskid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            int position = ((global::PBMessage.GM_TaskOperation)obj).position;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(position, dest);
            ProtoWriter.AppendExtensionData(((global::PBMessage.GM_TaskOperation)obj), dest);
        }
        /// <summary>
        /// Reads taskid and position. A field absent from the input keeps the target's current
        /// value, or 0 on a newly created GM_TaskOperation.
        /// </summary>
        private static object ReadGM_TaskOperation(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TaskOperation(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TaskOperation)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskOperation(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskOperation)obj).taskid = source.ReadInt32();
                        break;
                    }
                    case 2: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskOperation(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskOperation)obj).position = source.ReadInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TaskOperation(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

        /// <summary>
        /// Writes the single result value as field 1 on every call, including 0, then appends the
        /// extension data.
        /// </summary>
        private static void WriteGM_TaskOperationResult(object obj, global::ProtoBuf.ProtoWriter dest){
            if (!(object.ReferenceEquals(obj.GetType(), typeof(global::PBMessage.GM_TaskOperationResult)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TaskOperationResult), obj.GetType());
            int prop = ((global::PBMessage.GM_TaskOperationResult)obj).result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(prop, dest);
            ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((global::PBMessage.GM_TaskOperationResult)obj), dest);
        }
        /// <summary>
        /// Reads result from field 1 and stores other fields as extension data. An empty input
        /// returns a GM_TaskOperationResult whose result is the default 0.
        /// </summary>
        private static object ReadGM_TaskOperationResult(object obj, global::ProtoBuf.ProtoReader source){
            int num;
            while ((num = source.ReadFieldHeader()) > 0){
                switch (num) {
                    default:
                        if (obj == null) { obj = new global::PBMessage.GM_TaskOperationResult(); ProtoReader.NoteObject(obj, source); }
                        source.AppendExtensionData((IExtensible)((global::PBMessage.GM_TaskOperationResult)obj));
                        break;
                    case 1: {
                        if (obj == null) { obj = new global::PBMessage.GM_TaskOperationResult(); ProtoReader.NoteObject(obj, source); }
                        ((global::PBMessage.GM_TaskOperationResult)obj).result = source.ReadInt32();
                        break;
                    }
                }
            }
            if (obj == null) { obj = new global::PBMessage.GM_TaskOperationResult(); ProtoReader.NoteObject(obj, source); }
            return obj;
        }

    }
