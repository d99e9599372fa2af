/*
 * Converts the ladder, reward, prestige, top-list, area and challenge-result message objects to
 * and from protocol buffer wire data by hand, inside a serializer class that derives from
 * TypeModel. Every Write method here first rejects any runtime type other than its exact class,
 * then emits the known fields in ascending field-number order and finally replays stored unknown
 * fields. Every Read method loops over field headers, creates its object on the first field it
 * meets, dispatches on the field number and hands unknown numbers to the object's extension store.
 * List messages nest child messages as length-delimited sub-items, written by the child's Write
 * method and read by the child's Read method with a null starting value. A reader that meets no
 * fields still returns a fresh default instance, never null.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Reads a ladderPlayer into value, or into a new object when value is null. A field that
    /// repeats overwrites the earlier value, so the last occurrence wins.
    /// </summary>
    private static object ReadladderPlayer(object value, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; any positive result is a field number to dispatch on.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The object is created only once a field has actually been seen, and NoteObject
            // registers it with the reader right away, before any of its fields are filled.
            if (value == null)
            {
                value = new ladderPlayer();
                ProtoReader.NoteObject(value, reader);
            }
            ladderPlayer message = (ladderPlayer)value;
            switch (field)
            {
                case 1:
                    message.roleid = reader.ReadUInt32();
                    break;
                case 2:
                    message.place = reader.ReadUInt32();
                    break;
                // A string is stored only when the reader returns non-null, so a null result
                // leaves any earlier playername in place.
                case 3:
                    string playerName = reader.ReadString();
                    if (playerName != null)
                    {
                        message.playername = playerName;
                    }
                    break;
                case 4:
                    message.professionID = reader.ReadUInt32();
                    break;
                case 5:
                    message.level = reader.ReadUInt32();
                    break;
                case 6:
                    message.winning = reader.ReadUInt32();
                    break;
                case 7:
                    message.totalwin = reader.ReadUInt32();
                    break;
                case 8:
                    message.challengeLast = reader.ReadUInt32();
                    break;
                case 10:
                    message.CDtime = reader.ReadUInt32();
                    break;
                case 11:
                    message.isChallenge = reader.ReadBoolean();
                    break;
                case 12:
                    message.mosteverrank = reader.ReadUInt32();
                    break;
                case 13:
                    message.fightval = reader.ReadUInt32();
                    break;
                case 14:
                    message.buycount = reader.ReadUInt32();
                    break;
                // Field 9 and any number above 14 land here; AppendExtensionData copies the raw
                // field into the message's extension object so a later write can emit it again.
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        // An empty payload (for example a zero-length sub-item) never enters the loop body, so
        // this fallback returns a default ladderPlayer rather than null.
        if (value == null)
        {
            value = new ladderPlayer();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a ladderReport in field order 1 to 6. For challenger true and beat false, the first
    /// four bytes are 0x08 0x01 0x10 0x00: each header is the field number shifted left 3 with wire
    /// type 0.
    /// </summary>
    private static void WriteladderReport(object value, ProtoWriter writer)
    {
        // The check compares exact types, so a subclass of ladderReport is refused through
        // ThrowUnexpectedSubtype instead of losing its extra data.
        if (value.GetType() != typeof(ladderReport))
        {
            ThrowUnexpectedSubtype(typeof(ladderReport), value.GetType());
        }
        ladderReport message = (ladderReport)value;

        // Fields 1, 2, 4 and 5 are written with no default check, so false and 0 still cost two
        // bytes each.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.challenger, writer);

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.beat, writer);

        // A null name2 produces no field 3 at all; an empty string is still written, as header
        // 0x1A followed by length 0.
        string name2 = message.name2;
        if (name2 != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name2, writer);
        }

        // actionTime is a varint, so 300 becomes the two bytes 0xAC 0x02 after the header 0x20.
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.actionTime, writer);

        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.placechange, writer);

        // Field 6 is left out when place is 0, which matches the reader's default of 0. A place of
        // 5 writes 0x30 0x05.
        int place = message.place;
        if (place != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(place, writer);
        }

        // Unknown fields collected on read are written after all the known fields, so they follow
        // field 6 in the output.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Mirrors WriteladderReport. Required fields are not checked here, so a report missing field 3
    /// reads back with name2 still null.
    /// </summary>
    private static object ReadladderReport(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ladderReport();
                ProtoReader.NoteObject(value, reader);
            }
            ladderReport message = (ladderReport)value;
            switch (field)
            {
                case 1:
                    message.challenger = reader.ReadBoolean();
                    break;
                case 2:
                    message.beat = reader.ReadBoolean();
                    break;
                case 3:
                    string name2 = reader.ReadString();
                    if (name2 != null)
                    {
                        message.name2 = name2;
                    }
                    break;
                case 4:
                    message.actionTime = reader.ReadUInt32();
                    break;
                case 5:
                    message.placechange = reader.ReadBoolean();
                    break;
                // place is read as a signed 32-bit value, the same form WriteladderReport uses for
                // field 6.
                case 6:
                    message.place = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new ladderReport();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes every report as its own field 1 entry, in list order, and then the count as field 2;
    /// count is written as stored and is never computed from the list.
    /// </summary>
    private static void WriteladderReportList(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(ladderReportList))
        {
            ThrowUnexpectedSubtype(typeof(ladderReportList), value.GetType());
        }
        ladderReportList message = (ladderReportList)value;

        List<ladderReport> reports = message.reports;
        if (reports != null)
        {
            foreach (ladderReport report in reports)
            {
                // Wire type String marks a length-delimited entry; repeating the header for each
                // element gives the unpacked repeated layout that the reader expects.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem reserves the entry's length prefix, and EndSubItem with the same
                // token fills it in once the child's bytes are known; the two calls must pair up
                // around exactly one child write.
                SubItemToken token = ProtoWriter.StartSubItem(report, writer);
                // The child is written by the ladderReport writer, so a report with a null name2
                // is nested without its field 3.
                WriteladderReport(report, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // For count 3 this emits 0x10 0x03; a negative count takes the ten-byte varint form.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.count, writer);

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads ladderReportList, adding each nested report to the existing reports list, so reading
    /// into a non-null value appends to the reports it already holds.
    /// </summary>
    private static object ReadladderReportList(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new ladderReportList();
                ProtoReader.NoteObject(value, reader);
            }
            ladderReportList message = (ladderReportList)value;
            switch (field)
            {
                case 1:
                    List<ladderReport> reports = message.reports;
                    if (reports == null)
                    {
                        reports = new List<ladderReport>();
                    }
                    // The field number is remembered so the do-while below can keep consuming
                    // entries while the next header carries the same number.
                    int fieldNumber = reader.FieldNumber;
                    // The first entry's header has already been consumed by the outer loop, hence
                    // a do-while: one element is read before TryReadFieldHeader looks ahead.
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passing null makes ReadladderReport build a new ladderReport for every
                        // entry, and StartSubItem limits it to that entry's length so its loop
                        // stops at the entry's end.
                        ladderReport report = (ladderReport)ReadladderReport(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        reports.Add(report);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    message.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new ladderReportList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes LadderRewardResult's single required field; result 0 still yields the two bytes 0x08
    /// 0x00.
    /// </summary>
    private static void WriteLadderRewardResult(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderRewardResult))
        {
            ThrowUnexpectedSubtype(typeof(LadderRewardResult), value.GetType());
        }
        LadderRewardResult message = (LadderRewardResult)value;

        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.result, writer);

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads field 1 as an unsigned varint; when field 1 is absent the returned result stays 0.
    /// </summary>
    private static object ReadLadderRewardResult(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderRewardResult();
                ProtoReader.NoteObject(value, reader);
            }
            LadderRewardResult message = (LadderRewardResult)value;
            switch (field)
            {
                case 1:
                    message.result = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderRewardResult();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes LadderSendPrestige's one field; 7 becomes 0x08 0x07.
    /// </summary>
    private static void WriteLadderSendPrestige(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderSendPrestige))
        {
            ThrowUnexpectedSubtype(typeof(LadderSendPrestige), value.GetType());
        }
        LadderSendPrestige message = (LadderSendPrestige)value;

        // WriteInt32 sign-extends, so a negative value is written in the ten-byte varint form
        // rather than the five-byte form a uint would use.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.value, writer);

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the prestige value back with ReadInt32, the counterpart of the WriteInt32 used in
    /// WriteLadderSendPrestige.
    /// </summary>
    private static object ReadLadderSendPrestige(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderSendPrestige();
                ProtoReader.NoteObject(value, reader);
            }
            LadderSendPrestige message = (LadderSendPrestige)value;
            switch (field)
            {
                case 1:
                    message.value = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderSendPrestige();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes the top-player list as repeated field 1 only; an empty list writes nothing but any
    /// extension data.
    /// </summary>
    private static void WriteLadderTopList(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderTopList))
        {
            ThrowUnexpectedSubtype(typeof(LadderTopList), value.GetType());
        }
        LadderTopList message = (LadderTopList)value;

        // Each player is nested through WriteLadderTopPlayer between StartSubItem and EndSubItem,
        // so its bytes are length-prefixed.
        List<LadderTopPlayer> players = message.topPlayer;
        if (players != null)
        {
            foreach (LadderTopPlayer player in players)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(player, writer);
                WriteLadderTopPlayer(player, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        // Unknown fields go last, after all the player entries.
        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Same read pattern as ReadladderReportList: each run of field 1 entries is read through
    /// ReadLadderTopPlayer with a null value, and every player is added to topPlayer.
    /// </summary>
    private static object ReadLadderTopList(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderTopList();
                ProtoReader.NoteObject(value, reader);
            }
            LadderTopList message = (LadderTopList)value;
            switch (field)
            {
                case 1:
                    List<LadderTopPlayer> players = message.topPlayer;
                    if (players == null)
                    {
                        players = new List<LadderTopPlayer>();
                    }
                    // Consecutive field 1 entries are drained in the inner loop; an entry that
                    // comes after some other field starts the inner loop again through the outer
                    // switch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        LadderTopPlayer player = (LadderTopPlayer)ReadLadderTopPlayer(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        players.Add(player);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderTopList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes a LadderTopPlayer in field order 1 to 5; rank, level, fightval and roleID are written
    /// even when 0.
    /// </summary>
    private static void WriteLadderTopPlayer(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(LadderTopPlayer))
        {
            ThrowUnexpectedSubtype(typeof(LadderTopPlayer), value.GetType());
        }
        LadderTopPlayer message = (LadderTopPlayer)value;

        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.rank, writer);

        // name is left out only when it is null; the reader then keeps whatever name the object
        // already had.
        string name = message.name;
        if (name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }

        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.level, writer);

        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.fightval, writer);

        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.roleID, writer);

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads the five LadderTopPlayer fields; a field that is missing from the input keeps the
    /// object's current value, which is 0 or null for a new object.
    /// </summary>
    private static object ReadLadderTopPlayer(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new LadderTopPlayer();
                ProtoReader.NoteObject(value, reader);
            }
            LadderTopPlayer message = (LadderTopPlayer)value;
            switch (field)
            {
                case 1:
                    message.rank = reader.ReadUInt32();
                    break;
                case 2:
                    // Strings are assigned only when non-null, the same rule ReadladderPlayer
                    // follows for playername.
                    string name = reader.ReadString();
                    if (name != null)
                    {
                        message.name = name;
                    }
                    break;
                case 3:
                    message.level = reader.ReadUInt32();
                    break;
                case 4:
                    message.fightval = reader.ReadUInt32();
                    break;
                case 5:
                    message.roleID = reader.ReadUInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new LadderTopPlayer();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes SD_Area: m_id always, m_AreaName when not null, and state and flag only when
    /// non-zero.
    /// </summary>
    private static void WriteSD_Area(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SD_Area))
        {
            ThrowUnexpectedSubtype(typeof(SD_Area), value.GetType());
        }
        SD_Area message = (SD_Area)value;

        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_id, writer);

        string areaName = message.m_AreaName;
        if (areaName != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(areaName, writer);
        }

        // state is skipped when 0. For state 2 the bytes are 0x18 0x02 (field 3, wire type 0).
        int state = message.state;
        if (state != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(state, writer);
        }

        // flag is skipped when 0 in the same way; for flag 1 the bytes are 0x20 0x01.
        int flag = message.flag;
        if (flag != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(flag, writer);
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads SD_Area; fields 3 and 4 come back as 0 when the writer left them out.
    /// </summary>
    private static object ReadSD_Area(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SD_Area();
                ProtoReader.NoteObject(value, reader);
            }
            SD_Area message = (SD_Area)value;
            switch (field)
            {
                case 1:
                    message.m_id = reader.ReadInt32();
                    break;
                case 2:
                    string areaName = reader.ReadString();
                    if (areaName != null)
                    {
                        message.m_AreaName = areaName;
                    }
                    break;
                case 3:
                    message.state = reader.ReadInt32();
                    break;
                case 4:
                    message.flag = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new SD_Area();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes SD_AreaList with the count first as field 1 and then one length-delimited SD_Area per
    /// entry as field 2, the reverse of ladderReportList's order.
    /// </summary>
    private static void WriteSD_AreaList(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SD_AreaList))
        {
            ThrowUnexpectedSubtype(typeof(SD_AreaList), value.GetType());
        }
        SD_AreaList message = (SD_AreaList)value;

        // m_Count is written as stored, so it can differ from the number of entries that follow.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(message.m_Count, writer);

        // Each area is nested through WriteSD_Area between StartSubItem and EndSubItem, so it
        // carries its own length prefix.
        List<SD_Area> areas = message.m_Area;
        if (areas != null)
        {
            foreach (SD_Area area in areas)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(area, writer);
                WriteSD_Area(area, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }

        ProtoWriter.AppendExtensionData(message, writer);
    }

    /// <summary>
    /// Reads SD_AreaList by setting m_Count from field 1 and adding each nested SD_Area from field
    /// 2 to the existing m_Area list.
    /// </summary>
    private static object ReadSD_AreaList(object value, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (value == null)
            {
                value = new SD_AreaList();
                ProtoReader.NoteObject(value, reader);
            }
            SD_AreaList message = (SD_AreaList)value;
            switch (field)
            {
                case 1:
                    message.m_Count = reader.ReadInt32();
                    break;
                case 2:
                    List<SD_Area> areas = message.m_Area;
                    if (areas == null)
                    {
                        areas = new List<SD_Area>();
                    }
                    // Runs of field 2 are read in the inner do-while until the next header carries
                    // a different number or the message ends.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        SD_Area area = (SD_Area)ReadSD_Area(null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        areas.Add(area);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    reader.AppendExtensionData(message);
                    break;
            }
        }
        if (value == null)
        {
            value = new SD_AreaList();
            ProtoReader.NoteObject(value, reader);
        }
        return value;
    }

    /// <summary>
    /// Writes both required fields of SendChallengeResult; result false and targetRoleID 0 give
    /// 0x08 0x00 0x10 0x00.
    /// </summary>
    private static void WriteSendChallengeResult(object value, ProtoWriter writer)
    {
        if (value.GetType() != typeof(SendChallengeResult))
        {
            ThrowUnexpectedSubtype(typeof(SendChallengeResult), value.GetType());
        }
        SendChallengeResult message = (SendChallengeResult)value;

        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(message.result, writer);

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(message.targetRoleID, writer);

        // Stored unknown fields are written after field 2.
        ProtoWriter.AppendExtensionData(message, writer);
    }
}
