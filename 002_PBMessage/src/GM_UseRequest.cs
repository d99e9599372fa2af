/*
 * Carries a use request over protobuf-net: a role id, a pack id, a grid, two 64-bit ids and an
 * optional flag. The wire tags do not follow declaration order: m_PartnerID is tag 3, m_Grid is 4
 * and m_GMID is 5. Five fields are required, and flag alone is optional with a default of 0.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_UseRequest")]
    [global::System.Serializable]
    public class GM_UseRequest : global::ProtoBuf.IExtensible
    {
        private int _m_RoleID;
        private int _m_PackID;
        private int _m_Grid;
        /// <summary>
        /// The two long fields use TwosComplement varints, so values up to 127 take one byte and
        /// any negative value takes ten.
        /// </summary>
        private long _m_GMID;
        private long _m_PartnerID;
        private int _flag;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"m_RoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_RoleID
        {
            get { return _m_RoleID; }
            set { _m_RoleID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"m_PackID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_PackID
        {
            get { return _m_PackID; }
            set { _m_PackID = value; }
        }

        /// <summary>
        /// This is tag 4, not 3. A reader matches fields by tag, so a peer using other numbers
        /// would read these values into the wrong members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"m_Grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int m_Grid
        {
            get { return _m_Grid; }
            set { _m_Grid = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"m_GMID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_GMID
        {
            get { return _m_GMID; }
            set { _m_GMID = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"m_PartnerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long m_PartnerID
        {
            get { return _m_PartnerID; }
            set { _m_PartnerID = value; }
        }

        /// <summary>
        /// flag is left out on write when it is 0, and a reader that finds no field 6 leaves it at
        /// 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int flag
        {
            get { return _flag; }
            set { _flag = value; }
        }

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
