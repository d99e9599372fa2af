/*
 * Converts nine message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, using one static Write and one static Read method per type inside a
 * partial TypeModel class. Each Write method checks the object's exact type and emits its fields
 * in ascending field-number order, each with a header. Nested messages are written inside sub-item
 * tokens, and each Write method finishes by appending any extension data kept from an earlier
 * read. Each Read method loops over field headers until the reader reports none left, creating and
 * registering the target instance the first time it is needed. It fills fields by number and
 * routes unknown numbers into extension data, so they are written again later. Nested messages go
 * through the WriteGM_RankInfo/ReadGM_RankInfo and WriteGM_ExReinforceInfo/ReadGM_ExReinforceInfo
 * pairs.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;

public sealed partial class PBMessageSerializer : TypeModel {
	/// <summary>
	/// Field 1 is written unconditionally, so a zero rank type still produces a header and a value;
	/// fields 2 and 3 appear only when present. With m_RankType = 5 and the other two members null,
	/// the body is just 08 05 (header 1&lt;&lt;3|0 = 0x08, then varint 5) plus any extension data.
	/// </summary>
	static void WriteGM_RankListReturn(object obj, ProtoWriter writer) {
	  // ReferenceEquals compares the runtime Type with this exact type, so an instance of a
	  // subclass is rejected by ThrowUnexpectedSubtype instead of being written with only this
	  // type's fields.
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_RankListReturn))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_RankListReturn), obj.GetType());
    int rankType = ((GM_RankListReturn)obj).m_RankType;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(rankType, writer);
    GM_RankInfo selfInfo = ((GM_RankListReturn)obj).m_SelfInfo;
    // The do/while(false) block lets break skip the field; a null m_SelfInfo writes nothing, so a
    // reader sees field 2 as absent.
    do {
      if(selfInfo==null) break;
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      // StartSubItem and EndSubItem frame the nested message as a length-delimited value (header
      // 0x12 for field 2). The nested write must happen between them, and the token returned here
      // is what closes that frame.
      SubItemToken token = ProtoWriter.StartSubItem(selfInfo, writer);
      WriteGM_RankInfo(selfInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    } while(false);
    List<GM_RankInfo> rankInfos = ((GM_RankListReturn)obj).m_RankInfo;
    do {
      if(rankInfos==null) break;
      List<GM_RankInfo> list = rankInfos;
      // Each element gets its own field-3 header (0x1A) and length prefix, so the list goes out as
      // repeated, non-packed entries in list order; an empty list writes nothing, just like a null
      // one.
      foreach (GM_RankInfo item in list) {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(item, writer);
        WriteGM_RankInfo(item, writer);
        ProtoWriter.EndSubItem(token, writer);
      }
    } while(false);
    // Extension data is written last, so unknown fields captured by ReadGM_RankListReturn follow
    // the known ones and pass through unchanged.
    ProtoWriter.AppendExtensionData((IExtensible)(GM_RankListReturn)obj, writer);
	}
	/// <summary>
	/// Reads one message into obj, or into a new instance when obj is null, and always returns a
	/// non-null object. The loop stops when ReadFieldHeader returns 0, which marks the end of the
	/// input or of the current sub-item. Fields may arrive in any order, and a repeated scalar
	/// field overwrites the earlier value.
	/// </summary>
	static object ReadGM_RankListReturn(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        // The instance is created lazily and registered with NoteObject before it is filled. Every
        // case repeats this because any field number may be the first one seen.
        if(obj==null) { GM_RankListReturn created = new GM_RankListReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_RankListReturn)obj).m_RankType = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_RankListReturn created = new GM_RankListReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        // The existing m_SelfInfo is handed to ReadGM_RankInfo, so a second field-2 entry is read
        // into the same nested object instead of a fresh one.
        GM_RankListReturn message = (GM_RankListReturn)obj; GM_RankInfo selfInfo = (message).m_SelfInfo;
        SubItemToken selfToken = ProtoReader.StartSubItem(reader);
        selfInfo = (GM_RankInfo)ReadGM_RankInfo(selfInfo, reader);
        ProtoReader.EndSubItem(selfToken, reader);
        // Only a non-null result replaces m_SelfInfo.
        if(selfInfo!=null) message.m_SelfInfo = selfInfo;
        break;
      case 3:
        if(obj==null) { GM_RankListReturn created = new GM_RankListReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        List<GM_RankInfo> rankInfos = ((GM_RankListReturn)obj).m_RankInfo;
        // Reuses the list already on the message when there is one; otherwise a new list is
        // started for this run of entries.
        if(rankInfos == null) rankInfos = new List<GM_RankInfo>();
        // Remembers the current field number so the loop below can keep consuming adjacent entries
        // that carry the same number.
        int listField = reader.FieldNumber;
        do
        {
          List<GM_RankInfo> items = rankInfos; SubItemToken itemToken = ProtoReader.StartSubItem(reader);
          // Passing null makes each element a fresh instance, unlike field 2, which reads into the
          // existing value.
          GM_RankInfo item = (GM_RankInfo)ReadGM_RankInfo(null, reader);
          ProtoReader.EndSubItem(itemToken, reader);
          items.Add(item);
        } while(reader.TryReadFieldHeader(listField));
        break;
      default:
        if(obj==null) { GM_RankListReturn created = new GM_RankListReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        // Unknown field numbers are stored as extension data on the message instead of being
        // dropped, which lets the matching Write method emit them again.
        reader.AppendExtensionData((IExtensible)(GM_RankListReturn)obj);
        break;
    }
    // An empty body yields no headers at all, so this check still produces a registered instance
    // holding its constructor values.
    if (obj == null) { GM_RankListReturn created = new GM_RankListReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// Fields 1 and 2 are always written, even when zero; field 3 is skipped for both a null and an
	/// empty string.
	/// </summary>
	static void WriteGM_ReadAudio(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_ReadAudio))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_ReadAudio), obj.GetType());
    int aredId = ((GM_ReadAudio)obj).aredId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(aredId, writer);
    int audioGmid = ((GM_ReadAudio)obj).audioGmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(audioGmid, writer);
    string ip = ((GM_ReadAudio)obj).IP;
    do
    {
      if(ip==null) break;
      // An empty IP is treated like a missing one, so a reader of this output leaves IP untouched
      // instead of setting it to an empty string.
      if (ip=="") break;
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(ip, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_ReadAudio)obj, writer);
	}
	/// <summary>
	/// Follows the same lazy-create loop as ReadGM_RankListReturn; any field absent from the input
	/// leaves that member at its constructed or existing value.
	/// </summary>
	static object ReadGM_ReadAudio(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_ReadAudio created = new GM_ReadAudio(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReadAudio)obj).aredId = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_ReadAudio created = new GM_ReadAudio(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReadAudio)obj).audioGmid = reader.ReadInt32();
        break;
      case 3:
        if(obj==null) { GM_ReadAudio created = new GM_ReadAudio(); ProtoReader.NoteObject(created, reader); obj = created; }
        GM_ReadAudio message = (GM_ReadAudio)obj; string ip = reader.ReadString();
        // Only a string actually read from field 3 replaces IP.
        if(ip!=null) message.IP = ip;
        break;
      default:
        if(obj==null) { GM_ReadAudio created = new GM_ReadAudio(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_ReadAudio)obj);
        break;
    }
    if (obj == null) { GM_ReadAudio created = new GM_ReadAudio(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// typeID is always written and count only when non-zero. For example, count 300 goes out as
	/// header 0x10 followed by the varint bytes AC 02.
	/// </summary>
	static void WriteGM_RealUse(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_RealUse))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_RealUse), obj.GetType());
    int typeID = ((GM_RealUse)obj).typeID;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(typeID, writer);
    uint count = ((GM_RealUse)obj).count;
    do
    {
      // A zero count is omitted entirely, so the reader cannot tell zero from a missing field and
      // leaves count as it was.
      if(count==0) break;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(count, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_RealUse)obj, writer);
	}
	static object ReadGM_RealUse(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_RealUse created = new GM_RealUse(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_RealUse)obj).typeID = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_RealUse created = new GM_RealUse(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_RealUse)obj).count = reader.ReadUInt32();
        break;
      default:
        if(obj==null) { GM_RealUse created = new GM_RealUse(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_RealUse)obj);
        break;
    }
    if (obj == null) { GM_RealUse created = new GM_RealUse(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// roleID is always written as an unsigned varint. name is skipped only when null, so an empty
	/// string still goes out as header 0x12 and length 0, unlike the IP handling in
	/// WriteGM_ReadAudio.
	/// </summary>
	static void WriteGM_RefuseJoinReturn(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_RefuseJoinReturn))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_RefuseJoinReturn), obj.GetType());
    uint roleID = ((GM_RefuseJoinReturn)obj).roleID;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(roleID, writer);
    string name = ((GM_RefuseJoinReturn)obj).name;
    do
    {
      if(name==null) break;
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(name, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_RefuseJoinReturn)obj, writer);
	}
	static object ReadGM_RefuseJoinReturn(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_RefuseJoinReturn created = new GM_RefuseJoinReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_RefuseJoinReturn)obj).roleID = reader.ReadUInt32();
        break;
      case 2:
        if(obj==null) { GM_RefuseJoinReturn created = new GM_RefuseJoinReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        GM_RefuseJoinReturn message = (GM_RefuseJoinReturn)obj; string name = reader.ReadString();
        // The null check keeps an existing name when the reader yields no string.
        if(name!=null) message.name = name;
        break;
      default:
        if(obj==null) { GM_RefuseJoinReturn created = new GM_RefuseJoinReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_RefuseJoinReturn)obj);
        break;
    }
    if (obj == null) { GM_RefuseJoinReturn created = new GM_RefuseJoinReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// Has a single uint field that is always written, plus extension data; a roleID of 0 still
	/// costs two bytes, 08 00.
	/// </summary>
	static void WriteGM_RefuseJoinTeam(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_RefuseJoinTeam))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_RefuseJoinTeam), obj.GetType());
    uint roleID = ((GM_RefuseJoinTeam)obj).roleID;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteUInt32(roleID, writer);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_RefuseJoinTeam)obj, writer);
	}
	static object ReadGM_RefuseJoinTeam(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_RefuseJoinTeam created = new GM_RefuseJoinTeam(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_RefuseJoinTeam)obj).roleID = reader.ReadUInt32();
        break;
      default:
        if(obj==null) { GM_RefuseJoinTeam created = new GM_RefuseJoinTeam(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_RefuseJoinTeam)obj);
        break;
    }
    if (obj == null) { GM_RefuseJoinTeam created = new GM_RefuseJoinTeam(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// gangGmid is a long sent as a 64-bit varint, and flag is left off the wire when zero. A
	/// negative roleId passed to WriteInt32 uses the sign-extended ten-byte varint form that the
	/// protobuf int32 encoding requires.
	/// </summary>
	static void WriteGM_refuseRequest(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_refuseRequest))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_refuseRequest), obj.GetType());
    int roleId = ((GM_refuseRequest)obj).roleId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(roleId, writer);
    long gangGmid = ((GM_refuseRequest)obj).gangGmid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(gangGmid, writer);
    int flag = ((GM_refuseRequest)obj).flag;
    do
    {
      // A zero flag writes nothing, so on reading, flag keeps whatever value the instance already
      // had.
      if(flag==0) break;
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      ProtoWriter.WriteInt32(flag, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_refuseRequest)obj, writer);
	}
	static object ReadGM_refuseRequest(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_refuseRequest created = new GM_refuseRequest(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_refuseRequest)obj).roleId = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_refuseRequest created = new GM_refuseRequest(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_refuseRequest)obj).gangGmid = reader.ReadInt64();
        break;
      case 3:
        if(obj==null) { GM_refuseRequest created = new GM_refuseRequest(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_refuseRequest)obj).flag = reader.ReadInt32();
        break;
      default:
        if(obj==null) { GM_refuseRequest created = new GM_refuseRequest(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_refuseRequest)obj);
        break;
    }
    if (obj == null) { GM_refuseRequest created = new GM_refuseRequest(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// Both ids are always written, so even an all-zero ticket produces four bytes: 08 00 10 00.
	/// </summary>
	static void WriteGM_ReinforceTicket(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_ReinforceTicket))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_ReinforceTicket), obj.GetType());
    long tickid = ((GM_ReinforceTicket)obj).tickid;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt64(tickid, writer);
    long equipid = ((GM_ReinforceTicket)obj).equipid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(equipid, writer);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_ReinforceTicket)obj, writer);
	}
	/// <summary>
	/// Even an empty body returns a registered instance, with both ids left at their constructed
	/// values.
	/// </summary>
	static object ReadGM_ReinforceTicket(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_ReinforceTicket created = new GM_ReinforceTicket(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicket)obj).tickid = reader.ReadInt64();
        break;
      case 2:
        if(obj==null) { GM_ReinforceTicket created = new GM_ReinforceTicket(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicket)obj).equipid = reader.ReadInt64();
        break;
      default:
        if(obj==null) { GM_ReinforceTicket created = new GM_ReinforceTicket(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_ReinforceTicket)obj);
        break;
    }
    if (obj == null) { GM_ReinforceTicket created = new GM_ReinforceTicket(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// result, tickid and equipid are always emitted, while star and reinforce are emitted only
	/// when non-zero.
	/// </summary>
	static void WriteGM_ReinforceTicketReturn(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_ReinforceTicketReturn))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_ReinforceTicketReturn), obj.GetType());
    int result = ((GM_ReinforceTicketReturn)obj).result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
    long tickid = ((GM_ReinforceTicketReturn)obj).tickid;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(tickid, writer);
    long equipid = ((GM_ReinforceTicketReturn)obj).equipid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt64(equipid, writer);
    int star = ((GM_ReinforceTicketReturn)obj).star;
    do
    {
      // When star or reinforce is zero it is omitted, and ReadGM_ReinforceTicketReturn leaves the
      // corresponding member unchanged.
      if(star==0) break;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt32(star, writer);
    } while(false);
    int reinforce = ((GM_ReinforceTicketReturn)obj).reinforce;
    do
    {
      if(reinforce==0) break;
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
      ProtoWriter.WriteInt32(reinforce, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_ReinforceTicketReturn)obj, writer);
	}
	/// <summary>
	/// Fields 1 to 5 map one-to-one onto result, tickid, equipid, star and reinforce; any other
	/// number becomes extension data.
	/// </summary>
	static object ReadGM_ReinforceTicketReturn(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicketReturn)obj).result = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicketReturn)obj).tickid = reader.ReadInt64();
        break;
      case 3:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicketReturn)obj).equipid = reader.ReadInt64();
        break;
      case 4:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicketReturn)obj).star = reader.ReadInt32();
        break;
      case 5:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTicketReturn)obj).reinforce = reader.ReadInt32();
        break;
      default:
        if(obj==null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_ReinforceTicketReturn)obj);
        break;
    }
    if (obj == null) { GM_ReinforceTicketReturn created = new GM_ReinforceTicketReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
	/// <summary>
	/// Mixes both optional styles: the two long ids are skipped when zero, the two nested
	/// GM_ExReinforceInfo values are skipped when null, and result is always written. Fields still
	/// go out strictly in number order 1 to 5, interleaving scalars and sub-messages.
	/// </summary>
	static void WriteGM_ReinforceTranfserReturn(object obj, ProtoWriter writer) {
	  if (!object.ReferenceEquals(obj.GetType(), typeof(GM_ReinforceTranfserReturn))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_ReinforceTranfserReturn), obj.GetType());
    int result = ((GM_ReinforceTranfserReturn)obj).result;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
    long targmid = ((GM_ReinforceTranfserReturn)obj).targmid;
    do
    {
      if(targmid==0) break;
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt64(targmid, writer);
    } while(false);
    GM_ExReinforceInfo target = ((GM_ReinforceTranfserReturn)obj).target;
    do
    {
      if(target==null) break;
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      // This token is passed back to EndSubItem to close the length-delimited frame around target
      // before srcgmid is written.
      SubItemToken token = ProtoWriter.StartSubItem(target, writer);
      WriteGM_ExReinforceInfo(target, writer);
      ProtoWriter.EndSubItem(token, writer);
    } while(false);
    long srcgmid = ((GM_ReinforceTranfserReturn)obj).srcgmid;
    do
    {
      if(srcgmid==0) break;
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
      ProtoWriter.WriteInt64(srcgmid, writer);
    } while(false);
    GM_ExReinforceInfo source = ((GM_ReinforceTranfserReturn)obj).source;
    do
    {
      if(source==null) break;
      ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
      // source gets its own token and frame; it is written only after target's frame has been
      // closed.
      SubItemToken token = ProtoWriter.StartSubItem(source, writer);
      WriteGM_ExReinforceInfo(source, writer);
      ProtoWriter.EndSubItem(token, writer);
    } while(false);
    ProtoWriter.AppendExtensionData((IExtensible)(GM_ReinforceTranfserReturn)obj, writer);
	}
	/// <summary>
	/// Reads the five fields; target and source are read into their existing nested instances the
	/// same way m_SelfInfo is in ReadGM_RankListReturn.
	/// </summary>
	static object ReadGM_ReinforceTranfserReturn(object obj, ProtoReader reader) { int field;
	  while ((field = reader.ReadFieldHeader()) > 0) switch (field)
    {
      case 1:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTranfserReturn)obj).result = reader.ReadInt32();
        break;
      case 2:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTranfserReturn)obj).targmid = reader.ReadInt64();
        break;
      case 3:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        // Each case uses its own local names (targetMessage, sourceMessage) because all switch
        // sections share one declaration space in C#.
        GM_ReinforceTranfserReturn targetMessage = (GM_ReinforceTranfserReturn)obj; GM_ExReinforceInfo target = (targetMessage).target;
        SubItemToken targetToken = ProtoReader.StartSubItem(reader);
        target = (GM_ExReinforceInfo)ReadGM_ExReinforceInfo(target, reader);
        ProtoReader.EndSubItem(targetToken, reader);
        // A null result from the nested read keeps the existing target.
        if(target!=null) targetMessage.target = target;
        break;
      case 4:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        ((GM_ReinforceTranfserReturn)obj).srcgmid = reader.ReadInt64();
        break;
      case 5:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        GM_ReinforceTranfserReturn sourceMessage = (GM_ReinforceTranfserReturn)obj; GM_ExReinforceInfo source = (sourceMessage).source;
        SubItemToken sourceToken = ProtoReader.StartSubItem(reader);
        source = (GM_ExReinforceInfo)ReadGM_ExReinforceInfo(source, reader);
        ProtoReader.EndSubItem(sourceToken, reader);
        // Likewise, source is replaced only by a non-null result.
        if(source!=null) sourceMessage.source = source;
        break;
      default:
        if(obj==null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
        reader.AppendExtensionData((IExtensible)(GM_ReinforceTranfserReturn)obj);
        break;
    }
    // Guarantees a non-null return even when the stream or sub-item held no fields.
    if (obj == null) { GM_ReinforceTranfserReturn created = new GM_ReinforceTranfserReturn(); ProtoReader.NoteObject(created, reader); obj = created; }
    return obj;
  }
}
