using PBMessage;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
#if DUPLICATE_COPY // repeats the Serialize/Deserialize overrides of PBMessageSerializer.TypeModelOverrides.cs, forwarding to overloads protobuf-net 2.4.4 lacks; never built
	/// <summary>
	/// Kept only so the legacy override still works; it forwards to the overload that takes this
	/// model, so both paths share one implementation.
	/// </summary>
	[global::System.Obsolete("This overload proxies the legacy implementation, which has known limitations; please try passing the TypeModel as well to use the full implementation")]
	protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest) {
        Serialize(this, key, value, dest);
	}
	[global::System.Obsolete("This overload proxies the legacy implementation, which has known limitations; please try passing the TypeModel as well to use the full implementation")]
	protected override object Deserialize(int key, object value, global::ProtoBuf.ProtoReader source) {
        return Deserialize(this, key, value, source);
    }
#endif
    /// <summary>
    /// Reads a GM_ToolAudios from the stream. Field 1 fills audioStart and field 2 fills audioEnd;
    /// a field number not listed here is stored as extension data on the object so it can be
    /// written back out unchanged. A message with no fields still yields a new, default-valued
    /// object.
    /// </summary>
    static object ReadGM_ToolAudios(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    // The object is created lazily on the first field so that a caller-supplied
                    // instance is filled in place; when obj is null a new one is made and
                    // registered with the reader.
                    if(obj == null) {
                        obj = new global::PBMessage.GM_ToolAudios();
                        // NoteObject records the new instance with the reader straight after
                        // creation, before any field is assigned, so reference tracking sees the
                        // same object that is later returned.
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_ToolAudios vals = (GM_ToolAudios) obj;
                    vals.audioStart = source.ReadInt32();
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_ToolAudios();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_ToolAudios vals = (GM_ToolAudios) obj;
                    vals.audioEnd = source.ReadInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_ToolAudios();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_ToolAudios vals = (GM_ToolAudios) obj;
                // Unknown fields are copied into the object's extension store instead of being
                // skipped, which is what lets a message pass through this code without losing
                // fields from a newer schema.
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        // An empty message, or one that ends before any header, still returns a constructed object
        // rather than null.
        if(obj == null) {
                        obj = new global::PBMessage.GM_ToolAudios();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes a GM_TopFightInfo. Fields 1 to 6 are written on every call even when they hold zero,
    /// so the reader always sees them.
    /// </summary>
    static void WriteGM_TopFightInfo(object obj, global::ProtoBuf.ProtoWriter dest) {
        // Only the exact type is accepted; a derived type would carry members this writer knows
        // nothing about, so it is rejected with an exception instead of being written partially.
        if(obj.GetType() != typeof(global::PBMessage.GM_TopFightInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TopFightInfo), obj.GetType());
        GM_TopFightInfo vals = (GM_TopFightInfo)obj;
        {
            int val = vals.topfightlevel;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.topfighttimes;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.topfightwin;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.topfightloss;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            uint val = vals.serverID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            int val = vals.profession;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            // A null serverName is left out of the stream entirely; an empty string is still
            // written as a zero-length field 7, so null and empty stay distinct on the wire.
            string val = vals.serverName;
            if(val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // nextfirstWinTime is written only when it is non-zero; a reader that never sees field
            // 8 keeps the field at its default, so zero round-trips the same way.
            int val = vals.nextfirstWinTime;
            if(val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
            // Extension data is appended last, after the known fields, so unknown fields kept from
            // an earlier read are emitted again and the message survives a pass through unchanged.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
    /// <summary>
    /// Reads a GM_TopFightInfo field by field in whatever order the stream gives them; a field that
    /// appears twice ends with the later value, since each case simply overwrites.
    /// </summary>
    static object ReadGM_TopFightInfo(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.topfightlevel = source.ReadInt32();
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.topfighttimes = source.ReadInt32();
                    break;
                }
                case 3: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.topfightwin = source.ReadInt32();
                    break;
                }
                case 4: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.topfightloss = source.ReadInt32();
                    break;
                }
                case 5: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.serverID = source.ReadUInt32();
                    break;
                }
                case 6: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.profession = source.ReadInt32();
                    break;
                }
                case 7: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    // A string read that returns null leaves serverName as it was, so a value
                    // already present on a supplied object is not cleared.
                    string tmp = source.ReadString();
                    if(tmp != null) vals.serverName = tmp;
                    break;
                }
                case 8: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                    vals.nextfirstWinTime = source.ReadInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightInfo vals = (GM_TopFightInfo) obj;
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightInfo();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes a GM_TopFightNotifyStart: fbid and newroleID are always written, the fbserverip
    /// string only when it is not null.
    /// </summary>
    static void WriteGM_TopFightNotifyStart(object obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::PBMessage.GM_TopFightNotifyStart)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TopFightNotifyStart), obj.GetType());
        GM_TopFightNotifyStart vals = (GM_TopFightNotifyStart)obj;
        {
            int val = vals.fbid;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            string val = vals.fbserverip;
            if(val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            // newroleID is unsigned, so it goes out as an unsigned varint; values above
            // int.MaxValue keep their full range instead of being sign-extended to ten bytes.
            uint val = vals.newroleID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
    /// <summary>
    /// Reads a GM_TopFightNotifyStart; unknown field numbers are kept as extension data, and an
    /// empty message returns a new default object.
    /// </summary>
    static object ReadGM_TopFightNotifyStart(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightNotifyStart();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightNotifyStart vals = (GM_TopFightNotifyStart) obj;
                    vals.fbid = source.ReadInt32();
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightNotifyStart();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightNotifyStart vals = (GM_TopFightNotifyStart) obj;
                    string tmp = source.ReadString();
                    if(tmp != null) vals.fbserverip = tmp;
                    break;
                }
                case 3: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightNotifyStart();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightNotifyStart vals = (GM_TopFightNotifyStart) obj;
                    vals.newroleID = source.ReadUInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightNotifyStart();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightNotifyStart vals = (GM_TopFightNotifyStart) obj;
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightNotifyStart();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes a GM_TopFightRank: the repeated rank entries in field 1, then myrank, myrankpercent
    /// and myrankscore, all as unsigned varints written even when zero.
    /// </summary>
    static void WriteGM_TopFightRank(object obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::PBMessage.GM_TopFightRank)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TopFightRank), obj.GetType());
        GM_TopFightRank vals = (GM_TopFightRank)obj;
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle> val = vals.rankdata;
            if (val != null) {
                global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext()) {
                        // Every list element is written as its own field 1 record with a
                        // length-delimited wire type, matching the repeated read loop on the other
                        // side; a null list writes nothing, and an empty list also writes nothing,
                        // so the reader cannot tell the two apart.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // after the nested body is written, so the two calls must stay paired around
                    // WriteGM_TopFightRankSingle.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    WriteGM_TopFightRankSingle(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        {
            uint val = vals.myrank;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            uint val = vals.myrankpercent;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            uint val = vals.myrankscore;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
    /// <summary>
    /// Reads a GM_TopFightRank; the scalar fields overwrite on repeat, while field 1 entries
    /// accumulate into a list.
    /// </summary>
    static object ReadGM_TopFightRank(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRank vals = (GM_TopFightRank) obj;
                    global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle> list = vals.rankdata;
                    if(list == null) list = new global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle>();
                    // The repeated-field loop keeps reading entries as long as the next header
                    // carries this same field number, so a run of consecutive rank entries is
                    // consumed in one pass; entries for this field that arrive later in the
                    // stream, split by other fields, re-enter this case and are added to the same
                    // list.
                    int num2 = ((global::ProtoBuf.ProtoReader)source).FieldNumber;
                    do {
                        global::System.Collections.Generic.List<global::PBMessage.GM_TopFightRankSingle> tmpVals = list;
                        // Each rank entry is length-prefixed; the token bounds the nested read so
                        // ReadGM_TopFightRankSingle stops at the end of this entry instead of
                        // running into the parent's remaining fields.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the nested reader build a fresh entry for every element,
                    // so no two list items share an instance even if the stream repeats identical
                    // data.
                    global::PBMessage.GM_TopFightRankSingle tmp = (global::PBMessage.GM_TopFightRankSingle)ReadGM_TopFightRankSingle(null, source);
                        // EndSubItem must follow the nested read before the next header is
                        // checked; skipping it would leave the reader positioned inside the entry
                        // and misread the following tag.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        tmpVals.Add(tmp);
                    } while (source.TryReadFieldHeader(num2));
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRank vals = (GM_TopFightRank) obj;
                    vals.myrank = source.ReadUInt32();
                    break;
                }
                case 3: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRank vals = (GM_TopFightRank) obj;
                    vals.myrankpercent = source.ReadUInt32();
                    break;
                }
                case 4: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRank vals = (GM_TopFightRank) obj;
                    vals.myrankscore = source.ReadUInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRank vals = (GM_TopFightRank) obj;
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRank();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes one leaderboard entry. The unsigned ids, score and proffession are always written;
    /// name and servername are left out when null.
    /// </summary>
    static void WriteGM_TopFightRankSingle(object obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::PBMessage.GM_TopFightRankSingle)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TopFightRankSingle), obj.GetType());
        GM_TopFightRankSingle vals = (GM_TopFightRankSingle)obj;
        {
            uint val = vals.serverID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            uint val = vals.roleID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            string val = vals.name;
            if(val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            string val = vals.servername;
            if(val != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
            uint val = vals.score;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
        {
            uint val = vals.proffession;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteUInt32(val, dest);
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
    /// <summary>
    /// Reads one leaderboard entry. It is called with null from the rank reader, so each entry is
    /// created here on its first field, or at the end if the entry body was empty.
    /// </summary>
    static object ReadGM_TopFightRankSingle(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    vals.serverID = source.ReadUInt32();
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    vals.roleID = source.ReadUInt32();
                    break;
                }
                case 3: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    string tmp = source.ReadString();
                    if(tmp != null) vals.name = tmp;
                    break;
                }
                case 4: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    string tmp = source.ReadString();
                    if(tmp != null) vals.servername = tmp;
                    break;
                }
                case 5: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    vals.score = source.ReadUInt32();
                    break;
                }
                case 6: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                    vals.proffession = source.ReadUInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightRankSingle vals = (GM_TopFightRankSingle) obj;
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightRankSingle();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes a GM_TopFightResult. The two booleans are written as varints of 0 or 1 and, like the
    /// int fields 2 to 7, are always present.
    /// </summary>
    static void WriteGM_TopFightResult(object obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::PBMessage.GM_TopFightResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TopFightResult), obj.GetType());
        GM_TopFightResult vals = (GM_TopFightResult)obj;
        {
            bool val = vals.result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        {
            int val = vals.winrate;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.gothoner;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.combotime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.beattacktime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.hurtvalue;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.battletime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            bool val = vals.isfirstwin;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
        }
        {
            // object1id and object2id are written only when non-zero, so a zero id costs no bytes
            // and reads back as the default zero.
            int val = vals.object1id;
            if(val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
        {
            int val = vals.object2id;
            if(val != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
            }
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
    /// <summary>
    /// Reads a GM_TopFightResult; every known field is a plain overwrite, so field order in the
    /// stream does not matter.
    /// </summary>
    static object ReadGM_TopFightResult(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num=source.ReadFieldHeader()) > 0) {
            switch(num) {
                case 1: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    // ReadBoolean treats any non-zero varint as true, so a writer using other
                    // non-zero values still reads back as a win.
                    vals.result = source.ReadBoolean();
                    break;
                }
                case 2: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.winrate = source.ReadInt32();
                    break;
                }
                case 3: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.gothoner = source.ReadInt32();
                    break;
                }
                case 4: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.combotime = source.ReadInt32();
                    break;
                }
                case 5: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.beattacktime = source.ReadInt32();
                    break;
                }
                case 6: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.hurtvalue = source.ReadInt32();
                    break;
                }
                case 7: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.battletime = source.ReadInt32();
                    break;
                }
                case 8: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.isfirstwin = source.ReadBoolean();
                    break;
                }
                case 9: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.object1id = source.ReadInt32();
                    break;
                }
                case 10: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                    vals.object2id = source.ReadInt32();
                    break;
                }
                default: {
                    if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
                    GM_TopFightResult vals = (GM_TopFightResult) obj;
                source.AppendExtensionData((global::ProtoBuf.IExtensible)vals);
                    break;
                }
            }
        }
        if(obj == null) {
                        obj = new global::PBMessage.GM_TopFightResult();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, source);
                    }
        return obj;
    }
    /// <summary>
    /// Writes a GM_TotalDur: spend, current and max are always written as signed varints, so a
    /// negative value takes the full ten-byte varint form; then each equipment id group follows as
    /// a nested message.
    /// </summary>
    static void WriteGM_TotalDur(object obj, global::ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(global::PBMessage.GM_TotalDur)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_TotalDur), obj.GetType());
        GM_TotalDur vals = (GM_TotalDur)obj;
        {
            int val = vals.spend;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.current;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            int val = vals.max;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(val, dest);
        }
        {
            global::System.Collections.Generic.List<global::PBMessage.GM_EquipIds> val = vals.equipIds;
            if (val != null) {
                global::System.Collections.Generic.List<global::PBMessage.GM_EquipIds>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext()) {
                        // Equipment id groups are written like the rank entries: one
                        // length-delimited field 4 record per element, none at all for a null or
                        // empty list.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                    // The token from StartSubItem must be handed to EndSubItem for the same
                    // element; nesting another sub-item between them without closing it would
                    // corrupt the length prefixes.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(en.Current, dest);
                    WriteGM_EquipIds(en.Current, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)vals, dest);
    }
}
