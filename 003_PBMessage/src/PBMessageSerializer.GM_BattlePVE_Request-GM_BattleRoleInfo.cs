/*
 * Reads and writes three PBMessage types for the PBMessageSerializer protobuf-net type model. Each
 * Read method loops over field headers from the ProtoReader. It creates the target object when the
 * first field arrives, registers it with ProtoReader.NoteObject, assigns each known field, and
 * sends every unknown field number into the object's extension data. Each Write method first
 * requires the instance to be exactly the expected type. It then emits field headers and values in
 * ascending field-number order, skipping most zero, false or empty values, and ends by appending
 * any stored extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using PBMessage;
using System;

public sealed partial class PBMessageSerializer : TypeModel
{
    /// <summary>
    /// Fills a GM_BattlePVE_Request from the reader. If the caller passes an existing instance,
    /// that object is updated in place. If it passes null, a new object is created when the first
    /// field arrives, or after the loop if the message has no fields, so the method never returns
    /// null.
    /// </summary>
    private static object ReadGM_BattlePVE_Request(object instance, ProtoReader reader)
    {
        // num holds the field number from the current header. ReadFieldHeader returns zero or less
        // once this message's fields are used up, which ends the loop.
        int num;
        // Fields are handled in whatever order they appear in the stream. A field that appears
        // twice is simply assigned twice, so the later value wins.
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
					// Every case repeats the same lazy creation so that whichever field arrives
					// first builds the object. NoteObject registers the new object with the reader
					// before any value is assigned, which protobuf-net uses for its reference
					// tracking.
					if (instance == null)
                    {
                        GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
                        ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
                        instance = _GM_BattlePVE_Request;
                    }
                    ((GM_BattlePVE_Request)instance).PVESceneID = reader.ReadInt32();
                    // continue goes back to the while condition for the next header. Each Read
                    // call must consume exactly its field's value, or the next header would be
                    // read from the wrong bytes.
                    continue;
                case 2:
					if (instance == null)
                    {
                        GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
                        ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
                        instance = _GM_BattlePVE_Request;
                    }
                    ((GM_BattlePVE_Request)instance).hardlevel = reader.ReadInt32();
                    continue;
                // Field 3 is read with ReadUInt32, unlike the signed int32 fields around it, so
                // roleid is expected as an unsigned varint.
                case 3:
					if (instance == null)
                    {
                        GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
                        ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
                        instance = _GM_BattlePVE_Request;
                    }
                    ((GM_BattlePVE_Request)instance).roleid = reader.ReadUInt32();
                    continue;
                // There is no case 4, so a field numbered 4 falls through to default and is stored
                // as extension data rather than assigned to any property.
                case 5:
					if (instance == null)
                    {
                        GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
                        ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
                        instance = _GM_BattlePVE_Request;
                    }
                    ((GM_BattlePVE_Request)instance).chapterid = reader.ReadInt32();
                    continue;
                // Any field number without a case, such as 4 or anything above 5, is copied into
                // the object's IExtensible store instead of being dropped. The raw field therefore
                // stays attached to the object.
                default:
					if (instance == null)
                    {
                        GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
                        ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
                        instance = _GM_BattlePVE_Request;
                    }
                    // The object must exist before AppendExtensionData runs, which is why this
                    // branch also performs the lazy creation.
                    reader.AppendExtensionData((IExtensible) (GM_BattlePVE_Request) instance);
                    continue;
            }
        // Reached when the stream held no fields at all, for example a zero-length message. The
        // loop body never ran, so an empty object is created here and returned instead of null.
        if (instance == null)
        {
            GM_BattlePVE_Request _GM_BattlePVE_Request = new GM_BattlePVE_Request();
            ProtoReader.NoteObject(_GM_BattlePVE_Request, reader);
            instance = _GM_BattlePVE_Request;
        }
        return instance;
    }

    /// <summary>
    /// Serialises a GM_BattleResult, whose only known field is the boolean at field 1.
    /// </summary>
    private static void WriteGM_BattleResult(object instance, ProtoWriter writer)
    {
        // The exact-type comparison rejects derived types as well as unrelated ones, because this
        // writer knows only the fields declared on GM_BattleResult itself.
        if (instance.GetType() != typeof (GM_BattleResult))
            TypeModel.ThrowUnexpectedSubtype(typeof (GM_BattleResult), instance.GetType());
        bool battleResult = ((GM_BattleResult) instance).battleResult;
        // battleResult is written even when false, unlike the optional fields of GM_BattleRoleInfo
        // below. The header is (1 << 3) | 0 = 0x08, followed by 0x00 for false or 0x01 for true,
        // so this message always takes at least two bytes.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(battleResult, writer);
        // Extension data kept from an earlier read goes after the known field, so unknown fields
        // survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible) (GM_BattleResult) instance, writer);
    }

    /// <summary>
    /// Reads a GM_BattleResult with the same lazy-creation pattern as ReadGM_BattlePVE_Request.
    /// Field 1 is read as a boolean and every other field number is kept as extension data.
    /// </summary>
    private static object ReadGM_BattleResult(object instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
            switch (num)
            {
                case 1:
					if (instance == null)
                    {
                        GM_BattleResult _GM_BattleResult = new GM_BattleResult();
                        ProtoReader.NoteObject(_GM_BattleResult, reader);
                        instance = _GM_BattleResult;
                    }
                    ((GM_BattleResult)instance).battleResult = reader.ReadBoolean();
                    continue;
                default:
				    if (instance == null)
                    {
                        GM_BattleResult _GM_BattleResult = new GM_BattleResult();
                        ProtoReader.NoteObject(_GM_BattleResult, reader);
                        instance = _GM_BattleResult;
                    }
                    reader.AppendExtensionData((IExtensible) (GM_BattleResult) instance);
                    continue;
            }
        // An empty stream still yields a new GM_BattleResult. Its battleResult stays at whatever
        // the constructor leaves, because nothing is assigned here.
        if (instance == null)
        {
            GM_BattleResult _GM_BattleResult = new GM_BattleResult();
            ProtoReader.NoteObject(_GM_BattleResult, reader);
            instance = _GM_BattleResult;
        }
        return instance;
    }

    /// <summary>
    /// Serialises a GM_BattleRoleInfo field by field in ascending number order: 1 to 11, 16, 42 to
    /// 45, and 100 to 151. Fields 1 and 42 are always written. Every other field is written only
    /// when it is non-zero, true or a non-empty string, so a zero value and an absent value produce
    /// identical bytes.
    /// </summary>
    private static void WriteGM_BattleRoleInfo(object instance, ProtoWriter writer)
    {
        // Any runtime type other than exactly GM_BattleRoleInfo is rejected before any bytes are
        // written, so a failed call leaves nothing partial from this message in the writer.
        if (instance.GetType() != typeof (GM_BattleRoleInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof (GM_BattleRoleInfo), instance.GetType());
        // roleId is written unconditionally, so even a zero costs two bytes: header 0x08 and value
        // 0x00.
        int roleId = ((GM_BattleRoleInfo) instance).roleId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(roleId, writer);
        // typeID is a long written with WriteInt64. Like most fields here, it is left out when it
        // equals zero.
        long typeID = ((GM_BattleRoleInfo) instance).typeID;
        if (typeID != 0L)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(typeID, writer);
        }
        string name = ((GM_BattleRoleInfo) instance).name;
        // Null and the empty string are both skipped, so a receiver cannot tell them apart. A
        // non-empty name is written length-prefixed under WireType.String, as UTF-8 text.
        if (name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        // The uint fields use WriteUInt32, so any value up to 4294967295 takes at most five varint
        // bytes, and the zero test alone decides whether the field is emitted.
        uint professionID = ((GM_BattleRoleInfo) instance).professionID;
        if (professionID != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(professionID, writer);
        }
        uint level = ((GM_BattleRoleInfo) instance).level;
        if (level != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(level, writer);
        }
        uint maxHp = ((GM_BattleRoleInfo) instance).maxHp;
        if (maxHp != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(maxHp, writer);
        }
        uint hp = ((GM_BattleRoleInfo) instance).hp;
        if (hp != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(hp, writer);
        }
        uint maxMp = ((GM_BattleRoleInfo) instance).maxMp;
        if (maxMp != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(maxMp, writer);
        }
        uint mp = ((GM_BattleRoleInfo) instance).mp;
        if (mp != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(mp, writer);
        }
        uint upgradeExp = ((GM_BattleRoleInfo) instance).upgradeExp;
        if (upgradeExp != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(upgradeExp, writer);
        }
        uint exp = ((GM_BattleRoleInfo) instance).exp;
        if (exp != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(exp, writer);
        }
        // Field numbers jump from 11 to 16 here. From field 16 on, each header needs two bytes:
        // (16 << 3) | 0 = 128 is encoded as 0x80 0x01.
        uint riderId = ((GM_BattleRoleInfo) instance).riderId;
        if (riderId != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(riderId, writer);
        }
        // fbTypeID, like roleId, is written even when zero. Its header is (42 << 3) | 0 = 336,
        // encoded as 0xD0 0x02, so a zero fbTypeID adds three bytes.
        int fbTypeID = ((GM_BattleRoleInfo) instance).fbTypeID;
        ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
        ProtoWriter.WriteInt32(fbTypeID, writer);
        // camps and type are signed int32 values. A negative value such as -1 passes the non-zero
        // test and, as an int32 varint, is written sign-extended to ten bytes.
        int camps = ((GM_BattleRoleInfo) instance).camps;
        if (camps != 0)
        {
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
            ProtoWriter.WriteInt32(camps, writer);
        }
        int type = ((GM_BattleRoleInfo) instance).type;
        if (type != 0)
        {
            ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
            ProtoWriter.WriteInt32(type, writer);
        }
        // iszero is emitted only when true. False is the omitted case, so an explicit false never
        // appears on the wire for field 45.
        bool iszero = ((GM_BattleRoleInfo) instance).iszero;
        if (iszero)
        {
            ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(iszero, writer);
        }
        // Fields 100 to 151 are signed values that all follow one rule: skip at zero, otherwise
        // write the header and a WriteInt32 varint. Field 100's header is (100 << 3) = 800,
        // encoded as 0xA0 0x06. The ascending order keeps the output canonical, although protobuf
        // readers accept fields in any order.
        int strength = ((GM_BattleRoleInfo) instance).strength;
        if (strength != 0)
        {
            ProtoWriter.WriteFieldHeader(100, WireType.Variant, writer);
            ProtoWriter.WriteInt32(strength, writer);
        }
        int intellect = ((GM_BattleRoleInfo) instance).intellect;
        if (intellect != 0)
        {
            ProtoWriter.WriteFieldHeader(101, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intellect, writer);
        }
        int stamina = ((GM_BattleRoleInfo) instance).stamina;
        if (stamina != 0)
        {
            ProtoWriter.WriteFieldHeader(102, WireType.Variant, writer);
            ProtoWriter.WriteInt32(stamina, writer);
        }
        int spirit = ((GM_BattleRoleInfo) instance).spirit;
        if (spirit != 0)
        {
            ProtoWriter.WriteFieldHeader(103, WireType.Variant, writer);
            ProtoWriter.WriteInt32(spirit, writer);
        }
        int phyattack = ((GM_BattleRoleInfo) instance).phyattack;
        if (phyattack != 0)
        {
            ProtoWriter.WriteFieldHeader(104, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phyattack, writer);
        }
        int magattack = ((GM_BattleRoleInfo) instance).magattack;
        if (magattack != 0)
        {
            ProtoWriter.WriteFieldHeader(105, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magattack, writer);
        }
        int indattack = ((GM_BattleRoleInfo) instance).indattack;
        if (indattack != 0)
        {
            ProtoWriter.WriteFieldHeader(106, WireType.Variant, writer);
            ProtoWriter.WriteInt32(indattack, writer);
        }
        int phydefense = ((GM_BattleRoleInfo) instance).phydefense;
        if (phydefense != 0)
        {
            ProtoWriter.WriteFieldHeader(107, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phydefense, writer);
        }
        int magdefense = ((GM_BattleRoleInfo) instance).magdefense;
        if (magdefense != 0)
        {
            ProtoWriter.WriteFieldHeader(108, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magdefense, writer);
        }
        int phycritical = ((GM_BattleRoleInfo) instance).phycritical;
        if (phycritical != 0)
        {
            ProtoWriter.WriteFieldHeader(109, WireType.Variant, writer);
            ProtoWriter.WriteInt32(phycritical, writer);
        }
        int magcritical = ((GM_BattleRoleInfo) instance).magcritical;
        if (magcritical != 0)
        {
            ProtoWriter.WriteFieldHeader(110, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magcritical, writer);
        }
        int hit = ((GM_BattleRoleInfo) instance).hit;
        if (hit != 0)
        {
            ProtoWriter.WriteFieldHeader(111, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hit, writer);
        }
        int dodge = ((GM_BattleRoleInfo) instance).dodge;
        if (dodge != 0)
        {
            ProtoWriter.WriteFieldHeader(112, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dodge, writer);
        }
        // Every attribute in this run is signed, so a negative value passes the zero test just as
        // camps does and is written in ten bytes.
        int blocking = ((GM_BattleRoleInfo) instance).blocking;
        if (blocking != 0)
        {
            ProtoWriter.WriteFieldHeader(113, WireType.Variant, writer);
            ProtoWriter.WriteInt32(blocking, writer);
        }
        int attspeed = ((GM_BattleRoleInfo) instance).attspeed;
        if (attspeed != 0)
        {
            ProtoWriter.WriteFieldHeader(114, WireType.Variant, writer);
            ProtoWriter.WriteInt32(attspeed, writer);
        }
        int castspeed = ((GM_BattleRoleInfo) instance).castspeed;
        if (castspeed != 0)
        {
            ProtoWriter.WriteFieldHeader(115, WireType.Variant, writer);
            ProtoWriter.WriteInt32(castspeed, writer);
        }
        int copymovespeed = ((GM_BattleRoleInfo) instance).copymovespeed;
        if (copymovespeed != 0)
        {
            ProtoWriter.WriteFieldHeader(116, WireType.Variant, writer);
            ProtoWriter.WriteInt32(copymovespeed, writer);
        }
        int townmovespeed = ((GM_BattleRoleInfo) instance).townmovespeed;
        if (townmovespeed != 0)
        {
            ProtoWriter.WriteFieldHeader(117, WireType.Variant, writer);
            ProtoWriter.WriteInt32(townmovespeed, writer);
        }
        int magresistance = ((GM_BattleRoleInfo) instance).magresistance;
        if (magresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(118, WireType.Variant, writer);
            ProtoWriter.WriteInt32(magresistance, writer);
        }
        int hprecover = ((GM_BattleRoleInfo) instance).hprecover;
        if (hprecover != 0)
        {
            ProtoWriter.WriteFieldHeader(119, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hprecover, writer);
        }
        int mprecover = ((GM_BattleRoleInfo) instance).mprecover;
        if (mprecover != 0)
        {
            ProtoWriter.WriteFieldHeader(120, WireType.Variant, writer);
            ProtoWriter.WriteInt32(mprecover, writer);
        }
        int spasticity = ((GM_BattleRoleInfo) instance).spasticity;
        if (spasticity != 0)
        {
            ProtoWriter.WriteFieldHeader(121, WireType.Variant, writer);
            ProtoWriter.WriteInt32(spasticity, writer);
        }
        int rigidity = ((GM_BattleRoleInfo) instance).rigidity;
        if (rigidity != 0)
        {
            ProtoWriter.WriteFieldHeader(122, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rigidity, writer);
        }
        int icereinforce = ((GM_BattleRoleInfo) instance).icereinforce;
        if (icereinforce != 0)
        {
            ProtoWriter.WriteFieldHeader(123, WireType.Variant, writer);
            ProtoWriter.WriteInt32(icereinforce, writer);
        }
        int iceresistance = ((GM_BattleRoleInfo) instance).iceresistance;
        if (iceresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(124, WireType.Variant, writer);
            ProtoWriter.WriteInt32(iceresistance, writer);
        }
        int firereinforce = ((GM_BattleRoleInfo) instance).firereinforce;
        if (firereinforce != 0)
        {
            ProtoWriter.WriteFieldHeader(125, WireType.Variant, writer);
            ProtoWriter.WriteInt32(firereinforce, writer);
        }
        int fireresistance = ((GM_BattleRoleInfo) instance).fireresistance;
        if (fireresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(126, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fireresistance, writer);
        }
        int lightreinforce = ((GM_BattleRoleInfo) instance).lightreinforce;
        if (lightreinforce != 0)
        {
            ProtoWriter.WriteFieldHeader(127, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lightreinforce, writer);
        }
        int lightresistance = ((GM_BattleRoleInfo) instance).lightresistance;
        if (lightresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(128, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lightresistance, writer);
        }
        int darkreinforce = ((GM_BattleRoleInfo) instance).darkreinforce;
        if (darkreinforce != 0)
        {
            ProtoWriter.WriteFieldHeader(129, WireType.Variant, writer);
            ProtoWriter.WriteInt32(darkreinforce, writer);
        }
        int darkresistance = ((GM_BattleRoleInfo) instance).darkresistance;
        if (darkresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(130, WireType.Variant, writer);
            ProtoWriter.WriteInt32(darkresistance, writer);
        }
        int carryweight = ((GM_BattleRoleInfo) instance).carryweight;
        if (carryweight != 0)
        {
            ProtoWriter.WriteFieldHeader(131, WireType.Variant, writer);
            ProtoWriter.WriteInt32(carryweight, writer);
        }
        int superrigidity = ((GM_BattleRoleInfo) instance).superrigidity;
        if (superrigidity != 0)
        {
            ProtoWriter.WriteFieldHeader(132, WireType.Variant, writer);
            ProtoWriter.WriteInt32(superrigidity, writer);
        }
        int bleedresistance = ((GM_BattleRoleInfo) instance).bleedresistance;
        if (bleedresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(133, WireType.Variant, writer);
            ProtoWriter.WriteInt32(bleedresistance, writer);
        }
        int intoxresistance = ((GM_BattleRoleInfo) instance).intoxresistance;
        if (intoxresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(134, WireType.Variant, writer);
            ProtoWriter.WriteInt32(intoxresistance, writer);
        }
        int elecresistance = ((GM_BattleRoleInfo) instance).elecresistance;
        if (elecresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(135, WireType.Variant, writer);
            ProtoWriter.WriteInt32(elecresistance, writer);
        }
        int scorchresistance = ((GM_BattleRoleInfo) instance).scorchresistance;
        if (scorchresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(136, WireType.Variant, writer);
            ProtoWriter.WriteInt32(scorchresistance, writer);
        }
        int frozenresistance = ((GM_BattleRoleInfo) instance).frozenresistance;
        if (frozenresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(137, WireType.Variant, writer);
            ProtoWriter.WriteInt32(frozenresistance, writer);
        }
        int vertigoresistance = ((GM_BattleRoleInfo) instance).vertigoresistance;
        if (vertigoresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(138, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vertigoresistance, writer);
        }
        int tieresistance = ((GM_BattleRoleInfo) instance).tieresistance;
        if (tieresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(139, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tieresistance, writer);
        }
        int sleepresistance = ((GM_BattleRoleInfo) instance).sleepresistance;
        if (sleepresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(140, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sleepresistance, writer);
        }
        int petriresistance = ((GM_BattleRoleInfo) instance).petriresistance;
        if (petriresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(141, WireType.Variant, writer);
            ProtoWriter.WriteInt32(petriresistance, writer);
        }
        int sensresistance = ((GM_BattleRoleInfo) instance).sensresistance;
        if (sensresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(142, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sensresistance, writer);
        }
        int slowresistance = ((GM_BattleRoleInfo) instance).slowresistance;
        if (slowresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(143, WireType.Variant, writer);
            ProtoWriter.WriteInt32(slowresistance, writer);
        }
        int chaosresistance = ((GM_BattleRoleInfo) instance).chaosresistance;
        if (chaosresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(144, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chaosresistance, writer);
        }
        int curseresistance = ((GM_BattleRoleInfo) instance).curseresistance;
        if (curseresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(145, WireType.Variant, writer);
            ProtoWriter.WriteInt32(curseresistance, writer);
        }
        int disarmresistance = ((GM_BattleRoleInfo) instance).disarmresistance;
        if (disarmresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(146, WireType.Variant, writer);
            ProtoWriter.WriteInt32(disarmresistance, writer);
        }
        int sunderresistance = ((GM_BattleRoleInfo) instance).sunderresistance;
        if (sunderresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(147, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sunderresistance, writer);
        }
        int silentresistance = ((GM_BattleRoleInfo) instance).silentresistance;
        if (silentresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(148, WireType.Variant, writer);
            ProtoWriter.WriteInt32(silentresistance, writer);
        }
        int dreadresistance = ((GM_BattleRoleInfo) instance).dreadresistance;
        if (dreadresistance != 0)
        {
            ProtoWriter.WriteFieldHeader(149, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dreadresistance, writer);
        }
        // These are the last two known fields, 150 and 151. Any field added later goes after them
        // to keep the ascending order that the rest of this method follows.
        int ignorephyattack = ((GM_BattleRoleInfo) instance).ignorephyattack;
        if (ignorephyattack != 0)
        {
            ProtoWriter.WriteFieldHeader(150, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ignorephyattack, writer);
        }
        int ignoremagattack = ((GM_BattleRoleInfo) instance).ignoremagattack;
        if (ignoremagattack != 0)
        {
            ProtoWriter.WriteFieldHeader(151, WireType.Variant, writer);
            ProtoWriter.WriteInt32(ignoremagattack, writer);
        }
        // Extension data is appended after every known field. Fields kept from an earlier read are
        // re-emitted at the end of the message with their original numbers, even when those
        // numbers are lower than 151.
        ProtoWriter.AppendExtensionData((IExtensible) (GM_BattleRoleInfo) instance, writer);
    }
}
