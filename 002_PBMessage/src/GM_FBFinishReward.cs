/*
 * Reward notification. GM_FBNotifyFinishReward holds a repeated list of GM_FBFinishReward_Single
 * entries, each a required pair of object id and count. Each entry is sent as a tag-1
 * length-prefixed sub-message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_FBFinishReward_Single")]
	public class GM_FBFinishReward_Single : IExtensible
	{
		private int _objectid;
		
		[ProtoMember(1, IsRequired = true, Name=@"objectid", DataFormat = DataFormat.TwosComplement)]
		public int objectid
		{
			get { return _objectid; }
			set { _objectid = value; }
		}
		private int _objectCount;
		
		/// <summary>
		/// Both fields are required, so an entry with a count of 0 is still written in full.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"objectCount", DataFormat = DataFormat.TwosComplement)]
		public int objectCount
		{
			get { return _objectCount; }
			set { _objectCount = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_FBNotifyFinishReward")]
	public class GM_FBNotifyFinishReward : IExtensible
	{
		/// <summary>
		/// An entry with objectid 7 and objectCount 2 encodes as 08 07 10 02, and inside the list
		/// it is wrapped as 0A 04 08 07 10 02.
		/// </summary>
		private readonly List<GM_FBFinishReward_Single> _rewards = new List<GM_FBFinishReward_Single>();
		
		[ProtoMember(1, Name=@"rewards", DataFormat = DataFormat.Default)]
		public List<GM_FBFinishReward_Single> rewards
		{
			get { return _rewards; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
