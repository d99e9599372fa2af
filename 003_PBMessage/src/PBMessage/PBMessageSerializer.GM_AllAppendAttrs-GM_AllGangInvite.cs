/*
 * Converts several "GM_All…" messages to and from the Protocol Buffers wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Every message here has the same shape: a scalar in
 * field 1 and a repeated nested message in field 2. Each writer emits field 1 as a varint, then
 * one length-delimited record per list element through the element's own Write method, then any
 * unknown fields kept from an earlier read. Each reader walks field headers until the message
 * ends. It creates its target only once data or the end of input arrives, hands each field-2
 * record to the element's Read method, and stores unknown fields instead of dropping them. A
 * Write/Read pair must agree on field numbers and wire types, or data written by one cannot be
 * read by the other.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using PBMessage;
    public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Byte layout example: count = 3 and two objects give 0x08 0x03 (field 1, varint), then
        /// 0x12 plus length plus body for each object (field 2, length-delimited), then any stored
        /// extension data. The count is written as given; nothing here ties it to the number of
        /// elements in objects.
        /// </summary>
        private static void WriteGM_AllAppendAttrs(object a, global::ProtoBuf.ProtoWriter b)
        {
            // The check compares Type objects by reference, so only an exact GM_AllAppendAttrs
            // passes, and an instance of a derived class throws instead of being written with the
            // base layout.
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllAppendAttrs)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllAppendAttrs), a.GetType());
            // Field 1 is written even when it is 0. A negative count is encoded as a sign-extended
            // varint, which takes 10 bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllAppendAttrs)a).count, b);
            // A null list writes no field 2, and an empty list writes none either. A reader
            // therefore cannot tell the two apart.
            if (((global::PBMessage.GM_AllAppendAttrs)a).objects is { } __pb__GM_AllAppendAttrsobjects)
            {
                foreach (var i in __pb__GM_AllAppendAttrsobjects)
                {
                    // Every element gets its own header (repeated, not packed), and elements go
                    // out in list order, so the reader sees them in the same order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    // The token from StartSubItem must be passed to the matching EndSubItem.
                    // Everything written between them counts as this element's body for its length
                    // prefix.
                    var token__GM_AllAppendAttrsobjects = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_ObjectAppendAttr(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllAppendAttrsobjects, b);
                }
            }

            // Unknown fields captured when the object was read are appended after the known
            // fields, so a read-then-write round trip keeps them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllAppendAttrs)a, b);
        }

        /// <summary>
        /// The incoming object may be an existing instance to merge into, or null. Fields present
        /// in the input overwrite or extend that instance, and the result comes back as object.
        /// </summary>
        private static object ReadGM_AllAppendAttrs(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
            // the loop. Field numbers are always positive, so the "> 0" test only stops there.
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                // The instance is created at the first field header, not up front. NoteObject
                // registers it with the reader before any nested element is read.
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllAppendAttrs();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    // If field 1 appears more than once, the last value wins, and on a merged
                    // instance it replaces the value already there.
                    case 1:
                        ((global::PBMessage.GM_AllAppendAttrs)a).count = b.ReadInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllAppendAttrs)a).objects ?? new global::System.Collections.Generic.List<global::PBMessage.GM_ObjectAppendAttr>();
                        // The field number is captured so the do-while below can keep taking
                        // consecutive field-2 records in one pass. For example, three back-to-back
                        // object records are read here in a single entry. A field-2 record that
                        // comes after some other field re-enters this case through the outer loop.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            // StartSubItem reads the element's length prefix and limits the nested
                            // read to that many bytes. EndSubItem then closes that boundary, so
                            // the order Start, Read, End must not change.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            // Passing null makes the nested reader build a fresh
                            // GM_ObjectAppendAttr for each record, rather than merging into an
                            // earlier element.
                            var item = (global::PBMessage.GM_ObjectAppendAttr)ReadGM_ObjectAppendAttr(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        // Unknown field numbers, for example a field 3 from a newer schema, are
                        // stored as extension data on the object and not discarded.
                        b.AppendExtensionData((global::PBMessage.GM_AllAppendAttrs)a);
                        break;
                }
            }

            // A zero-length message has no field headers, so the loop body never runs. This block
            // still creates and registers an instance, so the method never returns null.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllAppendAttrs();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Same layout as WriteGM_AllAppendAttrs, with size in field 1 and objectappendbuff
        /// elements in field 2. For example, size = 0 and a null list produce just 0x08 0x00
        /// followed by any extension data.
        /// </summary>
        private static void WriteGM_AllAppendBuff(object a, global::ProtoBuf.ProtoWriter b)
        {
            // Exact-type check as above; a derived type throws here.
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllAppendBuff)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllAppendBuff), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllAppendBuff)a).size, b);
            // A null or empty objectappendbuff contributes no bytes at all.
            if (((global::PBMessage.GM_AllAppendBuff)a).objectappendbuff is { } __pb__GM_AllAppendBuffobjectappendbuff)
            {
                foreach (var i in __pb__GM_AllAppendBuffobjectappendbuff)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    // Each element's body is bracketed by its own Start/End pair, so
                    // WriteGM_ObjectAppendBuff must write only inside it.
                    var token__GM_AllAppendBuffobjectappendbuff = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_ObjectAppendBuff(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllAppendBuffobjectappendbuff, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllAppendBuff)a, b);
        }

        /// <summary>
        /// Mirrors WriteGM_AllAppendBuff: field 1 goes to size and field 2 records go through
        /// ReadGM_ObjectAppendBuff. Other fields become extension data.
        /// </summary>
        private static object ReadGM_AllAppendBuff(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllAppendBuff();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    // Repeated size values: the last one read is kept.
                    case 1:
                        ((global::PBMessage.GM_AllAppendBuff)a).size = b.ReadInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllAppendBuff)a).objectappendbuff ?? new global::System.Collections.Generic.List<global::PBMessage.GM_ObjectAppendBuff>();
                        // Consecutive field-2 records are drained by the do-while below. A later,
                        // non-adjacent run comes back through this case.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_ObjectAppendBuff)ReadGM_ObjectAppendBuff(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        b.AppendExtensionData((global::PBMessage.GM_AllAppendBuff)a);
                        break;
                }
            }

            // Empty input still yields a registered, empty GM_AllAppendBuff.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllAppendBuff();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Writes count as field 1 and each entry of blesses as a length-delimited field-2 record
        /// through WriteGM_BlessData. Any stored unknown fields follow last.
        /// </summary>
        private static void WriteGM_AllBlessInfo(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllBlessInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllBlessInfo), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllBlessInfo)a).count, b);
            // With blesses null or empty, the output is only the count header and value plus
            // extension data.
            if (((global::PBMessage.GM_AllBlessInfo)a).blesses is { } __pb__GM_AllBlessInfoblesses)
            {
                foreach (var i in __pb__GM_AllBlessInfoblesses)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllBlessInfoblesses = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_BlessData(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllBlessInfoblesses, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllBlessInfo)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllBlessInfo. Each field-2 record becomes a new
        /// GM_BlessData from ReadGM_BlessData.
        /// </summary>
        private static object ReadGM_AllBlessInfo(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllBlessInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    case 1:
                        ((global::PBMessage.GM_AllBlessInfo)a).count = b.ReadInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllBlessInfo)a).blesses ?? new global::System.Collections.Generic.List<global::PBMessage.GM_BlessData>();
                        // Used by TryReadFieldHeader so adjacent GM_BlessData records are read
                        // without going back to the outer switch.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_BlessData)ReadGM_BlessData(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        b.AppendExtensionData((global::PBMessage.GM_AllBlessInfo)a);
                        break;
                }
            }

            // Guarantees a non-null GM_AllBlessInfo even for zero bytes of input.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllBlessInfo();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Same layout as the other writers, but count here is unsigned and goes through
        /// WriteUInt32.
        /// </summary>
        private static void WriteGM_AllEliteFB(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllEliteFB)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllEliteFB), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // As an unsigned varint the value never takes more than 5 bytes. For example,
            // 4294967295 encodes as 0xFF 0xFF 0xFF 0xFF 0x0F, and 127 fits in one byte.
            global::ProtoBuf.ProtoWriter.WriteUInt32(((global::PBMessage.GM_AllEliteFB)a).count, b);
            if (((global::PBMessage.GM_AllEliteFB)a).datas is { } __pb__GM_AllEliteFBdatas)
            {
                foreach (var i in __pb__GM_AllEliteFBdatas)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllEliteFBdatas = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    // Each GM_EliteFB in datas is written inside its own sub-item so the reader
                    // can find where it ends.
                    WriteGM_EliteFB(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllEliteFBdatas, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllEliteFB)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllEliteFB. Field-2 records become new GM_EliteFB
        /// instances from ReadGM_EliteFB.
        /// </summary>
        private static object ReadGM_AllEliteFB(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllEliteFB();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    // ReadUInt32 pairs with WriteUInt32 above; if one side changed to Int32,
                    // values above int.MaxValue would not round-trip.
                    case 1:
                        ((global::PBMessage.GM_AllEliteFB)a).count = b.ReadUInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllEliteFB)a).datas ?? new global::System.Collections.Generic.List<global::PBMessage.GM_EliteFB>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_EliteFB)ReadGM_EliteFB(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        // Unknown fields are kept so the matching writer can append them again.
                        b.AppendExtensionData((global::PBMessage.GM_AllEliteFB)a);
                        break;
                }
            }

            if (a == null)
            {
                a = new global::PBMessage.GM_AllEliteFB();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Writes count as field 1 and each entry of the list field named item as a field-2 record
        /// through WriteGM_EquipUpgradeItem.
        /// </summary>
        private static void WriteGM_AllEquipUpgrade(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllEquipUpgrade)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllEquipUpgrade), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllEquipUpgrade)a).count, b);
            // Skipped entirely when item is null or empty, so no field-2 header is written.
            if (((global::PBMessage.GM_AllEquipUpgrade)a).item is { } __pb__GM_AllEquipUpgradeitem)
            {
                foreach (var i in __pb__GM_AllEquipUpgradeitem)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllEquipUpgradeitem = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_EquipUpgradeItem(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllEquipUpgradeitem, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllEquipUpgrade)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllEquipUpgrade. Each field-2 record is decoded by
        /// ReadGM_EquipUpgradeItem.
        /// </summary>
        private static object ReadGM_AllEquipUpgrade(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllEquipUpgrade();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    case 1:
                        ((global::PBMessage.GM_AllEquipUpgrade)a).count = b.ReadInt32();
                        break;
                    case 2:
                        // Here item is the message's list field; the local named item a few lines
                        // down is the single element just read, a different thing.
                        var list = ((global::PBMessage.GM_AllEquipUpgrade)a).item ?? new global::System.Collections.Generic.List<global::PBMessage.GM_EquipUpgradeItem>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            // This local item is one decoded GM_EquipUpgradeItem, built fresh
                            // because null is passed in.
                            var item = (global::PBMessage.GM_EquipUpgradeItem)ReadGM_EquipUpgradeItem(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        b.AppendExtensionData((global::PBMessage.GM_AllEquipUpgrade)a);
                        break;
                }
            }

            // Empty input still returns a registered GM_AllEquipUpgrade.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllEquipUpgrade();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Field 1 here is roleId rather than a count, still an Int32 varint. Field 2 carries
        /// GM_GangRole records from roles.
        /// </summary>
        private static void WriteGM_AllGangApply(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllGangApply)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangApply), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // roleId is written unconditionally, so 0 appears on the wire as 0x08 0x00.
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllGangApply)a).roleId, b);
            if (((global::PBMessage.GM_AllGangApply)a).roles is { } __pb__GM_AllGangApplyroles)
            {
                foreach (var i in __pb__GM_AllGangApplyroles)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllGangApplyroles = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_GangRole(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllGangApplyroles, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllGangApply)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllGangApply: field 1 into roleId, and field 2
        /// records through ReadGM_GangRole.
        /// </summary>
        private static object ReadGM_AllGangApply(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllGangApply();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    // A later roleId in the same input replaces an earlier one.
                    case 1:
                        ((global::PBMessage.GM_AllGangApply)a).roleId = b.ReadInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllGangApply)a).roles ?? new global::System.Collections.Generic.List<global::PBMessage.GM_GangRole>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_GangRole)ReadGM_GangRole(null, b);
                            // EndSubItem must follow ReadGM_GangRole before the next header is
                            // tried, or the next read would start inside the element.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        b.AppendExtensionData((global::PBMessage.GM_AllGangApply)a);
                        break;
                }
            }

            if (a == null)
            {
                a = new global::PBMessage.GM_AllGangApply();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Field 1 is gmid, a 64-bit value written with WriteInt64. Field 2 carries GM_GangBadge
        /// records from badges.
        /// </summary>
        private static void WriteGM_AllGangBadge(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllGangBadge)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangBadge), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // Varint size grows with the value: 300 takes two bytes (0xAC 0x02), while any
            // negative gmid takes 10.
            global::ProtoBuf.ProtoWriter.WriteInt64(((global::PBMessage.GM_AllGangBadge)a).gmid, b);
            if (((global::PBMessage.GM_AllGangBadge)a).badges is { } __pb__GM_AllGangBadgebadges)
            {
                foreach (var i in __pb__GM_AllGangBadgebadges)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllGangBadgebadges = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_GangBadge(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllGangBadgebadges, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllGangBadge)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllGangBadge: field 1 into gmid, and field 2 records
        /// through ReadGM_GangBadge.
        /// </summary>
        private static object ReadGM_AllGangBadge(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllGangBadge();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    // ReadInt64 pairs with WriteInt64; reading this field as 32 bits would not
                    // give back large or negative gmid values unchanged.
                    case 1:
                        ((global::PBMessage.GM_AllGangBadge)a).gmid = b.ReadInt64();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllGangBadge)a).badges ?? new global::System.Collections.Generic.List<global::PBMessage.GM_GangBadge>();
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_GangBadge)ReadGM_GangBadge(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        b.AppendExtensionData((global::PBMessage.GM_AllGangBadge)a);
                        break;
                }
            }

            // Zero-length input still yields a registered GM_AllGangBadge.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllGangBadge();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Writes roleId as field 1 and each GM_GangInfo in gang as a length-delimited field-2
        /// record, then any stored unknown fields.
        /// </summary>
        private static void WriteGM_AllGangInfo(object a, global::ProtoBuf.ProtoWriter b)
        {
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllGangInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangInfo), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllGangInfo)a).roleId, b);
            // A null or empty gang list writes no field 2.
            if (((global::PBMessage.GM_AllGangInfo)a).gang is { } __pb__GM_AllGangInfogang)
            {
                foreach (var i in __pb__GM_AllGangInfogang)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    var token__GM_AllGangInfogang = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_GangInfo(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllGangInfogang, b);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllGangInfo)a, b);
        }

        /// <summary>
        /// Reads the layout written by WriteGM_AllGangInfo. Each field-2 record becomes a new
        /// GM_GangInfo from ReadGM_GangInfo.
        /// </summary>
        private static object ReadGM_AllGangInfo(object a, global::ProtoBuf.ProtoReader b)
        {
            int field;
            while ((field = ((global::ProtoBuf.ProtoReader)b).ReadFieldHeader()) > 0)
            {
                if (a == null)
                {
                    a = new global::PBMessage.GM_AllGangInfo();
                    global::ProtoBuf.ProtoReader.NoteObject(a, b);
                }

                switch (field)
                {
                    case 1:
                        ((global::PBMessage.GM_AllGangInfo)a).roleId = b.ReadInt32();
                        break;
                    case 2:
                        var list = ((global::PBMessage.GM_AllGangInfo)a).gang ?? new global::System.Collections.Generic.List<global::PBMessage.GM_GangInfo>();
                        // Lets the do-while take a run of adjacent GM_GangInfo records in one
                        // pass.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var item = (global::PBMessage.GM_GangInfo)ReadGM_GangInfo(null, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        break;
                    default:
                        // Fields other than 1 and 2 are kept as extension data on the instance.
                        b.AppendExtensionData((global::PBMessage.GM_AllGangInfo)a);
                        break;
                }
            }

            // Guarantees a non-null result for empty input.
            if (a == null)
            {
                a = new global::PBMessage.GM_AllGangInfo();
                global::ProtoBuf.ProtoReader.NoteObject(a, b);
            }

            return a;
        }

        /// <summary>
        /// Same layout again: count as an Int32 varint in field 1, and each GM_GangInvite in
        /// invites as a length-delimited field-2 record through WriteGM_GangInvite.
        /// </summary>
        private static void WriteGM_AllGangInvite(object a, global::ProtoBuf.ProtoWriter b)
        {
            // Only an exact GM_AllGangInvite passes; a derived type throws before anything is
            // written.
            if ((object)a.GetType() != (object)typeof(global::PBMessage.GM_AllGangInvite)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_AllGangInvite), a.GetType());
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(((global::PBMessage.GM_AllGangInvite)a).count, b);
            // A null or empty invites list adds no bytes for field 2.
            if (((global::PBMessage.GM_AllGangInvite)a).invites is { } __pb__GM_AllGangInviteinvites)
            {
                foreach (var i in __pb__GM_AllGangInviteinvites)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                    // This token must be closed by the EndSubItem right after WriteGM_GangInvite
                    // so the element's length prefix is correct.
                    var token__GM_AllGangInviteinvites = global::ProtoBuf.ProtoWriter.StartSubItem(i, b);
                    WriteGM_GangInvite(i, b);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token__GM_AllGangInviteinvites, b);
                }
            }

            // Any unknown fields stored on this instance are written after field 2, preserving
            // them for whatever reads the output.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::PBMessage.GM_AllGangInvite)a, b);
        }
    }

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
