using System.Collections.Generic;           // Serializer
using ProtoBuf;                             // Serializer
using ProtoBuf.Meta;                        // Serializer
using System.Collections;                   // Serializer, RuntimeTypeModel
using System.Diagnostics;                   // RuntimeTypeModel
using System.Runtime.CompilerServices;      // Serializer, RuntimeTypeModel
using System.Reflection.Emit;               // Serializer Constructor
using System.Reflection;                    // Serializer Constructor
using System;                               // Serializer

/// <summary>
/// Protobuf<Wire> serializers
/// </summary>
public sealed partial class PBMessageSerializer : TypeModel
{
    #region Delegates

    /// <summary>
    /// Deserializer delegate defining
    /// </summary>
    private delegate object DelegateDeserializer(object p0, ProtoReader p1);

    /// <summary>
    /// Serializer delegate defining 
    /// </summary>
    private delegate void DelegateSerializer(object p0, ProtoWriter p1);
    #endregion
}
