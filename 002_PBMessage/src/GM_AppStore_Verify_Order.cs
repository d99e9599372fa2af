/*
 * Defines a protobuf-net message with eight fields. Five are required: a transaction id, platform,
 * channel, app id and a string buffer. Three are optional: role, server and account ids. Peers
 * match fields by the ProtoMember numbers 1 to 8, not by property name or declaration order, so
 * changing a number breaks compatibility with any peer that uses the old layout. The required
 * members are written on every serialization. The optional ids are left off the wire when they
 * hold 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
    [System.Serializable]
    [ProtoContract(Name = @"GM_AppStore_Verify_Order")]
    public class GM_AppStore_Verify_Order : IExtensible
    {
        public GM_AppStore_Verify_Order() { }

        private string _transaction_id;
        /// <summary>
        /// Field 1 is length-delimited, so its text is written as UTF-8 bytes after a length
        /// prefix. The backing field starts as null until a caller sets it.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = DataFormat.Default)]
        public string transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }
        private int _platform;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. A value of 5 takes one byte, but any
        /// negative value such as -1 takes ten bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
        public int platform
        {
            get { return _platform; }
            set { _platform = value; }
        }
        private string _channel;
        [ProtoMember(3, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
        public string channel
        {
            get { return _channel; }
            set { _channel = value; }
        }
        private int _appid;
        [ProtoMember(4, IsRequired = true, Name = @"appid", DataFormat = DataFormat.TwosComplement)]
        public int appid
        {
            get { return _appid; }
            set { _appid = value; }
        }
        private string _buffer;
        [ProtoMember(5, IsRequired = true, Name = @"buffer", DataFormat = DataFormat.Default)]
        public string buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }
        private int _roleid = default(int);
        /// <summary>
        /// This is optional with a declared default of 0, so a roleid of 0 is not written, and a
        /// reader cannot tell 0 apart from an absent field.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _serverid = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int serverid
        {
            get { return _serverid; }
            set { _serverid = value; }
        }
        private int _accountid = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"accountid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int accountid
        {
            get { return _accountid; }
            set { _accountid = value; }
        }
        /// <summary>
        /// Keeps fields whose numbers this class does not declare, so they survive a read followed
        /// by a rewrite. Extensible.GetExtensionObject allocates it lazily, only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
