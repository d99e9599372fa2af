/*
 * Bundles nine required integers as a protobuf-net message, arranged as three tiers of the same
 * triple: a count, a remaining time and a gold amount. Low uses fields 1 to 3, middle uses 4 to 6
 * and high uses 7 to 9. Every field is required, so all nine are written even when zero. The code
 * attaches no units or ranges to these values.
 */
using ProtoBuf;
using System;

namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name = @"GM_GoblinShop_Choice_Response")]
    [global::System.Serializable]
    public class GM_GoblinShop_Choice_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing fields for the nine tiered values. The tag numbers on the properties, not this
        /// declaration order, fix each value's place on the wire.
        /// </summary>
        private int _lowCount;
        private int _lowRemainTime;
        private int _lowGold;
        private int _middleCount;
        private int _middleRemainTime;
        private int _middleGold;
        private int _highCount;
        private int _highRemainTime;
        private int _highGold;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Tags run in tier order, so a reader built from the same contract must keep 1-3 for low,
        /// 4-6 for middle and 7-9 for high. Renumbering one side breaks the pairing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lowCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lowCount
        {
            get { return _lowCount; }
            set { _lowCount = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lowRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lowRemainTime
        {
            get { return _lowRemainTime; }
            set { _lowRemainTime = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"lowGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lowGold
        {
            get { return _lowGold; }
            set { _lowGold = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"middleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int middleCount
        {
            get { return _middleCount; }
            set { _middleCount = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"middleRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int middleRemainTime
        {
            get { return _middleRemainTime; }
            set { _middleRemainTime = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"middleGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int middleGold
        {
            get { return _middleGold; }
            set { _middleGold = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"highCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int highCount
        {
            get { return _highCount; }
            set { _highCount = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"highRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int highRemainTime
        {
            get { return _highRemainTime; }
            set { _highRemainTime = value; }
        }

        /// <summary>
        /// As with the other eight fields, a negative value here is sent as a ten-byte varint,
        /// while values 0 to 127 fit in one byte after the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"highGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int highGold
        {
            get { return _highGold; }
            set { _highGold = value; }
        }

        /// <summary>
        /// Returns the store for fields this contract does not declare, creating it only when
        /// createIfMissing is true.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
