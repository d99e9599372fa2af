/*
 * Declares protobuf-net message contracts for audio messages, system chat, area and role lists,
 * area selection, game-server connection details, server status and simple results. Each class
 * only holds data. protobuf-net uses the ProtoMember tags to write and read the fields: required
 * members are always written, and optional members are skipped while they equal their
 * DefaultValue. Repeated members are get-only lists that deserialization fills in place, and
 * SD_AreaList and SM_DBAreaAccount nest SD_Area and SM_DBAreaInfo messages. Every class keeps an
 * extension object, so fields it does not declare survive being read and written back.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace PBMessage
{
    /// <summary>
    /// This class has three required members: m_result and recvId are ints (tags 1 and 10) and
    /// recvVip is a uint (tag 11). The other eight fields are optional and stay off the wire while
    /// they hold zero or an empty string, so a reader of such a message sees those same defaults.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GM_GetAudio")]
    public class GM_GetAudio : IExtensible
    {

        private int _m_result;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is zero, so the key byte
        /// 0x08 ((1 &lt;&lt; 3) | varint wire type 0) is always present. TwosComplement stores the
        /// int as a plain varint, so 300 takes two bytes but any negative value takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"m_result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_result
        {
            get { return _m_result; }
            set { _m_result = value; }
        }
        /// <summary>
        /// The field initializer and DefaultValue must agree. The serializer skips the field when
        /// it equals the DefaultValue, and the reader then keeps whatever the initializer set, so
        /// changing only one of them would change the value the other side receives.
        /// </summary>
        private int _channel = default(int);
        [ProtoMember(2, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        /// <summary>
        /// For a uint, TwosComplement is an ordinary unsigned varint: 5 encodes as one byte and
        /// 4294967295 as five bytes.
        /// </summary>
        private uint _vip = default(uint);
        [ProtoMember(3, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint vip
        {
            get { return _vip; }
            set { _vip = value; }
        }
        /// <summary>
        /// Strings are written length-prefixed in UTF-8 under wire type 2, so the key for tag 4 is
        /// 0x22. An empty string equals the DefaultValue and is not written at all.
        /// </summary>
        private string _sendname = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name=@"sendname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sendname
        {
            get { return _sendname; }
            set { _sendname = value; }
        }
        private int _audioGmid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name=@"audioGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audioGmid
        {
            get { return _audioGmid; }
            set { _audioGmid = value; }
        }
        /// <summary>
        /// The same optional-string rule applies here. A message that lacks tag 6 reads back as an
        /// empty string rather than null, because the initializer runs before decoding.
        /// </summary>
        private string _audioInfo = "";
        [ProtoMember(6, IsRequired = false, Name=@"audioInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string audioInfo
        {
            get { return _audioInfo; }
            set { _audioInfo = value; }
        }
        private string _recvname = "";
        [DefaultValue("")]
        [ProtoMember(7, IsRequired = false, Name=@"recvname", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string recvname
        {
            get { return _recvname; }
            set { _recvname = value; }
        }
        private int _sendid = default(int);
        [ProtoMember(8, IsRequired = false, Name=@"sendid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sendid
        {
            get { return _sendid; }
            set { _sendid = value; }
        }
        private int _audioSecond = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name=@"audioSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audioSecond
        {
            get { return _audioSecond; }
            set { _audioSecond = value; }
        }

        /// <summary>
        /// These required members come after the optional ones but keep their own numbers. Tags 10
        /// and 11 give the one-byte keys 0x50 and 0x58, since any tag up to 15 fits in a single key
        /// byte.
        /// </summary>
        private int _recvId;
        [ProtoMember(10, IsRequired = true, Name=@"recvId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int recvId
        {
            get { return _recvId; }
            set { _recvId = value; }
        }

        private uint _recvVip;
        [ProtoMember(11, IsRequired = true, Name=@"recvVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint recvVip
        {
            get { return _recvVip; }
            set { _recvVip = value; }
        }
        /// <summary>
        /// Holds fields found on the wire whose tags this class does not declare. A message from a
        /// peer with extra fields can then be read and written back without losing them. The store
        /// stays null until protobuf-net asks for it.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The explicit interface implementation keeps this member off the public surface.
        /// Extensible.GetExtensionObject creates the store only when createIfMissing is true;
        /// otherwise it returns whatever the field already holds.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// audioGmid is tag 2 here but tag 5 in GM_GetAudio. Matching is by tag, not by name, so bytes
    /// from one class parsed as the other would land in different members.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ReadAudio")]
    public class GM_ReadAudio : IExtensible
    {

        private int _aredId;
        [ProtoMember(1, IsRequired = true, Name = @"aredId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int aredId
        {
            get { return _aredId; }
            set { _aredId = value; }
        }
        private int _audioGmid;
        [ProtoMember(2, IsRequired = true, Name = @"audioGmid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audioGmid
        {
            get { return _audioGmid; }
            set { _audioGmid = value; }
        }
        /// <summary>
        /// IP starts as an empty string, not null, and stays empty when the peer leaves out tag 3.
        /// </summary>
        private string _IP = "";
        [ProtoMember(3, IsRequired = false, Name = @"IP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Required colorType, sendType and channel go with a list of strings in sendStr and an
    /// optional userData. channel is tag 5 although it is declared after the list; tag numbers, not
    /// declaration order, decide where each value goes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GM_SystemChatPack")]
    public class GM_SystemChatPack : IExtensible
    {

        private int _colorType;
        [ProtoMember(1, IsRequired = true, Name=@"colorType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int colorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }
        private int _sendType;
        [ProtoMember(2, IsRequired = true, Name=@"sendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sendType
        {
            get { return _sendType; }
            set { _sendType = value; }
        }
        private string _userData = "";
        [ProtoMember(3, IsRequired = false, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string userData
        {
            get { return _userData; }
            set { _userData = value; }
        }
        /// <summary>
        /// The list is get-only and created once, so it is never null, and protobuf-net adds each
        /// decoded element to this existing list. Each string is written as its own tag-4 entry,
        /// and an empty list writes nothing. Deserializing into an instance that already holds
        /// items appends to them rather than replacing them.
        /// </summary>
        private readonly List<string> _sendStr = new List<string>();
        [ProtoMember(4, Name=@"sendStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> sendStr
        {
            get { return _sendStr; }
        }
  
        private int _channel;
        [ProtoMember(5, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both members are required, so even an all-zero instance serializes to four bytes: key 0x08,
    /// value 0x00, key 0x10, value 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ToolAudios")]
    public class GM_ToolAudios : IExtensible
    {

        private int _audioStart;
        [ProtoMember(1, IsRequired = true, Name = @"audioStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audioStart
        {
            get { return _audioStart; }
            set { _audioStart = value; }
        }
        private int _audioEnd;
        [ProtoMember(2, IsRequired = true, Name = @"audioEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audioEnd
        {
            get { return _audioEnd; }
            set { _audioEnd = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// audiosNum is a separate required count. Nothing in the class ties it to audios.Count, so the
    /// two can disagree unless the sender sets both.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_AudiosContent")]
    public class GM_AudiosContent : IExtensible
    {

        private int _audiosNum;
        [ProtoMember(1, IsRequired = true, Name = @"audiosNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int audiosNum
        {
            get { return _audiosNum; }
            set { _audiosNum = value; }
        }
        /// <summary>
        /// Each byte array becomes its own length-delimited tag-2 entry (key 0x12). A 1000-byte
        /// array costs one key byte, two length bytes and the 1000 data bytes. As with the other
        /// get-only lists, decoding appends into this instance.
        /// </summary>
        private readonly List<byte[]> _audios = new List<byte[]>();
        [ProtoMember(2, Name = @"audios", DataFormat = DataFormat.Default)]
        public List<byte[]> audios
        {
            get { return _audios; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// m_Count is sent on its own and is not derived from m_Area.Count. Each SD_Area in the list is
    /// written as a nested, length-prefixed message under tag 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SD_AreaList")]
    public class SD_AreaList : IExtensible
    {

        private int _m_Count;
        [ProtoMember(1, IsRequired = true, Name = @"m_Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Count
        {
            get { return _m_Count; }
            set { _m_Count = value; }
        }
        private readonly List<SD_Area> _m_Area = new List<SD_Area>();
        [ProtoMember(2, Name = @"m_Area", DataFormat = DataFormat.Default)]
        public List<SD_Area> m_Area
        {
            get { return _m_Area; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// m_AreaName is required, but its field starts as null, unlike the optional strings elsewhere
    /// that start empty. Code reading a newly built SD_Area sees null until the name is assigned.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SD_Area")]
    public class SD_Area : IExtensible
    {

        private int _m_id;
        [ProtoMember(1, IsRequired = true, Name = @"m_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_id
        {
            get { return _m_id; }
            set { _m_id = value; }
        }
        private string _m_AreaName;
        [ProtoMember(2, IsRequired = true, Name = @"m_AreaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_AreaName
        {
            get { return _m_AreaName; }
            set { _m_AreaName = value; }
        }
        /// <summary>
        /// state and flag are optional ints that stay off the wire at zero, so a reader cannot tell
        /// a zero from an absent value.
        /// </summary>
        private int _state = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _flag = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Both members are required ints, with the same tags and types as the first two members of
    /// GM_ChooseArea.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RoleListRequest")]
    public class GM_RoleListRequest : IExtensible
    {

        private int _m_Account;
        [ProtoMember(1, IsRequired = true, Name = @"m_Account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Account
        {
            get { return _m_Account; }
            set { _m_Account = value; }
        }
        private int _m_AreaID;
        [ProtoMember(2, IsRequired = true, Name = @"m_AreaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AreaID
        {
            get { return _m_AreaID; }
            set { _m_AreaID = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Adds a required m_RandStr (tag 3) to the account and area pair. Like the other required
    /// strings in this file, it starts as null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ChooseArea")]
    public class GM_ChooseArea : IExtensible
    {

        private int _m_Account;
        [ProtoMember(1, IsRequired = true, Name = @"m_Account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Account
        {
            get { return _m_Account; }
            set { _m_Account = value; }
        }
        private int _m_AreaID;
        [ProtoMember(2, IsRequired = true, Name = @"m_AreaID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_AreaID
        {
            get { return _m_AreaID; }
            set { _m_AreaID = value; }
        }
    
        private string _m_RandStr;
        [ProtoMember(3, IsRequired = true, Name = @"m_RandStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_RandStr
        {
            get { return _m_RandStr; }
            set { _m_RandStr = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// This class has the same four tags, with the same types and formats, as
    /// GM_GameServerIpReturn, so bytes from one parse into the other with every member in place.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ChooseAreaReturn")]
    public class GM_ChooseAreaReturn : IExtensible
    {

        private int _m_Result;
        [ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private string _m_ServerIP;
        [ProtoMember(2, IsRequired = true, Name = @"m_ServerIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ServerIP
        {
            get { return _m_ServerIP; }
            set { _m_ServerIP = value; }
        }
        private string _m_Password;
        [ProtoMember(3, IsRequired = true, Name = @"m_Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Password
        {
            get { return _m_Password; }
            set { _m_Password = value; }
        }
        /// <summary>
        /// The port travels as a varint int: 8080 encodes in two bytes, while any value from 0 to
        /// 127 fits in one.
        /// </summary>
        private int _m_PortNumber;
        [ProtoMember(4, IsRequired = true, Name = @"m_PortNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PortNumber
        {
            get { return _m_PortNumber; }
            set { _m_PortNumber = value; }
        }
  
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs a required account int with a required m_RandStr string. Both are always written, the
    /// string as a length-prefixed field under key 0x12.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_RequestGameServerConnect")]
    public class GM_RequestGameServerConnect : IExtensible
    {

        private int _m_Account;
        [ProtoMember(1, IsRequired = true, Name = @"m_Account", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Account
        {
            get { return _m_Account; }
            set { _m_Account = value; }
        }
        private string _m_RandStr;
        [ProtoMember(2, IsRequired = true, Name = @"m_RandStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_RandStr
        {
            get { return _m_RandStr; }
            set { _m_RandStr = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, ProtoContract(Name = @"GM_GameServerIpReturn")]
    public class GM_GameServerIpReturn : IExtensible
    {

        /// <summary>
        /// This member is required, so a zero result is still written as the two bytes 0x08 0x00
        /// and is present in every encoded message.
        /// </summary>
        private int _m_Result;
        [ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private string _m_ServerIP;
        [ProtoMember(2, IsRequired = true, Name = @"m_ServerIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_ServerIP
        {
            get { return _m_ServerIP; }
            set { _m_ServerIP = value; }
        }
        private string _m_Password;
        [ProtoMember(3, IsRequired = true, Name = @"m_Password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_Password
        {
            get { return _m_Password; }
            set { _m_Password = value; }
        }
        private int _m_PortNumber;
        [ProtoMember(4, IsRequired = true, Name = @"m_PortNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PortNumber
        {
            get { return _m_PortNumber; }
            set { _m_PortNumber = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Only m_roleCount is required here. The other scalars and useip are optional and are left out
    /// at zero or empty, and dbAreaInfo repeats nested SM_DBAreaInfo messages under tag 7.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SM_DBAreaAccount")]
    public class SM_DBAreaAccount : IExtensible
    {

        private int _m_roleCount;
        [ProtoMember(1, IsRequired = true, Name = @"m_roleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_roleCount
        {
            get { return _m_roleCount; }
            set { _m_roleCount = value; }
        }
        private int _serverId = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        private int _serverState = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"serverState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int serverState
        {
            get { return _serverState; }
            set { _serverState = value; }
        }
        private int _onlinePlayer = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"onlinePlayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int onlinePlayer
        {
            get { return _onlinePlayer; }
            set { _onlinePlayer = value; }
        }
        private string _useip = "";
        [ProtoMember(5, IsRequired = false, Name = @"useip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string useip
        {
            get { return _useip; }
            set { _useip = value; }
        }
        private int _areaId = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int areaId
        {
            get { return _areaId; }
            set { _areaId = value; }
        }
        /// <summary>
        /// m_roleCount is set independently of this list's Count. Each SM_DBAreaInfo is written as
        /// its own length-prefixed entry, and decoding appends to the existing list.
        /// </summary>
        private readonly List<SM_DBAreaInfo> _dbAreaInfo = new List<SM_DBAreaInfo>();
        [ProtoMember(7, Name = @"dbAreaInfo", DataFormat = DataFormat.Default)]
        public List<SM_DBAreaInfo> dbAreaInfo
        {
            get { return _dbAreaInfo; }
        }
        /// <summary>
        /// Tag 8 follows the list's tag 7. Renumbering any member here would make peers using the
        /// old numbers put the value in another member or keep it in their extension store.
        /// </summary>
        private int _serverFlag = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"serverFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int serverFlag
        {
            get { return _serverFlag; }
            set { _serverFlag = value; }
        }
        private int _accountId = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"accountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int accountId
        {
            get { return _accountId; }
            set { _accountId = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required members (level, profession and name) come first, followed by three optional
    /// ints that drop off the wire when zero. m_roleName starts as null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"SM_DBAreaInfo")]
    public class SM_DBAreaInfo : IExtensible
    {

        private int _m_roleLevel;
        [ProtoMember(1, IsRequired = true, Name = @"m_roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_roleLevel
        {
            get { return _m_roleLevel; }
            set { _m_roleLevel = value; }
        }
        private int _m_roleProfession;
        [ProtoMember(2, IsRequired = true, Name = @"m_roleProfession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_roleProfession
        {
            get { return _m_roleProfession; }
            set { _m_roleProfession = value; }
        }
        private string _m_roleName;
        [ProtoMember(3, IsRequired = true, Name = @"m_roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string m_roleName
        {
            get { return _m_roleName; }
            set { _m_roleName = value; }
        }
        private int _m_accountId = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"m_accountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_accountId
        {
            get { return _m_accountId; }
            set { _m_accountId = value; }
        }
        private int _m_roleID = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"m_roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int m_roleID
        {
            get { return _m_roleID; }
            set { _m_roleID = value; }
        }
        private int _m_areaid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"m_areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_areaid
        {
            get { return _m_areaid; }
            set { _m_areaid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three ints are required here. SM_DBAreaAccount carries serverId, serverState and
    /// serverFlag as optional members under different tags (2, 3 and 8), so the two classes do not
    /// share a layout.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_ServerInfo")]
    public class GM_ServerInfo : IExtensible
    {

        private int _serverId;
        [ProtoMember(1, IsRequired = true, Name = @"serverId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        private int _serverState;
        [ProtoMember(2, IsRequired = true, Name = @"serverState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverState
        {
            get { return _serverState; }
            set { _serverState = value; }
        }
        private int _serverFlag;
        [ProtoMember(3, IsRequired = true, Name = @"serverFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverFlag
        {
            get { return _serverFlag; }
            set { _serverFlag = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The account and role ids are required. m_areaid is optional, so an area id of zero is not
    /// written and reads back as zero.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_DeleteRoleNotify")]
    public class GM_DeleteRoleNotify : IExtensible
    {

        private int _m_accountID;
        [ProtoMember(1, IsRequired = true, Name = @"m_accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_accountID
        {
            get { return _m_accountID; }
            set { _m_accountID = value; }
        }
        private int _m_roleID;
        [ProtoMember(2, IsRequired = true, Name = @"m_roleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_roleID
        {
            get { return _m_roleID; }
            set { _m_roleID = value; }
        }
        private int _m_areaid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"m_areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_areaid
        {
            get { return _m_areaid; }
            set { _m_areaid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Follows the pattern of GM_DeleteRoleNotify, with a required m_level added as tag 3; that
    /// moves the optional m_areaid to tag 4, so the two layouts differ from tag 3 on.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_LevelChange")]
    public class GM_LevelChange : IExtensible
    {

        private int _m_accountId;
        [ProtoMember(1, IsRequired = true, Name = @"m_accountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_accountId
        {
            get { return _m_accountId; }
            set { _m_accountId = value; }
        }
        private int _m_roleId;
        [ProtoMember(2, IsRequired = true, Name = @"m_roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_roleId
        {
            get { return _m_roleId; }
            set { _m_roleId = value; }
        }
        private int _m_level;
        [ProtoMember(3, IsRequired = true, Name = @"m_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_level
        {
            get { return _m_level; }
            set { _m_level = value; }
        }
        private int _m_areaid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"m_areaid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_areaid
        {
            get { return _m_areaid; }
            set { _m_areaid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A required int that is always written, plus an optional userData string written only when it
    /// is not empty. A result of 0 with empty userData serializes to just the two bytes 0x08 0x00.
    /// </summary>
    [Serializable, ProtoContract(Name = @"GM_Result")]
    public class GM_Result : IExtensible
    {

        private int _m_Result;
        [ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private string _userData = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userData
        {
            get { return _userData; }
            set { _userData = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
