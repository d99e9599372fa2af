/*
 * Rebuilds a GM_CheckRoleInfo from a protobuf wire stream using a protobuf-net ProtoReader. One
 * static reader method loops over field headers, switches on each field number and stores the
 * decoded value in the matching public member. It creates the target instance the first time any
 * field arrives or, if none does, just before returning. Known fields are numbers 1 to 26 and 50
 * to 104. Any other number, including the gap 27 to 49, goes to the default branch, which keeps
 * its raw bytes as extension data on the instance. Most members are read as 32-bit integers, six
 * as 64-bit integers, two as floats and one as a string.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Takes either an existing instance to merge into or null to have one created, plus a reader
  /// positioned at the start of the message body, and returns the filled instance. When obj is
  /// non-null, members whose fields are absent from the stream keep their prior values. A field
  /// that appears twice keeps its last value, because every case assigns rather than accumulates. A
  /// non-null obj of any other type makes the first cast throw InvalidCastException. The result is
  /// never null: even an empty message yields a fresh instance.
  /// </summary>
  private static object ReadGM_CheckRoleInfo(object obj, global::ProtoBuf.ProtoReader source)
  {
    // Holds the number of the field whose header was just consumed; each iteration overwrites it
    // before the switch reads it.
    int fieldNumber;
    // ReadFieldHeader consumes the next tag and returns its field number, or zero at the end of
    // the current message, which ends the loop. For example, the bytes 0x08 0x05 give tag 8, which
    // is field 1 with wire type 0 (varint). The loop then enters case 1, and ReadInt32 consumes
    // 0x05.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        // Field 1 opens the first block of numbered fields. Every case follows the same three
        // steps: make sure an instance exists, cast it, then assign one member from one reader
        // call.
        case 1: {
          // The instance is built only when a field actually arrives, and NoteObject registers the
          // new object with the reader. These two lines repeat in every case because any field may
          // be the first one in the stream, and field order on the wire is not fixed.
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          // obj is typed object, so each case casts it again. The cast succeeds both for an
          // instance created just above and for any GM_CheckRoleInfo the caller passed in.
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // ReadInt32 decodes according to the wire type in the header just read. Continuing the
          // example above, the varint byte 0x05 sets id to 5.
          tmp.id = source.ReadInt32();
          break;
        }
        // Field 2 is length-delimited (wire type 2). Its tag byte is 0x12, that is (2 << 3) | 2 =
        // 18. It is followed by a varint byte count and then the UTF-8 bytes, so 0x12 0x03 plus
        // three ASCII bytes yields a three-character name.
        case 2: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          string value = source.ReadString();
          // A null result leaves any name already present on a caller-supplied instance unchanged.
          // Any non-null string replaces it.
          if (value != null)
            tmp.name = value;
          break;
        }
        case 3: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Like id, profession and the members after it are plain 32-bit reads, and each case
          // writes only its own member.
          tmp.profession = source.ReadInt32();
          break;
        }
        case 4: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.level = source.ReadInt32();
          break;
        }
        case 5: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.hpfull = source.ReadInt32();
          break;
        }
        case 6: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.hpnow = source.ReadInt32();
          break;
        }
        case 7: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.hprecovernow = source.ReadInt32();
          break;
        }
        case 8: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.mpfull = source.ReadInt32();
          break;
        }
        case 9: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.mpnow = source.ReadInt32();
          break;
        }
        case 10: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.mprecovernow = source.ReadInt32();
          break;
        }
        case 11: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.tiredvalue = source.ReadInt32();
          break;
        }
        case 12: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.honourvalue = source.ReadInt32();
          break;
        }
        case 13: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.prestige = source.ReadInt32();
          break;
        }
        case 14: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.accomplishment = source.ReadInt32();
          break;
        }
        case 15: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.fightvalue = source.ReadInt32();
          break;
        }
        case 16: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.statuelevel = source.ReadInt32();
          break;
        }
        case 17: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Fields 17, 18, 20, 21, 22 and 23 are read with ReadInt64, so values beyond the 32-bit
          // range are kept whole. Field 17's tag is (17 << 3) | 0 = 136, sent as the two varint
          // bytes 0x88 0x01.
          tmp.money = source.ReadInt64();
          break;
        }
        case 18: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.gold = source.ReadInt64();
          break;
        }
        case 19: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Field 19 sits among the 64-bit fields but is read with ReadInt32. The reader call in
          // each case has to match the member's declared type, so the calls cannot be copied
          // blindly between neighbouring cases.
          tmp.score = source.ReadInt32();
          break;
        }
        case 20: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.exp = source.ReadInt64();
          break;
        }
        case 21: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // last_login_time and system_mail_time are stored as the raw 64-bit integers received.
          // No unit conversion is applied.
          tmp.last_login_time = source.ReadInt64();
          break;
        }
        case 22: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.system_mail_time = source.ReadInt64();
          break;
        }
        case 23: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // pet is one of the 64-bit members, while pet_bag_grid in the next case is read as a
          // 32-bit integer.
          tmp.pet = source.ReadInt64();
          break;
        }
        case 24: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.pet_bag_grid = source.ReadInt32();
          break;
        }
        case 25: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.gang_rich = source.ReadInt32();
          break;
        }
        case 26: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Field 26 is the last number of the low block. Numbers 27 to 49 have no case and reach
          // the default branch at the bottom of the switch.
          tmp.totalgrade = source.ReadInt32();
          break;
        }
        // The second block begins at 50. From here on every tag needs two bytes; for field 50 the
        // tag is (50 << 3) | 0 = 400, sent as the varint 0x90 0x03.
        case 50: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.hp = source.ReadInt32();
          break;
        }
        case 51: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.mp = source.ReadInt32();
          break;
        }
        case 52: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.strength = source.ReadInt32();
          break;
        }
        case 53: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.intellect = source.ReadInt32();
          break;
        }
        case 54: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.stamina = source.ReadInt32();
          break;
        }
        case 55: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.spirit = source.ReadInt32();
          break;
        }
        case 56: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.phyattack = source.ReadInt32();
          break;
        }
        case 57: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.magattack = source.ReadInt32();
          break;
        }
        case 58: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.indattack = source.ReadInt32();
          break;
        }
        case 59: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.phydefense = source.ReadInt32();
          break;
        }
        case 60: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.magdefense = source.ReadInt32();
          break;
        }
        case 61: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.phycritical = source.ReadInt32();
          break;
        }
        case 62: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.magcritical = source.ReadInt32();
          break;
        }
        case 63: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.hit = source.ReadInt32();
          break;
        }
        case 64: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.dodge = source.ReadInt32();
          break;
        }
        case 65: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.blocking = source.ReadInt32();
          break;
        }
        case 66: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.attspeed = source.ReadInt32();
          break;
        }
        case 67: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.castspeed = source.ReadInt32();
          break;
        }
        case 68: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // copymovespeed and townmovespeed come from the separate fields 68 and 69. A message
          // carrying only one of them leaves the other at its previous or default value.
          tmp.copymovespeed = source.ReadInt32();
          break;
        }
        case 69: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.townmovespeed = source.ReadInt32();
          break;
        }
        case 70: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.magresistance = source.ReadInt32();
          break;
        }
        case 71: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Fields 71 and 72 are the only floating-point members, and ReadSingle expects a
          // fixed-width value. For field 71 with wire type 5 the tag is (71 << 3) | 5 = 573, sent
          // as 0xBD 0x04. It is followed by four little-endian bytes, for instance 00 00 C0 3F,
          // which decode to 1.5.
          tmp.hprecover = source.ReadSingle();
          break;
        }
        case 72: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.mprecover = source.ReadSingle();
          break;
        }
        case 73: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // From here the block returns to 32-bit integer reads for every remaining field up to
          // 104.
          tmp.spasticity = source.ReadInt32();
          break;
        }
        case 74: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.rigidity = source.ReadInt32();
          break;
        }
        case 75: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.icereinforce = source.ReadInt32();
          break;
        }
        case 76: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.iceresistance = source.ReadInt32();
          break;
        }
        case 77: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.firereinforce = source.ReadInt32();
          break;
        }
        case 78: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.fireresistance = source.ReadInt32();
          break;
        }
        case 79: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.lightreinforce = source.ReadInt32();
          break;
        }
        case 80: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.lightresistance = source.ReadInt32();
          break;
        }
        case 81: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.darkreinforce = source.ReadInt32();
          break;
        }
        case 82: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.darkresistance = source.ReadInt32();
          break;
        }
        case 83: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.carryweight = source.ReadInt32();
          break;
        }
        case 84: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.superrigidity = source.ReadInt32();
          break;
        }
        case 85: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // The run of resistance members from field 85 to field 101 follows the same pattern: one
          // number, one member, one ReadInt32.
          tmp.bleedresistance = source.ReadInt32();
          break;
        }
        case 86: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.intoxresistance = source.ReadInt32();
          break;
        }
        case 87: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.elecresistance = source.ReadInt32();
          break;
        }
        case 88: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.scorchresistance = source.ReadInt32();
          break;
        }
        case 89: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.frozenresistance = source.ReadInt32();
          break;
        }
        case 90: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.vertigoresistance = source.ReadInt32();
          break;
        }
        case 91: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.tieresistance = source.ReadInt32();
          break;
        }
        case 92: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.sleepresistance = source.ReadInt32();
          break;
        }
        case 93: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.petriresistance = source.ReadInt32();
          break;
        }
        case 94: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.sensresistance = source.ReadInt32();
          break;
        }
        case 95: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.slowresistance = source.ReadInt32();
          break;
        }
        case 96: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.chaosresistance = source.ReadInt32();
          break;
        }
        case 97: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.curseresistance = source.ReadInt32();
          break;
        }
        case 98: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.disarmresistance = source.ReadInt32();
          break;
        }
        case 99: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.sunderresistance = source.ReadInt32();
          break;
        }
        case 100: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.silentresistance = source.ReadInt32();
          break;
        }
        case 101: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.dreadresistance = source.ReadInt32();
          break;
        }
        case 102: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Fields 102 and 103 continue the 32-bit pattern; as everywhere else, an absent field
          // leaves its member untouched.
          tmp.ignorephyattack = source.ReadInt32();
          break;
        }
        case 103: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          tmp.ignoremagattack = source.ReadInt32();
          break;
        }
        case 104: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          var tmp = (global::PBMessage.GM_CheckRoleInfo)obj;
          // Field 104 is the highest number with its own case, so any larger number goes to the
          // default branch.
          tmp.accountid = source.ReadInt32();
          break;
        }
        // Unknown numbers, such as 30 or 105, still create the instance first, so the retained
        // data has an object to attach to.
        default: {
          if(obj == null)
            ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
          // AppendExtensionData stores the current field, header and payload, in the instance's
          // extension data instead of discarding it. This lets unknown fields survive being read
          // and written again. Passing the instance here compiles only because GM_CheckRoleInfo
          // implements protobuf-net's IExtensible.
          source.AppendExtensionData((global::PBMessage.GM_CheckRoleInfo)obj);
          break;
        }
      }
    }
    // Reached with obj still null only when no field header was read at all, for example an empty
    // stream or a zero-length embedded message. Without this step the caller would receive null
    // instead of an instance with default member values.
    if(obj == null)
      ProtoReader.NoteObject(obj = new global::PBMessage.GM_CheckRoleInfo(), source);
    // Returns the caller's own reference when obj was non-null, otherwise the instance created
    // during the read. The return type is object, so callers must cast the result back to
    // GM_CheckRoleInfo.
    return obj;
  }
}
