/*
 * Converts PBMessage.GM_ChargeInfo to and from the protobuf wire format as part of the
 * PBMessageSerializer type model. WriteGM_ChargeInfo emits fields 1 to 18 in ascending order, then
 * appends any unknown fields kept on the object. Each reward entry goes through WriteGM_RewardInfo
 * inside its own length-delimited sub-item. ReadGM_ChargeInfo loops over field headers until the
 * reader reports none left, creates the target object on first need, and sends each field number
 * to its own case. Unknown field numbers are stored as extension data, which the writer appends
 * again, so they survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes one GM_ChargeInfo body to the writer. The caller opens and closes any enclosing
    /// sub-item, and this method only emits the fields. Integer fields are always written. Lists
    /// and strings are written only when they are not null.
    /// </summary>
    private static void WriteGM_ChargeInfo(object value, ProtoWriter writer)
    {
        // Compares the exact runtime type rather than using an is-check, so a subclass of
        // GM_ChargeInfo is rejected through ThrowUnexpectedSubtype instead of being written as the
        // base type.
        if(((object) value.GetType() != (object)typeof(PBMessage.GM_ChargeInfo))) { TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ChargeInfo), value.GetType()); }
        var obj = (PBMessage.GM_ChargeInfo)value;
        // Field 1 is written even when it holds zero. For 0 the bytes are the tag (1<<3)|0 = 8
        // followed by a single 0 byte, so a default value still costs two bytes on the wire.
        int fieldValue = obj.firstchargedata;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(fieldValue, writer);
        // Repeated ints are written unpacked, with one field header per element. The list [1, 2]
        // becomes 0x10 0x01 0x10 0x02, where 0x10 is the tag (2<<3)|0. A null list and an empty
        // list both produce no bytes at all.
        List<int> oncechargedata = obj.oncechargedata;
        if(oncechargedata != null)
        {
            foreach(int item in oncechargedata)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Field 3 follows the same unpacked, one-header-per-element layout as field 2.
        List<int> totalchargedata = obj.totalchargedata;
        if(totalchargedata != null)
        {
            foreach(int item in totalchargedata)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Each reward is written as its own field-4 record with wire type String
        // (length-delimited). The tag byte is (4<<3)|2 = 34.
        List<PBMessage.GM_RewardInfo> firstcharge = obj.firstcharge;
        if(firstcharge != null)
        {
            foreach(PBMessage.GM_RewardInfo item in firstcharge)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                // StartSubItem and EndSubItem must stay paired around the nested write so the
                // writer can fill in the length prefix of the embedded message. The token returned
                // here has to be passed back to EndSubItem.
                SubItemToken oToken = ProtoWriter.StartSubItem(item, writer);
                WriteGM_RewardInfo(item, writer);
                ProtoWriter.EndSubItem(oToken, writer);
            }
        }
        // Fields 5, 6 and 7 repeat the field-4 pattern for their own reward lists, each element
        // becoming a separate length-delimited record under its field number.
        List<PBMessage.GM_RewardInfo> oncecharge = obj.oncecharge;
        if(oncecharge != null)
        {
            foreach(PBMessage.GM_RewardInfo item in oncecharge)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken oToken = ProtoWriter.StartSubItem(item, writer);
                WriteGM_RewardInfo(item, writer);
                ProtoWriter.EndSubItem(oToken, writer);
            }
        }
        List<PBMessage.GM_RewardInfo> totalcharge = obj.totalcharge;
        if(totalcharge != null)
        {
            foreach(PBMessage.GM_RewardInfo item in totalcharge)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken oToken = ProtoWriter.StartSubItem(item, writer);
                WriteGM_RewardInfo(item, writer);
                ProtoWriter.EndSubItem(oToken, writer);
            }
        }
        List<PBMessage.GM_RewardInfo> dailycharge = obj.dailycharge;
        if(dailycharge != null)
        {
            foreach(PBMessage.GM_RewardInfo item in dailycharge)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken oToken = ProtoWriter.StartSubItem(item, writer);
                WriteGM_RewardInfo(item, writer);
                ProtoWriter.EndSubItem(oToken, writer);
            }
        }
        // Fields 8, 9 and 10 are plain varint ints and, like field 1, are written unconditionally,
        // including when they are zero.
        int dailychargedata = obj.dailychargedata;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(dailychargedata, writer);
        int dailychargecount = obj.dailychargecount;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(dailychargecount, writer);
        int totalchargecount = obj.totalchargecount;
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(totalchargecount, writer);
        // String fields 11 to 18 are skipped only when null. An empty string is still written as
        // its tag plus a zero length byte. From field 16 on, the tag (16<<3)|2 = 130 is at least
        // 128, so it takes two varint bytes.
        string firsttxt1 = obj.firsttxt1;
        if(firsttxt1 != null)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(firsttxt1, writer);
        }
        string firsttxt2 = obj.firsttxt2;
        if(firsttxt2 != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(firsttxt2, writer);
        }
        string dailytxt1 = obj.dailytxt1;
        if(dailytxt1 != null)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(dailytxt1, writer);
        }
        string dailytxt2 = obj.dailytxt2;
        if(dailytxt2 != null)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(dailytxt2, writer);
        }
        string oncetxt1 = obj.oncetxt1;
        if(oncetxt1 != null)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(oncetxt1, writer);
        }
        string oncetxt2 = obj.oncetxt2;
        if(oncetxt2 != null)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(oncetxt2, writer);
        }
        string totaltxt1 = obj.totaltxt1;
        if(totaltxt1 != null)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(totaltxt1, writer);
        }
        string totaltxt2 = obj.totaltxt2;
        if(totaltxt2 != null)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(totaltxt2, writer);
        }
        // Writes back the unknown fields that ReadGM_ChargeInfo stored through
        // AppendExtensionData, after all known fields.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads GM_ChargeInfo fields from the reader into value, or into a new instance when value is
    /// null, and returns that object. When an existing instance is passed in, the fields found are
    /// merged into it. For a scalar field that appears more than once, the last occurrence wins.
    /// </summary>
    private static object ReadGM_ChargeInfo(object value, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
        // ends the loop. Fields may arrive in any order, because each one is handled by number.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                    {
                        // Every case repeats this lazy creation, so the object exists before the
                        // first assignment whichever field comes first.
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            // Registers the new instance with the reader right after construction,
                            // before any of its fields are read.
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        ((PBMessage.GM_ChargeInfo) value).firstchargedata = reader.ReadInt32();
                    }
                    break;
                // Accepts both encodings of a repeated int: separate varint records, or a single
                // packed length-delimited block.
                case 2:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<int> list = ((PBMessage.GM_ChargeInfo) (value)).oncechargedata;
                        if(list == null)
                        {
                            list = new List<int>();
                        }
                        // Any wire type other than String is taken to be a single unpacked
                        // element.
                        if((reader.WireType != WireType.String))
                        {
                            // The field number is saved so that TryReadFieldHeader consumes only
                            // the next header if it carries the same number. This lets a run of
                            // consecutive field-2 records be read in one pass. A header with a
                            // different number is left for the outer loop.
                            int key = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while(reader.TryReadFieldHeader(key));
                        }
                        else
                        {
                            // Packed form: the field holds a length prefix followed by
                            // back-to-back varints. With bytes 0x12 0x02 0x01 0x02, the loop reads
                            // 1 and then 2, after which HasSubValue reports the sub-item
                            // exhausted.
                            SubItemToken oToken = ProtoReader.StartSubItem(reader);
                            while((ProtoReader.HasSubValue(WireType.Variant, reader)))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            // EndSubItem must receive the token from StartSubItem so the reader
                            // returns to the enclosing message's bounds.
                            ProtoReader.EndSubItem(oToken, reader);
                        }
                    }
                    break;
                // Field 3 uses the same unpacked or packed handling as field 2.
                case 3:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<int> list = ((PBMessage.GM_ChargeInfo) (value)).totalchargedata;
                        if(list == null)
                        {
                            list = new List<int>();
                        }
                        if((reader.WireType != WireType.String))
                        {
                            int key = reader.FieldNumber;
                            do
                            {
                                list.Add(reader.ReadInt32());
                            } while(reader.TryReadFieldHeader(key));
                        }
                        else
                        {
                            SubItemToken oToken = ProtoReader.StartSubItem(reader);
                            while((ProtoReader.HasSubValue(WireType.Variant, reader)))
                            {
                                list.Add(reader.ReadInt32());
                            }
                            ProtoReader.EndSubItem(oToken, reader);
                        }
                    }
                    break;
                // Reward entries are always read as length-delimited sub-messages. Unlike the int
                // lists, no packed form is checked for.
                case 4:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<PBMessage.GM_RewardInfo> list = ((PBMessage.GM_ChargeInfo) (value)).firstcharge;
                        if(list == null)
                        {
                            list = new List<PBMessage.GM_RewardInfo>();
                        }
                        // As with the int lists, consecutive field-4 records are consumed here in
                        // one do-while, and other field numbers go back to the outer switch.
                        int fieldNum = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            // Passing null makes ReadGM_RewardInfo build a fresh GM_RewardInfo for
                            // each record, instead of merging into an existing entry.
                            PBMessage.GM_RewardInfo itm = (PBMessage.GM_RewardInfo) PBMessageSerializer.ReadGM_RewardInfo(null, reader);
                            // Closes the sub-item after the nested read, so any bytes the nested
                            // reader left unread inside the length are skipped before the next
                            // header.
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(itm);
                        } while (reader.TryReadFieldHeader(fieldNum));
                    }
                    break;
                // Fields 5, 6 and 7 repeat the field-4 logic, each for its own reward list.
                case 5:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<PBMessage.GM_RewardInfo> list = ((PBMessage.GM_ChargeInfo) (value)).oncecharge;
                        if(list == null)
                        {
                            list = new List<PBMessage.GM_RewardInfo>();
                        }
                        int fieldNum = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            PBMessage.GM_RewardInfo itm = (PBMessage.GM_RewardInfo) PBMessageSerializer.ReadGM_RewardInfo(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(itm);
                        } while (reader.TryReadFieldHeader(fieldNum));
                    }
                    break;
                case 6:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<PBMessage.GM_RewardInfo> list = ((PBMessage.GM_ChargeInfo) (value)).totalcharge;
                        if(list == null)
                        {
                            list = new List<PBMessage.GM_RewardInfo>();
                        }
                        int fieldNum = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            PBMessage.GM_RewardInfo itm = (PBMessage.GM_RewardInfo) PBMessageSerializer.ReadGM_RewardInfo(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(itm);
                        } while (reader.TryReadFieldHeader(fieldNum));
                    }
                    break;
                case 7:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        List<PBMessage.GM_RewardInfo> list = ((PBMessage.GM_ChargeInfo) (value)).dailycharge;
                        if(list == null)
                        {
                            list = new List<PBMessage.GM_RewardInfo>();
                        }
                        int fieldNum = reader.FieldNumber;
                        do
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            PBMessage.GM_RewardInfo itm = (PBMessage.GM_RewardInfo) PBMessageSerializer.ReadGM_RewardInfo(null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(itm);
                        } while (reader.TryReadFieldHeader(fieldNum));
                    }
                    break;
                // Fields 8, 9 and 10 overwrite the stored int with the value just read, so a later
                // occurrence of the same field replaces an earlier one.
                case 8:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        ((PBMessage.GM_ChargeInfo) value).dailychargedata = reader.ReadInt32();
                    }
                    break;
                case 9:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        ((PBMessage.GM_ChargeInfo) value).dailychargecount = reader.ReadInt32();
                    }
                    break;
                case 10:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        ((PBMessage.GM_ChargeInfo) value).totalchargecount = reader.ReadInt32();
                    }
                    break;
                // Fields 11 to 18 each read one string into the matching text member.
                case 11:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        // A null result leaves the member's current value unchanged. An empty
                        // string is stored as it is.
                        if(newString != null)
                        {
                            typedValue.firsttxt1 = newString;
                        }
                    }
                    break;
                case 12:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.firsttxt2 = newString;
                        }
                    }
                    break;
                case 13:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.dailytxt1 = newString;
                        }
                    }
                    break;
                case 14:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.dailytxt2 = newString;
                        }
                    }
                    break;
                case 15:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.oncetxt1 = newString;
                        }
                    }
                    break;
                case 16:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.oncetxt2 = newString;
                        }
                    }
                    break;
                case 17:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.totaltxt1 = newString;
                        }
                    }
                    break;
                case 18:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        PBMessage.GM_ChargeInfo typedValue = (PBMessage.GM_ChargeInfo) value;
                        string newString = reader.ReadString();
                        if(newString != null)
                        {
                            typedValue.totaltxt2 = newString;
                        }
                    }
                    break;
                // Any field number outside 1 to 18 is kept on the object as extension data rather
                // than dropped, so WriteGM_ChargeInfo can emit it again.
                default:
                    {
                        if(value == null)
                        {
                            var tmp = new PBMessage.GM_ChargeInfo();
                            ProtoReader.NoteObject(tmp, reader);
                            value = tmp;
                        }
                        reader.AppendExtensionData((PBMessage.GM_ChargeInfo) value);
                    }
                    break;
            }
        // An empty message never enters the loop body, so this creates the instance here. As a
        // result the method never returns null, even for zero bytes of input.
        if(value == null)
        {
            var tmp = new PBMessage.GM_ChargeInfo();
            ProtoReader.NoteObject(tmp, reader);
            value = tmp;
        }
        return value;
    }
}
