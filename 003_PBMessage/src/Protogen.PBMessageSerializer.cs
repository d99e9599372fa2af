/*
 * Encodes a GM_CheckRoleInfo object into the protobuf wire format through protobuf-net's
 * ProtoWriter, as one static write method on a partial TypeModel subclass. The method first
 * confirms the exact runtime type, then writes each member as a field header immediately followed
 * by its value, in ascending field order from 1 to 26 and then from 50 to 104. Apart from field 1,
 * a member is emitted only when it differs from its zero or empty default, so a default-filled
 * object produces a very short message. Any extension data held by the object is appended after
 * all known fields.
 */
using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class PBMessageSerializer : TypeModel {
    /// <summary>
    /// Takes obj untyped, so every cast below depends on the type check that opens the method. The
    /// writer is only appended to here; this method makes no flush or close call and writes no
    /// length prefix or end marker for the message as a whole.
    /// </summary>
    private static void WriteGM_CheckRoleInfo(object obj, ProtoWriter writer) {
        // Compares exact runtime types instead of using is, so an instance of a class derived from
        // GM_CheckRoleInfo is rejected just like an unrelated type. A null obj never reaches this
        // comparison: GetType on null throws a NullReferenceException first.
        if (obj.GetType() != typeof(GM_CheckRoleInfo)) {
            // TypeModel's helper throws here with both the expected and the actual type. Because
            // every later cast relies on this guard, it has to stay ahead of the first field
            // write.
            ThrowUnexpectedSubtype(typeof(GM_CheckRoleInfo), obj.GetType());
        }
        // Field 1 is written unconditionally, unlike every other field. An id of 0 still produces
        // the tag byte 8, which is (1 << 3) | 0 for the Variant wire type, followed by a single 0
        // byte, so id is always present on the wire.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each member is read by recasting obj, and the guard above ensures these casts succeed.
        // In the protobuf encoding a negative int32 varint is sign-extended to ten bytes, so id =
        // -1 costs ten value bytes where id = 1 costs one.
        int id = ((GM_CheckRoleInfo) obj).id;
        ProtoWriter.WriteInt32(id, writer);
        string name = ((GM_CheckRoleInfo) obj).name;
        // Skips the name both when it is null and when it is empty. The wire carries nothing for
        // either case, so the two cannot be told apart after a round trip.
        if (!(null == name)) {
            if (!("" == name)) {
                // The String wire type is length-delimited: the UTF-8 byte count goes out as a
                // varint, followed by the bytes. For name "Ab" the output is tag 18, which is (2
                // << 3) | 2, then length 2, then two bytes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
        }
        int profession = ((GM_CheckRoleInfo) obj).profession;
        // From here on every member follows the same rule: a zero value is skipped entirely. The
        // header sits inside the same branch as its value. A WriteFieldHeader with no value after
        // it would leave a dangling tag in the stream. For profession 3 the bytes are 24, which is
        // (3 << 3) | 0, then 3.
        if (0 != profession) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(profession, writer);
        }
        int level = ((GM_CheckRoleInfo) obj).level;
        if (0 != level) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(level, writer);
        }
        int hpfull = ((GM_CheckRoleInfo) obj).hpfull;
        if (0 != hpfull) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hpfull, writer);
        }
        // hpnow is compared with zero on its own, with no relation to hpfull, so any pairing of
        // the two is sent exactly as stored, including hpnow larger than hpfull.
        int hpnow = ((GM_CheckRoleInfo) obj).hpnow;
        if (0 != hpnow) {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hpnow, writer);
        }
        int hprecovernow = ((GM_CheckRoleInfo) obj).hprecovernow;
        if (0 != hprecovernow) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hprecovernow, writer);
        }
        int mpfull = ((GM_CheckRoleInfo) obj).mpfull;
        if (0 != mpfull) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mpfull, writer);
        }
        int mpnow = ((GM_CheckRoleInfo) obj).mpnow;
        if (0 != mpnow) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mpnow, writer);
        }
        int mprecovernow = ((GM_CheckRoleInfo) obj).mprecovernow;
        if (0 != mprecovernow) {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mprecovernow, writer);
        }
        // The zero test means a reader that sees no field 11 cannot tell an explicit 0 from a
        // value that was never set. The same holds for every conditional field in this method.
        int tiredvalue = ((GM_CheckRoleInfo) obj).tiredvalue;
        if (0 != tiredvalue) {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tiredvalue, writer);
        }
        int honourvalue = ((GM_CheckRoleInfo) obj).honourvalue;
        if (0 != honourvalue) {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(honourvalue, writer);
        }
        int prestige = ((GM_CheckRoleInfo) obj).prestige;
        if (0 != prestige) {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(prestige, writer);
        }
        int accomplishment = ((GM_CheckRoleInfo) obj).accomplishment;
        if (0 != accomplishment) {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(accomplishment, writer);
        }
        int fightvalue = ((GM_CheckRoleInfo) obj).fightvalue;
        if (0 != fightvalue) {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fightvalue, writer);
        }
        // statuelevel is field 16, the first number that no longer fits a one-byte tag.
        int statuelevel = ((GM_CheckRoleInfo) obj).statuelevel;
        if (0 != statuelevel) {
            // The tag for field 16 is 16 << 3 = 128, which becomes the two varint bytes 0x80 0x01.
            // Fields 1 to 15 take one tag byte, and everything from here on takes at least two.
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(statuelevel, writer);
        }
        // money is a long, so it goes through WriteInt64 and is compared against 0L, while the
        // wire type stays Variant. A value above int.MaxValue, such as 3000000000, is written
        // without truncation in five varint bytes.
        long money = ((GM_CheckRoleInfo) obj).money;
        if (0L != money) {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt64(money, writer);
        }
        long gold = ((GM_CheckRoleInfo) obj).gold;
        if (0L != gold) {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt64(gold, writer);
        }
        int score = ((GM_CheckRoleInfo) obj).score;
        if (0 != score) {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(score, writer);
        }
        long exp = ((GM_CheckRoleInfo) obj).exp;
        if (0L != exp) {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt64(exp, writer);
        }
        // The member last_login_time is copied into a camel-cased local. Only the local's name
        // changes; the value and field number 21 are taken straight from the member.
        long lastLoginTime = ((GM_CheckRoleInfo) obj).last_login_time;
        if (0L != lastLoginTime) {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt64(lastLoginTime, writer);
        }
        long systemMailTime = ((GM_CheckRoleInfo) obj).system_mail_time;
        if (0L != systemMailTime) {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt64(systemMailTime, writer);
        }
        // pet is a long written as a plain varint under field 23, with the same zero-skip as the
        // other 64-bit members.
        long pet = ((GM_CheckRoleInfo) obj).pet;
        if (0L != pet) {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt64(pet, writer);
        }
        // pet_bag_grid and gang_rich are ints despite sitting between long members, so they use
        // WriteInt32. Swapping the writer for a member's declared type would change how negatives
        // are encoded.
        int petBagGrid = ((GM_CheckRoleInfo) obj).pet_bag_grid;
        if (0 != petBagGrid) {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(petBagGrid, writer);
        }
        int gangRich = ((GM_CheckRoleInfo) obj).gang_rich;
        if (0 != gangRich) {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gangRich, writer);
        }
        int totalgrade = ((GM_CheckRoleInfo) obj).totalgrade;
        if (0 != totalgrade) {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(totalgrade, writer);
        }
        // Numbering jumps from 26 to 50 here. This method writes none of fields 27 to 49 itself;
        // only the appended extension data could put anything in that range. Field 50 has tag 400,
        // sent as 0x90 0x03.
        int hp = ((GM_CheckRoleInfo) obj).hp;
        if (0 != hp) {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hp, writer);
        }
        int mp = ((GM_CheckRoleInfo) obj).mp;
        if (0 != mp) {
            ProtoWriter.WriteFieldHeader(51, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mp, writer);
        }
        int strength = ((GM_CheckRoleInfo) obj).strength;
        if (0 != strength) {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt32(strength, writer);
        }
        int intellect = ((GM_CheckRoleInfo) obj).intellect;
        if (0 != intellect) {
            ProtoWriter.WriteFieldHeader(53, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intellect, writer);
        }
        int stamina = ((GM_CheckRoleInfo) obj).stamina;
        if (0 != stamina) {
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteInt32(stamina, writer);
        }
        int spirit = ((GM_CheckRoleInfo) obj).spirit;
        if (0 != spirit) {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteInt32(spirit, writer);
        }
        int phyattack = ((GM_CheckRoleInfo) obj).phyattack;
        if (0 != phyattack) {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phyattack, writer);
        }
        // Every int member from here through accountid uses the same Variant pattern. Only the two
        // floats at 71 and 72 use a different wire type.
        int magattack = ((GM_CheckRoleInfo) obj).magattack;
        if (0 != magattack) {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magattack, writer);
        }
        int indattack = ((GM_CheckRoleInfo) obj).indattack;
        if (0 != indattack) {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteInt32(indattack, writer);
        }
        int phydefense = ((GM_CheckRoleInfo) obj).phydefense;
        if (0 != phydefense) {
            ProtoWriter.WriteFieldHeader(59, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phydefense, writer);
        }
        int magdefense = ((GM_CheckRoleInfo) obj).magdefense;
        if (0 != magdefense) {
            ProtoWriter.WriteFieldHeader(60, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magdefense, writer);
        }
        int phycritical = ((GM_CheckRoleInfo) obj).phycritical;
        if (0 != phycritical) {
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phycritical, writer);
        }
        // Field numbers remain contiguous from 50 upward. Inserting a member means picking an
        // unused number rather than renumbering, since readers match fields by number, not by
        // position.
        int magcritical = ((GM_CheckRoleInfo) obj).magcritical;
        if (0 != magcritical) {
            ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magcritical, writer);
        }
        int hit = ((GM_CheckRoleInfo) obj).hit;
        if (0 != hit) {
            ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hit, writer);
        }
        int dodge = ((GM_CheckRoleInfo) obj).dodge;
        if (0 != dodge) {
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dodge, writer);
        }
        int blocking = ((GM_CheckRoleInfo) obj).blocking;
        if (0 != blocking) {
            ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blocking, writer);
        }
        int attspeed = ((GM_CheckRoleInfo) obj).attspeed;
        if (0 != attspeed) {
            ProtoWriter.WriteFieldHeader(66, WireType.Variant, writer);
            ProtoWriter.WriteInt32(attspeed, writer);
        }
        int castspeed = ((GM_CheckRoleInfo) obj).castspeed;
        if (0 != castspeed) {
            ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
            ProtoWriter.WriteInt32(castspeed, writer);
        }
        int copymovespeed = ((GM_CheckRoleInfo) obj).copymovespeed;
        if (0 != copymovespeed) {
            ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
            ProtoWriter.WriteInt32(copymovespeed, writer);
        }
        int townmovespeed = ((GM_CheckRoleInfo) obj).townmovespeed;
        if (0 != townmovespeed) {
            ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
            ProtoWriter.WriteInt32(townmovespeed, writer);
        }
        int magresistance = ((GM_CheckRoleInfo) obj).magresistance;
        if (0 != magresistance) {
            ProtoWriter.WriteFieldHeader(70, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magresistance, writer);
        }
        // hprecover is a float sent as Fixed32, which is always four little-endian bytes whatever
        // the value. The 0f test treats -0f as equal to zero, so negative zero is skipped. NaN
        // compares unequal to everything, so a NaN is written.
        float hprecover = ((GM_CheckRoleInfo) obj).hprecover;
        if (0f != hprecover) {
            ProtoWriter.WriteFieldHeader(71, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(hprecover, writer);
        }
        // mprecover follows the same Fixed32 rule. A value of 1.5f costs one tag byte pair plus
        // exactly four bytes, no more and no fewer than a tiny value such as 0.001f.
        float mprecover = ((GM_CheckRoleInfo) obj).mprecover;
        if (0f != mprecover) {
            ProtoWriter.WriteFieldHeader(72, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(mprecover, writer);
        }
        // After the two floats the method returns to Variant encoding, and the order of field
        // numbers stays strictly ascending.
        int spasticity = ((GM_CheckRoleInfo) obj).spasticity;
        if (0 != spasticity) {
            ProtoWriter.WriteFieldHeader(73, WireType.Variant, writer);
            ProtoWriter.WriteInt32(spasticity, writer);
        }
        int rigidity = ((GM_CheckRoleInfo) obj).rigidity;
        if (0 != rigidity) {
            ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rigidity, writer);
        }
        int icereinforce = ((GM_CheckRoleInfo) obj).icereinforce;
        if (0 != icereinforce) {
            ProtoWriter.WriteFieldHeader(75, WireType.Variant, writer);
            ProtoWriter.WriteInt32(icereinforce, writer);
        }
        int iceresistance = ((GM_CheckRoleInfo) obj).iceresistance;
        if (0 != iceresistance) {
            ProtoWriter.WriteFieldHeader(76, WireType.Variant, writer);
            ProtoWriter.WriteInt32(iceresistance, writer);
        }
        int firereinforce = ((GM_CheckRoleInfo) obj).firereinforce;
        if (0 != firereinforce) {
            ProtoWriter.WriteFieldHeader(77, WireType.Variant, writer);
            ProtoWriter.WriteInt32(firereinforce, writer);
        }
        int fireresistance = ((GM_CheckRoleInfo) obj).fireresistance;
        if (0 != fireresistance) {
            ProtoWriter.WriteFieldHeader(78, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fireresistance, writer);
        }
        int lightreinforce = ((GM_CheckRoleInfo) obj).lightreinforce;
        if (0 != lightreinforce) {
            ProtoWriter.WriteFieldHeader(79, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lightreinforce, writer);
        }
        int lightresistance = ((GM_CheckRoleInfo) obj).lightresistance;
        if (0 != lightresistance) {
            ProtoWriter.WriteFieldHeader(80, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lightresistance, writer);
        }
        int darkreinforce = ((GM_CheckRoleInfo) obj).darkreinforce;
        if (0 != darkreinforce) {
            ProtoWriter.WriteFieldHeader(81, WireType.Variant, writer);
            ProtoWriter.WriteInt32(darkreinforce, writer);
        }
        int darkresistance = ((GM_CheckRoleInfo) obj).darkresistance;
        if (0 != darkresistance) {
            ProtoWriter.WriteFieldHeader(82, WireType.Variant, writer);
            ProtoWriter.WriteInt32(darkresistance, writer);
        }
        // carryweight and the resistance members after it are ints. A negative value is still
        // written, because only exact zero is skipped.
        int carryweight = ((GM_CheckRoleInfo) obj).carryweight;
        if (0 != carryweight) {
            ProtoWriter.WriteFieldHeader(83, WireType.Variant, writer);
            ProtoWriter.WriteInt32(carryweight, writer);
        }
        int superrigidity = ((GM_CheckRoleInfo) obj).superrigidity;
        if (0 != superrigidity) {
            ProtoWriter.WriteFieldHeader(84, WireType.Variant, writer);
            ProtoWriter.WriteInt32(superrigidity, writer);
        }
        int bleedresistance = ((GM_CheckRoleInfo) obj).bleedresistance;
        if (0 != bleedresistance) {
            ProtoWriter.WriteFieldHeader(85, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bleedresistance, writer);
        }
        int intoxresistance = ((GM_CheckRoleInfo) obj).intoxresistance;
        if (0 != intoxresistance) {
            ProtoWriter.WriteFieldHeader(86, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intoxresistance, writer);
        }
        int elecresistance = ((GM_CheckRoleInfo) obj).elecresistance;
        if (0 != elecresistance) {
            ProtoWriter.WriteFieldHeader(87, WireType.Variant, writer);
            ProtoWriter.WriteInt32(elecresistance, writer);
        }
        int scorchresistance = ((GM_CheckRoleInfo) obj).scorchresistance;
        if (0 != scorchresistance) {
            ProtoWriter.WriteFieldHeader(88, WireType.Variant, writer);
            ProtoWriter.WriteInt32(scorchresistance, writer);
        }
        int frozenresistance = ((GM_CheckRoleInfo) obj).frozenresistance;
        if (0 != frozenresistance) {
            ProtoWriter.WriteFieldHeader(89, WireType.Variant, writer);
            ProtoWriter.WriteInt32(frozenresistance, writer);
        }
        int vertigoresistance = ((GM_CheckRoleInfo) obj).vertigoresistance;
        if (0 != vertigoresistance) {
            ProtoWriter.WriteFieldHeader(90, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vertigoresistance, writer);
        }
        int tieresistance = ((GM_CheckRoleInfo) obj).tieresistance;
        if (0 != tieresistance) {
            ProtoWriter.WriteFieldHeader(91, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tieresistance, writer);
        }
        int sleepresistance = ((GM_CheckRoleInfo) obj).sleepresistance;
        if (0 != sleepresistance) {
            ProtoWriter.WriteFieldHeader(92, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sleepresistance, writer);
        }
        int petriresistance = ((GM_CheckRoleInfo) obj).petriresistance;
        if (0 != petriresistance) {
            ProtoWriter.WriteFieldHeader(93, WireType.Variant, writer);
            ProtoWriter.WriteInt32(petriresistance, writer);
        }
        int sensresistance = ((GM_CheckRoleInfo) obj).sensresistance;
        if (0 != sensresistance) {
            ProtoWriter.WriteFieldHeader(94, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sensresistance, writer);
        }
        int slowresistance = ((GM_CheckRoleInfo) obj).slowresistance;
        if (0 != slowresistance) {
            ProtoWriter.WriteFieldHeader(95, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slowresistance, writer);
        }
        int chaosresistance = ((GM_CheckRoleInfo) obj).chaosresistance;
        if (0 != chaosresistance) {
            ProtoWriter.WriteFieldHeader(96, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chaosresistance, writer);
        }
        int curseresistance = ((GM_CheckRoleInfo) obj).curseresistance;
        if (0 != curseresistance) {
            ProtoWriter.WriteFieldHeader(97, WireType.Variant, writer);
            ProtoWriter.WriteInt32(curseresistance, writer);
        }
        int disarmresistance = ((GM_CheckRoleInfo) obj).disarmresistance;
        if (0 != disarmresistance) {
            ProtoWriter.WriteFieldHeader(98, WireType.Variant, writer);
            ProtoWriter.WriteInt32(disarmresistance, writer);
        }
        int sunderresistance = ((GM_CheckRoleInfo) obj).sunderresistance;
        if (0 != sunderresistance) {
            ProtoWriter.WriteFieldHeader(99, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sunderresistance, writer);
        }
        int silentresistance = ((GM_CheckRoleInfo) obj).silentresistance;
        if (0 != silentresistance) {
            ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
            ProtoWriter.WriteInt32(silentresistance, writer);
        }
        int dreadresistance = ((GM_CheckRoleInfo) obj).dreadresistance;
        if (0 != dreadresistance) {
            ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dreadresistance, writer);
        }
        // The ignore members at 102 and 103 follow the same zero-skip pattern as the resistances
        // before them.
        int ignorephyattack = ((GM_CheckRoleInfo) obj).ignorephyattack;
        if (0 != ignorephyattack) {
            ProtoWriter.WriteFieldHeader(102, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ignorephyattack, writer);
        }
        int ignoremagattack = ((GM_CheckRoleInfo) obj).ignoremagattack;
        if (0 != ignoremagattack) {
            ProtoWriter.WriteFieldHeader(103, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ignoremagattack, writer);
        }
        // accountid is the highest field number written here. Its tag, 104 << 3 = 832, becomes the
        // two bytes 0xC0 0x06.
        int accountid = ((GM_CheckRoleInfo) obj).accountid;
        if (0 != accountid) {
            ProtoWriter.WriteFieldHeader(104, WireType.Variant, writer);
            ProtoWriter.WriteInt32(accountid, writer);
        }
        // Runs after every known field, so retained extension fields follow field 104 in the
        // output. The cast requires GM_CheckRoleInfo to implement IExtensible. If it did not, the
        // cast would throw only after all the fields above had already gone into the writer.
        ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
    }
}
