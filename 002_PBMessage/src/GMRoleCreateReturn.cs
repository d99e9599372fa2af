/*
 * Defines a protobuf-net message that carries a result code and a role id, plus an optional
 * account id, role name and profession. The library reads and writes these properties by their tag
 * numbers 1 to 5, not by their names, so changing a tag breaks compatibility with existing peers.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GMRoleCreateReturn")]
    public class GMRoleCreateReturn : IExtensible
    {
        private int _m_Result;
        /// <summary>
        /// Tags 1 and 2 are marked required, so protobuf-net always writes them, even when their
        /// value is zero.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"m_Result", DataFormat = DataFormat.TwosComplement)]
        public int m_Result
        {
            get { return _m_Result; }
            set { _m_Result = value; }
        }
        private int _m_RoleID;
        [ProtoMember(2, IsRequired = true, Name = @"m_RoleID", DataFormat = DataFormat.TwosComplement)]
        public int m_RoleID
        {
            get { return _m_RoleID; }
            set { _m_RoleID = value; }
        }
        private int _m_accountid;
        /// <summary>
        /// Because this optional field has DefaultValue 0, a value of 0 is left out of the output,
        /// and a reader that finds no tag 3 keeps 0.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"m_accountid", DataFormat = DataFormat.TwosComplement)]
        public int m_accountid
        {
            get { return _m_accountid; }
            set { _m_accountid = value; }
        }
        /// <summary>
        /// The field starts as an empty string, which matches its DefaultValue, so an empty name is
        /// not written and an absent tag reads back as empty rather than null.
        /// </summary>
        private string _m_rolename = @"";
        [DefaultValue(@"")]
        [ProtoMember(4, IsRequired = false, Name = @"m_rolename", DataFormat = DataFormat.Default)]
        public string m_rolename
        {
            get { return _m_rolename; }
            set { _m_rolename = value; }
        }
        private int _m_profession = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"m_profession", DataFormat = DataFormat.TwosComplement)]
        public int m_profession
        {
            get { return _m_profession; }
            set { _m_profession = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Holds fields with unknown tags so they survive a read and write round trip; the store is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
