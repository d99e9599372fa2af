public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a GM_PrestigeChange as field 1, followed by any extension data the object
    /// carries. The object passed in must be exactly that type. Example: prestige 150 gives header
    /// byte 0x08 (field 1 shifted left 3, wire type 0), then varint bytes 0x96 0x01.
    /// </summary>
    private static void WriteGM_PrestigeChange(object a, ProtoBuf.ProtoWriter b) {
        // The comparison is on the exact runtime type, so a derived class also reaches
        // ThrowUnexpectedSubtype instead of being written with only the base fields.
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_PrestigeChange)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PrestigeChange), a.GetType());
        }
        int prestige = ((PBMessage.GM_PrestigeChange)a).prestige;
        // The header is written unconditionally, so prestige 0 still costs two bytes. Under
        // protobuf encoding a negative int32 is sign-extended to a ten-byte varint.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(prestige, b);
        // Unknown fields captured by an earlier read are written back after the known field, so a
        // message can round-trip fields this model does not list.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PrestigeChange)a), b);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns zero, which marks the end of the stream or of the
    /// enclosing sub-item. When a is null, the instance is created on the first field seen, or
    /// after the loop if none arrived, so the result is never null. When a is non-null it is filled
    /// in place and keeps its values for fields absent from the input.
    /// </summary>
    private static object ReadGM_PrestigeChange(object a, global::ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            // Field 1 goes to prestige, and every other field number falls through to the
            // extension-data store below. A repeated field 1 overwrites, so the last value wins.
            if (num != 1) {
            } else {
                if (a == null) {
                    PBMessage.GM_PrestigeChange p = new PBMessage.GM_PrestigeChange();
                    // NoteObject registers the new instance with the reader before any of its
                    // contents are read.
                    ProtoBuf.ProtoReader.NoteObject(p, b);
                    a = p;
                }
                ((PBMessage.GM_PrestigeChange)a).prestige = b.ReadInt32();
                continue;

            }
            // Only a field number other than 1 reaches this point; the instance is created first
            // so there is an object to hold the extension data.
            if (a == null) {
                PBMessage.GM_PrestigeChange p2 = new PBMessage.GM_PrestigeChange();
                ProtoBuf.ProtoReader.NoteObject(p2, b);
                a = p2;
            }
            // The unrecognised field is kept as raw extension data on the object, and the writer
            // later re-emits it through AppendExtensionData.
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PrestigeChange)a));
        }
        // An empty message, or a sub-item of zero length, still yields a fresh default instance
        // here.
        if (a == null) {
            PBMessage.GM_PrestigeChange p3 = new PBMessage.GM_PrestigeChange();
            ProtoBuf.ProtoReader.NoteObject(p3, b);
            a = p3;
        }
        return a;
    }

    /// <summary>
    /// Writes roleId as field 1, then each article element as its own length-delimited field 2,
    /// nested through WriteGM_articleInfo. A null list writes no field 2, and an empty list writes
    /// the same bytes as a null one.
    /// </summary>
    private static void WriteGM_Production(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_Production)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Production), a.GetType());
        }
        int roleId = ((PBMessage.GM_Production)a).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(roleId, b);
        global::System.Collections.Generic.List<PBMessage.GM_articleInfo> gm_articleInfos = ((PBMessage.GM_Production)a).article;
        // Both branches end in AppendExtensionData, so extension fields always follow the known
        // ones.
        if (gm_articleInfos == null) {
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_Production)a), b);

        } else {
            global::System.Collections.Generic.List<PBMessage.GM_articleInfo> list = gm_articleInfos;
            foreach (PBMessage.GM_articleInfo current in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem bracket the nested element so the writer can set its
                // length prefix. The token from StartSubItem must go to the matching EndSubItem,
                // and the two calls must stay paired in this order.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                WriteGM_articleInfo(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_Production)a), b);
        }
    }
    /// <summary>
    /// Uses the same loop shape as ReadGM_PrestigeChange: field 1 is roleId, field 2 is one article
    /// element, and any other number becomes extension data.
    /// </summary>
    private static object ReadGM_Production(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            if (num != 1) {

            } else {
                if (a == null) {
                    PBMessage.GM_Production p = new PBMessage.GM_Production();
                    ProtoBuf.ProtoReader.NoteObject(p, b);
                    a = p;
                }
                ((PBMessage.GM_Production)a).roleId = b.ReadInt32();
                continue;
            }
            if (num != 2) {

            } else {
                if (a == null) {
                    PBMessage.GM_Production p2 = new PBMessage.GM_Production();
                    ProtoBuf.ProtoReader.NoteObject(p2, b);
                    a = p2;
                }
                // When the message has no list yet, a new local list collects the elements read in
                // this pass.
                global::System.Collections.Generic.List<PBMessage.GM_articleInfo> article = ((PBMessage.GM_Production)a).article;
                if (article == null) {
                    article = new global::System.Collections.Generic.List<PBMessage.GM_articleInfo>();
                }
                // The current field number is kept so that TryReadFieldHeader below only consumes
                // headers for the same field. Example: input fields 2,2,2,1 read three elements in
                // this do-while; the loop then stops, and the outer while picks up field 1.
                int fieldNumber = ((ProtoBuf.ProtoReader)b).FieldNumber;
                do {
                    global::System.Collections.Generic.List<PBMessage.GM_articleInfo> list = article;
                    // StartSubItem limits the reader to this element's length prefix, so the
                    // header loop in ReadGM_articleInfo stops at the element's end instead of
                    // running into the parent's remaining fields.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Passing null makes the nested reader create a fresh element for each
                    // occurrence rather than merging into an earlier one.
                    PBMessage.GM_articleInfo articleInfo = (PBMessage.GM_articleInfo)ReadGM_articleInfo(null, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    list.Add(articleInfo);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                continue;
            }
            // Field numbers other than 1 and 2 land here and are stored as extension data on a
            // guaranteed instance.
            if (a == null) {
                PBMessage.GM_Production p4 = new PBMessage.GM_Production();
                ProtoBuf.ProtoReader.NoteObject(p4, b);
                a = p4;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_Production)a));
        }
        if (a == null) {
            PBMessage.GM_Production p5 = new PBMessage.GM_Production();
            ProtoBuf.ProtoReader.NoteObject(p5, b);
            a = p5;
        }
        return a;
    }

    /// <summary>
    /// Writes professionID as field 1, then extension data, with the same exact-type check as the
    /// other writers.
    /// </summary>
    private static void WriteGM_ProfessionChange(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_ProfessionChange)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProfessionChange), a.GetType());
        }
        int professionID = ((PBMessage.GM_ProfessionChange)a).professionID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(professionID, b);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_ProfessionChange)a), b);
    }
    /// <summary>
    /// Reads field 1 into professionID and stores every other field as extension data. Absent
    /// fields leave the existing value, and an empty input still returns a new default instance.
    /// </summary>
    private static object ReadGM_ProfessionChange(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            if (num != 1) {
            } else {
                if (a == null) {
                    PBMessage.GM_ProfessionChange p = new PBMessage.GM_ProfessionChange();
                    ProtoBuf.ProtoReader.NoteObject(p, b);
                    a = p;
                }
                ((PBMessage.GM_ProfessionChange)a).professionID = b.ReadInt32();
                continue;

            }
            if (a == null) {
                PBMessage.GM_ProfessionChange p2 = new PBMessage.GM_ProfessionChange();
                ProtoBuf.ProtoReader.NoteObject(p2, b);
                a = p2;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_ProfessionChange)a));
        }
        if (a == null) {
            PBMessage.GM_ProfessionChange p3 = new PBMessage.GM_ProfessionChange();
            ProtoBuf.ProtoReader.NoteObject(p3, b);
            a = p3;
        }
        return a;
    }

    /// <summary>
    /// Writes result as a field 1 varint, which is present even when zero, followed by extension
    /// data.
    /// </summary>
    private static void WriteGM_ProfessionChangeReturn(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_ProfessionChangeReturn)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ProfessionChangeReturn), a.GetType());
        }
        int result = ((PBMessage.GM_ProfessionChangeReturn)a).result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, b);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_ProfessionChangeReturn)a), b);
    }
    /// <summary>
    /// Mirrors ReadGM_ProfessionChange for result: field 1 sets it, other numbers go to extension
    /// data, and a null a yields a new instance.
    /// </summary>
    private static object ReadGM_ProfessionChangeReturn(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            if (num != 1) {
            } else {
                if (a == null) {
                    PBMessage.GM_ProfessionChangeReturn p = new PBMessage.GM_ProfessionChangeReturn();
                    ProtoBuf.ProtoReader.NoteObject(p, b);
                    a = p;
                }
                ((PBMessage.GM_ProfessionChangeReturn)a).result = b.ReadInt32();
                continue;

            }
            if (a == null) {
                PBMessage.GM_ProfessionChangeReturn p2 = new PBMessage.GM_ProfessionChangeReturn();
                ProtoBuf.ProtoReader.NoteObject(p2, b);
                a = p2;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_ProfessionChangeReturn)a));
        }
        if (a == null) {
            PBMessage.GM_ProfessionChangeReturn p3 = new PBMessage.GM_ProfessionChangeReturn();
            ProtoBuf.ProtoReader.NoteObject(p3, b);
            a = p3;
        }
        return a;
    }

    /// <summary>
    /// Writes two int32 varints, property as field 1 and value as field 2, then extension data.
    /// Example: property 3 and value 10 give bytes 0x08 0x03 0x10 0x0A before any extension data.
    /// </summary>
    private static void WriteGM_Property(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_Property)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Property), a.GetType());
        }
        int property = ((PBMessage.GM_Property)a).property;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(property, b);
        int value = ((PBMessage.GM_Property)a).value;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, b);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_Property)a), b);
    }
    /// <summary>
    /// Fields are matched by number, not position, so value arriving before property is still read
    /// correctly. A duplicate of either number overwrites the earlier value.
    /// </summary>
    private static object ReadGM_Property(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            // Nested ifs dispatch the field: num 1 goes to the outer else, num 2 to the inner
            // else, and anything else drops out of both into the extension-data handling.
            if (num != 1) {
                if (num != 2) {

                } else {
                    if (a == null) {
                        PBMessage.GM_Property p = new PBMessage.GM_Property();
                        ProtoBuf.ProtoReader.NoteObject(p, b);
                        a = p;
                    }
                    ((PBMessage.GM_Property)a).value = b.ReadInt32();
                    continue;

                }
            } else {
                if (a == null) {
                    PBMessage.GM_Property p2 = new PBMessage.GM_Property();
                    ProtoBuf.ProtoReader.NoteObject(p2, b);
                    a = p2;
                }
                ((PBMessage.GM_Property)a).property = b.ReadInt32();
                continue;
            }
            if (a == null) {
                PBMessage.GM_Property p3 = new PBMessage.GM_Property();
                ProtoBuf.ProtoReader.NoteObject(p3, b);
                a = p3;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_Property)a));
        }
        if (a == null) {
            PBMessage.GM_Property p4 = new PBMessage.GM_Property();
            ProtoBuf.ProtoReader.NoteObject(p4, b);
            a = p4;
        }
        return a;
    }

    /// <summary>
    /// Writes fields 1 to 7 in ascending order. These are three uint32 scalars, fbTypeID as one
    /// varint per element under field 3, filename as one string per element under field 4, fbLevel
    /// as field 5, each roleInfoTran entry as a nested field 6 message, and battletype as field 7.
    /// </summary>
    private static void WriteGM_PVEDataTran(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_PVEDataTran)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PVEDataTran), a.GetType());
        }
        uint playerCount = ((PBMessage.GM_PVEDataTran)a).playerCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        // WriteUInt32 needs no sign extension, so the largest value takes five varint bytes rather
        // than the ten a negative int32 costs.
        global::ProtoBuf.ProtoWriter.WriteUInt32(playerCount, b);
        uint fbID = ((PBMessage.GM_PVEDataTran)a).fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(fbID, b);
        global::System.Collections.Generic.List<uint> fbTypeID = ((PBMessage.GM_PVEDataTran)a).fbTypeID;
        if (fbTypeID != null) {
            global::System.Collections.Generic.List<uint> list = fbTypeID;
            // Each element gets its own header, which is the unpacked layout. Example: [4, 9]
            // writes 0x18 0x04 0x18 0x09. ReadGM_PVEDataTran accepts both this and the packed
            // form.
            foreach (uint current in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteUInt32(current, b);
            }
        }
        global::System.Collections.Generic.List<string> filename = ((PBMessage.GM_PVEDataTran)a).filename;
        if (filename != null) {
            global::System.Collections.Generic.List<string> list2 = filename;
            foreach (string current2 in list2) {
                // WireType.String carries a length prefix, so each element is written as header,
                // byte length, then the string's bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(current2, b);
            }
        }
        // fbLevel is field 5 but comes after the two repeated fields, which keeps field numbers
        // ascending.
        uint fbLevel = ((PBMessage.GM_PVEDataTran)a).fbLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(fbLevel, b);

        global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> roleInfoTran = ((PBMessage.GM_PVEDataTran)a).roleInfoTran;

        // Both branches write field 7 and the extension data. The null branch only omits field 6,
        // so battletype always follows any role entries.
        if (roleInfoTran == null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            uint battletype = ((PBMessage.GM_PVEDataTran)a).battletype;
            global::ProtoBuf.ProtoWriter.WriteUInt32(battletype, b);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVEDataTran)a), b);

        } else {
            global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> list3 = roleInfoTran;
            foreach (PBMessage.GM_RoleInfoTran current3 in list3) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, b);
                // Each role entry is nested through WriteGM_RoleInfoTran between a StartSubItem
                // and EndSubItem pair, which frames it with its length.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current3, b);
                WriteGM_RoleInfoTran(current3, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, b);
            uint battletype = ((PBMessage.GM_PVEDataTran)a).battletype;
            global::ProtoBuf.ProtoWriter.WriteUInt32(battletype, b);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVEDataTran)a), b);
        }
    }
    /// <summary>
    /// Reads the seven known fields by number through a chain of nested ifs, with field 7
    /// innermost, and routes anything else to extension data after the chain. Repeated fields 3, 4
    /// and 6 are collected in runs of consecutive same-number headers. Scalar fields overwrite on
    /// each occurrence.
    /// </summary>
    private static object ReadGM_PVEDataTran(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            if (num != 1) {
                if (num != 2) {

                    if (num != 3) {

                        if (num != 4) {

                            if (num != 5) {

                                if (num != 6) {

                                    if (num != 7) {

                                    } else {
                                        if (a == null) {
                                            PBMessage.GM_PVEDataTran p = new PBMessage.GM_PVEDataTran();
                                            ProtoBuf.ProtoReader.NoteObject(p, b);
                                            a = p;
                                        }
                                        ((PBMessage.GM_PVEDataTran)a).battletype = b.ReadUInt32();
                                        continue;

                                    }
                                } else {
                                    if (a == null) {
                                        PBMessage.GM_PVEDataTran p2 = new PBMessage.GM_PVEDataTran();
                                        ProtoBuf.ProtoReader.NoteObject(p2, b);
                                        a = p2;
                                    }
                                    global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> roleInfoTran = ((PBMessage.GM_PVEDataTran)a).roleInfoTran;
                                    if (roleInfoTran == null) {
                                        roleInfoTran = new global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran>();
                                    }
                                    // The field number is saved so the do-while collects a run of
                                    // consecutive role entries with the same number.
                                    int fieldNumber = ((ProtoBuf.ProtoReader)b).FieldNumber;
                                    do {
                                        global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> list = roleInfoTran;
                                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                        // A null target makes ReadGM_RoleInfoTran build a new
                                        // element for each entry.
                                        PBMessage.GM_RoleInfoTran roleInfo = (PBMessage.GM_RoleInfoTran)ReadGM_RoleInfoTran(null, b);
                                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                                        list.Add(roleInfo);
                                    }
                                    while (b.TryReadFieldHeader(fieldNumber));
                                    continue;
                                }
                            } else {
                                if (a == null) {
                                    PBMessage.GM_PVEDataTran p4 = new PBMessage.GM_PVEDataTran();
                                    ProtoBuf.ProtoReader.NoteObject(p4, b);
                                    a = p4;
                                }
                                ((PBMessage.GM_PVEDataTran)a).fbLevel = b.ReadUInt32();
                                continue;
                            }
                        } else {
                            if (a == null) {
                                PBMessage.GM_PVEDataTran p5 = new PBMessage.GM_PVEDataTran();
                                ProtoBuf.ProtoReader.NoteObject(p5, b);
                                a = p5;
                            }
                            global::System.Collections.Generic.List<string> filename = ((PBMessage.GM_PVEDataTran)a).filename;
                            if (filename == null) {
                                filename = new global::System.Collections.Generic.List<string>();
                            }
                            // Consecutive field-4 strings are read in one run; a different header
                            // ends the run and goes back to the outer loop.
                            int fieldNumber2 = ((ProtoBuf.ProtoReader)b).FieldNumber;
                            do {
                                filename.Add(b.ReadString());
                            }
                            while (b.TryReadFieldHeader(fieldNumber2));
                            continue;

                        }
                    } else {
                        if (a == null) {
                            PBMessage.GM_PVEDataTran p6 = new PBMessage.GM_PVEDataTran();
                            ProtoBuf.ProtoReader.NoteObject(p6, b);
                            a = p6;
                        }
                        global::System.Collections.Generic.List<uint> fbTypeID = ((PBMessage.GM_PVEDataTran)a).fbTypeID;
                        if (fbTypeID == null) {
                            fbTypeID = new global::System.Collections.Generic.List<uint>();
                        }
                        // fbTypeID accepts two wire layouts. A varint header means one value per
                        // header, read in a run like the other repeated fields. A length-delimited
                        // header means a packed block holding several varints under a single
                        // header.
                        if (((ProtoBuf.ProtoReader)b).WireType != ProtoBuf.WireType.String) {
                            int fieldNumber4 = ((ProtoBuf.ProtoReader)b).FieldNumber;
                            do {
                                fbTypeID.Add(b.ReadUInt32());
                            }
                            while (b.TryReadFieldHeader(fieldNumber4));
                        } else {
                            // For the packed form, StartSubItem limits reading to the block's
                            // length, and HasSubValue reports whether another varint remains
                            // inside it. Example: header 0x1A, length 0x02, then bytes 0x04 0x09
                            // adds 4 and 9.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) {
                                fbTypeID.Add(b.ReadUInt32());
                            }
                            // EndSubItem must close the packed block so the reader resumes at the
                            // byte after it.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, b);
                        }
                        continue;
                    }
                } else {
                    if (a == null) {
                        PBMessage.GM_PVEDataTran p7 = new PBMessage.GM_PVEDataTran();
                        ProtoBuf.ProtoReader.NoteObject(p7, b);
                        a = p7;
                    }
                    ((PBMessage.GM_PVEDataTran)a).fbID = b.ReadUInt32();
                    continue;

                }
            } else {
                if (a == null) {
                    PBMessage.GM_PVEDataTran p8 = new PBMessage.GM_PVEDataTran();
                    ProtoBuf.ProtoReader.NoteObject(p8, b);
                    a = p8;
                }
                ((PBMessage.GM_PVEDataTran)a).playerCount = b.ReadUInt32();
                continue;
            }
            if (a == null) {
                PBMessage.GM_PVEDataTran p9 = new PBMessage.GM_PVEDataTran();
                ProtoBuf.ProtoReader.NoteObject(p9, b);
                a = p9;
            }
            // Any field number outside 1 to 7 is kept here as extension data rather than
            // discarded.
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVEDataTran)a));
        }
        if (a == null) {
            PBMessage.GM_PVEDataTran p10 = new PBMessage.GM_PVEDataTran();
            ProtoBuf.ProtoReader.NoteObject(p10, b);
            a = p10;
        }
        return a;
    }

    /// <summary>
    /// Writes fbID as a uint32 field 1, camps as an int32 field 2, then each roleInfoTran entry as
    /// a nested field 3 message. Both branches close with the extension data.
    /// </summary>
    private static void WriteGM_PVPDataTran(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_PVPDataTran)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PVPDataTran), a.GetType());
        }
        uint fbID = ((PBMessage.GM_PVPDataTran)a).fbID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteUInt32(fbID, b);
        int camps = ((PBMessage.GM_PVPDataTran)a).camps;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(camps, b);
        global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> roleInfoTran = ((PBMessage.GM_PVPDataTran)a).roleInfoTran;
        // A null list writes no field 3, but the extension data is still appended.
        if (roleInfoTran == null) {
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVPDataTran)a), b);

        } else {
            global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> list = roleInfoTran;
            foreach (PBMessage.GM_RoleInfoTran current in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                WriteGM_RoleInfoTran(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVPDataTran)a), b);
        }
    }
    /// <summary>
    /// Dispatches fields 1, 2 and 3 to fbID, camps and roleInfoTran. Role entries are read in runs
    /// of the same field number, each into a new element from ReadGM_RoleInfoTran called with null.
    /// </summary>
    private static object ReadGM_PVPDataTran(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {

                    if (num != 3) {

                    } else {
                        if (a == null) {
                            PBMessage.GM_PVPDataTran p = new PBMessage.GM_PVPDataTran();
                            ProtoBuf.ProtoReader.NoteObject(p, b);
                            a = p;
                        }
                        global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> roleInfoTran = ((PBMessage.GM_PVPDataTran)a).roleInfoTran;
                        if (roleInfoTran == null) {
                            roleInfoTran = new global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran>();
                        }
                        int fieldNumber = ((ProtoBuf.ProtoReader)b).FieldNumber;
                        do {
                            global::System.Collections.Generic.List<PBMessage.GM_RoleInfoTran> list = roleInfoTran;
                            // StartSubItem bounds the nested read to the entry's declared length,
                            // and EndSubItem moves the reader past it.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                            PBMessage.GM_RoleInfoTran roleInfo = (PBMessage.GM_RoleInfoTran)ReadGM_RoleInfoTran(null, b);
                            ProtoBuf.ProtoReader.EndSubItem(token, b);
                            list.Add(roleInfo);
                        }
                        while (b.TryReadFieldHeader(fieldNumber));
                        continue;

                    }
                } else {
                    if (a == null) {
                        PBMessage.GM_PVPDataTran p3 = new PBMessage.GM_PVPDataTran();
                        ProtoBuf.ProtoReader.NoteObject(p3, b);
                        a = p3;
                    }
                    ((PBMessage.GM_PVPDataTran)a).camps = b.ReadInt32();
                    continue;

                }
            } else {
                if (a == null) {
                    PBMessage.GM_PVPDataTran p4 = new PBMessage.GM_PVPDataTran();
                    ProtoBuf.ProtoReader.NoteObject(p4, b);
                    a = p4;
                }
                ((PBMessage.GM_PVPDataTran)a).fbID = b.ReadUInt32();
                continue;
            }
            if (a == null) {
                PBMessage.GM_PVPDataTran p5 = new PBMessage.GM_PVPDataTran();
                ProtoBuf.ProtoReader.NoteObject(p5, b);
                a = p5;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PVPDataTran)a));
        }
        if (a == null) {
            PBMessage.GM_PVPDataTran p6 = new PBMessage.GM_PVPDataTran();
            ProtoBuf.ProtoReader.NoteObject(p6, b);
            a = p6;
        }
        return a;
    }

    /// <summary>
    /// Writes name as field 1 only when it is non-null, so a null name leaves no bytes on the wire;
    /// rank is always written as field 2.
    /// </summary>
    private static void WriteGM_PvpRank(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_PvpRank)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PvpRank), a.GetType());
        }
        string name = ((PBMessage.GM_PvpRank)a).name;
        if (name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
            // Example: name "ab" writes 0x0A 0x02 followed by the two characters' UTF-8 bytes.
            global::ProtoBuf.ProtoWriter.WriteString(name, b);
        }
        int rank = ((PBMessage.GM_PvpRank)a).rank;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(rank, b);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PvpRank)a), b);
    }
    /// <summary>
    /// Reads name from field 1 and rank from field 2, keeping every other number as extension data.
    /// ReadGM_PvpRankInfo also calls this method for each nested entry, with a null target.
    /// </summary>
    private static object ReadGM_PvpRank(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {
            if (num != 1) {
                if (num != 2) {

                } else {
                    if (a == null) {
                        PBMessage.GM_PvpRank p = new PBMessage.GM_PvpRank();
                        ProtoBuf.ProtoReader.NoteObject(p, b);
                        a = p;
                    }
                    ((PBMessage.GM_PvpRank)a).rank = b.ReadInt32();
                    continue;

                }
            } else {
                if (a == null) {
                    PBMessage.GM_PvpRank p2 = new PBMessage.GM_PvpRank();
                    ProtoBuf.ProtoReader.NoteObject(p2, b);
                    a = p2;
                }
                PBMessage.GM_PvpRank message = (PBMessage.GM_PvpRank)a;
                // The value is assigned only if ReadString returned non-null; a null result leaves
                // the existing name unchanged.
                string text = b.ReadString();
                if (text != null) {
                    message.name = text;
                }
                continue;
            }
            if (a == null) {
                PBMessage.GM_PvpRank p3 = new PBMessage.GM_PvpRank();
                ProtoBuf.ProtoReader.NoteObject(p3, b);
                a = p3;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PvpRank)a));
        }
        if (a == null) {
            PBMessage.GM_PvpRank p4 = new PBMessage.GM_PvpRank();
            ProtoBuf.ProtoReader.NoteObject(p4, b);
            a = p4;
        }
        return a;
    }

    /// <summary>
    /// Writes roleId as field 1, then each rankInfo entry as a nested field 2 message through
    /// WriteGM_PvpRank, which checks each entry's exact type again.
    /// </summary>
    private static void WriteGM_PvpRankInfo(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_PvpRankInfo)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_PvpRankInfo), a.GetType());
        }
        int roleId = ((PBMessage.GM_PvpRankInfo)a).roleId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(roleId, b);
        global::System.Collections.Generic.List<PBMessage.GM_PvpRank> rankInfo = ((PBMessage.GM_PvpRankInfo)a).rankInfo;
        if (rankInfo == null) {
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PvpRankInfo)a), b);

        } else {
            global::System.Collections.Generic.List<PBMessage.GM_PvpRank> list = rankInfo;
            foreach (PBMessage.GM_PvpRank current in list) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, b);
                WriteGM_PvpRank(current, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PvpRankInfo)a), b);
        }
    }
    /// <summary>
    /// Field 1 sets roleId. Field 2 starts a run of nested GM_PvpRank entries, each read through
    /// ReadGM_PvpRank between StartSubItem and EndSubItem. Other numbers become extension data.
    /// </summary>
    private static object ReadGM_PvpRankInfo(object a, ProtoBuf.ProtoReader b) {
        int num;
        while ((num = b.ReadFieldHeader()) > 0) {

            if (num != 1) {
                if (num != 2) {

                } else {
                    if (a == null) {
                        PBMessage.GM_PvpRankInfo p = new PBMessage.GM_PvpRankInfo();
                        ProtoBuf.ProtoReader.NoteObject(p, b);
                        a = p;
                    }
                    global::System.Collections.Generic.List<PBMessage.GM_PvpRank> rankInfo = ((PBMessage.GM_PvpRankInfo)a).rankInfo;
                    if (rankInfo == null) {
                        rankInfo = new global::System.Collections.Generic.List<PBMessage.GM_PvpRank>();
                    }
                    // Saving the field number lets TryReadFieldHeader stop the run at the first
                    // header with a different number, leaving that header for the outer loop.
                    int fieldNumber = ((ProtoBuf.ProtoReader)b).FieldNumber;
                    do {
                        global::System.Collections.Generic.List<PBMessage.GM_PvpRank> list = rankInfo;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                        PBMessage.GM_PvpRank rank = (PBMessage.GM_PvpRank)ReadGM_PvpRank(null, b);
                        ProtoBuf.ProtoReader.EndSubItem(token, b);
                        list.Add(rank);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    continue;

                }
            } else {
                if (a == null) {
                    PBMessage.GM_PvpRankInfo p3 = new PBMessage.GM_PvpRankInfo();
                    ProtoBuf.ProtoReader.NoteObject(p3, b);
                    a = p3;
                }
                ((PBMessage.GM_PvpRankInfo)a).roleId = b.ReadInt32();
                continue;
            }
            if (a == null) {
                PBMessage.GM_PvpRankInfo p4 = new PBMessage.GM_PvpRankInfo();
                ProtoBuf.ProtoReader.NoteObject(p4, b);
                a = p4;
            }
            b.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_PvpRankInfo)a));
        }
        if (a == null) {
            PBMessage.GM_PvpRankInfo p5 = new PBMessage.GM_PvpRankInfo();
            ProtoBuf.ProtoReader.NoteObject(p5, b);
            a = p5;
        }
        return a;
    }

    /// <summary>
    /// Writes three varint fields that are present even when zero: ownerid as int32 field 1, gmid
    /// as int64 field 2 and type as int32 field 3, then extension data. Example: ownerid 1, gmid 2
    /// and type 3 give 0x08 0x01 0x10 0x02 0x18 0x03.
    /// </summary>
    private static void WriteGM_QueryExDressable(object a, ProtoBuf.ProtoWriter b) {
        if ((object)a.GetType() != (object)typeof(PBMessage.GM_QueryExDressable)) {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_QueryExDressable), a.GetType());
        }
        int ownerid = ((PBMessage.GM_QueryExDressable)a).ownerid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(ownerid, b);
        // WriteInt64 encodes the full 64-bit value, so a negative gmid takes ten varint bytes.
        long gmid = ((PBMessage.GM_QueryExDressable)a).gmid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt64(gmid, b);
        int type = ((PBMessage.GM_QueryExDressable)a).type;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(type, b);
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)((PBMessage.GM_QueryExDressable)a), b);
    }
}
