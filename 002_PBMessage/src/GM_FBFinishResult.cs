/*
 * Message reporting a finished instance. It holds a required fbid under tag 1 plus four optional
 * unsigned fields: time and three rank values. Each optional field defaults to 0 and is left off
 * the wire at 0, so a message with only a small fbid set is two bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_FBFinishResult")]
	public class GM_FBFinishResult : IExtensible
	{
		private uint _fbid;
		
		[ProtoMember(1, IsRequired = true, Name=@"fbid", DataFormat = DataFormat.TwosComplement)]
		public uint fbid
		{
			get { return _fbid; }
			set { _fbid = value; }
		}
		private uint _time;
		
		/// <summary>
		/// The order of attributes does not matter; DefaultValue together with IsRequired = false
		/// makes 0 the value that is omitted.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = DataFormat.TwosComplement)]
		public uint time
		{
			get { return _time; }
			set { _time = value; }
		}
		private uint _beattackrank;
		
		/// <summary>
		/// An unsigned value with TwosComplement is a plain varint, so a rank of 3 is written as 18
		/// 03.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"beattackrank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint beattackrank
		{
			get { return _beattackrank; }
			set { _beattackrank = value; }
		}
		private uint _comborank;
		
		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name=@"comborank", DataFormat = DataFormat.TwosComplement)]
		public uint comborank
		{
			get { return _comborank; }
			set { _comborank = value; }
		}
		private uint _hurtrank;
		
		[ProtoMember(5, IsRequired = false, Name=@"hurtrank", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint hurtrank
		{
			get { return _hurtrank; }
			set { _hurtrank = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
