/*
 * Two single-field messages. GM_BossFightRelive carries a required integer result under tag 1.
 * GM_NotifyBossReliveCost carries a required cost under tag 2 and leaves tag 1 unused.
 */
using System;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_BossFightRelive")]
	public class GM_BossFightRelive : IExtensible
	{
		private int _result;
		
		[ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"GM_NotifyBossReliveCost")]
	public class GM_NotifyBossReliveCost : IExtensible
	{
		private int _cost;
		
		/// <summary>
		/// Tag 2 must match the peer's schema; a cost of 50 is written as bytes 10 32.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"cost", DataFormat = DataFormat.TwosComplement)]
		public int cost
		{
			get { return _cost; }
			set { _cost = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
