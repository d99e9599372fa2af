/*
 * Declares protobuf-net contracts: an open response with a list of per-entry data, a request
 * carrying only foundType, a buy response, a rebate response, a flag message and a stored record.
 * The responses return foundType with a result code and gold amounts, and GM_YuXBao_OpenResponse
 * nests GM_YuXBao_FoundData entries. SM_YuXBao_DataBaseRecord holds foundType, getInfo, getGoldNum
 * and hasGet alongside two time fields, so its values can be copied into an open response by name.
 * All scalar members except lackGold are required and always written.
 */
using System;
using System.ComponentModel;
using global::ProtoBuf;
using global::System.Collections.Generic;
namespace PBMessage
{
    /// <summary>
    /// Four required ints, a repeated GM_YuXBao_FoundData list and a required long; a response with
    /// no entries still writes every scalar field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_OpenResponse")]
    [global::System.Serializable]
    public class GM_YuXBao_OpenResponse : global::ProtoBuf.IExtensible
    {
        
        private int _foundType;
        private int _getGoldNum;
        private int _hasGet;
        private int _curDays;
        /// <summary>
        /// Filled in place by the serializer through the getter-only property; decoding into a
        /// reused instance appends to items already present.
        /// </summary>
        private readonly List<GM_YuXBao_FoundData> _foundData = new List<GM_YuXBao_FoundData>();
        /// <summary>
        /// A long, so unlike the int fields it can hold values past 2^31; as a varint, values up to
        /// 127 take one byte and the largest positive long takes nine.
        /// </summary>
        private long _getInfo;
        /// <summary>
        /// foundType is field 1 here, in the request and in the stored record, but field 2 in
        /// GM_YuXBao_BuyFoundResponse, so its key byte differs there (0x10 against 0x08).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"foundType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foundType
        {
            get { return _foundType; }
            set { _foundType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"getGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getGoldNum
        {
            get { return _getGoldNum; }
            set { _getGoldNum = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hasGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hasGet
        {
            get { return _hasGet; }
            set { _hasGet = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"curDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curDays
        {
            get { return _curDays; }
            set { _curDays = value; }
        }
        /// <summary>
        /// Each entry is its own length-delimited field under key 0x2A; an empty list writes
        /// nothing for field 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"foundData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GM_YuXBao_FoundData> foundData
        {
            get { return _foundData; }
        }
        
        /// <summary>
        /// protobuf-net emits fields by number, so getInfo, field 6, is written after every list
        /// entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"getInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long getInfo
        {
            get { return _getInfo; }
            set { _getInfo = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Request with only a required foundType, written as key 0x08 and a varint even when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_BuyFoundRequest")]
    [global::System.Serializable]
    public class GM_YuXBao_BuyFoundRequest : global::ProtoBuf.IExtensible
    {
        
        private int _foundType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"foundType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foundType
        {
            get { return _foundType; }
            set { _foundType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// result and foundType are always sent; lackGold is optional with default 0, so it appears on
    /// the wire only when non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_BuyFoundResponse")]
    [global::System.Serializable]
    public class GM_YuXBao_BuyFoundResponse : global::ProtoBuf.IExtensible
    {
        
        private int _result;
        private int _foundType;
        /// <summary>
        /// Initialised to match its DefaultValue, so a reply without field 3 reads back as 0.
        /// </summary>
        private int _lackGold = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"foundType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foundType
        {
            get { return _foundType; }
            set { _foundType = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lackGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int lackGold
        {
            get { return _lackGold; }
            set { _lackGold = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Two required ints; getGold is written even when 0, for example as key 0x10 then 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_GetRebateResponse")]
    [global::System.Serializable]
    public class GM_YuXBao_GetRebateResponse : global::ProtoBuf.IExtensible
    {
        
        private int _result;
        private int _getGold;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"getGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getGold
        {
            get { return _getGold; }
            set { _getGold = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One required int; a flag of -1 would be sign-extended and written in ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_BuyFoundFlag")]
    [global::System.Serializable]
    public class GM_YuXBao_BuyFoundFlag : global::ProtoBuf.IExtensible
    {
        
        private int _flag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// One entry of GM_YuXBao_OpenResponse.foundData: three required ints written in the order 1,
    /// 2, 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"GM_YuXBao_FoundData")]
    [global::System.Serializable]
    public class GM_YuXBao_FoundData : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// giftGold and giftDay are independent values; nothing here checks them against totalGold.
        /// </summary>
        private int _totalGold;
        private int _giftGold;
        private int _giftDay;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"totalGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalGold
        {
            get { return _totalGold; }
            set { _totalGold = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"giftGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftGold
        {
            get { return _giftGold; }
            set { _giftGold = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"giftDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int giftDay
        {
            get { return _giftDay; }
            set { _giftDay = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Numbering differs from the open response: here buyTime is field 2, getInfo field 3 and
    /// getGoldNum field 4, so bytes from one type must not be parsed as the other, since a buyTime
    /// would land in getGoldNum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SM_YuXBao_DataBaseRecord")]
    [global::System.Serializable]
    public class SM_YuXBao_DataBaseRecord : global::ProtoBuf.IExtensible
    {
        
        private int _foundType;
        /// <summary>
        /// Both time fields are 32-bit signed ints; this class does not fix what unit they count.
        /// </summary>
        private int _buyTime;
        private long _getInfo;
        private int _getGoldNum;
        private int _hasGet;
        private int _getTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"foundType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foundType
        {
            get { return _foundType; }
            set { _foundType = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyTime
        {
            get { return _buyTime; }
            set { _buyTime = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"getInfo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long getInfo
        {
            get { return _getInfo; }
            set { _getInfo = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"getGoldNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getGoldNum
        {
            get { return _getGoldNum; }
            set { _getGoldNum = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"hasGet", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hasGet
        {
            get { return _hasGet; }
            set { _hasGet = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"getTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int getTime
        {
            get { return _getTime; }
            set { _getTime = value; }
        }
        /// <summary>
        /// Fields this class does not declare are kept here and written back out, so passing a
        /// record through this class keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
