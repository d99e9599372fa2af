/*
 * Bookmark messages. GM_BookmarkRequest carries a role id, and GM_BookmarkAdd and
 * GM_BookmarkRemove each carry one page number. GM_BookmarkAllRecord and SM_BookmarkAllRecord
 * share one wire layout: a required count under tag 1 and a repeated list of page numbers under
 * tag 2. Since protobuf matches fields only by number, bytes written from one of these two record
 * types decode into the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
		
namespace PBMessage
{
	[Serializable, ProtoContract(Name=@"GM_BookmarkAllRecord")]
	public class GM_BookmarkAllRecord : IExtensible
	{
		private int _record_count;
		
		/// <summary>
		/// record_count is sent as its own field; nothing here sets it from pagenum.Count.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = DataFormat.TwosComplement)]
		public int record_count
		{
			get { return _record_count; }
			set { _record_count = value; }
		}
		/// <summary>
		/// The list is read-only, so protobuf-net appends decoded elements into this same instance.
		/// An empty list writes nothing and reads back as empty.
		/// </summary>
		private readonly List<int> _pagenum = new List<int>();
		
		/// <summary>
		/// The list is not packed: each page is written as its own tag-2 varint, so pages 5 and 9
		/// become bytes 10 05 10 09.
		/// </summary>
		[ProtoMember(2, Name=@"pagenum", DataFormat = DataFormat.TwosComplement)]
		public List<int> pagenum
		{
			get { return _pagenum; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_BookmarkRequest")]
	public class GM_BookmarkRequest : IExtensible
	{
		private int _roleId;
		
		[ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_BookmarkAdd")]
	public class GM_BookmarkAdd : IExtensible
	{
		private int _pagenum;
		
		/// <summary>
		/// The field uses tag 2, not 1, so the peer's schema must use the same number, because only
		/// the number identifies the field on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"pagenum", DataFormat = DataFormat.TwosComplement)]
		public int pagenum
		{
			get { return _pagenum; }
			set { _pagenum = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GM_BookmarkRemove")]
	public class GM_BookmarkRemove : IExtensible
	{
		private int _pagenum;
		
		/// <summary>
		/// Remove mirrors add, with the page number under tag 2; an empty remove message cannot be
		/// sent, because the field is required.
		/// </summary>
		[ProtoMember(2, IsRequired = true, Name=@"pagenum", DataFormat = DataFormat.TwosComplement)]
		public int pagenum
		{
			get { return _pagenum; }
			set { _pagenum = value; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"SM_BookmarkAllRecord")]
	public class SM_BookmarkAllRecord : IExtensible
	{
		private int _record_count;
		
		[ProtoMember(1, IsRequired = true, Name=@"record_count", DataFormat = DataFormat.TwosComplement)]
		public int record_count
		{
			get { return _record_count; }
			set { _record_count = value; }
		}
		/// <summary>
		/// This list behaves like the one in GM_BookmarkAllRecord: appended on decode, and it
		/// writes nothing when empty.
		/// </summary>
		private readonly List<int> _pagenum = new List<int>();
		
		[ProtoMember(2, Name=@"pagenum", DataFormat = DataFormat.TwosComplement)]
		public List<int> pagenum
		{
			get { return _pagenum; }
		}
		private IExtension extensionObject;
		
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
