/*
 * Declares the protobuf-net message contracts for a task record and the two row types it nests.
 * GMTask holds scalar fields plus two repeated lists, one of GMTaskCondition and one of
 * GMTaskFinishObject. When a GMTask is serialized, each list item is written as its own
 * length-delimited embedded message under tag 22 or tag 23. Every class also keeps an extension
 * object, so fields with tags it does not declare survive a read-then-write round trip. Nothing
 * here runs logic: the wire layout is fixed only by the ProtoMember tag numbers, not by member
 * names or declaration order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    /// <summary>
    /// Row type stored in GMTask.m_Condition. All four of its fields are required, so each one is
    /// written even when its value is zero.
    /// </summary>
    [Serializable, ProtoContract(Name = "GMTaskCondition")]
    public class GMTaskCondition : IExtensible
    {
        private uint _m_ID;
        private uint _m_Type;
        private uint _m_FinishNum;
        private uint _m_NeedNum;
        /// <summary>
        /// Holds any fields read from the wire whose tags this class does not declare. It stays
        /// null until GetExtensionObject is called with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor and then assigns
        /// the decoded fields onto them.
        /// </summary>
        public GMTaskCondition() { }

        /// <summary>
        /// A uint with TwosComplement is written as a plain varint after the one-byte header (1
        /// &lt;&lt; 3) | 0 = 0x08. For example, 300 becomes 0x08 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "m_ID", DataFormat = DataFormat.TwosComplement)]
        public uint m_ID
        {
            get { return this._m_ID; }
            set { this._m_ID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "m_Type", DataFormat = DataFormat.TwosComplement)]
        public uint m_Type
        {
            get { return this._m_Type; }
            set { this._m_Type = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "m_FinishNum", DataFormat = DataFormat.TwosComplement)]
        public uint m_FinishNum
        {
            get { return this._m_FinishNum; }
            set { this._m_FinishNum = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "m_NeedNum", DataFormat = DataFormat.TwosComplement)]
        public uint m_NeedNum
        {
            get { return this._m_NeedNum; }
            set { this._m_NeedNum = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Passes the field by reference so protobuf-net's helper can allocate the extension
            // storage into it on first need. With createIfMissing false it only returns what is
            // already stored, which may be null.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    /// <summary>
    /// Row type stored in GMTask.m_FinishObject, carrying two required varint fields under tags 1
    /// and 2.
    /// </summary>
    [Serializable, ProtoContract(Name = "GMTaskFinishObject")]
    public class GMTaskFinishObject : IExtensible
    {
        private uint _m_ObjectTypeID;
        private uint _m_ObjectRepeat;
        private IExtension extensionObject;
        public GMTaskFinishObject() { }

        [ProtoMember(1, IsRequired = true, Name = "m_ObjectTypeID", DataFormat = DataFormat.TwosComplement)]
        public uint m_ObjectTypeID
        {
            get { return this._m_ObjectTypeID; }
            set { this._m_ObjectTypeID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "m_ObjectRepeat", DataFormat = DataFormat.TwosComplement)]
        public uint m_ObjectRepeat
        {
            get { return this._m_ObjectRepeat; }
            set { this._m_ObjectRepeat = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazy extension storage as GMTaskCondition. Unknown tags inside a finish-object
            // row stay with that row, not with the enclosing GMTask.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    /// <summary>
    /// Members are declared out of tag order: m_Describle2 sits beside tag 7 but uses tag 28, and
    /// m_drama uses tag 12 before m_Kind's tag 11. Any new field must therefore take a tag number
    /// not already used anywhere in this class.
    /// </summary>
    [Serializable, ProtoContract(Name = "GMTask")]
    public class GMTask : IExtensible
    {
        private uint _m_PlayerID;
        private uint _m_TaskID;
        /// <summary>
        /// The only 64-bit field here. Because it is encoded as TwosComplement, a negative value
        /// always takes ten varint bytes, since the sign bits fill the whole width.
        /// </summary>
        private long _m_GMID;
        private uint _m_State;
        private uint _m_TaskArticle;
        private string _m_Name;
        private string _m_Describle;
        private string _m_Describle2;
        private string _m_TaskGoal;
        private string _m_AcceptTaskDescribe;
        private string _m_TaskDescribe;
        private uint _m_TaskSceneID;
        private uint _m_Kind;
        private uint _m_Category;
        private uint _m_Show;
        private uint _m_LVNeed;
        private uint _m_TimeLimitStart;
        private uint _m_HurtLimit;
        private uint _m_ComboTimeLimit;
        private uint _m_BeAttackLimit;
        private uint _m_Money;
        private uint _m_EXP;
        private uint _m_QP;
        /// <summary>
        /// Starts as the empty string to match the DefaultValue on m_drama. A message without tag
        /// 12 therefore deserializes to "" rather than null.
        /// </summary>
        private string _m_drama = "";
        private bool _m_Choice;
        private uint _m_AcceptNPC;
        private uint _m_CommitNPC;
        private int _m_guideid;
        private int _m_guidetype;
        private int _m_guidelevel;
        private IExtension extensionObject;
        private readonly List<GMTaskCondition> _m_Condition = new List<GMTaskCondition>();
        private readonly List<GMTaskFinishObject> _m_FinishObject = new List<GMTaskFinishObject>();
        public GMTask() { }

        [ProtoMember(1, IsRequired = true, Name = "m_PlayerID", DataFormat = DataFormat.TwosComplement)]
        public uint m_PlayerID
        {
            get { return this._m_PlayerID; }
            set { this._m_PlayerID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "m_TaskID", DataFormat = DataFormat.TwosComplement)]
        public uint m_TaskID
        {
            get { return this._m_TaskID; }
            set { this._m_TaskID = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "m_GMID", DataFormat = DataFormat.TwosComplement)]
        public long m_GMID
        {
            get { return this._m_GMID; }
            set { this._m_GMID = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "m_State", DataFormat = DataFormat.TwosComplement)]
        public uint m_State
        {
            get { return this._m_State; }
            set { this._m_State = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "m_TaskArticle", DataFormat = DataFormat.TwosComplement)]
        public uint m_TaskArticle
        {
            get { return this._m_TaskArticle; }
            set { this._m_TaskArticle = value; }
        }

        [ProtoMember(6, IsRequired = true, Name = "m_Name", DataFormat = DataFormat.Default)]
        public string m_Name
        {
            get { return this._m_Name; }
            set { this._m_Name = value; }
        }

        [ProtoMember(7, IsRequired = true, Name = "m_Describle", DataFormat = DataFormat.Default)]
        public string m_Describle
        {
            get { return this._m_Describle; }
            set { this._m_Describle = value; }
        }

        /// <summary>
        /// Tag 28 is above 15, so its field header needs two bytes: (28 &lt;&lt; 3) | 2 = 226
        /// exceeds 127 and spills into a second varint byte. Tags 1 to 15 fit in one byte.
        /// </summary>
        [ProtoMember(28, IsRequired = true, Name = "m_Describle2", DataFormat = DataFormat.Default)]
        public string m_Describle2
        {
            get { return this._m_Describle2; }
            set { this._m_Describle2 = value; }
        }

        [ProtoMember(8, IsRequired = true, Name = "m_TaskGoal", DataFormat = DataFormat.Default)]
        public string m_TaskGoal
        {
            get { return this._m_TaskGoal; }
            set { this._m_TaskGoal = value; }
        }

        [ProtoMember(9, IsRequired = true, Name = "m_AcceptTaskDescribe", DataFormat = DataFormat.Default)]
        public string m_AcceptTaskDescribe
        {
            get { return this._m_AcceptTaskDescribe; }
            set { this._m_AcceptTaskDescribe = value; }
        }

        [ProtoMember(10, IsRequired = true, Name = "m_TaskDescribe", DataFormat = DataFormat.Default)]
        public string m_TaskDescribe
        {
            get { return this._m_TaskDescribe; }
            set { this._m_TaskDescribe = value; }
        }

        [ProtoMember(26, IsRequired = true, Name = "m_TaskSceneID", DataFormat = DataFormat.TwosComplement)]
        public uint m_TaskSceneID
        {
            get { return this._m_TaskSceneID; }
            set { this._m_TaskSceneID = value; }
        }

        /// <summary>
        /// With IsRequired false and DefaultValue "", protobuf-net skips this field whenever its
        /// value equals "". The reader then keeps the initial "" from the field declaration.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(12, IsRequired = false, Name = "m_drama", DataFormat = DataFormat.Default)]
        public string m_drama
        {
            get { return this._m_drama; }
            set { this._m_drama = value; }
        }

        [ProtoMember(11, IsRequired = true, Name = "m_Kind", DataFormat = DataFormat.TwosComplement)]
        public uint m_Kind
        {
            get { return this._m_Kind; }
            set { this._m_Kind = value; }
        }

        [ProtoMember(27, IsRequired = true, Name = "m_Category", DataFormat = DataFormat.TwosComplement)]
        public uint m_Category
        {
            get { return this._m_Category; }
            set { this._m_Category = value; }
        }

        [ProtoMember(13, IsRequired = true, Name = "m_Show", DataFormat = DataFormat.TwosComplement)]
        public uint m_Show
        {
            get { return this._m_Show; }
            set { this._m_Show = value; }
        }

        [ProtoMember(14, IsRequired = true, Name = "m_LVNeed", DataFormat = DataFormat.TwosComplement)]
        public uint m_LVNeed
        {
            get { return this._m_LVNeed; }
            set { this._m_LVNeed = value; }
        }

        [ProtoMember(15, IsRequired = true, Name = "m_TimeLimitStart", DataFormat = DataFormat.TwosComplement)]
        public uint m_TimeLimitStart
        {
            get { return this._m_TimeLimitStart; }
            set { this._m_TimeLimitStart = value; }
        }

        /// <summary>
        /// Optional tags 30 to 32 are left out of the output whenever their value is 0. The reader
        /// then leaves the field at its initial 0, so a zero round-trips unchanged while using no
        /// bytes.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(30, IsRequired = false, Name = "m_HurtLimit", DataFormat = DataFormat.TwosComplement)]
        public uint m_HurtLimit
        {
            get { return this._m_HurtLimit; }
            set { this._m_HurtLimit = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(31, IsRequired = false, Name = "m_ComboTimeLimit", DataFormat = DataFormat.TwosComplement)]
        public uint m_ComboTimeLimit
        {
            get { return this._m_ComboTimeLimit; }
            set { this._m_ComboTimeLimit = value; }
        }

        [DefaultValue(default(uint))]
        [ProtoMember(32, IsRequired = false, Name = "m_BeAttackLimit", DataFormat = DataFormat.TwosComplement)]
        public uint m_BeAttackLimit
        {
            get { return this._m_BeAttackLimit; }
            set { this._m_BeAttackLimit = value; }
        }

        [ProtoMember(17, IsRequired = true, Name = "m_Money", DataFormat = DataFormat.TwosComplement)]
        public uint m_Money
        {
            get { return this._m_Money; }
            set { this._m_Money = value; }
        }

        [ProtoMember(18, IsRequired = true, Name = "m_EXP", DataFormat = DataFormat.TwosComplement)]
        public uint m_EXP
        {
            get { return this._m_EXP; }
            set { this._m_EXP = value; }
        }

        [ProtoMember(29, IsRequired = true, Name = "m_QP", DataFormat = DataFormat.TwosComplement)]
        public uint m_QP
        {
            get { return this._m_QP; }
            set { this._m_QP = value; }
        }
        /// <summary>
        /// A getter-only property over a readonly list: deserialization appends decoded items to
        /// this existing instance instead of replacing it. Reading into an object that already
        /// holds items keeps them and adds the new ones, and an empty list writes nothing for tag
        /// 22.
        /// </summary>
        [ProtoMember(22, Name = "m_Condition", DataFormat = DataFormat.Default)]
        public List<GMTaskCondition> m_Condition
        {
            get { return _m_Condition; }
        }

        /// <summary>
        /// Same append-on-read behaviour as m_Condition, under tag 23. Each GMTaskFinishObject is
        /// written as a separate length-delimited entry, so three items produce three tag-23
        /// fields.
        /// </summary>
        [ProtoMember(23, Name = "m_FinishObject", DataFormat = DataFormat.Default)]
        public List<GMTaskFinishObject> m_FinishObject
        {
            get { return _m_FinishObject; }
        }

        /// <summary>
        /// A bool in Default format is encoded as the varint 0 or 1. Because the field is required,
        /// false is still written.
        /// </summary>
        [ProtoMember(21, IsRequired = true, Name = "m_Choice", DataFormat = DataFormat.Default)]
        public bool m_Choice
        {
            get { return this._m_Choice; }
            set { this._m_Choice = value; }
        }

        [ProtoMember(24, IsRequired = true, Name = "m_AcceptNPC", DataFormat = DataFormat.TwosComplement)]
        public uint m_AcceptNPC
        {
            get { return this._m_AcceptNPC; }
            set { this._m_AcceptNPC = value; }
        }

        [ProtoMember(25, IsRequired = true, Name = "m_CommitNPC", DataFormat = DataFormat.TwosComplement)]
        public uint m_CommitNPC
        {
            get { return this._m_CommitNPC; }
            set { this._m_CommitNPC = value; }
        }

        /// <summary>
        /// Signed ints use TwosComplement rather than ZigZag, so a negative value such as -1 is
        /// written as a ten-byte varint, while small positive values stay one byte.
        /// </summary>
        [ProtoMember(33, IsRequired = true, Name = "m_guideid", DataFormat = DataFormat.TwosComplement)]
        public int m_guideid
        {
            get { return this._m_guideid; }
            set { this._m_guideid = value; }
        }

        [ProtoMember(34, IsRequired = true, Name = "m_guidetype", DataFormat = DataFormat.TwosComplement)]
        public int m_guidetype
        {
            get { return this._m_guidetype; }
            set { this._m_guidetype = value; }
        }

        [ProtoMember(35, IsRequired = true, Name = "m_guidelevel", DataFormat = DataFormat.TwosComplement)]
        public int m_guidelevel
        {
            get { return this._m_guidelevel; }
            set { this._m_guidelevel = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Gives GMTask its own extension storage, separate from the storage kept by each
            // nested condition or finish-object row.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
}
