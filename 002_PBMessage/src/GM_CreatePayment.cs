/*
 * Defines a protobuf-net message holding a required order id, platform, channel and app id, with
 * optional gold, role, server and account values. Members are bound to the wire by their
 * ProtoMember numbers alone. Gold is declared before role, server and account ids but carries the
 * highest number. Optional members equal to their 0 default are not serialized.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_CreatePayment")]
	[System.Serializable]
	public class GM_CreatePayment : IExtensible
	{
		public GM_CreatePayment() {}
		
		private string _orderid;
		/// <summary>
		/// The order id is a required string. The backing field starts as null until a caller sets
		/// it.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"orderid", DataFormat = DataFormat.Default)]
		public string orderid
		{
			get { return _orderid; }
			set { _orderid = value; }
		}
		private int _platform;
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
		private uint _gold = default(uint);
		/// <summary>
		/// Gold uses field number 8 even though it sits above fields 5 to 7. Its key byte is (8
		/// &lt;&lt; 3) | 0, which is 0x40, and moving the property within the class does not change
		/// the encoding.
		/// </summary>
		[ProtoMember(8, IsRequired = false, Name = @"gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
		public uint gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _roleid = default(int);
		/// <summary>
		/// Fields 5 to 7 are optional ints with default 0, so unset ids produce no bytes at all.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private int _serverid = default(int);
		[ProtoMember(6, IsRequired = false, Name = @"serverid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int serverid
		{
			get { return _serverid; }
			set { _serverid = value; }
		}
		private int _accountid = default(int);
		[ProtoMember(7, IsRequired = false, Name = @"accountid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int accountid
		{
			get { return _accountid; }
			set { _accountid = value; }
		}
		/// <summary>
		/// Keeps unrecognized fields for round-tripping, allocated lazily.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
