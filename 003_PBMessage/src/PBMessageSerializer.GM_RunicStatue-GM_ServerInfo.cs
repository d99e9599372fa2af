/*
 * Reads and writes a set of GM_ message types with protobuf-net's ProtoReader and ProtoWriter.
 * Each Write method first checks the object's exact type. It then emits the known fields in
 * ascending field-number order as a header plus a value, and finally appends any stored extension
 * data so that unrecognised fields survive a round trip. Each Read method loops over field headers
 * until the reader reports the end of the current message. It creates the target object lazily on
 * the first field, or merges the incoming values into an instance the caller passes in. Nested and
 * repeated message fields recurse into the matching GM_EquipInfo method inside
 * StartSubItem/EndSubItem brackets, which must always be opened and closed in pairs.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fields 1 to 5 are read as varint Int32 into race, grade, lv, exp and nextExp. If a field
    /// number appears twice in the stream, the later value overwrites the earlier one. When obj is
    /// non-null, the incoming fields are merged onto that existing instance instead of a new one.
    /// </summary>
    static object ReadGM_RunicStatue(object obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 at the end of the message or the
        // enclosing sub-item, which is what ends the loop.
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                // The instance is created only when the first field arrives, and NoteObject
                // registers it with the reader before any value is assigned. Every branch repeats
                // this block, so whichever field happens to come first does the creation.
                if (obj == null)
                {
                    GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_RunicStatue)obj).race = source.ReadInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_RunicStatue)obj).grade = source.ReadInt32();
                continue;
            }
            if(num == 3)
            {
                if (obj == null)
                {
                    GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_RunicStatue)obj).lv = source.ReadInt32();
                continue;
            }
            if(num == 4)
            {
                if (obj == null)
                {
                    GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_RunicStatue)obj).exp = source.ReadInt32();
                continue;
            }
            if(num == 5)
            {
                if (obj == null)
                {
                    GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_RunicStatue)obj).nextExp = source.ReadInt32();
                continue;
            }
            // Any field number not matched above goes to the reader's extension handling, which
            // keeps it on the object for later re-writing. The cast requires GM_RunicStatue to
            // implement IExtensible, otherwise it throws at runtime.
            if (obj == null)
            {
                GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_RunicStatue)obj);
        }
        // A message with no headers at all still yields a new instance, so this method never
        // returns null: it returns either the caller's object or a fresh one.
        if (obj == null)
        {
            GM_RunicStatue holder = new GM_RunicStatue();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// sceneid is written as field 1 even when it is zero, because there is no default check here.
    /// For example, sceneid 5 encodes as header byte 0x08 (field 1 shifted left by 3, OR varint
    /// wire type 0) followed by 0x05.
    /// </summary>
    static void WriteGM_SceneID(object obj, ProtoWriter dest)
    {
        // The exact-type comparison rejects derived types as well as unrelated ones, because this
        // writer only knows the fields declared on GM_SceneID.
        if (obj.GetType() != typeof(GM_SceneID)) ThrowUnexpectedSubtype(typeof(GM_SceneID), obj.GetType());
        // write fields
        int num = ((GM_SceneID)obj).sceneid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // Extension data captured by an earlier read is written last, after every known field.
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SceneID)obj, dest);
    }

    /// <summary>
    /// Only field 1 is recognised. Every other field number is kept as extension data, and an empty
    /// message still produces a new GM_SceneID.
    /// </summary>
    static object ReadGM_SceneID(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SceneID holder = new GM_SceneID();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SceneID)obj).sceneid = source.ReadInt32();
                continue;
            }
            if (obj == null)
            {
                GM_SceneID holder = new GM_SceneID();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_SceneID)obj);
        }
        if (obj == null)
        {
            GM_SceneID holder = new GM_SceneID();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// Both fields are written unconditionally, so a scoreval of 0 still costs two bytes (header
    /// 0x10, value 0x00). A negative Int32 written as a varint sign-extends to ten bytes on the
    /// wire under the protobuf encoding.
    /// </summary>
    static void WriteGM_ScoreChange(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_ScoreChange)) ThrowUnexpectedSubtype(typeof(GM_ScoreChange), obj.GetType());
        // write fields
        int num = ((GM_ScoreChange)obj).type;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = ((GM_ScoreChange)obj).scoreval;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(GM_ScoreChange)obj, dest);
    }

    /// <summary>
    /// Each field number is matched on its own, so field 2 arriving before field 1 still fills both
    /// type and scoreval. The last occurrence of a repeated number wins.
    /// </summary>
    static object ReadGM_ScoreChange(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_ScoreChange holder = new GM_ScoreChange();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_ScoreChange)obj).type = source.ReadInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_ScoreChange holder = new GM_ScoreChange();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_ScoreChange)obj).scoreval = source.ReadInt32();
                continue;
            }
            if (obj == null)
            {
                GM_ScoreChange holder = new GM_ScoreChange();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_ScoreChange)obj);
        }
        if (obj == null)
        {
            GM_ScoreChange holder = new GM_ScoreChange();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// gmid is always written as a 64-bit varint in field 1, but sealTypeId is omitted when it is
    /// 0. A reader that sees no field 2 therefore leaves sealTypeId at whatever the receiving
    /// instance already holds.
    /// </summary>
    static void WriteGM_SealOper(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_SealOper)) ThrowUnexpectedSubtype(typeof(GM_SealOper), obj.GetType());
        // write fields
        long num = ((GM_SealOper)obj).gmid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt64(num, dest);
        int num2 = ((GM_SealOper)obj).sealTypeId;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SealOper)obj, dest);
    }

    static object ReadGM_SealOper(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SealOper holder = new GM_SealOper();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SealOper)obj).gmid = source.ReadInt64();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_SealOper holder = new GM_SealOper();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SealOper)obj).sealTypeId = source.ReadInt32();
                continue;
            }
            if (obj == null)
            {
                GM_SealOper holder = new GM_SealOper();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_SealOper)obj);
        }
        if (obj == null)
        {
            GM_SealOper holder = new GM_SealOper();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// roleId always goes out as field 1. Each element of durability is written as its own field-2
    /// entry with the length-delimited wire type, so a null list and an empty list both produce no
    /// field 2 at all.
    /// </summary>
    static void WriteGM_SecondDurabilityReturn(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_SecondDurabilityReturn)) ThrowUnexpectedSubtype(typeof(GM_SecondDurabilityReturn), obj.GetType());
        // write fields
        int num = ((GM_SecondDurabilityReturn)obj).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        List<GM_EquipInfo> list2 = ((GM_SecondDurabilityReturn)obj).durability;
        if (list2 != null)
        {
            List<GM_EquipInfo> list = list2;
            foreach (GM_EquipInfo item in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem opens a length-delimited block for one element, and the returned
                // token must be handed to the matching EndSubItem to close it. Closing out of
                // order or skipping EndSubItem corrupts the lengths of every enclosing message.
                SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                WriteGM_EquipInfo(item, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SecondDurabilityReturn)obj, dest);
    }

    /// <summary>
    /// roleId is read as a plain varint. Field 2 entries are read as nested GM_EquipInfo messages,
    /// and anything else is stored as extension data.
    /// </summary>
    static object ReadGM_SecondDurabilityReturn(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SecondDurabilityReturn holder = new GM_SecondDurabilityReturn();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SecondDurabilityReturn)obj).roleId = source.ReadInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_SecondDurabilityReturn holder = new GM_SecondDurabilityReturn();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                List<GM_EquipInfo> item = ((GM_SecondDurabilityReturn)obj).durability;
                if (item == null)
                {
                    item = new List<GM_EquipInfo>();
                }
                // The current field number is captured so that TryReadFieldHeader(num2) advances
                // only while the next header is again field 2. A run of consecutive entries is
                // read in one pass, and any other header is left for the outer loop.
                int num2 = source.FieldNumber;
                do
                {
                    List<GM_EquipInfo> item2 = item;
                    // Each element is read inside its own sub-item, so ReadGM_EquipInfo sees the
                    // element's end as an end of message. Passing null makes that reader create a
                    // fresh GM_EquipInfo for every element.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    GM_EquipInfo item3 = (GM_EquipInfo)ReadGM_EquipInfo(null, source);
                    ProtoReader.EndSubItem(token, source);
                    item2.Add(item3);
                } while (source.TryReadFieldHeader(num2));
                continue;
            }
            if (obj == null)
            {
                GM_SecondDurabilityReturn holder = new GM_SecondDurabilityReturn();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_SecondDurabilityReturn)obj);
        }
        if (obj == null)
        {
            GM_SecondDurabilityReturn holder = new GM_SecondDurabilityReturn();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// secproID is written even when 0, while secLevel and secExp are written only when non-zero.
    /// ownblueprint is written unpacked, one varint per element under field 4. For example, [7, 9]
    /// becomes 0x20 0x07 0x20 0x09, since the field-4 varint header is 4 shifted left by 3, which
    /// is 32 or 0x20.
    /// </summary>
    static void WriteGM_SecProInfo(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_SecProInfo)) ThrowUnexpectedSubtype(typeof(GM_SecProInfo), obj.GetType());
        // write fields
        uint num = ((GM_SecProInfo)obj).secproID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        uint num2 = ((GM_SecProInfo)obj).secLevel;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        uint num3 = ((GM_SecProInfo)obj).secExp;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num3, dest);
        }
        List<uint> list = ((GM_SecProInfo)obj).ownblueprint;
        if (list != null)
        {
            List<uint> list2 = list;
            foreach (uint item in list2)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteUInt32(item, dest);
            }
        }
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SecProInfo)obj, dest);
    }

    /// <summary>
    /// Fields 1 to 3 are read as unsigned varints. Field 4 may arrive in either repeated encoding,
    /// which the branch below distinguishes by wire type.
    /// </summary>
    static object ReadGM_SecProInfo(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SecProInfo)obj).secproID = source.ReadUInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SecProInfo)obj).secLevel = source.ReadUInt32();
                continue;
            }
            if(num == 3)
            {
                if (obj == null)
                {
                    GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SecProInfo)obj).secExp = source.ReadUInt32();
                continue;
            }
            if(num == 4)
            {
                if (obj == null)
                {
                    GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                List<uint> item = ((GM_SecProInfo)obj).ownblueprint;
                if (item == null)
                {
                    item = new List<uint>();
                }
                // Both encodings of the repeated field 4 are accepted. The unpacked form has one
                // varint header per value. The packed form is a single length-delimited block of
                // varints; for example, packed [7, 9] arrives as header 0x22 (4 shifted left by 3,
                // OR 2), length 0x02, then 0x07 0x09.
                if (source.WireType != WireType.String)
                {
                    // In the unpacked form, TryReadFieldHeader keeps consuming values only while
                    // the following header is again field 4.
                    int num2 = source.FieldNumber;
                    do
                        item.Add(source.ReadUInt32());
                    while (source.TryReadFieldHeader(num2));
                }
                else
                {
                    // HasSubValue keeps returning true until the packed block's declared length
                    // has been consumed. EndSubItem then closes the block and checks that the
                    // reader stopped exactly at its end.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    while (ProtoReader.HasSubValue(WireType.Variant, source))
                        item.Add(source.ReadUInt32());
                    ProtoReader.EndSubItem(token, source);
                }
                continue;
            }
            if (obj == null)
            {
                GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_SecProInfo)obj);
        }
        if (obj == null)
        {
            GM_SecProInfo holder = new GM_SecProInfo();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// result is written as an unsigned varint in field 1 even when it is 0, so the message is
    /// never empty on the wire.
    /// </summary>
    static void WriteGM_SecProResult(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_SecProResult)) ThrowUnexpectedSubtype(typeof(GM_SecProResult), obj.GetType());
        // write fields
        uint num = ((GM_SecProResult)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SecProResult)obj, dest);
    }

    /// <summary>
    /// Only field 1 maps to result. As in every reader here, the object is created on first use, or
    /// at the end if the message had no fields.
    /// </summary>
    static object ReadGM_SecProResult(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SecProResult holder = new GM_SecProResult();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SecProResult)obj).result = source.ReadUInt32();
                continue;
            }
            if (obj == null)
            {
                GM_SecProResult holder = new GM_SecProResult();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_SecProResult)obj);
        }
        if (obj == null)
        {
            GM_SecProResult holder = new GM_SecProResult();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// All three fields are always written: equipId and flag as Int32 varints in fields 1 and 3,
    /// and gmid as an Int64 in field 2. The local num is reused for flag after equipId has been
    /// written.
    /// </summary>
    static void WriteGM_Select(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_Select)) ThrowUnexpectedSubtype(typeof(GM_Select), obj.GetType());
        // write fields
        int num = ((GM_Select)obj).equipId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        long num2 = ((GM_Select)obj).gmid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt64(num2, dest);
        num = ((GM_Select)obj).flag;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(GM_Select)obj, dest);
    }

    /// <summary>
    /// Field 2 is read as Int64 to match gmid's 64-bit write, while fields 1 and 3 are read as
    /// Int32.
    /// </summary>
    static object ReadGM_Select(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_Select holder = new GM_Select();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_Select)obj).equipId = source.ReadInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_Select holder = new GM_Select();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_Select)obj).gmid = source.ReadInt64();
                continue;
            }
            if(num == 3)
            {
                if (obj == null)
                {
                    GM_Select holder = new GM_Select();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_Select)obj).flag = source.ReadInt32();
                continue;
            }
            if (obj == null)
            {
                GM_Select holder = new GM_Select();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            source.AppendExtensionData((IExtensible)(GM_Select)obj);
        }
        if (obj == null)
        {
            GM_Select holder = new GM_Select();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// roleId, areaId and channel are always written. The strings audioInfo, receName and sendname
    /// are skipped when null or empty, and vip, audioLength, audioGmid and audioSecond are skipped
    /// when 0. A reader therefore cannot tell an empty string from an absent one.
    /// </summary>
    static void WriteGM_SendAudio(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_SendAudio)) ThrowUnexpectedSubtype(typeof(GM_SendAudio), obj.GetType());
        // write fields
        int num = ((GM_SendAudio)obj).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = ((GM_SendAudio)obj).areaId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        string text = ((GM_SendAudio)obj).audioInfo;
        if (text != null)
        {
            if (text != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        num = ((GM_SendAudio)obj).channel;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        text = ((GM_SendAudio)obj).receName;
        if (text != null)
        {
            if (text != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        uint num2 = ((GM_SendAudio)obj).vip;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteUInt32(num2, dest);
        }
        text = ((GM_SendAudio)obj).sendname;
        if (text != null)
        {
            if (text != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(text, dest);
            }
        }
        num = ((GM_SendAudio)obj).audioLength;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = ((GM_SendAudio)obj).audioGmid;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = ((GM_SendAudio)obj).audioSecond;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // Unlike the strings, audioconnect is skipped only when null. An empty array is still
        // written as field 11 with zero length: header byte 0x5A (11 shifted left by 3, OR 2)
        // followed by 0x00.
        byte[] array = ((GM_SendAudio)obj).audioconnect;
        if (array != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
            ProtoWriter.WriteBytes(array, dest);
        }
        ProtoWriter.AppendExtensionData((IExtensible)(GM_SendAudio)obj, dest);
    }

    /// <summary>
    /// Eleven field numbers are recognised. The string and byte fields take guarded paths, and the
    /// rest are plain varint reads into Int32 or UInt32 members.
    /// </summary>
    static object ReadGM_SendAudio(object obj, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            if(num == 1)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).roleId = source.ReadInt32();
                continue;
            }
            if(num == 2)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).areaId = source.ReadInt32();
                continue;
            }
            if(num == 3)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                // The string is assigned only when ReadString returns non-null, so otherwise
                // audioInfo keeps its existing content. The same guard is used for receName and
                // sendname below.
                GM_SendAudio obj2 = (GM_SendAudio)obj;
                string text = source.ReadString();
                if (text != null)
                {
                    obj2.audioInfo = text;
                }
                continue;
            }
            if(num == 4)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).channel = source.ReadInt32();
                continue;
            }
            if(num == 5)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                GM_SendAudio obj3 = (GM_SendAudio)obj;
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    obj3.receName = text2;
                }
                continue;
            }
            if(num == 6)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).vip = source.ReadUInt32();
                continue;
            }
            if(num == 7)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                GM_SendAudio obj4 = (GM_SendAudio)obj;
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    obj4.sendname = text3;
                }
                continue;
            }
            if(num == 8)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).audioLength = source.ReadInt32();
                continue;
            }
            if(num == 9)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).audioGmid = source.ReadInt32();
                continue;
            }
            if(num == 10)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                ((GM_SendAudio)obj).audioSecond = source.ReadInt32();
                continue;
            }
            if(num == 11)
            {
                if (obj == null)
                {
                    GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                    obj = holder;
                }
                GM_SendAudio holder2 = (GM_SendAudio)obj;
                // AppendBytes joins the incoming bytes onto any existing audioconnect array, so
                // reading into an instance that already holds data, or meeting field 11 twice,
                // concatenates rather than replaces. For example, 3 existing bytes plus an
                // incoming 2-byte field give a 5-byte array.
                byte[] array = ProtoReader.AppendBytes(holder2.audioconnect, source);
                if (array != null)
                {
                    holder2.audioconnect = array;
                }
                continue;
            }
            if (obj == null)
            {
                GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
                obj = holder;
            }
            // Field numbers above 11, or ones this reader does not know, are preserved as
            // extension data so a later WriteGM_SendAudio can re-emit them.
            source.AppendExtensionData((IExtensible)(GM_SendAudio)obj);
        }
        if (obj == null)
        {
            GM_SendAudio holder = new GM_SendAudio();
ProtoReader.NoteObject(holder, source);
            obj = holder;
        }
        return obj;
    }

    /// <summary>
    /// serverId, serverState and serverFlag are written as fields 1 to 3 regardless of their
    /// values, reusing a single local. An all-zero instance therefore still encodes as six bytes:
    /// 0x08 0x00 0x10 0x00 0x18 0x00.
    /// </summary>
    static void WriteGM_ServerInfo(object obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(GM_ServerInfo)) ThrowUnexpectedSubtype(typeof(GM_ServerInfo), obj.GetType());
        // write fields
        int num = ((GM_ServerInfo)obj).serverId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = ((GM_ServerInfo)obj).serverState;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        num = ((GM_ServerInfo)obj).serverFlag;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData((IExtensible)(GM_ServerInfo)obj, dest);
    }
}
