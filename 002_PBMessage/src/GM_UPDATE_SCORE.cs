/*
 * Protobuf-net message carrying one required int score at tag 1. IsRequired puts it on the wire
 * even at 0, and unrecognized fields round-trip through the extension object.
 */
using System;
using ProtoBuf;

namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_UPDATE_SCORE")]
	public partial class GM_UPDATE_SCORE : IExtensible
	{
		
		private int _score;
		[ProtoMember(1, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		  { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
