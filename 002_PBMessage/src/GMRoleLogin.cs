/*
 * Defines a protobuf-net login message with a required account id, role id and string. It also has
 * an optional nested GMLogServerInfo, which is written as a sub-message under tag 4.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PBMessage
{
    [Serializable, ProtoContract(Name = @"GMRoleLogin")]
    public class GMRoleLogin : IExtensible
    {
        private int _m_AccountID;
        [ProtoMember(1, IsRequired = true, Name = @"m_AccountID", DataFormat = DataFormat.TwosComplement)]
        public int m_AccountID
        {
            get { return _m_AccountID; }
            set { _m_AccountID = value; }
        }
        private int _m_RoleID;
        [ProtoMember(2, IsRequired = true, Name = @"m_RoleID", DataFormat = DataFormat.TwosComplement)]
        public int m_RoleID
        {
            get { return _m_RoleID; }
            set { _m_RoleID = value; }
        }
        /// <summary>
        /// Unlike the role name in the create reply, this string has no initial value, so it starts
        /// as null.
        /// </summary>
        private string _m_randstr;
        [ProtoMember(3, IsRequired = true, Name = @"m_randstr", DataFormat = DataFormat.Default)]
        public string m_randstr
        {
            get { return _m_randstr; }
            set { _m_randstr = value; }
        }
        private GMLogServerInfo _m_info = null;
        /// <summary>
        /// A null m_info is left out of the output, and the property stays null when tag 4 is
        /// missing on read.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(4, IsRequired = false, Name = @"m_info", DataFormat = DataFormat.Default)]
        public GMLogServerInfo m_info
        {
            get { return _m_info; }
            set { _m_info = value; }
        }
        private IExtension extensionObject;
        /// <summary>
        /// Unknown tags are kept here, and the store is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
