/*
 * Declares three protobuf enum values; the numbers 0, 1 and 2 are what travels on the wire, with
 * normal as 0.
 */
using global::ProtoBuf;
namespace PBMessage
{
    [global::ProtoBuf.ProtoContract(Name=@"HurtType")]
    public enum HurtType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"normal", Value=0)]
        normal = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"critical", Value=1)]
        critical = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"miss", Value=2)]
        miss = 2
    }
}
