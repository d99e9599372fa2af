/*
 * Defines a protobuf-net record describing one payment. It holds a required unsigned amount, order
 * id, channel, platform, role id and finish time, plus an optional product id that defaults to an
 * empty string. GM_GetPayments embeds this type in its payments list.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PayCallBack")]
	[System.Serializable]
	public class GM_PayCallBack : IExtensible
	{
		public GM_PayCallBack() {}
		
		private uint _money;
		/// <summary>
		/// Money is an unsigned varint, so 100 takes one byte and 200 takes two.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name = @"money", DataFormat = DataFormat.TwosComplement)]
		public uint money
		{
			get { return _money; }
			set { _money = value; }
		}
		private string _orderid;
		/// <summary>
		/// Field numbers skip 2 and 6. Data arriving under those numbers is not bound to any
		/// property and goes to the extension object instead.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"orderid", DataFormat = DataFormat.Default)]
		public string orderid
		{
			get { return _orderid; }
			set { _orderid = value; }
		}
		private string _channel;
		[ProtoMember(4, IsRequired = true, Name = @"channel", DataFormat = DataFormat.Default)]
		public string channel
		{
			get { return _channel; }
			set { _channel = value; }
		}
		private int _platform;
		[ProtoMember(5, IsRequired = true, Name = @"platform", DataFormat = DataFormat.TwosComplement)]
		public int platform
		{
			get { return _platform; }
			set { _platform = value; }
		}
		private int _roleid;
		/// <summary>
		/// roleid is required here, unlike the optional roleid in the payment-creation message.
		/// </summary>
		[ProtoMember(7, IsRequired = true, Name = @"roleid", DataFormat = DataFormat.TwosComplement)]
		public int roleid
		{
			get { return _roleid; }
			set { _roleid = value; }
		}
		private string _finish_time;
		/// <summary>
		/// The finish time is kept as a plain string; this class neither parses nor validates it.
		/// </summary>
		[ProtoMember(8, IsRequired = true, Name = @"finish_time", DataFormat = DataFormat.Default)]
		public string finish_time
		{
			get { return _finish_time; }
			set { _finish_time = value; }
		}
		private string _productID = "";
		/// <summary>
		/// productID is the only optional member. It stays "" when absent.
		/// </summary>
		[ProtoMember(9, IsRequired = false, Name = @"productID", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
		public string productID
		{
			get { return _productID; }
			set { _productID = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
