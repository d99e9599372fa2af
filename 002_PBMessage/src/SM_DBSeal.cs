/*
 * Defines a protobuf-net contract of three required members: roleId, a 64-bit gmid and sealCount.
 * SM_DBSealData carries a list of these.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"SM_DBSeal")]

    public class SM_DBSeal : IExtensible

    {

        private int _roleId;

        [ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = DataFormat.TwosComplement)]

        public int roleId

        {

            get { return _roleId; }

            set { _roleId = value; }

        }



        private long _gmid;

        /// <summary>
        /// gmid is 64-bit here, as in GM_SealOper, so values beyond int range pass through
        /// unchanged.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"gmid", DataFormat = DataFormat.TwosComplement)]

        public long gmid

        {

            get { return _gmid; }

            set { _gmid = value; }

        }



        private int _sealCount;

        /// <summary>
        /// sealCount is required and written even at zero, and nothing here keeps it non-negative.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"sealCount", DataFormat = DataFormat.TwosComplement)]

        public int sealCount

        {

            get { return _sealCount; }

            set { _sealCount = value; }

        }

        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
