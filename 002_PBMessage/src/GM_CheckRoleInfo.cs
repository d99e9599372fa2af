/*
 * Defines a protobuf-net message that holds a snapshot of one role's values. Tags 1–26 carry
 * identity, resources, currencies, counters and two time values, and tags 50–104 carry combat
 * attributes and resistances. Each value sits in a private field behind a plain get/set property,
 * with no logic, and there is no required call order. Only id is marked required. Every other
 * member has a DefaultValue equal to its starting value, so protobuf-net leaves it off the wire
 * when it holds that value, and a reader that does not see it keeps the starting value. Fields
 * whose tags match no member are kept in the extension object and written back out.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_CheckRoleInfo")]
	public partial class GM_CheckRoleInfo : IExtensible
	{
		
		/// <summary>
		/// Backing store for the role id. It starts at 0, and because the property is required that
		/// 0 is still sent, so a receiver cannot tell an id that was never set from an explicit 0.
		/// </summary>
		private int _id;
		/// <summary>
		/// IsRequired = true appears only on this member. protobuf-net writes tag 1 even when the
		/// value is 0, while every other member is skipped at its default. TwosComplement is a
		/// plain varint: 300 takes two bytes (0xAC 0x02), but a negative value such as -1 is
		/// sign-extended to 64 bits and takes ten bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			// protobuf-net reads and writes through the attributed property, not the field, so any
			// check added to a setter here would also run while a message is being deserialized.
			set { _id = value; }
		}
		/// <summary>
		/// This initializer and the DefaultValue below must stay identical. A name equal to the
		/// DefaultValue is left out when writing, so the reader keeps whatever its initializer
		/// holds; if the two differed, that value would not survive a round trip.
		/// </summary>
		private string _name = "";
		/// <summary>
		/// The setter also accepts null, and protobuf-net does not write a null string, so the
		/// receiver ends up with its initializer value instead.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			// Strings go on the wire as length-prefixed UTF-8, so the encoded size depends on the
			// characters used, not just on name.Length.
			get { return _name; }
			set { _name = value; }
		}
		private int _profession;
		/// <summary>
		/// Each optional member carries DefaultValue(default(...)), which is 0 for its numeric
		/// type. protobuf-net uses it to skip the member when the value is 0, so a role at level 0
		/// adds no bytes for tag 4.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"profession", DataFormat = DataFormat.TwosComplement)]
		public int profession
		{
			get { return _profession; }
			set { _profession = value; }
		}
		private int _level;
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// hpfull and hpnow are independent fields. The setters store any int, so nothing in this
		/// class keeps the current value at or below the full value, or at or above zero.
		/// </summary>
		private int _hpfull;
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"hpfull", DataFormat = DataFormat.TwosComplement)]
		public int hpfull
		{
			get { return _hpfull; }
			set { _hpfull = value; }
		}
		private int _hpnow;
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"hpnow", DataFormat = DataFormat.TwosComplement)]
		public int hpnow
		{
			get { return _hpnow; }
			set { _hpnow = value; }
		}
		/// <summary>
		/// hprecovernow (tag 7) is an int, while hprecover (tag 71) is a float. They are separate
		/// members with their own tags, and the class never derives one from the other.
		/// </summary>
		private int _hprecovernow;
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"hprecovernow", DataFormat = DataFormat.TwosComplement)]
		public int hprecovernow
		{
			get { return _hprecovernow; }
			set { _hprecovernow = value; }
		}
		/// <summary>
		/// mpfull and mpnow follow the same rule as the hp pair: any int is stored and no bound
		/// between them is checked.
		/// </summary>
		private int _mpfull;
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired = false, Name=@"mpfull", DataFormat = DataFormat.TwosComplement)]
		public int mpfull
		{
			get { return _mpfull; }
			set { _mpfull = value; }
		}
		private int _mpnow;
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired = false, Name=@"mpnow", DataFormat = DataFormat.TwosComplement)]
		public int mpnow
		{
			get { return _mpnow; }
			set { _mpnow = value; }
		}
		private int _mprecovernow;
		[DefaultValue(default(int))]
		[ProtoMember(10, IsRequired = false, Name=@"mprecovernow", DataFormat = DataFormat.TwosComplement)]
		public int mprecovernow
		{
			get { return _mprecovernow; }
			set { _mprecovernow = value; }
		}
		private int _tiredvalue;
		[DefaultValue(default(int))]
		[ProtoMember(11, IsRequired = false, Name=@"tiredvalue", DataFormat = DataFormat.TwosComplement)]
		public int tiredvalue
		{
			get { return _tiredvalue; }
			set { _tiredvalue = value; }
		}
		private int _honourvalue;
		[DefaultValue(default(int))]
		[ProtoMember(12, IsRequired = false, Name=@"honourvalue", DataFormat = DataFormat.TwosComplement)]
		public int honourvalue
		{
			get { return _honourvalue; }
			set { _honourvalue = value; }
		}
		private int _prestige;
		[DefaultValue(default(int))]
		[ProtoMember(13, IsRequired = false, Name=@"prestige", DataFormat = DataFormat.TwosComplement)]
		public int prestige
		{
			get { return _prestige; }
			set { _prestige = value; }
		}
		private int _accomplishment;
		[DefaultValue(default(int))]
		[ProtoMember(14, IsRequired = false, Name=@"accomplishment", DataFormat = DataFormat.TwosComplement)]
		public int accomplishment
		{
			get { return _accomplishment; }
			set { _accomplishment = value; }
		}
		private int _fightvalue;
		[DefaultValue(default(int))]
		[ProtoMember(15, IsRequired = false, Name=@"fightvalue", DataFormat = DataFormat.TwosComplement)]
		public int fightvalue
		{
			get { return _fightvalue; }
			set { _fightvalue = value; }
		}
		/// <summary>
		/// statuelevel at tag 16 is the first member whose key takes two bytes. The key is (tag
		/// &lt;&lt; 3) | wire type, so tag 15 gives 120 and fits in one varint byte, but tag 16
		/// gives 128 and needs two.
		/// </summary>
		private int _statuelevel;
		[DefaultValue(default(int))]
		[ProtoMember(16, IsRequired = false, Name=@"statuelevel", DataFormat = DataFormat.TwosComplement)]
		public int statuelevel
		{
			get { return _statuelevel; }
			set { _statuelevel = value; }
		}
		/// <summary>
		/// money, gold, exp, the two time values and pet are longs encoded as 64-bit varints, so
		/// values past int.MaxValue (2147483647) serialize without loss.
		/// </summary>
		private long _money;
		[DefaultValue(default(long))]
		[ProtoMember(17, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
		public long money
		{
			get { return _money; }
			set { _money = value; }
		}
		private long _gold;
		[DefaultValue(default(long))]
		[ProtoMember(18, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		public long gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _score;
		[DefaultValue(default(int))]
		[ProtoMember(19, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private long _exp;
		[DefaultValue(default(long))]
		[ProtoMember(20, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		public long exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
		/// <summary>
		/// The time is kept as a raw long with no conversion, so whatever unit the sender used is
		/// what the receiver gets.
		/// </summary>
		private long _last_login_time;
		[DefaultValue(default(long))]
		[ProtoMember(21, IsRequired = false, Name=@"last_login_time", DataFormat = DataFormat.TwosComplement)]
		public long last_login_time
		{
			get { return _last_login_time; }
			set { _last_login_time = value; }
		}
		private long _system_mail_time;
		[DefaultValue(default(long))]
		[ProtoMember(22, IsRequired = false, Name=@"system_mail_time", DataFormat = DataFormat.TwosComplement)]
		public long system_mail_time
		{
			get { return _system_mail_time; }
			set { _system_mail_time = value; }
		}
		private long _pet;
		[DefaultValue(default(long))]
		[ProtoMember(23, IsRequired = false, Name=@"pet", DataFormat = DataFormat.TwosComplement)]
		public long pet
		{
			get { return _pet; }
			set { _pet = value; }
		}
		private int _pet_bag_grid;
		[DefaultValue(default(int))]
		[ProtoMember(24, IsRequired = false, Name=@"pet_bag_grid", DataFormat = DataFormat.TwosComplement)]
		public int pet_bag_grid
		{
			get { return _pet_bag_grid; }
			set { _pet_bag_grid = value; }
		}
		private int _gang_rich;
		[DefaultValue(default(int))]
		[ProtoMember(25, IsRequired = false, Name=@"gang_rich", DataFormat = DataFormat.TwosComplement)]
		public int gang_rich
		{
			get { return _gang_rich; }
			set { _gang_rich = value; }
		}
		private int _totalgrade;
		[DefaultValue(default(int))]
		[ProtoMember(26, IsRequired = false, Name=@"totalgrade", DataFormat = DataFormat.TwosComplement)]
		public int totalgrade
		{
			get { return _totalgrade; }
			set { _totalgrade = value; }
		}
		/// <summary>
		/// Tags jump from 26 to 50 here, and no member of this class uses 27 through 49. hp (tag
		/// 50) and hpnow (tag 6) are distinct fields on the wire.
		/// </summary>
		private int _hp;
		[DefaultValue(default(int))]
		[ProtoMember(50, IsRequired = false, Name=@"hp", DataFormat = DataFormat.TwosComplement)]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
		private int _mp;
		[DefaultValue(default(int))]
		[ProtoMember(51, IsRequired = false, Name=@"mp", DataFormat = DataFormat.TwosComplement)]
		public int mp
		{
			get { return _mp; }
			set { _mp = value; }
		}
		/// <summary>
		/// From tag 50 onward every member is an int, except hprecover and mprecover at tags 71 and
		/// 72, which are floats.
		/// </summary>
		private int _strength;
		[DefaultValue(default(int))]
		[ProtoMember(52, IsRequired = false, Name=@"strength", DataFormat = DataFormat.TwosComplement)]
		public int strength
		{
			get { return _strength; }
			set { _strength = value; }
		}
		private int _intellect;
		[DefaultValue(default(int))]
		[ProtoMember(53, IsRequired = false, Name=@"intellect", DataFormat = DataFormat.TwosComplement)]
		public int intellect
		{
			get { return _intellect; }
			set { _intellect = value; }
		}
		private int _stamina;
		[DefaultValue(default(int))]
		[ProtoMember(54, IsRequired = false, Name=@"stamina", DataFormat = DataFormat.TwosComplement)]
		public int stamina
		{
			get { return _stamina; }
			set { _stamina = value; }
		}
		private int _spirit;
		[DefaultValue(default(int))]
		[ProtoMember(55, IsRequired = false, Name=@"spirit", DataFormat = DataFormat.TwosComplement)]
		public int spirit
		{
			get { return _spirit; }
			set { _spirit = value; }
		}
		private int _phyattack;
		[DefaultValue(default(int))]
		[ProtoMember(56, IsRequired = false, Name=@"phyattack", DataFormat = DataFormat.TwosComplement)]
		public int phyattack
		{
			get { return _phyattack; }
			set { _phyattack = value; }
		}
		private int _magattack;
		[DefaultValue(default(int))]
		[ProtoMember(57, IsRequired = false, Name=@"magattack", DataFormat = DataFormat.TwosComplement)]
		public int magattack
		{
			get { return _magattack; }
			set { _magattack = value; }
		}
		private int _indattack;
		[DefaultValue(default(int))]
		[ProtoMember(58, IsRequired = false, Name=@"indattack", DataFormat = DataFormat.TwosComplement)]
		public int indattack
		{
			get { return _indattack; }
			set { _indattack = value; }
		}
		private int _phydefense;
		[DefaultValue(default(int))]
		[ProtoMember(59, IsRequired = false, Name=@"phydefense", DataFormat = DataFormat.TwosComplement)]
		public int phydefense
		{
			get { return _phydefense; }
			set { _phydefense = value; }
		}
		private int _magdefense;
		[DefaultValue(default(int))]
		[ProtoMember(60, IsRequired = false, Name=@"magdefense", DataFormat = DataFormat.TwosComplement)]
		public int magdefense
		{
			get { return _magdefense; }
			set { _magdefense = value; }
		}
		private int _phycritical;
		[DefaultValue(default(int))]
		[ProtoMember(61, IsRequired = false, Name=@"phycritical", DataFormat = DataFormat.TwosComplement)]
		public int phycritical
		{
			get { return _phycritical; }
			set { _phycritical = value; }
		}
		private int _magcritical;
		[DefaultValue(default(int))]
		[ProtoMember(62, IsRequired = false, Name=@"magcritical", DataFormat = DataFormat.TwosComplement)]
		public int magcritical
		{
			get { return _magcritical; }
			set { _magcritical = value; }
		}
		private int _hit;
		[DefaultValue(default(int))]
		[ProtoMember(63, IsRequired = false, Name=@"hit", DataFormat = DataFormat.TwosComplement)]
		public int hit
		{
			get { return _hit; }
			set { _hit = value; }
		}
		private int _dodge;
		[DefaultValue(default(int))]
		[ProtoMember(64, IsRequired = false, Name=@"dodge", DataFormat = DataFormat.TwosComplement)]
		public int dodge
		{
			get { return _dodge; }
			set { _dodge = value; }
		}
		private int _blocking;
		[DefaultValue(default(int))]
		[ProtoMember(65, IsRequired = false, Name=@"blocking", DataFormat = DataFormat.TwosComplement)]
		public int blocking
		{
			get { return _blocking; }
			set { _blocking = value; }
		}
		private int _attspeed;
		[DefaultValue(default(int))]
		[ProtoMember(66, IsRequired = false, Name=@"attspeed", DataFormat = DataFormat.TwosComplement)]
		public int attspeed
		{
			get { return _attspeed; }
			set { _attspeed = value; }
		}
		private int _castspeed;
		[DefaultValue(default(int))]
		[ProtoMember(67, IsRequired = false, Name=@"castspeed", DataFormat = DataFormat.TwosComplement)]
		public int castspeed
		{
			get { return _castspeed; }
			set { _castspeed = value; }
		}
		private int _copymovespeed;
		[DefaultValue(default(int))]
		[ProtoMember(68, IsRequired = false, Name=@"copymovespeed", DataFormat = DataFormat.TwosComplement)]
		public int copymovespeed
		{
			get { return _copymovespeed; }
			set { _copymovespeed = value; }
		}
		private int _townmovespeed;
		[DefaultValue(default(int))]
		[ProtoMember(69, IsRequired = false, Name=@"townmovespeed", DataFormat = DataFormat.TwosComplement)]
		public int townmovespeed
		{
			get { return _townmovespeed; }
			set { _townmovespeed = value; }
		}
		private int _magresistance;
		[DefaultValue(default(int))]
		[ProtoMember(70, IsRequired = false, Name=@"magresistance", DataFormat = DataFormat.TwosComplement)]
		public int magresistance
		{
			get { return _magresistance; }
			set { _magresistance = value; }
		}
		/// <summary>
		/// FixedSize is how protobuf-net writes a float: always four bytes after the key, whatever
		/// the value, so 0.5f and 1000000f cost the same. A value of 0 is still omitted because of
		/// its DefaultValue.
		/// </summary>
		private float _hprecover;
		[DefaultValue(default(float))]
		[ProtoMember(71, IsRequired = false, Name=@"hprecover", DataFormat = DataFormat.FixedSize)]
		public float hprecover
		{
			get { return _hprecover; }
			set { _hprecover = value; }
		}
		private float _mprecover;
		[DefaultValue(default(float))]
		[ProtoMember(72, IsRequired = false, Name=@"mprecover", DataFormat = DataFormat.FixedSize)]
		public float mprecover
		{
			get { return _mprecover; }
			set { _mprecover = value; }
		}
		private int _spasticity;
		[DefaultValue(default(int))]
		[ProtoMember(73, IsRequired = false, Name=@"spasticity", DataFormat = DataFormat.TwosComplement)]
		public int spasticity
		{
			get { return _spasticity; }
			set { _spasticity = value; }
		}
		private int _rigidity;
		[DefaultValue(default(int))]
		[ProtoMember(74, IsRequired = false, Name=@"rigidity", DataFormat = DataFormat.TwosComplement)]
		public int rigidity
		{
			get { return _rigidity; }
			set { _rigidity = value; }
		}
		private int _icereinforce;
		[DefaultValue(default(int))]
		[ProtoMember(75, IsRequired = false, Name=@"icereinforce", DataFormat = DataFormat.TwosComplement)]
		public int icereinforce
		{
			get { return _icereinforce; }
			set { _icereinforce = value; }
		}
		/// <summary>
		/// Each reinforce/resistance pair is two unrelated ints with adjacent tags. Nothing here
		/// links them or limits their range.
		/// </summary>
		private int _iceresistance;
		[DefaultValue(default(int))]
		[ProtoMember(76, IsRequired = false, Name=@"iceresistance", DataFormat = DataFormat.TwosComplement)]
		public int iceresistance
		{
			get { return _iceresistance; }
			set { _iceresistance = value; }
		}
		private int _firereinforce;
		[DefaultValue(default(int))]
		[ProtoMember(77, IsRequired = false, Name=@"firereinforce", DataFormat = DataFormat.TwosComplement)]
		public int firereinforce
		{
			get { return _firereinforce; }
			set { _firereinforce = value; }
		}
		private int _fireresistance;
		[DefaultValue(default(int))]
		[ProtoMember(78, IsRequired = false, Name=@"fireresistance", DataFormat = DataFormat.TwosComplement)]
		public int fireresistance
		{
			get { return _fireresistance; }
			set { _fireresistance = value; }
		}
		private int _lightreinforce;
		[DefaultValue(default(int))]
		[ProtoMember(79, IsRequired = false, Name=@"lightreinforce", DataFormat = DataFormat.TwosComplement)]
		public int lightreinforce
		{
			get { return _lightreinforce; }
			set { _lightreinforce = value; }
		}
		private int _lightresistance;
		[DefaultValue(default(int))]
		[ProtoMember(80, IsRequired = false, Name=@"lightresistance", DataFormat = DataFormat.TwosComplement)]
		public int lightresistance
		{
			get { return _lightresistance; }
			set { _lightresistance = value; }
		}
		private int _darkreinforce;
		[DefaultValue(default(int))]
		[ProtoMember(81, IsRequired = false, Name=@"darkreinforce", DataFormat = DataFormat.TwosComplement)]
		public int darkreinforce
		{
			get { return _darkreinforce; }
			set { _darkreinforce = value; }
		}
		private int _darkresistance;
		[DefaultValue(default(int))]
		[ProtoMember(82, IsRequired = false, Name=@"darkresistance", DataFormat = DataFormat.TwosComplement)]
		public int darkresistance
		{
			get { return _darkresistance; }
			set { _darkresistance = value; }
		}
		private int _carryweight;
		[DefaultValue(default(int))]
		[ProtoMember(83, IsRequired = false, Name=@"carryweight", DataFormat = DataFormat.TwosComplement)]
		public int carryweight
		{
			get { return _carryweight; }
			set { _carryweight = value; }
		}
		private int _superrigidity;
		[DefaultValue(default(int))]
		[ProtoMember(84, IsRequired = false, Name=@"superrigidity", DataFormat = DataFormat.TwosComplement)]
		public int superrigidity
		{
			get { return _superrigidity; }
			set { _superrigidity = value; }
		}
		/// <summary>
		/// A negative resistance is accepted and costs ten bytes on the wire, because
		/// TwosComplement sign-extends it to 64 bits.
		/// </summary>
		private int _bleedresistance;
		[DefaultValue(default(int))]
		[ProtoMember(85, IsRequired = false, Name=@"bleedresistance", DataFormat = DataFormat.TwosComplement)]
		public int bleedresistance
		{
			get { return _bleedresistance; }
			set { _bleedresistance = value; }
		}
		private int _intoxresistance;
		[DefaultValue(default(int))]
		[ProtoMember(86, IsRequired = false, Name=@"intoxresistance", DataFormat = DataFormat.TwosComplement)]
		public int intoxresistance
		{
			get { return _intoxresistance; }
			set { _intoxresistance = value; }
		}
		private int _elecresistance;
		[DefaultValue(default(int))]
		[ProtoMember(87, IsRequired = false, Name=@"elecresistance", DataFormat = DataFormat.TwosComplement)]
		public int elecresistance
		{
			get { return _elecresistance; }
			set { _elecresistance = value; }
		}
		private int _scorchresistance;
		[DefaultValue(default(int))]
		[ProtoMember(88, IsRequired = false, Name=@"scorchresistance", DataFormat = DataFormat.TwosComplement)]
		public int scorchresistance
		{
			get { return _scorchresistance; }
			set { _scorchresistance = value; }
		}
		private int _frozenresistance;
		[DefaultValue(default(int))]
		[ProtoMember(89, IsRequired = false, Name=@"frozenresistance", DataFormat = DataFormat.TwosComplement)]
		public int frozenresistance
		{
			get { return _frozenresistance; }
			set { _frozenresistance = value; }
		}
		private int _vertigoresistance;
		[DefaultValue(default(int))]
		[ProtoMember(90, IsRequired = false, Name=@"vertigoresistance", DataFormat = DataFormat.TwosComplement)]
		public int vertigoresistance
		{
			get { return _vertigoresistance; }
			set { _vertigoresistance = value; }
		}
		private int _tieresistance;
		[DefaultValue(default(int))]
		[ProtoMember(91, IsRequired = false, Name=@"tieresistance", DataFormat = DataFormat.TwosComplement)]
		public int tieresistance
		{
			get { return _tieresistance; }
			set { _tieresistance = value; }
		}
		private int _sleepresistance;
		[DefaultValue(default(int))]
		[ProtoMember(92, IsRequired = false, Name=@"sleepresistance", DataFormat = DataFormat.TwosComplement)]
		public int sleepresistance
		{
			get { return _sleepresistance; }
			set { _sleepresistance = value; }
		}
		private int _petriresistance;
		[DefaultValue(default(int))]
		[ProtoMember(93, IsRequired = false, Name=@"petriresistance", DataFormat = DataFormat.TwosComplement)]
		public int petriresistance
		{
			get { return _petriresistance; }
			set { _petriresistance = value; }
		}
		private int _sensresistance;
		[DefaultValue(default(int))]
		[ProtoMember(94, IsRequired = false, Name=@"sensresistance", DataFormat = DataFormat.TwosComplement)]
		public int sensresistance
		{
			get { return _sensresistance; }
			set { _sensresistance = value; }
		}
		private int _slowresistance;
		[DefaultValue(default(int))]
		[ProtoMember(95, IsRequired = false, Name=@"slowresistance", DataFormat = DataFormat.TwosComplement)]
		public int slowresistance
		{
			get { return _slowresistance; }
			set { _slowresistance = value; }
		}
		private int _chaosresistance;
		[DefaultValue(default(int))]
		[ProtoMember(96, IsRequired = false, Name=@"chaosresistance", DataFormat = DataFormat.TwosComplement)]
		public int chaosresistance
		{
			get { return _chaosresistance; }
			set { _chaosresistance = value; }
		}
		private int _curseresistance;
		[DefaultValue(default(int))]
		[ProtoMember(97, IsRequired = false, Name=@"curseresistance", DataFormat = DataFormat.TwosComplement)]
		public int curseresistance
		{
			get { return _curseresistance; }
			set { _curseresistance = value; }
		}
		private int _disarmresistance;
		[DefaultValue(default(int))]
		[ProtoMember(98, IsRequired = false, Name=@"disarmresistance", DataFormat = DataFormat.TwosComplement)]
		public int disarmresistance
		{
			get { return _disarmresistance; }
			set { _disarmresistance = value; }
		}
		private int _sunderresistance;
		[DefaultValue(default(int))]
		[ProtoMember(99, IsRequired = false, Name=@"sunderresistance", DataFormat = DataFormat.TwosComplement)]
		public int sunderresistance
		{
			get { return _sunderresistance; }
			set { _sunderresistance = value; }
		}
		private int _silentresistance;
		[DefaultValue(default(int))]
		[ProtoMember(100, IsRequired = false, Name=@"silentresistance", DataFormat = DataFormat.TwosComplement)]
		public int silentresistance
		{
			get { return _silentresistance; }
			set { _silentresistance = value; }
		}
		private int _dreadresistance;
		[DefaultValue(default(int))]
		[ProtoMember(101, IsRequired = false, Name=@"dreadresistance", DataFormat = DataFormat.TwosComplement)]
		public int dreadresistance
		{
			get { return _dreadresistance; }
			set { _dreadresistance = value; }
		}
		private int _ignorephyattack;
		[DefaultValue(default(int))]
		[ProtoMember(102, IsRequired = false, Name=@"ignorephyattack", DataFormat = DataFormat.TwosComplement)]
		public int ignorephyattack
		{
			get { return _ignorephyattack; }
			set { _ignorephyattack = value; }
		}
		private int _ignoremagattack;
		[DefaultValue(default(int))]
		[ProtoMember(103, IsRequired = false, Name=@"ignoremagattack", DataFormat = DataFormat.TwosComplement)]
		public int ignoremagattack
		{
			get { return _ignoremagattack; }
			set { _ignoremagattack = value; }
		}
		/// <summary>
		/// accountid has the highest tag, 104, and its key (104 &lt;&lt; 3) = 832 is a two-byte
		/// varint. Any new member needs a tag not already taken in this class, since reusing one
		/// would make readers decode a value as the wrong field.
		/// </summary>
		private int _accountid;
		[DefaultValue(default(int))]
		[ProtoMember(104, IsRequired = false, Name=@"accountid", DataFormat = DataFormat.TwosComplement)]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		/// <summary>
		/// Holds fields read from the wire whose tags match none of the members above. It stays
		/// null until the serializer asks for it with createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation used by protobuf-net. The field is passed by ref so
		/// the helper can create the extension on first use and store it back, which lets unknown
		/// fields be written out again when this object is serialized.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
