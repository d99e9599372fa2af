/*
 * Defines a protobuf-net message with an optional nextlefttime at tag 1, a repeated list of
 * GM_RewardObject at tag 2 and a required m_result at tag 3. The fields are declared in a
 * different order from their tags, and only the tag numbers matter on the wire.
 */
namespace PBMessage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    [Serializable, ProtoBuf.ProtoContract(Name="GM_GetOnlineResult")]
    public class GM_GetOnlineResult : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a getter-only list, so protobuf-net appends decoded reward objects into it.
        /// </summary>
        private readonly List<GM_RewardObject> _randobjects = new List<GM_RewardObject>();
        private int _m_result;
        private int _nextlefttime;
        private ProtoBuf.IExtension extensionObject;

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="m_result", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int m_result
        {
            get { return this._m_result; }
            set { this._m_result = value; }
        }

        /// <summary>
        /// Being optional with a default of 0, nextlefttime is left out of the payload when it is
        /// 0. When the field is missing, the property reads as 0.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="nextlefttime", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int nextlefttime
        {
            get { return this._nextlefttime; }
            set { this._nextlefttime = value; }
        }

        [ProtoBuf.ProtoMember(2, Name="randobjects", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<GM_RewardObject> randobjects
        {
            get { return this._randobjects; }
        }
        /// <summary>
        /// Supplies the unknown-field store, created only when asked.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
