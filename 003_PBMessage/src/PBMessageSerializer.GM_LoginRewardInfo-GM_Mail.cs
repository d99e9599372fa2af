/*
 * Serializes several PBMessage message types to and from the protobuf wire format with
 * protobuf-net's ProtoWriter and ProtoReader, one hand-written routine per type and direction.
 * Write routines reject any runtime type other than the exact message class. They then emit each
 * field as a header (field number plus wire type) followed by its value, leaving out some fields
 * when they are null, empty or zero, and finish by re-emitting preserved unknown data through
 * AppendExtensionData. Read routines loop over field headers until ReadFieldHeader returns zero
 * and dispatch on the field number through nested ifs. They create and register the instance only
 * when it is first needed, and send unrecognised field numbers to AppendExtensionData so those
 * fields survive a round trip. Nested messages are written inside length-delimited sub-items:
 * GM_LoverResultPack wraps GM_LoverResult, and GM_Mail wraps GM_MailItem.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Maps field 1 to cardinfo, field 2 to packageinfo (both repeated uint32), field 3 to cardtime
    /// and field 4 to weeklogincount. A non-null obj is read into as it is, so incoming values
    /// overwrite or extend that instance; a null obj is replaced by a new GM_LoginRewardInfo the
    /// first time one is needed.
    /// </summary>
    private static object ReadGM_LoginRewardInfo(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      // ReadFieldHeader returns the field number of the next key, or 0 at the end of the message,
      // which ends the loop. For example, key byte 0x20 is field 4 with wire type Variant, so it
      // reaches the weeklogincount branch.
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (num != 3) {
              if (num != 4) {
                // Any field number other than 1 to 4 ends up here. The instance has to exist
                // before AppendExtensionData can keep the raw field on it, and that is also why
                // every other branch creates obj before touching it.
                if (obj == null)
                  global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
                // Keeps the unknown field's bytes on the object so a later write can emit them
                // again through ProtoWriter.AppendExtensionData.
                source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoginRewardInfo) obj);
              } else {
                if (obj == null)
                  global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
                ((global::PBMessage.GM_LoginRewardInfo) obj).weeklogincount = source.ReadUInt32();
              }
            } else {
              if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
              ((global::PBMessage.GM_LoginRewardInfo) obj).cardtime = source.ReadUInt32();
            }
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
            List<uint> list = ((global::PBMessage.GM_LoginRewardInfo) obj).packageinfo;
            if (list == null)
              list = new List<uint>();
            // A repeated scalar may arrive in either encoding. Wire type String means packed: one
            // length prefix followed by back-to-back varints, which HasSubValue keeps reading
            // until that length is used up. For example, key 0x12 (field 2, wire type 2), length 3
            // and bytes 03 AC 02 yield the values 3 and 300.
            if (source.WireType == global::ProtoBuf.WireType.String) {
              // StartSubItem reads the length prefix and limits the reader to those bytes.
              // EndSubItem then restores the outer limit so the main loop resumes right after the
              // packed block.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                list.Add(source.ReadUInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
            } else {
              // Unpacked form: the outer loop has already consumed the first key, so the do-while
              // reads one value before asking for another. TryReadFieldHeader consumes the next
              // key only if it carries this same field number, so a different field is left for
              // the outer ReadFieldHeader.
              int fieldNumber = source.FieldNumber;
              do
                list.Add(source.ReadUInt32());
              while (source.TryReadFieldHeader(fieldNumber));
            }
          }
        } else {
          // Field 1 is decoded the same way as field 2, with either a packed block (key 0x0A) or
          // repeated unpacked keys (0x08).
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
          List<uint> list = ((global::PBMessage.GM_LoginRewardInfo) obj).cardinfo;
          if (list == null)
            list = new List<uint>();
          if (source.WireType == global::ProtoBuf.WireType.String) {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
              list.Add(source.ReadUInt32());
            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
          } else {
            // For example, the bytes 08 03 08 AC 02 take the unpacked path: 3 is read,
            // TryReadFieldHeader(1) matches the second 08, and 300 is read. The loop stops at the
            // first key that is not field 1.
            int fieldNumber = source.FieldNumber;
            do
              list.Add(source.ReadUInt32());
            while (source.TryReadFieldHeader(fieldNumber));
          }
        }
      }
      // A message with no fields never enters the loop. This step still returns a default
      // GM_LoginRewardInfo, so a caller passing null always gets an instance back.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginRewardInfo()), source);
      return obj;
    }
    
    /// <summary>
    /// Emits sceneID as field 1 (varint), then posx and posy as fields 2 and 3 (Fixed32). All three
    /// are written even when they are zero.
    /// </summary>
    private static void WriteGM_LoginSceneReturn(object obj, global::ProtoBuf.ProtoWriter dest) {
      // The check compares exact types, so an instance of a derived class throws here rather than
      // being written with only the base fields.
      if (obj.GetType() != typeof (global::PBMessage.GM_LoginSceneReturn))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoginSceneReturn), ((object) obj).GetType());
      int sceneID = ((global::PBMessage.GM_LoginSceneReturn) obj).sceneID;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(sceneID, dest);
      float posx = ((global::PBMessage.GM_LoginSceneReturn) obj).posx;
      // Fixed32 stores a float as exactly 4 bytes after the key. Here the key is 0x15 (2 << 3 |
      // 5); for posy it is 0x1D (3 << 3 | 5).
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(posx, dest);
      float posy = ((global::PBMessage.GM_LoginSceneReturn) obj).posy;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(posy, dest);
      // Unknown fields captured by ReadGM_LoginSceneReturn go out after the known ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoginSceneReturn) obj, dest);
    }
    /// <summary>
    /// Fields 1, 2 and 3 fill sceneID, posx and posy. If a field number repeats, each assignment
    /// replaces the previous one, so the last occurrence in the stream wins.
    /// </summary>
    private static object ReadGM_LoginSceneReturn(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (num != 3) {
              if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginSceneReturn()), source);
              // An unrecognised field number is kept as extension data instead of being skipped,
              // so WriteGM_LoginSceneReturn can emit it again.
              source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoginSceneReturn) obj);
            } else {
              if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginSceneReturn()), source);
              ((global::PBMessage.GM_LoginSceneReturn) obj).posy = source.ReadSingle();
            }
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginSceneReturn()), source);
            ((global::PBMessage.GM_LoginSceneReturn) obj).posx = source.ReadSingle();
          }
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginSceneReturn()), source);
          ((global::PBMessage.GM_LoginSceneReturn) obj).sceneID = source.ReadInt32();
        }
      }
      // An empty payload still produces a GM_LoginSceneReturn with default field values.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoginSceneReturn()), source);
      return obj;
    }


    /// <summary>
    /// Writes type and last as varint fields 1 and 2, always, even when they are zero. A negative
    /// int32 encoded this way takes 10 bytes on the wire.
    /// </summary>
    private static void WriteGM_LoverBuyLast(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_LoverBuyLast))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoverBuyLast), ((object) obj).GetType());
      int type = ((global::PBMessage.GM_LoverBuyLast) obj).type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
      int last = ((global::PBMessage.GM_LoverBuyLast) obj).last;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(last, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverBuyLast) obj, dest);
    }
    /// <summary>
    /// Reads type (field 1) and last (field 2). Every other field number becomes extension data on
    /// the instance.
    /// </summary>
    private static object ReadGM_LoverBuyLast(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverBuyLast()), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverBuyLast) obj);
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverBuyLast()), source);
            ((global::PBMessage.GM_LoverBuyLast) obj).last = source.ReadInt32();
          }
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverBuyLast()), source);
          ((global::PBMessage.GM_LoverBuyLast) obj).type = source.ReadInt32();
        }
      }
      // A null obj with no fields in the stream still yields a fresh GM_LoverBuyLast.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverBuyLast()), source);
      return obj;
    }

    /// <summary>
    /// The only known field is type, written as varint field 1 (key 0x08), followed by any
    /// preserved extension data.
    /// </summary>
    private static void WriteGM_LoverRelive_Request(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_LoverRelive_Request))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoverRelive_Request), ((object) obj).GetType());
      int type = ((global::PBMessage.GM_LoverRelive_Request) obj).type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(type, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverRelive_Request) obj, dest);
    }
    /// <summary>
    /// Field 1 sets type. Any other field is stored through AppendExtensionData.
    /// </summary>
    private static object ReadGM_LoverRelive_Request(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Request()), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverRelive_Request) obj);
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Request()), source);
          ((global::PBMessage.GM_LoverRelive_Request) obj).type = source.ReadInt32();
        }
      }
      // Returns a default instance when the stream carried no fields.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Request()), source);
      return obj;
    }

    /// <summary>
    /// Writes result as varint field 1 unconditionally, so a result of 0 still costs the two bytes
    /// 08 00.
    /// </summary>
    private static void WriteGM_LoverRelive_Return(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_LoverRelive_Return))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoverRelive_Return), ((object) obj).GetType());
      int result = ((global::PBMessage.GM_LoverRelive_Return) obj).result;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverRelive_Return) obj, dest);
    }
        
    /// <summary>
    /// Field 1 sets result. Other field numbers are kept as extension data.
    /// </summary>
    private static object ReadGM_LoverRelive_Return(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Return()), source);
          source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverRelive_Return) obj);
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Return()), source);
          ((global::PBMessage.GM_LoverRelive_Return) obj).result = source.ReadInt32();
        }
      }
      // Ensures a GM_LoverResult_Return-style default instance is returned even for an empty
      // message.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverRelive_Return()), source);
      return obj;
    }

    /// <summary>
    /// Writes seven fields in number order. All integer fields are always written, and the two
    /// strings follow different rules.
    /// </summary>
    private static void WriteGM_LoverResult(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_LoverResult))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoverResult), ((object) obj).GetType());
      int level = ((global::PBMessage.GM_LoverResult) obj).level;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
      string name = ((global::PBMessage.GM_LoverResult) obj).name;
      // name is written whenever it is non-null, so an empty name still goes out as key 0x12 with
      // length 0.
      if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
      }
      int proffesion = ((global::PBMessage.GM_LoverResult) obj).proffesion;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(proffesion, dest);
      string gang = ((global::PBMessage.GM_LoverResult) obj).gang;
      // gang, by contrast, is left out when it is null or empty, so a reader sees no field 4 and
      // keeps whatever gang value its instance already holds.
      if (gang != null && gang != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(gang, dest);
      }
      int killed = ((global::PBMessage.GM_LoverResult) obj).killed;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(killed, dest);
      int died = ((global::PBMessage.GM_LoverResult) obj).died;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(died, dest);
      int id = ((global::PBMessage.GM_LoverResult) obj).id;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
      // Extension data collected by ReadGM_LoverResult is written after field 7.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverResult) obj, dest);
    }
        
    /// <summary>
    /// Decodes fields 1 to 7 into level, name, proffesion, gang, killed, died and id. The nested-if
    /// chain falls through to extension data for any other number.
    /// </summary>
    private static object ReadGM_LoverResult(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (num != 3) {
              if (num != 4) {
                if (num != 5) {
                  if (num != 6) {
                    if (num != 7) {
                      if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
                      source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverResult) obj);
                    } else {
                      if (obj == null)
                        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
                      ((global::PBMessage.GM_LoverResult) obj).id = source.ReadInt32();
                    }
                  } else {
                    if (obj == null)
                      global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
                    ((global::PBMessage.GM_LoverResult) obj).died = source.ReadInt32();
                  }
                } else {
                  if (obj == null)
                    global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
                  ((global::PBMessage.GM_LoverResult) obj).killed = source.ReadInt32();
                }
              } else {
                if (obj == null)
                  global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
                // The branch keeps the cast instance in a local so the string can be checked
                // before it is assigned.
                PBMessage.GM_LoverResult message = (global::PBMessage.GM_LoverResult) obj;
                string value = source.ReadString();
                // A null result from ReadString leaves the existing gang untouched instead of
                // clearing it.
                if (value != null)
                  message.gang = value;
              }
            } else {
              if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
              ((global::PBMessage.GM_LoverResult) obj).proffesion = source.ReadInt32();
            }
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
            global::PBMessage.GM_LoverResult message = (global::PBMessage.GM_LoverResult) obj;
            string value = source.ReadString();
            // Same rule as gang: name changes only when a non-null string was read.
            if (value != null)
              message.name = value;
          }
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
          ((global::PBMessage.GM_LoverResult) obj).level = source.ReadInt32();
        }
      }
      // An empty message still returns a new GM_LoverResult when obj was null.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResult()), source);
      return obj;
    }
        
    /// <summary>
    /// count is always written as field 1. Each element of result becomes its own field-2 record, a
    /// null list writes nothing, and objectid and objectcount are left out when they are zero.
    /// </summary>
    private static void WriteGM_LoverResultPack(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_LoverResultPack))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_LoverResultPack), ((object) obj).GetType());
      int count = ((global::PBMessage.GM_LoverResultPack) obj).count;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(count, dest);
      List<global::PBMessage.GM_LoverResult> result = ((global::PBMessage.GM_LoverResultPack) obj).result;
      if (result != null) {
        foreach (PBMessage.GM_LoverResult current in result) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
          // StartSubItem reserves the length prefix for this element. EndSubItem fills it in once
          // WriteGM_LoverResult has finished, so the prefix covers exactly the nested bytes.
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          WriteGM_LoverResult(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      int objectid = ((global::PBMessage.GM_LoverResultPack) obj).objectid;
      // A zero objectid is not written, so a reader decoding into a new instance ends up with the
      // type's default for that field.
      if (objectid != 0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(objectid, dest);
      }
      int objectcount = ((global::PBMessage.GM_LoverResultPack) obj).objectcount;
      if (objectcount != 0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(objectcount, dest);
      }
      // Preserved unknown fields are appended after field 4.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverResultPack) obj, dest);
    }
        
    /// <summary>
    /// Fields 1, 3 and 4 are plain int32 values. Field 2 is a run of nested GM_LoverResult
    /// messages, and anything else becomes extension data.
    /// </summary>
    private static object ReadGM_LoverResultPack(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (num != 3) {
              if (num != 4) {
                if (obj == null)
                  global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
                source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_LoverResultPack) obj);
              } else {
                if (obj == null)
                  global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
                ((global::PBMessage.GM_LoverResultPack) obj).objectcount = source.ReadInt32();
              }
            } else {
              if (obj == null)
                global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
              ((global::PBMessage.GM_LoverResultPack) obj).objectid = source.ReadInt32();
            }
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
            List<global::PBMessage.GM_LoverResult> list = ((global::PBMessage.GM_LoverResultPack) obj).result;
            if (list == null)
              list = new List<global::PBMessage.GM_LoverResult>();
            // Each element is a separate length-delimited field-2 record. The do-while reads one
            // element, then uses TryReadFieldHeader(2) to keep going while the next key is also
            // field 2.
            int fieldNumber = source.FieldNumber;
            do {
              List<global::PBMessage.GM_LoverResult> target = list;
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
              // Passing null makes ReadGM_LoverResult create a new GM_LoverResult for every
              // element instead of merging all elements into one object.
              object item = ReadGM_LoverResult((object)null, source);
              // EndSubItem restores the outer message's limit, so reading continues after this
              // element's bytes.
              global::ProtoBuf.ProtoReader.EndSubItem(token, source);
              target.Add((global::PBMessage.GM_LoverResult) item);
            }
            while (source.TryReadFieldHeader(fieldNumber));
          }
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
          ((global::PBMessage.GM_LoverResultPack) obj).count = source.ReadInt32();
        }
      }
      // Returns a default GM_LoverResultPack when the stream held no fields.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_LoverResultPack()), source);
      return obj;
    }

    
    /// <summary>
    /// Writes curfloor and nowpiece as varint fields 1 and 2 every time, then any extension data.
    /// </summary>
    private static void WriteGM_MagicTowerInfo(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_MagicTowerInfo))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_MagicTowerInfo), ((object) obj).GetType());
      int curfloor = ((global::PBMessage.GM_MagicTowerInfo) obj).curfloor;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(curfloor, dest);
      int nowpiece = ((global::PBMessage.GM_MagicTowerInfo) obj).nowpiece;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(nowpiece, dest);
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_MagicTowerInfo) obj, dest);
    }
        
    /// <summary>
    /// Field 1 sets curfloor and field 2 sets nowpiece. Other field numbers are kept as extension
    /// data.
    /// </summary>
    private static object ReadGM_MagicTowerInfo(object obj, global::ProtoBuf.ProtoReader source) {
      int num;
      while ((num = source.ReadFieldHeader()) > 0) {
        if (num != 1) {
          if (num != 2) {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_MagicTowerInfo()), source);
            source.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_MagicTowerInfo) obj);
          } else {
            if (obj == null)
              global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_MagicTowerInfo()), source);
            ((global::PBMessage.GM_MagicTowerInfo) obj).nowpiece = source.ReadInt32();
          }
        } else {
          if (obj == null)
            global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_MagicTowerInfo()), source);
          ((global::PBMessage.GM_MagicTowerInfo) obj).curfloor = source.ReadInt32();
        }
      }
      // An empty message still produces a GM_MagicTowerInfo when obj was null.
      if (obj == null)
        global::ProtoBuf.ProtoReader.NoteObject((object) (obj = (object) new global::PBMessage.GM_MagicTowerInfo()), source);
      return obj;
    }

    
    /// <summary>
    /// Field numbers run 1 to 8 and then 10 to 13, with nothing written as field 9. Every key here
    /// is at most 13 &lt;&lt; 3 | 2, so each fits in a single byte.
    /// </summary>
    private static void WriteGM_Mail(object obj, global::ProtoBuf.ProtoWriter dest) {
      if (obj.GetType() != typeof (global::PBMessage.GM_Mail))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::PBMessage.GM_Mail), ((object) obj).GetType());
      int roleId = ((global::PBMessage.GM_Mail) obj).roleId;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(roleId, dest);
      string name = ((global::PBMessage.GM_Mail) obj).name;
      // name, subject and word are written whenever they are non-null, including when they are
      // empty.
      if (name != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(name, dest);
      }
      string subject = ((global::PBMessage.GM_Mail) obj).subject;
      if (subject != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(subject, dest);
      }
      string word = ((global::PBMessage.GM_Mail) obj).word;
      if (word != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(word, dest);
      }
      string time = ((global::PBMessage.GM_Mail) obj).time;
      // time alone among the strings is also left out when empty.
      if (time != null && time != "") {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(time, dest);
      }
      uint state = ((global::PBMessage.GM_Mail) obj).state;
      // state is left out at 0, while roleId before it and type after it are written even when
      // zero.
      if (state != 0U) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt32(state, dest);
      }
      uint type = ((global::PBMessage.GM_Mail) obj).type;
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteUInt32(type, dest);
      List<global::PBMessage.GM_MailItem> items = ((global::PBMessage.GM_Mail) obj).items;
      if (items != null) {
        // Each item is its own field-8 record (key 0x42), with its bytes produced by
        // WriteGM_MailItem inside a length-prefixed sub-item.
        foreach (PBMessage.GM_MailItem current in items) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) current, dest);
          WriteGM_MailItem(current, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      // gmid and petGmid are unsigned 64-bit varints, written only when non-zero. A value at or
      // above 2^63 takes 10 bytes.
      ulong gmid = ((global::PBMessage.GM_Mail) obj).gmid;
      if (gmid != 0UL) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(gmid, dest);
      }
      ulong petGmid = ((global::PBMessage.GM_Mail) obj).petGmid;
      if (petGmid != 0UL) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteUInt64(petGmid, dest);
      }
      int leftTime = ((global::PBMessage.GM_Mail) obj).leftTime;
      // leftTime and keepTime follow the same zero-means-absent rule as objectid and objectcount
      // above.
      if (leftTime != 0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(leftTime, dest);
      }
      int keepTime = ((global::PBMessage.GM_Mail) obj).keepTime;
      if (keepTime != 0) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(keepTime, dest);
      }
      // Extension data held on the GM_Mail instance is appended last.
      global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) (global::PBMessage.GM_Mail) obj, dest);
    }
}
