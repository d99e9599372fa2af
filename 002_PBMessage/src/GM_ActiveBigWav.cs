/*
 * Message carrying two integers, m_fbid and m_BigWav, under tags 1 and 2. Both are required, so
 * protobuf-net writes them even when they are zero.
 */
using System;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_ActiveBigWav")]
	public class GM_ActiveBigWav : IExtensible
	{
		private int _m_fbid;
		
		/// <summary>
		/// The value is a TwosComplement varint, so an id of 300 is written as bytes 08 AC 02.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"m_fbid", DataFormat = DataFormat.TwosComplement)]
		public int m_fbid
		{
			get { return _m_fbid; }
			set { _m_fbid = value; }
		}
		private int _m_BigWav;
		
		[ProtoMember(2, IsRequired = true, Name=@"m_BigWav", DataFormat = DataFormat.TwosComplement)]
		public int m_BigWav
		{
			get { return _m_BigWav; }
			set { _m_BigWav = value; }
		}
		/// <summary>
		/// Unknown fields read from the wire are kept here so they are written back on
		/// reserialization.
		/// </summary>
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
