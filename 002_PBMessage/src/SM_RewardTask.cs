/*
 * Defines a protobuf-net contract of six required signed ints, roleid, taskid, position, star,
 * reward and endtime, at tags 1 to 6. Each is written even when it is zero.
 */
using System;



using ProtoBuf;



namespace PBMessage

{
    [Serializable,ProtoContract(Name=@"SM_RewardTask")]

    public class SM_RewardTask : IExtensible

    {

        private int _roleid;

        [ProtoMember(1, IsRequired = true, Name=@"roleid", DataFormat = DataFormat.TwosComplement)]

        public int roleid

        {

            get { return _roleid; }

            set { _roleid = value; }

        }



        private int _taskid;

        [ProtoMember(2, IsRequired = true, Name=@"taskid", DataFormat = DataFormat.TwosComplement)]

        public int taskid

        {

            get { return _taskid; }

            set { _taskid = value; }

        }



        private int _position;

        [ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]

        public int position

        {

            get { return _position; }

            set { _position = value; }

        }



        /// <summary>
        /// There are no range checks: star, reward and the other fields take any int, and a
        /// negative value costs ten bytes as a plain varint.
        /// </summary>
        private int _star;

        [ProtoMember(4, IsRequired = true, Name=@"star", DataFormat = DataFormat.TwosComplement)]

        public int star

        {

            get { return _star; }

            set { _star = value; }

        }



        private int _reward;

        [ProtoMember(5, IsRequired = true, Name=@"reward", DataFormat = DataFormat.TwosComplement)]

        public int reward

        {

            get { return _reward; }

            set { _reward = value; }

        }



        /// <summary>
        /// endtime is a 32-bit int, unlike the long time_t fields elsewhere, so a value past int
        /// range cannot be stored here. Its unit is not set by this code.
        /// </summary>
        private int _endtime;

        [ProtoMember(6, IsRequired = true, Name=@"endtime", DataFormat = DataFormat.TwosComplement)]

        public int endtime

        {

            get { return _endtime; }

            set { _endtime = value; }

        }



        /// <summary>
        /// Stays null until protobuf-net needs it; it then keeps fields this contract does not
        /// declare.
        /// </summary>
        private IExtension extensionObject;



        IExtension IExtensible.GetExtensionObject(bool createIfMissing)

        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }



}
