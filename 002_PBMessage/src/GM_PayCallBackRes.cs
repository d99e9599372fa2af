/*
 * Defines a small protobuf-net message with two required values, an integer result and an unsigned
 * connect value. Both are written as varints on every serialization, even when they are 0.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_PayCallBackRes")]
	[System.Serializable]
	public class GM_PayCallBackRes : IExtensible
	{
		public GM_PayCallBackRes() {}
		
		private int _m_result;
		[ProtoMember(1, IsRequired = true, Name = @"m_result", DataFormat = DataFormat.TwosComplement)]
		public int m_result
		{
			get { return _m_result; }
			set { _m_result = value; }
		}
		private uint _connect;
		[ProtoMember(2, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
		public uint connect
		{
			get { return _connect; }
			set { _connect = value; }
		}
		private IExtension extensionObject;
		/// <summary>
		/// Stores unknown fields so a reserialized message keeps them.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
