/*
 * Defines a protobuf-net message carrying a required order id, platform, channel and finish time,
 * plus an optional integer result. The result has a declared default of 0, so a result of 0 is not
 * written, and a reader sees 0 whether it was sent or absent.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PayFinish")]
	[System.Serializable]
    public class GM_PayFinish : IExtensible
	{
		public GM_PayFinish() {}
		
		private string _orderid;
		/// <summary>
		/// The required order id starts as null until a caller sets it.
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
		private int _result = default(int);
		/// <summary>
		/// Field 4 is optional while field 5 after it is required; the numbering, not the
		/// requiredness, fixes the wire order.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _finish_time;
		/// <summary>
		/// The finish time travels as an unparsed string.
		/// </summary>
		[ProtoMember(5, IsRequired = true, Name = @"finish_time", DataFormat = DataFormat.Default)]
		public string finish_time
		{
			get { return _finish_time; }
			set { _finish_time = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
