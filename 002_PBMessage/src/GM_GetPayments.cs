/*
 * Defines a protobuf-net message with a count, a connect value, a boolean flag, and a list of
 * embedded GM_PayCallBack records.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace PBMessage
{
	[ProtoContract(Name = @"GM_GetPayments")]
	[System.Serializable]
	public class GM_GetPayments : IExtensible
	{
		public GM_GetPayments() {}
		
		private int _count;
		[ProtoMember(1, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private uint _connect;
		/// <summary>
		/// Fields are numbered out of declaration order: connect is 3, ishttprequest is 4, and
		/// payments takes 2.
		/// </summary>
		[ProtoMember(3, IsRequired = true, Name = @"connect", DataFormat = DataFormat.TwosComplement)]
		public uint connect
		{
			get { return _connect; }
			set { _connect = value; }
		}
		private bool _ishttprequest;
		[ProtoMember(4, IsRequired = true, Name = @"ishttprequest", DataFormat = DataFormat.Default)]
		public bool ishttprequest
		{
			get { return _ishttprequest; }
			set { _ishttprequest = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so deserialization appends to this existing
		/// instance. Each entry goes out as its own length-delimited GM_PayCallBack under field 2.
		/// Nothing here ties count to payments.Count.
		/// </summary>
		private readonly List<GM_PayCallBack> _payments = new List<GM_PayCallBack>();
		[ProtoMember(2, Name = @"payments", DataFormat = DataFormat.Default)]
		public List<GM_PayCallBack> payments
		{
			get { return _payments; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
