/*
 * Reads and writes a set of PBMessage GM_ message types in the protocol buffer wire format, using
 * protobuf-net's ProtoReader and ProtoWriter inside the PBMessageSerializer type model. Each Read
 * method loops over field headers until the reader reports the end of the current message. It
 * creates its target the first time it needs one and registers it with NoteObject, assigns each
 * known field number, and stores unknown ones as extension data. Each Write method first rejects
 * any object that is not exactly its type, then writes fields in field-number order and ends with
 * the extension data. Nested messages (mail items, module fight values) are framed with
 * StartSubItem/EndSubItem around a call to the matching per-type Read or Write method.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
		
    /// <summary>
    /// Builds a GM_Mail from the reader, or fills the one passed in, and returns it as object. Mail
    /// items under field 8 are decoded by handing each length-delimited sub-message to
    /// ReadGM_MailItem.
    /// </summary>
    private static object ReadGM_Mail(object obj, ProtoReader reader) {
      int field;
      // ReadFieldHeader returns 0 at the end of the stream or at the end of the enclosing
      // sub-item, so the same loop works for a top-level message and for a nested one.
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          // Every case repeats this null check, so whichever field arrives first creates the
          // object. NoteObject registers the new instance with the reader before any of its fields
          // are read.
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).roleId=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          var nameTarget=(PBMessage.GM_Mail)obj;
          var nameValue=reader.ReadString();
          // A null from ReadString leaves the field at its current value instead of overwriting
          // it; the same guard is repeated for subject, word and time.
          if(nameValue!=null){nameTarget.name=nameValue;}
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          var subjectTarget=(PBMessage.GM_Mail)obj;
          var subjectValue=reader.ReadString();
          if(subjectValue!=null){subjectTarget.subject=subjectValue;}
          break;
        case 4:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          var wordTarget=(PBMessage.GM_Mail)obj;
          var wordValue=reader.ReadString();
          if(wordValue!=null){wordTarget.word=wordValue;}
          break;
        case 5:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          var timeTarget=(PBMessage.GM_Mail)obj;
          var timeValue=reader.ReadString();
          if(timeValue!=null){timeTarget.time=timeValue;}
          break;
        case 6:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).state=reader.ReadUInt32();
          break;
        case 7:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).type=reader.ReadUInt32();
          break;
        case 8:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          // The list is taken from the existing items field and is only created locally when that
          // field is null.
          List<PBMessage.GM_MailItem> itemList=(((PBMessage.GM_Mail)(object)(PBMessage.GM_Mail)obj)).items;
          if(itemList==null)
          {
            itemList=new List<PBMessage.GM_MailItem>();
          }
          // FieldNumber is the number of the header just consumed, which is 8 here. It is saved so
          // the loop below can recognise further entries for the same field.
          int itemField = ((ProtoReader)(object)reader).FieldNumber;
          // The header for the first element has already been read by the outer loop, so a
          // do-while decodes that element without reading another header. TryReadFieldHeader
          // consumes the next header only if it is also field 8. Three back-to-back field-8
          // entries are therefore read in one pass, and a field-8 entry that arrives later
          // re-enters this case.
          do
          {
            System.Collections.Generic.List<PBMessage.GM_MailItem> items=itemList;
            // The token marks the bounds of one length-prefixed sub-message, so ReadGM_MailItem's
            // header loop stops at that boundary rather than running into the parent's fields.
            var token=ProtoReader.StartSubItem(reader);
            // Passing null makes ReadGM_MailItem create a fresh GM_MailItem for each entry rather
            // than reusing one.
            var mailItem=(PBMessage.GM_MailItem)ReadGM_MailItem(null,reader);
            // EndSubItem must receive the token from the matching StartSubItem; it moves the
            // reader past the sub-message so the parent loop resumes at the next header.
            ProtoReader.EndSubItem(token,reader);
            items.Add(mailItem);
          }while(reader.TryReadFieldHeader(itemField));
          break;
        // There is no case 9, so a field 9 on the wire falls to the default branch like any other
        // unknown number.
        case 10:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).gmid=reader.ReadUInt64();
          break;
        case 11:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).petGmid=reader.ReadUInt64();
          break;
        case 12:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).leftTime=reader.ReadInt32();
          break;
        case 13:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mail)obj)).keepTime=reader.ReadInt32();
          break;
        // Unknown field numbers are not skipped outright. They are kept on the object as extension
        // data, so a Write method that calls ProtoWriter.AppendExtensionData can emit them again.
        default:
          if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_Mail)obj));
          break;
        }
      }
      // A message with zero fields never enters the switch, so this final check guarantees a
      // non-null instance is returned even for empty input.
      if(obj==null){var created=new PBMessage.GM_Mail();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes one mail item. It is called by ReadGM_Mail with null inside a sub-item, so it
    /// normally creates the instance itself. Field 2 has no case and is kept as extension data.
    /// </summary>
    private static object ReadGM_MailItem(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailItem)obj)).gmid=reader.ReadInt64();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailItem)obj)).typeId=reader.ReadInt32();
          break;
        case 4:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailItem)obj)).num=reader.ReadInt32();
          break;
        case 5:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailItem)obj)).indate=reader.ReadInt32();
          break;
        case 6:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailItem)obj)).seal=reader.ReadInt32();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MailItem)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MailItem();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes a mail operation with three fields. gmid and itemGmid are signed 64-bit, and roleId
    /// is signed 32-bit.
    /// </summary>
    private static object ReadGM_MailOperate(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MailOperate();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailOperate)obj)).roleId=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_MailOperate();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailOperate)obj)).gmid=reader.ReadInt64();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_MailOperate();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MailOperate)obj)).itemGmid=reader.ReadInt64();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MailOperate();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MailOperate)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MailOperate();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes march info: three signed 32-bit fields numbered 1 to 3, with every other number kept
    /// as extension data.
    /// </summary>
    private static object ReadGM_MarchInfo(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MarchInfo();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MarchInfo)obj)).round=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_MarchInfo();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MarchInfo)obj)).weekstart=reader.ReadInt32();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_MarchInfo();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MarchInfo)obj)).starttime=reader.ReadInt32();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MarchInfo();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MarchInfo)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MarchInfo();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes a single unsigned 32-bit roleID under field 1; WriteGM_MasterChange writes it back
    /// with the matching WriteUInt32.
    /// </summary>
    private static object ReadGM_MasterChange(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MasterChange();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MasterChange)obj)).roleID=reader.ReadUInt32();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MasterChange();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MasterChange)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MasterChange();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// isSelf is read as a plain Int32 rather than a boolean, so any integer value is accepted and
    /// stored as is.
    /// </summary>
    private static object ReadGM_Mine(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mine)obj)).mineId=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mine)obj)).isSelf=reader.ReadInt32();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mine)obj)).posX=reader.ReadInt32();
          break;
        case 4:
          if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_Mine)obj)).posY=reader.ReadInt32();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_Mine)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_Mine();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// mineId is read as a 64-bit value here, while GM_Mine and GM_MiningRequest read their mineId
    /// as 32-bit.
    /// </summary>
    private static object ReadGM_MineDisapear(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MineDisapear();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MineDisapear)obj)).mineId=reader.ReadInt64();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MineDisapear();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MineDisapear)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MineDisapear();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes a mining request: role and mine ids as Int32 and pickaxeId as Int64.
    /// </summary>
    private static object ReadGM_MiningRequest(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_MiningRequest();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MiningRequest)obj)).roleId=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_MiningRequest();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MiningRequest)obj)).mineId=reader.ReadInt32();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_MiningRequest();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_MiningRequest)obj)).pickaxeId=reader.ReadInt64();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_MiningRequest();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_MiningRequest)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_MiningRequest();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Decodes one module fight value entry. WriteGM_ModuleFightValueResult writes these entries as
    /// length-delimited elements of its list.
    /// </summary>
    private static object ReadGM_ModuleFightValue(object obj, ProtoReader reader) {
      int field;
      while((field=reader.ReadFieldHeader())>0){
        switch(field)
        {
        case 1:
          if(obj==null){var created=new PBMessage.GM_ModuleFightValue();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_ModuleFightValue)obj)).id=reader.ReadInt32();
          break;
        case 2:
          if(obj==null){var created=new PBMessage.GM_ModuleFightValue();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_ModuleFightValue)obj)).fightvalue=reader.ReadInt32();
          break;
        case 3:
          if(obj==null){var created=new PBMessage.GM_ModuleFightValue();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          (((PBMessage.GM_ModuleFightValue)obj)).fullvalue=reader.ReadInt32();
          break;
        default:
          if(obj==null){var created=new PBMessage.GM_ModuleFightValue();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
          reader.AppendExtensionData(((PBMessage.GM_ModuleFightValue)obj));
          break;
        }
      }
      if(obj==null){var created=new PBMessage.GM_ModuleFightValue();ProtoReader.NoteObject((object)created,reader);obj=(object)created;}
      return obj;
    }

    /// <summary>
    /// Writes a mail item. The exact-type check makes a derived type throw through
    /// ThrowUnexpectedSubtype rather than being written with only the base fields.
    /// </summary>
    private static void WriteGM_MailItem(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_MailItem)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MailItem), obj.GetType());
            {var value=((PBMessage.GM_MailItem)obj).gmid;
            // The field header for field 1 with a varint wire type is (1<<3)|0 = 0x08. A gmid of
            // 300 is therefore written as 08 AC 02.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value,writer);}
            {var value=((PBMessage.GM_MailItem)obj).typeId;
            // typeId and num are written even when they are zero, so they always appear on the
            // wire.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MailItem)obj).num;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MailItem)obj).indate;
            // A zero indate writes nothing, so the reader never reaches its case 5 and the field
            // keeps the value the new object was constructed with. An indate of 7 writes 28 07,
            // because (5<<3)|0 = 0x28.
            if ((int)value!=(int)(int)0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            }
            {var value=((PBMessage.GM_MailItem)obj).seal;
            // seal follows the same zero-skip rule, with header byte (6<<3)|0 = 0x30.
            if ((int)value!=(int)(int)0) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            }
            // Extension data collected by the reader's default branch is appended after all known
            // fields.
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MailItem)obj), writer);
    }

    /// <summary>
    /// roleId and gmid are always written, while itemGmid is left out when it is zero.
    /// </summary>
    private static void WriteGM_MailOperate(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_MailOperate)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MailOperate), obj.GetType());
            {var value=((PBMessage.GM_MailOperate)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MailOperate)obj).gmid;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value,writer);}
            {var value=((PBMessage.GM_MailOperate)obj).itemGmid;
            // The cast to long matches itemGmid's 64-bit read. For example, an itemGmid of 0
            // produces no field-3 bytes at all.
            if ((long)value!=(long)(long)0) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value,writer);}
            }
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MailOperate)obj), writer);
    }

    /// <summary>
    /// All three march fields are written unconditionally, including zeros.
    /// </summary>
    private static void WriteGM_MarchInfo(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_MarchInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MarchInfo), obj.GetType());
            {var value=((PBMessage.GM_MarchInfo)obj).round;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MarchInfo)obj).weekstart;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MarchInfo)obj).starttime;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MarchInfo)obj), writer);
    }

    /// <summary>
    /// Writes roleID as an unsigned varint under field 1, matching ReadUInt32 in the reader.
    /// </summary>
    private static void WriteGM_MasterChange(object obj, ProtoWriter writer) {
      if(obj.GetType()!=typeof(PBMessage.GM_MasterChange))TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MasterChange),obj.GetType());{
      var value=((PBMessage.GM_MasterChange)obj).roleID;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteUInt32(value,writer);}
      ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MasterChange)obj), writer);

    }

    /// <summary>
    /// Writes all four mine fields unconditionally in field order 1 to 4.
    /// </summary>
    private static void WriteGM_Mine(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_Mine)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_Mine), obj.GetType());
            {var value=((PBMessage.GM_Mine)obj).mineId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_Mine)obj).isSelf;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_Mine)obj).posX;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_Mine)obj).posY;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_Mine)obj), writer);
    }

    /// <summary>
    /// mineId is written with WriteInt64 to match the 64-bit ReadInt64 in ReadGM_MineDisapear.
    /// </summary>
    private static void WriteGM_MineDisapear(object obj, ProtoWriter writer) {
      if(obj.GetType()!=typeof(PBMessage.GM_MineDisapear))TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MineDisapear),obj.GetType());{
      var value=((PBMessage.GM_MineDisapear)obj).mineId;
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt64(value,writer);}
      ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MineDisapear)obj), writer);

    }

    /// <summary>
    /// Unlike WriteGM_MailOperate's itemGmid, pickaxeId here is written even when it is zero.
    /// </summary>
    private static void WriteGM_MiningRequest(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_MiningRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_MiningRequest), obj.GetType());
            {var value=((PBMessage.GM_MiningRequest)obj).roleId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MiningRequest)obj).mineId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_MiningRequest)obj).pickaxeId;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value,writer);}
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_MiningRequest)obj), writer);
    }

    /// <summary>
    /// Called directly for a standalone entry, and by WriteGM_ModuleFightValueResult inside a
    /// sub-item for each list element; the body is the same in both cases.
    /// </summary>
    private static void WriteGM_ModuleFightValue(object obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(PBMessage.GM_ModuleFightValue)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ModuleFightValue), obj.GetType());
            {var value=((PBMessage.GM_ModuleFightValue)obj).id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_ModuleFightValue)obj).fightvalue;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            {var value=((PBMessage.GM_ModuleFightValue)obj).fullvalue;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value,writer);}
            ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ModuleFightValue)obj), writer);
    }

    /// <summary>
    /// Writes a result holding a list of module fight values, each as its own length-delimited
    /// field-1 entry.
    /// </summary>
    private static void WriteGM_ModuleFightValueResult(object obj, ProtoWriter writer) {
      if(obj.GetType()!=typeof(PBMessage.GM_ModuleFightValueResult))TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_ModuleFightValueResult),obj.GetType());{
      List<PBMessage.GM_ModuleFightValue> values=((PBMessage.GM_ModuleFightValueResult)obj).modulefightvalue;
      // A null list and an empty list both produce no field-1 bytes, so the two cases look the
      // same on the wire. Each element gets its own header rather than being packed together.
      if(values==null){}else{System.Collections.Generic.List<PBMessage.GM_ModuleFightValue>.Enumerator enumerator=values.GetEnumerator();while (enumerator.MoveNext()) {
      // WireType.String marks a length-delimited field, so the header is (1<<3)|2 = 0x0A.
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
	  // StartSubItem reserves the length prefix and EndSubItem fills it in once the element's
	  // bytes are known. For example, id=1, fightvalue=2, fullvalue=3 gives the body 08 01 10 02
	  // 18 03, six bytes, so the whole entry is 0A 06 08 01 10 02 18 03.
	  SubItemToken token=ProtoWriter.StartSubItem((object)(PBMessage.GM_ModuleFightValue)enumerator.Current, writer);
      WriteGM_ModuleFightValue((object)(PBMessage.GM_ModuleFightValue)enumerator.Current, writer);
      ProtoWriter.EndSubItem(token,writer);}}}
      // The result's own extension data comes after every list entry.
      ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_ModuleFightValueResult)obj), writer);
    }
}
