/*
 * Serializes and deserializes the gang-related PBMessage types in protobuf wire format for this
 * TypeModel. Each WriteX method first checks the runtime type. It then writes the populated fields
 * in ascending field-number order with their wire types and ends by appending any unknown fields
 * kept on the object. Each ReadX method walks field headers, creates the target instance on first
 * need, copies known fields and keeps unknown ones as extension data so a later write can send
 * them again. The read methods merge into the object passed in, or into a new one when it is null,
 * and return an instance even for empty input.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

#pragma warning disable 1591, 0612, 3021, 8981
public sealed partial class PBMessageSerializer : TypeModel {
  /// <summary>
  /// Writes GM_GangFightResultMember fields 1 to 5. The four integer fields go out even when zero,
  /// so a reader receives explicit values for kill, die, honor and persent, while a null name is
  /// omitted.
  /// </summary>
  private static void WriteGM_GangFightResultMember(object obj, ProtoWriter writer) {
    // Only the exact type is accepted. A subclass or any other type is rejected through
    // ThrowUnexpectedSubtype before anything is written.
    if (obj.GetType() != typeof(global::PBMessage.GM_GangFightResultMember))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangFightResultMember), obj.GetType());
    string name = ((global::PBMessage.GM_GangFightResultMember)obj).name;
    // A null name writes neither header nor value, so the reader keeps whatever name its instance
    // already holds.
    if (name == null) {}
    else
    {
      // Field 1 uses the length-delimited String wire type: a header, then the byte length, then
      // the UTF-8 bytes.
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    }
    int kill = ((global::PBMessage.GM_GangFightResultMember)obj).kill;
    // Variant means varint encoding. Values 0 to 127 take one byte, while a negative int32 such as
    // -1 is sign-extended and takes ten bytes.
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(kill, writer);
    int die = ((global::PBMessage.GM_GangFightResultMember)obj).die;
    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(die, writer);
    int honor = ((global::PBMessage.GM_GangFightResultMember)obj).honor;
    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(honor, writer);
    int persent = ((global::PBMessage.GM_GangFightResultMember)obj).persent;
    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(persent, writer);
    // Unknown fields captured by an earlier read are written after the known ones, so a received
    // message with extra fields can be sent again without losing them.
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangFightResultMember)obj, writer);
  }
  /// <summary>
  /// Merges the fields of one GM_GangFightResultMember from the reader into obj, or into a new
  /// instance when obj is null, and returns that instance.
  /// </summary>
  private static object ReadGM_GangFightResultMember(object obj, ProtoReader reader) {
    int num;
    // ReadFieldHeader returns zero at the end of the message or stream, which ends the loop. Each
    // branch must consume its value so the next header read starts in the right place.
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        // The instance is created lazily on the first field, so an obj passed in by the caller is
        // merged into rather than replaced.
        if (obj == null) {
          global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
          // NoteObject registers the new instance with the reader as soon as it exists, before any
          // field is assigned.
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangFightResultMember message = (global::PBMessage.GM_GangFightResultMember)obj;
        string text = reader.ReadString();
        // A null string leaves the previous name untouched instead of clearing it.
        if (text != null) {
          message.name = text;
        } else {
        }
        continue;
      }
      else if (num == 2)
      {
        // Field 2 is kill. As with every scalar here, a value seen twice is overwritten, so kill 3
        // followed by kill 5 leaves 5.
        if (obj == null) {
          global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightResultMember)obj).kill = reader.ReadInt32();
        continue;
      }
      else if (num == 3)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightResultMember)obj).die = reader.ReadInt32();
        continue;
      }
      else if (num == 4)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightResultMember)obj).honor = reader.ReadInt32();
        continue;
      }
      else if (num == 5)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightResultMember)obj).persent = reader.ReadInt32();
        continue;
      }
      // Any field number other than 1 to 5 reaches here. AppendExtensionData reads its raw value
      // into the object's extension storage instead of discarding it, and the writer later replays
      // it.
      if (obj == null) {
        global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangFightResultMember)obj);
    }
    // With no fields the loop never runs, so an empty message still yields a fresh instance rather
    // than null.
    if (obj == null) {
      global::PBMessage.GM_GangFightResultMember created = new global::PBMessage.GM_GangFightResultMember();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangFightTime: apply_time and race_state always, and each race_time entry as its own
  /// field-2 record.
  /// </summary>
  private static void WriteGM_GangFightTime(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_GangFightTime))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangFightTime), obj.GetType());
    int applyTime = ((global::PBMessage.GM_GangFightTime)obj).apply_time;
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(applyTime, writer);
    List<int> raceTime = ((global::PBMessage.GM_GangFightTime)obj).race_time;
    // A null list writes nothing, and an empty list also writes nothing because the loop has no
    // items, so the two cases look the same on the wire.
    if (raceTime == null) {}
    else
    {
      List<int> items = raceTime;
      // Entries are written unpacked, repeating the field-2 header for every value and keeping
      // their order. For example, [3, 7] becomes header, 3, header, 7.
      foreach(int item in items)
      {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(item, writer);
      }
    }
    // race_state follows the list, which keeps the fields in ascending number order.
    int raceState = ((global::PBMessage.GM_GangFightTime)obj).race_state;
    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(raceState, writer);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangFightTime)obj, writer);
  }
  /// <summary>
  /// Reads GM_GangFightTime into obj or a new instance. Field-2 values are added to the race_time
  /// list already on the object, so repeated records accumulate instead of replacing each other.
  /// </summary>
  private static object ReadGM_GangFightTime(object obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightTime created = new global::PBMessage.GM_GangFightTime();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightTime)obj).apply_time = reader.ReadInt32();
        continue;
      }
      else if (num == 2)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightTime created = new global::PBMessage.GM_GangFightTime();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // The list is taken from the object, so values add to its existing entries. An object
        // holding [1] that receives [3, 7] ends with [1, 3, 7].
        List<int> list = ((global::PBMessage.GM_GangFightTime)(object)(global::PBMessage.GM_GangFightTime)obj).race_time;
        if (list == null) {
          list = new List<int>();
        }
        // Both encodings of a repeated int are accepted. A non-String wire type means unpacked
        // varints, and String means one packed length-delimited block.
        if (reader.WireType != global::ProtoBuf.WireType.String)
        {
          // FieldNumber is saved so that TryReadFieldHeader consumes the next header only when it
          // has the same number. For unpacked [3, 7] the loop reads 3, sees another field 2, reads
          // 7, then stops at a different header or at the end and leaves that for the outer loop.
          int fieldNumber = reader.FieldNumber;
          do
          {
            list.Add(reader.ReadInt32());
          }
          while (reader.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          // For a packed block, StartSubItem limits reading to the block's length, and HasSubValue
          // stays true until those bytes are used. EndSubItem must pair with StartSubItem to
          // restore the outer position.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          while (ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
            list.Add(reader.ReadInt32());
          ProtoReader.EndSubItem(token, reader);
        }
        continue;
      }
      else if (num == 3)
      {
        if (obj == null) {
          global::PBMessage.GM_GangFightTime created = new global::PBMessage.GM_GangFightTime();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangFightTime)obj).race_state = reader.ReadInt32();
        continue;
      }
      // Unrecognised field numbers are kept as extension data, as in the other readers.
      if (obj == null) {
        global::PBMessage.GM_GangFightTime created = new global::PBMessage.GM_GangFightTime();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangFightTime)obj);
    }
    // Empty input still returns a new instance.
    if (obj == null) {
      global::PBMessage.GM_GangFightTime created = new global::PBMessage.GM_GangFightTime();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangInfo in field order 1 to 9. gmid is the only 64-bit value, the two strings are
  /// skipped when null, and isApply is the only integer skipped when zero.
  /// </summary>
  private static void WriteGM_GangInfo(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_GangInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangInfo), obj.GetType());
    // WriteInt64 varint-encodes the whole long, so large ids keep all their bits; 300, for
    // example, takes two bytes.
    long gmid = ((global::PBMessage.GM_GangInfo)obj).gmid;
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt64(gmid, writer);
    int rank = ((global::PBMessage.GM_GangInfo)obj).rank;
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(rank, writer);
    string name = ((global::PBMessage.GM_GangInfo)obj).name;
    if (name == null) {}
    else
    {
      // name and leaderName are written even when empty, as a header with zero length; only null
      // omits them.
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    }
    string leaderName = ((global::PBMessage.GM_GangInfo)obj).leaderName;
    if (leaderName == null) {}
    else
    {
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(leaderName, writer);
    }
    int lv = ((global::PBMessage.GM_GangInfo)obj).lv;
    ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(lv, writer);
    int memberNum = ((global::PBMessage.GM_GangInfo)obj).memberNum;
    ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(memberNum, writer);
    int maxMember = ((global::PBMessage.GM_GangInfo)obj).maxMember;
    ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(maxMember, writer);
    int badgeId = ((global::PBMessage.GM_GangInfo)obj).badgeId;
    ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(badgeId, writer);
    int isApply = ((global::PBMessage.GM_GangInfo)obj).isApply;
    // isApply is compared with default(int), so 0 is never written, and a reader that gets no
    // field 9 keeps its instance's existing value.
    if (isApply != default(int))
    {
      ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(isApply, writer);
    }
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInfo)obj, writer);
  }
  /// <summary>
  /// Reads GM_GangInfo into obj or a new instance, maps field numbers 1 to 9 to their members and
  /// returns the instance.
  /// </summary>
  private static object ReadGM_GangInfo(object obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        // Field 1 is read with ReadInt64, which matches the writer's 64-bit gmid.
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).gmid = reader.ReadInt64();
        continue;
      }
      else if (num == 2)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).rank = reader.ReadInt32();
        continue;
      }
      else if (num == 3)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // The strings in fields 3 and 4 follow the same rule: a null result keeps the prior value.
        global::PBMessage.GM_GangInfo message = (global::PBMessage.GM_GangInfo)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.name = text;
        } else {
        }
        continue;
      }
      else if (num == 4)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangInfo message = (global::PBMessage.GM_GangInfo)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.leaderName = text;
        } else {
        }
        continue;
      }
      else if (num == 5)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).lv = reader.ReadInt32();
        continue;
      }
      else if (num == 6)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).memberNum = reader.ReadInt32();
        continue;
      }
      else if (num == 7)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).maxMember = reader.ReadInt32();
        continue;
      }
      else if (num == 8)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).badgeId = reader.ReadInt32();
        continue;
      }
      else if (num == 9)
      {
        // Field 9 is optional on the wire, so when it is absent isApply stays as the instance had
        // it.
        if (obj == null) {
          global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfo)obj).isApply = reader.ReadInt32();
        continue;
      }
      // Any other field number goes into extension data.
      if (obj == null) {
        global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInfo)obj);
    }
    // When the input has no fields, a new instance is returned.
    if (obj == null) {
      global::PBMessage.GM_GangInfo created = new global::PBMessage.GM_GangInfo();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangInfoResult: gangname when it is not null, then gangjob always, then the stored
  /// extension data.
  /// </summary>
  private static void WriteGM_GangInfoResult(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_GangInfoResult))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangInfoResult), obj.GetType());
    string gangname = ((global::PBMessage.GM_GangInfoResult)obj).gangname;
    if (gangname == null) {}
    else
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(gangname, writer);
    }
    // gangjob is written even when 0, so the receiver gets an explicit zero.
    int gangjob = ((global::PBMessage.GM_GangInfoResult)obj).gangjob;
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(gangjob, writer);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInfoResult)obj, writer);
  }
  /// <summary>
  /// Reads GM_GangInfoResult into obj or a new instance, with the same merge and extension-data
  /// rules as the readers above.
  /// </summary>
  private static object ReadGM_GangInfoResult(object obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfoResult created = new global::PBMessage.GM_GangInfoResult();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        // A null gangname keeps the existing name.
        global::PBMessage.GM_GangInfoResult message = (global::PBMessage.GM_GangInfoResult)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.gangname = text;
        } else {
        }
        continue;
      }
      else if (num == 2)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInfoResult created = new global::PBMessage.GM_GangInfoResult();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInfoResult)obj).gangjob = reader.ReadInt32();
        continue;
      }
      // Unknown fields are kept so they can be sent again.
      if (obj == null) {
        global::PBMessage.GM_GangInfoResult created = new global::PBMessage.GM_GangInfoResult();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInfoResult)obj);
    }
    // Empty input gives a new instance.
    if (obj == null) {
      global::PBMessage.GM_GangInfoResult created = new global::PBMessage.GM_GangInfoResult();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangIntroduction. Zero values for gangLevel, maxMembers and gangRank are skipped, as
  /// is a null or empty gangName. gangMembers always goes out, and gangLeader and gangNotice go out
  /// whenever they are not null.
  /// </summary>
  private static void WriteGM_GangIntroduction(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_GangIntroduction))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangIntroduction), obj.GetType());
    int gangLevel = ((global::PBMessage.GM_GangIntroduction)obj).gangLevel;
    // A gangLevel of 0 is omitted, so on read the field is simply absent.
    if (gangLevel != default(int))
    {
      ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(gangLevel, writer);
    }
    int gangMembers = ((global::PBMessage.GM_GangIntroduction)obj).gangMembers;
    // gangMembers has no zero check, so 0 is sent as a header plus one byte.
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(gangMembers, writer);
    string gangLeader = ((global::PBMessage.GM_GangIntroduction)obj).gangLeader;
    if (gangLeader == null) {}
    else
    {
      ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(gangLeader, writer);
    }
    string gangNotice = ((global::PBMessage.GM_GangIntroduction)obj).gangNotice;
    if (gangNotice == null) {}
    else
    {
      ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(gangNotice, writer);
    }
    string gangName = ((global::PBMessage.GM_GangIntroduction)obj).gangName;
    // gangName is dropped when null or empty. An empty name therefore leaves the receiving
    // instance's gangName as it was rather than setting it to an empty string.
    if (gangName == null) {}
    else if (gangName == "") {}
    else
    {
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(gangName, writer);
    }
    int maxMembers = ((global::PBMessage.GM_GangIntroduction)obj).maxMembers;
    if (maxMembers != default(int))
    {
      ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(maxMembers, writer);
    }
    int gangRank = ((global::PBMessage.GM_GangIntroduction)obj).gangRank;
    if (gangRank != default(int))
    {
      ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(gangRank, writer);
    }
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangIntroduction)obj, writer);
  }
  /// <summary>
  /// Reads GM_GangIntroduction and sets only the members whose fields appear. Absent fields,
  /// including those the writer skipped for being zero or empty, keep the instance's existing
  /// values.
  /// </summary>
  private static object ReadGM_GangIntroduction(object obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangIntroduction)obj).gangLevel = reader.ReadInt32();
        continue;
      }
      else if (num == 2)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangIntroduction)obj).gangMembers = reader.ReadInt32();
        continue;
      }
      else if (num == 3)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangIntroduction message = (global::PBMessage.GM_GangIntroduction)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.gangLeader = text;
        } else {
        }
        continue;
      }
      else if (num == 4)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangIntroduction message = (global::PBMessage.GM_GangIntroduction)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.gangNotice = text;
        } else {
        }
        continue;
      }
      else if (num == 5)
      {
        // A null string keeps the prior gangName, while an empty string that does arrive is stored
        // as empty.
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangIntroduction message = (global::PBMessage.GM_GangIntroduction)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.gangName = text;
        } else {
        }
        continue;
      }
      else if (num == 6)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangIntroduction)obj).maxMembers = reader.ReadInt32();
        continue;
      }
      else if (num == 7)
      {
        if (obj == null) {
          global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangIntroduction)obj).gangRank = reader.ReadInt32();
        continue;
      }
      // Other field numbers go to extension data.
      if (obj == null) {
        global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangIntroduction)obj);
    }
    // Returns a new instance when the message has no fields.
    if (obj == null) {
      global::PBMessage.GM_GangIntroduction created = new global::PBMessage.GM_GangIntroduction();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangInvite: roleId, gangGmid and operId always, roleName and operName only when
  /// neither null nor empty, and flag only when it is nonzero.
  /// </summary>
  private static void WriteGM_GangInvite(object obj, ProtoWriter writer) {
    if (obj.GetType() != typeof(global::PBMessage.GM_GangInvite))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangInvite), obj.GetType());
    int roleId = ((global::PBMessage.GM_GangInvite)obj).roleId;
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(roleId, writer);
    string roleName = ((global::PBMessage.GM_GangInvite)obj).roleName;
    // Empty and null roleName are both omitted, so the two look the same on the wire.
    if (roleName == null) {}
    else if (roleName == "") {}
    else
    {
      ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(roleName, writer);
    }
    // gangGmid is a long and uses WriteInt64, which the reader matches with ReadInt64.
    long gangGmid = ((global::PBMessage.GM_GangInvite)obj).gangGmid;
    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt64(gangGmid, writer);
    int operId = ((global::PBMessage.GM_GangInvite)obj).operId;
    ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(operId, writer);
    string operName = ((global::PBMessage.GM_GangInvite)obj).operName;
    if (operName == null) {}
    else if (operName == "") {}
    else
    {
      ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
      ProtoWriter.WriteString(operName, writer);
    }
    // flag is skipped at 0, so a receiver sees field 6 only for nonzero values.
    int flag = ((global::PBMessage.GM_GangInvite)obj).flag;
    if (flag != default(int))
    {
      ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
      ProtoWriter.WriteInt32(flag, writer);
    }
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInvite)obj, writer);
  }
  /// <summary>
  /// Reads GM_GangInvite into obj or a new instance and returns it. Each field number maps to one
  /// member, and duplicates overwrite.
  /// </summary>
  private static object ReadGM_GangInvite(object obj, ProtoReader reader) {
    int num;
    while ((num = reader.ReadFieldHeader()) > 0)
    {
      if (num == 1)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInvite)obj).roleId = reader.ReadInt32();
        continue;
      }
      else if (num == 2)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangInvite message = (global::PBMessage.GM_GangInvite)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.roleName = text;
        } else {
        }
        continue;
      }
      else if (num == 3)
      {
        // Field 3 is read as 64-bit to match gangGmid.
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInvite)obj).gangGmid = reader.ReadInt64();
        continue;
      }
      else if (num == 4)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInvite)obj).operId = reader.ReadInt32();
        continue;
      }
      else if (num == 5)
      {
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        global::PBMessage.GM_GangInvite message = (global::PBMessage.GM_GangInvite)obj;
        string text = reader.ReadString();
        if (text != null) {
          message.operName = text;
        } else {
        }
        continue;
      }
      else if (num == 6)
      {
        // The writer above never sends a flag of 0, so when field 6 is absent flag keeps its
        // existing value.
        if (obj == null) {
          global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
          ProtoReader.NoteObject(created, reader);
          obj = created;
        }
        ((global::PBMessage.GM_GangInvite)obj).flag = reader.ReadInt32();
        continue;
      }
      // Unknown field numbers are kept as extension data.
      if (obj == null) {
        global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
        ProtoReader.NoteObject(created, reader);
        obj = created;
      }
      reader.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangInvite)obj);
    }
    // An empty message yields a new instance.
    if (obj == null) {
      global::PBMessage.GM_GangInvite created = new global::PBMessage.GM_GangInvite();
      ProtoReader.NoteObject(created, reader);
      obj = created;
    }
    return obj;
  }
  /// <summary>
  /// Writes GM_GangItem's three integers as fields 1 to 3, each one even when zero, then any stored
  /// extension data.
  /// </summary>
  private static void WriteGM_GangItem(object obj, ProtoWriter writer) {
    // The exact-type check matches the other writers, so subclasses are rejected too.
    if (obj.GetType() != typeof(global::PBMessage.GM_GangItem))
      TypeModel.ThrowUnexpectedSubtype(typeof(global::PBMessage.GM_GangItem), obj.GetType());
    int itemId = ((global::PBMessage.GM_GangItem)obj).itemId;
    ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(itemId, writer);
    int price = ((global::PBMessage.GM_GangItem)obj).price;
    ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(price, writer);
    int lvRequest = ((global::PBMessage.GM_GangItem)obj).lvRequest;
    ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
    ProtoWriter.WriteInt32(lvRequest, writer);
    ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(global::PBMessage.GM_GangItem)obj, writer);
  }
}
#pragma warning restore 1591, 0612, 3021, 8981
