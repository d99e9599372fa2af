/*
 * Serializes and deserializes the gang race and gang rank messages in protocol buffer format, as
 * typed read and write routines on the serializer's TypeModel. Each writer checks that it was
 * given exactly its message type, writes fields in rising field-number order, emits nested
 * messages as length-delimited sub-items through StartSubItem and EndSubItem, and finishes with
 * any stored unknown fields. Each reader loops over field headers until the end of the current
 * message. It creates the instance on the first header it sees, and sends numbers it does not
 * recognise to extension data. List readers call the nested reader once per element, passing null
 * so that every element is a new instance.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Decodes one GM_GangRace from the current message or sub-item, filling gmid, level,
    /// targetgmid, name, power and people from fields 1 to 6. Any other field number is kept as
    /// extension data. When a field repeats, the last value read wins, because each branch simply
    /// overwrites the member.
    /// </summary>
    private static object ReadGM_GangRace(object obj, ProtoReader reader) {
        while (true) {
            int field;
            // ReadFieldHeader returns zero or less at the end of the message, or at the end of the
            // enclosing sub-item when this runs nested, so this break is the only way out of the
            // loop.
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 1) {
                // The instance is created lazily, inside whichever branch sees the first field, so
                // a caller that passes an existing object has its fields updated in place rather
                // than replaced.
                if (obj == null) {
                    obj = new GM_GangRace();
                    // Registers the newly created instance with the reader right after
                    // construction, before any of its fields are read.
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRace)obj).gmid = reader.ReadInt64();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    obj = new GM_GangRace();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRace)obj).level = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    obj = new GM_GangRace();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRace)obj).targetgmid = reader.ReadInt64();
                continue;
            }
            if (field == 4) {
                if (obj == null) {
                    obj = new GM_GangRace();
                    ProtoReader.NoteObject(obj, reader);
                }
                GM_GangRace race = (GM_GangRace)obj;
                string name = reader.ReadString();
                // The name is assigned only when the read string is not null, so otherwise the
                // instance keeps its current name.
                if (name != null) {
                    race.name = name;
                }
                continue;
            }
            if (field == 5) {
                if (obj == null) {
                    obj = new GM_GangRace();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRace)obj).power = reader.ReadInt32();
                continue;
            }
            if (field == 6) {
                if (obj == null) {
                    obj = new GM_GangRace();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRace)obj).people = reader.ReadInt32();
                continue;
            }
            // Unrecognised field numbers are not discarded: their raw data is stored on the
            // object, and the matching AppendExtensionData call in a writer can emit them again.
            if (obj == null) {
                obj = new GM_GangRace();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRace)obj);
        }
        // An empty message, or a sub-item of length zero, yields no headers, so this still returns
        // a fresh instance rather than null.
        if (obj == null) {
            obj = new GM_GangRace();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_GangRaceData. Fields 2, 3, 5 and 7 are always written, even when they are zero.
    /// Fields 8 to 11 are written only when they hold a value. Field numbers 1 and 6 are never
    /// produced.
    /// </summary>
    private static void WriteGM_GangRaceData(object obj, ProtoWriter writer) {
        // The check compares exact runtime types, so an instance of a class derived from
        // GM_GangRaceData is rejected here instead of being written as its base.
        if (obj.GetType() != typeof(GM_GangRaceData)) ThrowUnexpectedSubtype(typeof(GM_GangRaceData), obj.GetType());
        int race = ((GM_GangRaceData)obj).race;
        // Varint encoding: a race of 3 takes one byte, while a negative Int32 such as -1 is
        // sign-extended to ten bytes under the protobuf rules.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(race, writer);
        int result = ((GM_GangRaceData)obj).result;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        System.Collections.Generic.List<GM_MarchInfo> marchInfos = ((GM_GangRaceData)obj).marchinfo;
        // A null list and an empty list both produce no field 4 at all, so a reader cannot tell
        // them apart.
        if (marchInfos != null) {
            foreach (GM_MarchInfo march in marchInfos) {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem opens a length-delimited block and EndSubItem closes it and records
                // its length. Without this pairing, the fields of the march info would merge into
                // the outer message.
                SubItemToken token = ProtoWriter.StartSubItem(march, writer);
                WriteGM_MarchInfo(march, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int joinedPeople = ((GM_GangRaceData)obj).joinedpeople;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(joinedPeople, writer);
        long yourGangId = ((GM_GangRaceData)obj).yourgangid;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt64(yourGangId, writer);
        int readyTime = ((GM_GangRaceData)obj).readyTime;
        // A readyTime of 0 is omitted. The reader then never touches readyTime, so the decoded
        // instance keeps whatever value it already had.
        if (readyTime != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(readyTime, writer);
        }
        string yourGangName = ((GM_GangRaceData)obj).yourgangname;
        // Only null skips field 9, so an empty yourgangname is still written as a zero-length
        // string. This differs from othergangname below, where an empty string is also skipped.
        if (yourGangName != null) {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(yourGangName, writer);
        }
        long otherGangId = ((GM_GangRaceData)obj).othergangid;
        if (otherGangId != 0L) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt64(otherGangId, writer);
        }
        string otherGangName = ((GM_GangRaceData)obj).othergangname;
        if (otherGangName != null && otherGangName != "") {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(otherGangName, writer);
        }
        // Extension data goes out last, after every known field, so unknown fields kept by the
        // reader are written back in one block at the end.
        ProtoWriter.AppendExtensionData((GM_GangRaceData)obj, writer);
    }
    /// <summary>
    /// Decodes a GM_GangRaceData. It reads fields 2, 3, 4, 5, 7, 8, 9, 10 and 11. A field 1 or 6
    /// arriving on the wire falls through to extension data.
    /// </summary>
    private static object ReadGM_GangRaceData(object obj, ProtoReader reader) {
        while (true) {
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 2) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).race = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).result = reader.ReadInt32();
                continue;
            }
            if (field == 4) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                // The list is taken from the object and replaced by a new empty list only when it
                // is null. The decoded marches below are added to this local list.
                System.Collections.Generic.List<GM_MarchInfo> marchInfos = ((GM_GangRaceData)obj).marchinfo;
                if (marchInfos == null) {
                    marchInfos = new System.Collections.Generic.List<PBMessage.GM_MarchInfo>();
                }
                // The field number is remembered so the loop below can keep consuming further
                // field-4 entries that follow back to back.
                int repeatedField = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_MarchInfo> target = marchInfos;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing null makes the nested reader build a new GM_MarchInfo for each
                    // element, so no two elements share an instance.
                    GM_MarchInfo march = (GM_MarchInfo)PBMessageSerializer.ReadGM_MarchInfo(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(march);
                }
                while (reader.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (field == 5) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).joinedpeople = reader.ReadInt32();
                continue;
            }
            if (field == 7) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).yourgangid = reader.ReadInt64();
                continue;
            }
            if (field == 8) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).readyTime = reader.ReadInt32();
                continue;
            }
            if (field == 9) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                GM_GangRaceData data = (GM_GangRaceData)obj;
                string yourGangName = reader.ReadString();
                if (yourGangName != null) {
                    data.yourgangname = yourGangName;
                }
                continue;
            }
            if (field == 10) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceData)obj).othergangid = reader.ReadInt64();
                continue;
            }
            if (field == 11) {
                if (obj == null) {
                    obj = new GM_GangRaceData();
                    ProtoReader.NoteObject(obj, reader);
                }
                GM_GangRaceData data = (GM_GangRaceData)obj;
                string otherGangName = reader.ReadString();
                if (otherGangName != null) {
                    data.othergangname = otherGangName;
                }
                continue;
            }
            if (obj == null) {
                obj = new GM_GangRaceData();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRaceData)obj);
        }
        if (obj == null) {
            obj = new GM_GangRaceData();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_GangRacePare. It writes one sub-message per entry of racelist as field 1, then
    /// result and race, which are always written, then timelast only when it is nonzero.
    /// </summary>
    private static void WriteGM_GangRacePare(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(GM_GangRacePare)) ThrowUnexpectedSubtype(typeof(GM_GangRacePare), obj.GetType());
        System.Collections.Generic.List<GM_GangRace> raceList = ((GM_GangRacePare)obj).racelist;
        if (raceList != null) {
            // Each race becomes its own field-1 entry, in unpacked form. With three entries in
            // racelist there are three separate headers, each followed by a length-prefixed
            // GM_GangRace.
            foreach (GM_GangRace race in raceList) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(race, writer);
                WriteGM_GangRace(race, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int result = ((GM_GangRacePare)obj).result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        int raceValue = ((GM_GangRacePare)obj).race;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(raceValue, writer);
        int timeLast = ((GM_GangRacePare)obj).timelast;
        if (timeLast != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(timeLast, writer);
        }
        ProtoWriter.AppendExtensionData((GM_GangRacePare)obj, writer);
    }
    /// <summary>
    /// Decodes a GM_GangRacePare. Field 1 is read as a run of nested GM_GangRace sub-messages
    /// through ReadGM_GangRace, fields 2, 3 and 7 are plain integers, and field numbers 4 to 6 or
    /// any other fall into extension data.
    /// </summary>
    private static object ReadGM_GangRacePare(object obj, ProtoReader reader) {
        while (true) {
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 1) {
                if (obj == null) {
                    obj = new GM_GangRacePare();
                    ProtoReader.NoteObject(obj, reader);
                }
                System.Collections.Generic.List<GM_GangRace> raceList = ((GM_GangRacePare)obj).racelist;
                if (raceList == null) {
                    raceList = new System.Collections.Generic.List<PBMessage.GM_GangRace>();
                }
                // Consecutive field-1 entries are read in the same do-while loop. If another field
                // interrupts the run, a later field-1 entry starts a new pass through this branch.
                int repeatedField = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_GangRace> target = raceList;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    GM_GangRace race = (GM_GangRace)PBMessageSerializer.ReadGM_GangRace(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(race);
                }
                while (reader.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    obj = new GM_GangRacePare();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRacePare)obj).result = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    obj = new GM_GangRacePare();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRacePare)obj).race = reader.ReadInt32();
                continue;
            }
            if (field == 7) {
                if (obj == null) {
                    obj = new GM_GangRacePare();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRacePare)obj).timelast = reader.ReadInt32();
                continue;
            }
            if (obj == null) {
                obj = new GM_GangRacePare();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRacePare)obj);
        }
        if (obj == null) {
            obj = new GM_GangRacePare();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes the single result field of GM_GangRaceResult as field 1, always written even when it
    /// is 0, followed by any stored unknown fields.
    /// </summary>
    private static void WriteGM_GangRaceResult(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(GM_GangRaceResult)) ThrowUnexpectedSubtype(typeof(GM_GangRaceResult), obj.GetType());
        int result = ((GM_GangRaceResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(result, writer);
        ProtoWriter.AppendExtensionData((GM_GangRaceResult)obj, writer);
    }
    /// <summary>
    /// Decodes a GM_GangRaceResult. Field 1 sets result, and any other field is stored as extension
    /// data.
    /// </summary>
    private static object ReadGM_GangRaceResult(object obj, ProtoReader reader) {
        while (true) {
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 1) {
                if (obj == null) {
                    obj = new GM_GangRaceResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceResult)obj).result = reader.ReadInt32();
                continue;
            }
            if (obj == null) {
                obj = new GM_GangRaceResult();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRaceResult)obj);
        }
        if (obj == null) {
            obj = new GM_GangRaceResult();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_GangRaceSimpleInfo. Fields 1, 2, 3 and 5 are always written. The fashionInfo
    /// list is written in unpacked form as field 4, one header per element.
    /// </summary>
    private static void WriteGM_GangRaceSimpleInfo(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(GM_GangRaceSimpleInfo)) ThrowUnexpectedSubtype(typeof(GM_GangRaceSimpleInfo), obj.GetType());
        int roleId = ((GM_GangRaceSimpleInfo)obj).roleid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        int profession = ((GM_GangRaceSimpleInfo)obj).profession;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(profession, writer);
        int equipId = ((GM_GangRaceSimpleInfo)obj).equipId;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(equipId, writer);
        System.Collections.Generic.List<int> fashionInfo = ((GM_GangRaceSimpleInfo)obj).fashionInfo;
        if (fashionInfo != null) {
            // Unpacked output means each element costs its own header byte plus its varint. A list
            // of [10, 20] becomes two field-4 varints.
            foreach (int fashion in fashionInfo) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fashion, writer);
            }
        }
        long gangGmid = ((GM_GangRaceSimpleInfo)obj).ganggmid;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt64(gangGmid, writer);
        ProtoWriter.AppendExtensionData((GM_GangRaceSimpleInfo)obj, writer);
    }
    /// <summary>
    /// Decodes a GM_GangRaceSimpleInfo. Field 4 is accepted both in the unpacked form written above
    /// and in the packed form other encoders may produce.
    /// </summary>
    private static object ReadGM_GangRaceSimpleInfo(object obj, ProtoReader reader) {
        while (true) {
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 1) {
                if (obj == null) {
                    obj = new GM_GangRaceSimpleInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceSimpleInfo)obj).roleid = reader.ReadInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    obj = new GM_GangRaceSimpleInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceSimpleInfo)obj).profession = reader.ReadInt32();
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    obj = new GM_GangRaceSimpleInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceSimpleInfo)obj).equipId = reader.ReadInt32();
                continue;
            }
            if (field == 4) {
                if (obj == null) {
                    obj = new GM_GangRaceSimpleInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                System.Collections.Generic.List<int> fashionInfo = ((GM_GangRaceSimpleInfo)obj).fashionInfo;
                if (fashionInfo == null) {
                    fashionInfo = new System.Collections.Generic.List<System.Int32>();
                }
                // The wire type tells the two encodings apart. A varint header means unpacked
                // entries, read one per header, while a length-delimited header means a packed
                // block holding many varints.
                if (reader.WireType != WireType.String) {
                    int repeatedField = reader.FieldNumber;
                    do {
                        fashionInfo.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(repeatedField));
                }
                else {
                    // Packed form: the whole list sits in one length-prefixed block, so the
                    // integers are read until that block is used up, with no header before each
                    // one.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // HasSubValue reports whether the packed block still has bytes left. For a
                    // block holding 10 and 20, two values are added before the loop stops.
                    while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        fashionInfo.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                continue;
            }
            if (field == 5) {
                if (obj == null) {
                    obj = new GM_GangRaceSimpleInfo();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRaceSimpleInfo)obj).ganggmid = reader.ReadInt64();
                continue;
            }
            if (obj == null) {
                obj = new GM_GangRaceSimpleInfo();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRaceSimpleInfo)obj);
        }
        if (obj == null) {
            obj = new GM_GangRaceSimpleInfo();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_GangRank. It writes count always, one sub-message per gangrank entry as field
    /// 2, then the own gang's rank and name only when they are set.
    /// </summary>
    private static void WriteGM_GangRank(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(GM_GangRank)) ThrowUnexpectedSubtype(typeof(GM_GangRank), obj.GetType());
        int count = ((GM_GangRank)obj).count;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        System.Collections.Generic.List<GM_GangRankInfo> gangRank = ((GM_GangRank)obj).gangrank;
        if (gangRank != null) {
            foreach (GM_GangRankInfo rankInfo in gangRank) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(rankInfo, writer);
                WriteGM_GangRankInfo(rankInfo, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        int myGangRank = ((GM_GangRank)obj).m_myGangRank;
        // A rank of 0 is omitted from the output, so on reading m_myGangRank is left unchanged.
        if (myGangRank != 0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(myGangRank, writer);
        }
        string myGangName = ((GM_GangRank)obj).m_myGangName;
        // Unlike the null-only checks elsewhere, an empty m_myGangName is skipped as well, so an
        // empty name is never written.
        if (myGangName != null && myGangName != "") {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(myGangName, writer);
        }
        ProtoWriter.AppendExtensionData((GM_GangRank)obj, writer);
    }
    /// <summary>
    /// Decodes a GM_GangRank. It reads count, the repeated GM_GangRankInfo entries through
    /// ReadGM_GangRankInfo, m_myGangRank and m_myGangName, and keeps any other field as extension
    /// data.
    /// </summary>
    private static object ReadGM_GangRank(object obj, ProtoReader reader) {
        while (true) {
            int field;
            if ((field = reader.ReadFieldHeader()) <= 0) break;
            if (field == 1) {
                if (obj == null) {
                    obj = new GM_GangRank();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRank)obj).count = reader.ReadInt32();
                continue;
            }
            if (field == 2) {
                if (obj == null) {
                    obj = new GM_GangRank();
                    ProtoReader.NoteObject(obj, reader);
                }
                // As in the other list branches, a new list is created only when the object holds
                // none, and the decoded rank entries are added to this local list.
                System.Collections.Generic.List<GM_GangRankInfo> gangRank = ((GM_GangRank)obj).gangrank;
                if (gangRank == null) {
                    gangRank = new System.Collections.Generic.List<PBMessage.GM_GangRankInfo>();
                }
                int repeatedField = reader.FieldNumber;
                do {
                    System.Collections.Generic.List<GM_GangRankInfo> target = gangRank;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    GM_GangRankInfo rankInfo = (GM_GangRankInfo)PBMessageSerializer.ReadGM_GangRankInfo(null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    target.Add(rankInfo);
                }
                while (reader.TryReadFieldHeader(repeatedField));
                continue;
            }
            if (field == 3) {
                if (obj == null) {
                    obj = new GM_GangRank();
                    ProtoReader.NoteObject(obj, reader);
                }
                ((GM_GangRank)obj).m_myGangRank = reader.ReadInt32();
                continue;
            }
            if (field == 4) {
                if (obj == null) {
                    obj = new GM_GangRank();
                    ProtoReader.NoteObject(obj, reader);
                }
                GM_GangRank rank = (GM_GangRank)obj;
                string myGangName = reader.ReadString();
                if (myGangName != null) {
                    rank.m_myGangName = myGangName;
                }
                continue;
            }
            if (obj == null) {
                obj = new GM_GangRank();
                ProtoReader.NoteObject(obj, reader);
            }
            reader.AppendExtensionData((GM_GangRank)obj);
        }
        if (obj == null) {
            obj = new GM_GangRank();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a GM_GangRankInfo. Fields 1, 4, 5 and 6 are always written, and m_gangName goes out
    /// as field 2 only when it is not null. Field 3 is never written.
    /// </summary>
    private static void WriteGM_GangRankInfo(object obj, ProtoWriter writer) {
        if (obj.GetType() != typeof(GM_GangRankInfo)) ThrowUnexpectedSubtype(typeof(GM_GangRankInfo), obj.GetType());
        int people = ((GM_GangRankInfo)obj).m_people;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(people, writer);
        string gangName = ((GM_GangRankInfo)obj).m_gangName;
        // An empty gang name is still written here, as a zero-length string. Only a null name
        // omits field 2.
        if (gangName != null) {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(gangName, writer);
        }
        int level = ((GM_GangRankInfo)obj).m_level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(level, writer);
        int value = ((GM_GangRankInfo)obj).m_value;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int place = ((GM_GangRankInfo)obj).m_place;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(place, writer);
        // Unknown fields kept from an earlier read follow the known ones, so a message passed
        // through unchanged keeps fields this code does not model.
        ProtoWriter.AppendExtensionData((GM_GangRankInfo)obj, writer);
    }
}
