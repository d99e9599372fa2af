using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBMessage
{
    [Serializable, ProtoContract(Name = "GM_RewardRequest")]
    public class GM_RewardRequest : IExtensible
    {
        private int _roleId;
        private int _successId;
        private IExtension extensionObject;
        public GM_RewardRequest() { }
		
        /// <summary>
        /// Tag 1 is the wire identity of this field; renaming the property is harmless, but
        /// changing the number breaks compatibility with peers built from the same contract.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }

        /// <summary>
        /// IsRequired means protobuf-net always writes this field, even when it is zero, and a
        /// reader treats a message without it as invalid.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "successId", DataFormat = DataFormat.TwosComplement)]
        public int successId
        {
            get { return this._successId; }
            set { this._successId = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Unknown fields from a newer peer are kept in extensionObject, so a message decoded
            // and re-encoded here does not silently drop them.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_RewardReturn")]
    public class GM_RewardReturn : IExtensible
    {
        private int _successId;
        private int _result;
        private IExtension extensionObject;
        public GM_RewardReturn() { }
		
        /// <summary>
        /// In GM_RewardReturn the successId moves to tag 1, unlike GM_RewardRequest where it is tag
        /// 2; each message numbers its own fields, so the two must not be mapped by tag.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "successId", DataFormat = DataFormat.TwosComplement)]
        public int successId
        {
            get { return this._successId; }
            set { this._successId = value; }
        }

        /// <summary>
        /// TwosComplement encodes as a plain varint, so a negative result costs ten bytes on the
        /// wire; small non-negative codes stay at one byte.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_NotifySuccessComplete")]
    public class GM_NotifySuccessComplete : IExtensible
    {
        private int _successId;
        private IExtension extensionObject;
        public GM_NotifySuccessComplete() { }
		
        [ProtoMember(1, IsRequired = true, Name = "successId", DataFormat = DataFormat.TwosComplement)]
        public int successId
        {
            get { return this._successId; }
            set { this._successId = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_LimitSuc")]
    public class GM_LimitSuc : IExtensible
    {
        private int _sucId;
        private int _sucType;
        private string _lastProTime;
        private IExtension extensionObject;
        public GM_LimitSuc() { }
		
        [ProtoMember(1, IsRequired = true, Name = "sucId", DataFormat = DataFormat.TwosComplement)]
        public int sucId
        {
            get { return this._sucId; }
            set { this._sucId = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "sucType", DataFormat = DataFormat.TwosComplement)]
        public int sucType
        {
            get { return this._sucType; }
            set { this._sucType = value; }
        }

        /// <summary>
        /// The string is required, so it must not be null when serializing; protobuf-net cannot
        /// write a required field that has no value.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name = "lastProTime", DataFormat = DataFormat.Default)]
        public string lastProTime
        {
            get { return this._lastProTime; }
            set { this._lastProTime = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_AllLimitSuc")]
    public class GM_AllLimitSuc : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The list is readonly and created up front, so it is never null; protobuf-net fills it by
        /// calling Add on decode, and an absent field leaves it empty rather than null.
        /// </summary>
        private readonly List<GM_LimitSuc> _limitSucs = new List<GM_LimitSuc>();
        public GM_AllLimitSuc() { }
        /// <summary>
        /// A repeated field with no IsRequired: zero entries write nothing at all, and the reader
        /// sees an empty list.
        /// </summary>
        [ProtoMember(1, Name = "limitSucs", DataFormat = DataFormat.Default)]
        public List<GM_LimitSuc> limitSucs
        {
            get { return _limitSucs; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_RoleSuitItem")]
    public class GM_RoleSuitItem : IExtensible
    {
        private int _suittype;
        private int _suitid;
        private int _suitnumber;
        private IExtension extensionObject;
        public GM_RoleSuitItem() { }
		
        [ProtoMember(1, IsRequired = true, Name = "suittype", DataFormat = DataFormat.TwosComplement)]
        public int suittype
        {
            get { return this._suittype; }
            set { this._suittype = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "suitid", DataFormat = DataFormat.TwosComplement)]
        public int suitid
        {
            get { return this._suitid; }
            set { this._suitid = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "suitnumber", DataFormat = DataFormat.TwosComplement)]
        public int suitnumber
        {
            get { return this._suitnumber; }
            set { this._suitnumber = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_AllRoleSuitInfo")]
    public class GM_AllRoleSuitInfo : IExtensible
    {
        private int _roleid;
        private IExtension extensionObject;
        private readonly List<GM_RoleSuitItem> _suit = new List<GM_RoleSuitItem>();
        public GM_AllRoleSuitInfo() { }
		
        /// <summary>
        /// The roleid tag precedes the suit list, but protobuf readers accept fields in any order,
        /// so the declaration order here carries no meaning on the wire.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "roleid", DataFormat = DataFormat.TwosComplement)]
        public int roleid
        {
            get { return this._roleid; }
            set { this._roleid = value; }
        }
        /// <summary>
        /// Each GM_RoleSuitItem is written as its own length-prefixed submessage under tag 2, one
        /// per list element, in list order.
        /// </summary>
        [ProtoMember(2, Name = "suit", DataFormat = DataFormat.Default)]
        public List<GM_RoleSuitItem> suit
        {
            get { return _suit; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_SwitchCardInfo")]
    public class GM_SwitchCardInfo : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// uint values under TwosComplement are written as unsigned varints; for example 300 takes
        /// two bytes, and any value above 2^28 - 1 takes five.
        /// </summary>
        private readonly List<uint> _cardprise = new List<uint>();
        public GM_SwitchCardInfo() { }
        /// <summary>
        /// Not packed: every element carries its own tag byte, so a list of n small values costs
        /// about 2n bytes.
        /// </summary>
        [ProtoMember(1, Name = "cardprise", DataFormat = DataFormat.TwosComplement)]
        public List<uint> cardprise
        {
            get { return _cardprise; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }
    [Serializable, ProtoContract(Name = "GM_NotifyCardSwitch")]
    public class GM_NotifyCardSwitch : IExtensible
    {
        /// <summary>
        /// This message uses uint for the role id while GM_RewardRequest uses int; a value above
        /// int.MaxValue fits here but would not fit there.
        /// </summary>
        private uint _roleID;
        private uint _whichcard;
        private uint _goldget;
        private uint _objget;
        private uint _objcount;
        private string _name;
        private IExtension extensionObject;
        public GM_NotifyCardSwitch() { }
		
        [ProtoMember(1, IsRequired = true, Name = "roleID", DataFormat = DataFormat.TwosComplement)]
        public uint roleID
        {
            get { return this._roleID; }
            set { this._roleID = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "whichcard", DataFormat = DataFormat.TwosComplement)]
        public uint whichcard
        {
            get { return this._whichcard; }
            set { this._whichcard = value; }
        }

        [ProtoMember(3, IsRequired = true, Name = "goldget", DataFormat = DataFormat.TwosComplement)]
        public uint goldget
        {
            get { return this._goldget; }
            set { this._goldget = value; }
        }

        [ProtoMember(4, IsRequired = true, Name = "objget", DataFormat = DataFormat.TwosComplement)]
        public uint objget
        {
            get { return this._objget; }
            set { this._objget = value; }
        }

        [ProtoMember(5, IsRequired = true, Name = "objcount", DataFormat = DataFormat.TwosComplement)]
        public uint objcount
        {
            get { return this._objcount; }
            set { this._objcount = value; }
        }

        /// <summary>
        /// Required string: it must be set before sending, because a null name cannot be serialized
        /// as a required field.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name = "name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }

    [Serializable, ProtoContract(Name = "GM_RequestSwitchCard")]
    public class GM_RequestSwitchCard : IExtensible
    {
        private uint _fbid;
        private uint _whichcard;
        private IExtension extensionObject;
        public GM_RequestSwitchCard() { }
        [ProtoMember(1, IsRequired = true, Name = "fbid", DataFormat = DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return this._fbid; }
            set { this._fbid = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "whichcard", DataFormat = DataFormat.TwosComplement)]
        public uint whichcard
        {
            get { return this._whichcard; }
            set { this._whichcard = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }

    [Serializable, ProtoContract(Name = "GM_RequestStartSwitchCard")]
    public class GM_RequestStartSwitchCard : IExtensible
    {
        private uint _fbid;
        private IExtension extensionObject;
        public GM_RequestStartSwitchCard() { }
        [ProtoMember(1, IsRequired = true, Name = "fbid", DataFormat = DataFormat.TwosComplement)]
        public uint fbid
        {
            get { return this._fbid; }
            set { this._fbid = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }


    [Serializable, ProtoContract(Name = "GM_SwitchCardResult")]
    public class GM_SwitchCardResult : IExtensible
    {
        private uint _result;
        private IExtension extensionObject;
        public GM_SwitchCardResult() { }
        /// <summary>
        /// Unsigned, so the result code here cannot carry a negative value, unlike the int result
        /// in GM_RewardReturn.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }

    [Serializable, ProtoContract(Name = "GM_SetSystem")]
    public class GM_SetSystem : IExtensible
    {
        private int _setOption;
        private int _setState;
        private IExtension extensionObject;
        public GM_SetSystem() { }
        [ProtoMember(1, IsRequired = true, Name = "setOption", DataFormat = DataFormat.TwosComplement)]
        public int setOption
        {
            get { return this._setOption; }
            set { this._setOption = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = "setState", DataFormat = DataFormat.TwosComplement)]
        public int setState
        {
            get { return this._setState; }
            set { this._setState = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }

    [Serializable, ProtoContract(Name = "SM_DBSystem")]
    public class SM_DBSystem : IExtensible
    {
        private int _roleId;
        private string _state;
        private IExtension extensionObject;
        public SM_DBSystem() { }
        [ProtoMember(1, IsRequired = true, Name = "roleId", DataFormat = DataFormat.TwosComplement)]
        public int roleId
        {
            get { return this._roleId; }
            set { this._roleId = value; }
        }

        /// <summary>
        /// The state string is opaque at this layer; its content is not parsed or checked during
        /// serialization.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name = "state", DataFormat = DataFormat.Default)]
        public string state
        {
            get { return this._state; }
            set { this._state = value; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion

    }

    [Serializable, ProtoContract(Name = "SM_DBSystemData")]
    public class SM_DBSystemData : IExtensible
    {
        private int _count;
        private IExtension extensionObject;
        private readonly List<SM_DBSystem> _systems = new List<SM_DBSystem>();
        public SM_DBSystemData() { }
        /// <summary>
        /// count is sent on its own and is never derived from systems.Count, so the two can
        /// disagree; the writer must keep them consistent if readers rely on count.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = "count", DataFormat = DataFormat.TwosComplement)]
        public int count
        {
            get { return this._count; }
            set { this._count = value; }
        }
        /// <summary>
        /// Repeated submessages; each SM_DBSystem inside must have its required roleId and state
        /// set, or serialization of the whole message fails.
        /// </summary>
        [ProtoMember(2, Name = "systems", DataFormat = DataFormat.Default)]
        public List<SM_DBSystem> systems
        {
            get { return _systems; }
        }

        #region IExtensible Members
        /// <summary>
        /// Retrieve the existing (or create a new) IExtensible instance.
        /// </summary>
        /// <param name="createIfMissing">Should a new instance be created when not existing?</param>
        /// <returns>Returns the IExtensible instance.</returns>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        #endregion


    }

}
