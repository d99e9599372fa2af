/*
 * Converts a set of message objects to and from the protobuf wire format for the surrounding
 * TypeModel. Each Write method rejects any runtime type other than the exact message type, emits
 * the fields in field-number order, and then appends any extension data held by the object. Each
 * Read method loops over field headers and creates the instance on the first field it sees, unless
 * the caller passed one to merge into. It then assigns or accumulates each known field and stores
 * unrecognised fields as extension data, so they can be written back out later. Nested and
 * repeated message fields are bracketed by paired StartSubItem/EndSubItem tokens and delegate to
 * the Read or Write method of the nested type, so these methods call one another recursively.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using PBMessage;
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Fields read here are 1 result (int32), 2 GMID (int64), 3 sagecrafe (nested message) and 4
  /// grade (int32). The loop ends when ReadFieldHeader returns 0, which happens at the end of the
  /// stream or at the end of the enclosing sub-item's length.
  /// </summary>
  static object ReadGM_SmithySagecraftReturn(object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        // The instance is created only once a field actually arrives. NoteObject registers it with
        // the reader before any field is assigned, and every case repeats this guard because any
        // field number may come first.
        if(value == null) {
          GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithySagecraftReturn)value).result = source.ReadInt32();
        break;
      case 2: 
        if(value == null) {
          GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithySagecraftReturn)value).GMID = source.ReadInt64();
        break;
      case 3: 
        if(value == null) {
          GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { var obj = ((GM_SmithySagecraftReturn)value).sagecrafe;
          
          // StartSubItem consumes the length prefix and limits the reader to that many bytes, and
          // EndSubItem must get the same token back. Passing the current sagecrafe as obj means a
          // second occurrence of field 3 merges into the existing nested object rather than
          // replacing it.
          SubItemToken token = ProtoReader.StartSubItem(source);
          var tmp = (GM_ExSagecraftInfo)ReadGM_ExSagecraftInfo(obj, source);
          ProtoReader.EndSubItem(token, source);
          // Only a non-null result overwrites the field, so an existing nested object is never
          // cleared by this step.
          if(tmp != null) ((GM_SmithySagecraftReturn)value).sagecrafe = tmp;}
        break;
      case 4: 
        if(value == null) {
          GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithySagecraftReturn)value).grade = source.ReadInt32();
        break;
      default: 
        if(value == null) {
          GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        // An unknown field number is kept as extension data on the object, so the field survives a
        // read followed by a write even though this code does not understand it.
        source.AppendExtensionData((GM_SmithySagecraftReturn)value);
        break;
    }
    
    // With no fields at all, for example a zero-length sub-item, a fresh default instance is still
    // created and registered, so callers of this reader never receive null.
    if(value == null) {
      GM_SmithySagecraftReturn o = new GM_SmithySagecraftReturn();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes GMID as field 1 (varint int64) and each addition entry as a repeated field 2. The
  /// exact-type check means a subclass instance throws through ThrowUnexpectedSubtype instead of
  /// being written as its base type.
  /// </summary>
  static void WriteGM_SmithyUpdateAddition(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpdateAddition))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpdateAddition), value.GetType());
    {
      // GMID is written unconditionally, so a zero value still costs a header byte plus a one-byte
      // varint.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpdateAddition)value).GMID, dest);
    }
    { List<GM_AdditionSlot> list = ((GM_SmithyUpdateAddition)value).addition;
      // Each list element gets its own field-2 header and its own length-delimited sub-item, which
      // is the unpacked form. A null list writes nothing, and the enumerator is disposed in
      // finally even if a nested write throws.
      if(list != null) { List<GM_AdditionSlot>.Enumerator en = list.GetEnumerator(); try { while(en.MoveNext()) {
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
          WriteGM_AdditionSlot(en.Current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }} finally { en.Dispose(); }} }
    // Extension data goes last, after the known fields, re-emitting whatever unknown fields were
    // captured when the object was read.
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads field 1 GMID and repeated field 2 entries, and keeps any other field as extension data.
  /// </summary>
  static object ReadGM_SmithyUpdateAddition (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpdateAddition o = new GM_SmithyUpdateAddition();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateAddition)value).GMID = source.ReadInt64();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpdateAddition o = new GM_SmithyUpdateAddition();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { List<GM_AdditionSlot> list = ((GM_SmithyUpdateAddition)value).addition;
          if(list==null) list = new List<GM_AdditionSlot>();
          {
            // field captures the current field number. TryReadFieldHeader consumes the next header
            // only when it carries that same number, so a run of adjacent elements is read in one
            // pass. A later, non-adjacent occurrence comes back in through case 2.
            int field = source.FieldNumber;
            do {
          { SubItemToken token = ProtoReader.StartSubItem(source);
            // Passing null makes ReadGM_AdditionSlot build a new element each time, so consecutive
            // entries never merge into one another.
            GM_AdditionSlot item = (GM_AdditionSlot)ReadGM_AdditionSlot(null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(item); }
            } while(source.TryReadFieldHeader(field));
          }}
        break;
      default: 
        if(value == null) {
          GM_SmithyUpdateAddition o = new GM_SmithyUpdateAddition();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpdateAddition)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpdateAddition o = new GM_SmithyUpdateAddition();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes GMID (field 1, int64), ForgeLevel (field 2, int32) and each reinforcepropertys element
  /// as a separate length-delimited field 3. The two scalars are written even when zero.
  /// </summary>
  static void WriteGM_SmithyUpdateForge(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpdateForge))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpdateForge), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpdateForge)value).GMID, dest);
    }
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(((GM_SmithyUpdateForge)value).ForgeLevel, dest);
    }
    { List<GM_Property> list = ((GM_SmithyUpdateForge)value).reinforcepropertys;
      if(list != null) { List<GM_Property>.Enumerator en = list.GetEnumerator(); try { while(en.MoveNext()) {
        {
          ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
          WriteGM_Property(en.Current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }} finally { en.Dispose(); }} }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Mirrors WriteGM_SmithyUpdateForge: fields 1 and 2 are plain scalar assignments, and field 3
  /// appends GM_Property elements. If a scalar field repeats, the last value read wins.
  /// </summary>
  static object ReadGM_SmithyUpdateForge (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpdateForge o = new GM_SmithyUpdateForge();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateForge)value).GMID = source.ReadInt64();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpdateForge o = new GM_SmithyUpdateForge();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateForge)value).ForgeLevel = source.ReadInt32();
        break;
      case 3: 
        if(value == null) {
          GM_SmithyUpdateForge o = new GM_SmithyUpdateForge();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { List<GM_Property> list = ((GM_SmithyUpdateForge)value).reinforcepropertys;
          if(list==null) list = new List<GM_Property>();
          {
            // Consecutive field-3 headers are consumed in this loop. Each element sits inside its
            // own sub-item token, so ReadGM_Property stops at that element's length boundary.
            int field = source.FieldNumber;
            do {
          { SubItemToken token = ProtoReader.StartSubItem(source);
            GM_Property item = (GM_Property)ReadGM_Property(null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(item); }
            } while(source.TryReadFieldHeader(field));
          }}
        break;
      default: 
        if(value == null) {
          GM_SmithyUpdateForge o = new GM_SmithyUpdateForge();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpdateForge)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpdateForge o = new GM_SmithyUpdateForge();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes GMID as field 1 and each gemholes element as its own length-delimited field 2 sub-item,
  /// and skips the list entirely when it is null.
  /// </summary>
  static void WriteGM_SmithyUpdateGem(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpdateGem))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpdateGem), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpdateGem)value).GMID, dest);
    }
    { List<GM_GemHole> list = ((GM_SmithyUpdateGem)value).gemholes;
      if(list != null) { List<GM_GemHole>.Enumerator en = list.GetEnumerator(); try { while(en.MoveNext()) {
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
          WriteGM_GemHole(en.Current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }} finally { en.Dispose(); }} }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads GMID from field 1 and GM_GemHole elements from field 2, and keeps any other field as
  /// extension data.
  /// </summary>
  static object ReadGM_SmithyUpdateGem (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpdateGem o = new GM_SmithyUpdateGem();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateGem)value).GMID = source.ReadInt64();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpdateGem o = new GM_SmithyUpdateGem();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { List<GM_GemHole> list = ((GM_SmithyUpdateGem)value).gemholes;
          if(list==null) list = new List<GM_GemHole>();
          {
            // Adjacent field-2 elements are read in this do-while. Each one is decoded from a null
            // starting value, so each becomes a separate GM_GemHole.
            int field = source.FieldNumber;
            do {
          { SubItemToken token = ProtoReader.StartSubItem(source);
            GM_GemHole item = (GM_GemHole)ReadGM_GemHole(null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(item); }
            } while(source.TryReadFieldHeader(field));
          }}
        break;
      default: 
        if(value == null) {
          GM_SmithyUpdateGem o = new GM_SmithyUpdateGem();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpdateGem)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpdateGem o = new GM_SmithyUpdateGem();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Field 1 here is Level as an int32, with no 64-bit id in this message. Field 2 repeats
  /// reinforcepropertys as length-delimited GM_Property sub-items.
  /// </summary>
  static void WriteGM_SmithyUpdateReinforce(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpdateReinforce))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpdateReinforce), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(((GM_SmithyUpdateReinforce)value).Level, dest);
    }
    { List<GM_Property> list = ((GM_SmithyUpdateReinforce)value).reinforcepropertys;
      if(list != null) { List<GM_Property>.Enumerator en = list.GetEnumerator(); try { while(en.MoveNext()) {
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
          SubItemToken token = ProtoWriter.StartSubItem(en.Current, dest);
          WriteGM_Property(en.Current, dest);
          ProtoWriter.EndSubItem(token, dest);
        }
      }} finally { en.Dispose(); }} }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads Level from field 1 and GM_Property elements from field 2, using the same adjacent-run
  /// loop as the other repeated message fields in this file.
  /// </summary>
  static object ReadGM_SmithyUpdateReinforce (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpdateReinforce o = new GM_SmithyUpdateReinforce();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateReinforce)value).Level = source.ReadInt32();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpdateReinforce o = new GM_SmithyUpdateReinforce();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { List<GM_Property> list = ((GM_SmithyUpdateReinforce)value).reinforcepropertys;
          if(list==null) list = new List<GM_Property>();
          {
            // The run stops at the first header whose field number differs from field. That header
            // has already been read and is left for the outer loop, so nothing is skipped.
            int field = source.FieldNumber;
            do {
          { SubItemToken token = ProtoReader.StartSubItem(source);
            GM_Property item = (GM_Property)ReadGM_Property(null, source);
            ProtoReader.EndSubItem(token, source);
            list.Add(item); }
            } while(source.TryReadFieldHeader(field));
          }}
        break;
      default: 
        if(value == null) {
          GM_SmithyUpdateReinforce o = new GM_SmithyUpdateReinforce();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpdateReinforce)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpdateReinforce o = new GM_SmithyUpdateReinforce();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes only two scalars, GMID (int64, field 1) and StoneTypeID (int32, field 2), both as
  /// varints and both written even when zero.
  /// </summary>
  static void WriteGM_SmithyUpdateSagecraft(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpdateSagecraft))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpdateSagecraft), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpdateSagecraft)value).GMID, dest);
    }
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt32(((GM_SmithyUpdateSagecraft)value).StoneTypeID, dest);
    }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads GMID and StoneTypeID. An empty input still yields a new instance whose fields keep
  /// whatever values the constructor gives them.
  /// </summary>
  static object ReadGM_SmithyUpdateSagecraft (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpdateSagecraft o = new GM_SmithyUpdateSagecraft();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateSagecraft)value).GMID = source.ReadInt64();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpdateSagecraft o = new GM_SmithyUpdateSagecraft();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpdateSagecraft)value).StoneTypeID = source.ReadInt32();
        break;
      default: 
        if(value == null) {
          GM_SmithyUpdateSagecraft o = new GM_SmithyUpdateSagecraft();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpdateSagecraft)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpdateSagecraft o = new GM_SmithyUpdateSagecraft();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes gmid as field 1, then each equip value as its own field-2 varint header in unpacked
  /// form, for example three ids produce three header-plus-varint pairs.
  /// </summary>
  static void WriteGM_SmithyUpStar(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpStar))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpStar), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpStar)value).gmid, dest);
    }
    { List<long> list = ((GM_SmithyUpStar)value).equip;
      if(list != null) { List<long>.Enumerator en = list.GetEnumerator(); try { while(en.MoveNext()) {
        {
          ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
          ProtoWriter.WriteInt64(en.Current, dest);
        }
      }} finally { en.Dispose(); }} }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads gmid from field 1 and the equip int64 values from field 2, and keeps any other field as
  /// extension data.
  /// </summary>
  static object ReadGM_SmithyUpStar (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpStar o = new GM_SmithyUpStar();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpStar)value).gmid = source.ReadInt64();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpStar o = new GM_SmithyUpStar();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { var tmp = ((GM_SmithyUpStar)value).equip;
          if(tmp==null) tmp = new List<long>();
          // Both encodings of a repeated int64 are accepted. A Variant wire type means unpacked
          // values, read while the next header repeats field 2. A String wire type means packed
          // values, for example [5, 7, 9] arrives as one header, a length of 3, and three one-byte
          // varints, which the HasSubValue loop reads until the sub-item ends.
          if(source.WireType != WireType.String) do tmp.Add(source.ReadInt64()); while(source.TryReadFieldHeader(source.FieldNumber));
          else {
            SubItemToken token = ProtoReader.StartSubItem(source);
            while(ProtoReader.HasSubValue(WireType.Variant, source)) tmp.Add(source.ReadInt64());
            // Closing the packed block restores the outer length limit, so the outer loop resumes
            // with the next header after the block.
            ProtoReader.EndSubItem(token, source); }}
        break;
      default: 
        if(value == null) {
          GM_SmithyUpStar o = new GM_SmithyUpStar();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpStar)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpStar o = new GM_SmithyUpStar();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// result (field 1) and gmid (field 2) are always written. reinforce (field 3) is written only
  /// when non-null, and grade (field 4) only when it is non-zero. A zero grade is therefore absent
  /// from the stream, and a reader keeps whatever grade the instance already had.
  /// </summary>
  static void WriteGM_SmithyUpStarReturn(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_SmithyUpStarReturn))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_SmithyUpStarReturn), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteInt32(((GM_SmithyUpStarReturn)value).result, dest);
    }
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
      ProtoWriter.WriteInt64(((GM_SmithyUpStarReturn)value).gmid, dest);
    }
    if(((GM_SmithyUpStarReturn)value).reinforce != null)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      // StartSubItem reserves the length prefix for the nested reinforce message, and EndSubItem
      // fills it in once WriteGM_ExReinforceInfo has written its fields.
      SubItemToken token = ProtoWriter.StartSubItem(((GM_SmithyUpStarReturn)value).reinforce, dest);
      WriteGM_ExReinforceInfo(((GM_SmithyUpStarReturn)value).reinforce, dest);
      ProtoWriter.EndSubItem(token, dest);
    }
    if(((GM_SmithyUpStarReturn)value).grade != 0)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
      ProtoWriter.WriteInt32(((GM_SmithyUpStarReturn)value).grade, dest);
    }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads result, gmid, the nested reinforce message and grade, and keeps any other field as
  /// extension data. Fields may arrive in any order.
  /// </summary>
  static object ReadGM_SmithyUpStarReturn (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpStarReturn)value).result = source.ReadInt32();
        break;
      case 2: 
        if(value == null) {
          GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpStarReturn)value).gmid = source.ReadInt64();
        break;
      case 3: 
        if(value == null) {
          GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        { var obj = ((GM_SmithyUpStarReturn)value).reinforce;
          
          SubItemToken token = ProtoReader.StartSubItem(source);
          // The existing reinforce object is passed in, so a repeated field 3 merges into it. A
          // null current value lets ReadGM_ExReinforceInfo create one, even from an empty
          // sub-item.
          var tmp = (GM_ExReinforceInfo)ReadGM_ExReinforceInfo(obj, source);
          ProtoReader.EndSubItem(token, source);
          if(tmp != null) ((GM_SmithyUpStarReturn)value).reinforce = tmp;}
        break;
      case 4: 
        if(value == null) {
          GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_SmithyUpStarReturn)value).grade = source.ReadInt32();
        break;
      default: 
        if(value == null) {
          GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_SmithyUpStarReturn)value);
        break;
    }
    
    if(value == null) {
      GM_SmithyUpStarReturn o = new GM_SmithyUpStarReturn();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

  /// <summary>
  /// Writes the single field sec as an unsigned 32-bit varint on field 1, always present, then
  /// appends extension data.
  /// </summary>
  static void WriteGM_StartCount(object value, ProtoWriter dest)
  {
    if(!object.ReferenceEquals(value.GetType(), typeof(GM_StartCount))) TypeModel.ThrowUnexpectedSubtype(typeof(GM_StartCount), value.GetType());
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      ProtoWriter.WriteUInt32(((GM_StartCount)value).sec, dest);
    }
    if(value is global::ProtoBuf.IExtensible) ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)value, dest);
  }
  /// <summary>
  /// Reads sec from field 1 and keeps any other field as extension data. An empty input produces a
  /// new instance rather than null.
  /// </summary>
  static object ReadGM_StartCount (object value, ProtoReader source)
  {
    int num;
    while((num = source.ReadFieldHeader()) > 0)
    switch(num)
    {
      case 1: 
        if(value == null) {
          GM_StartCount o = new GM_StartCount();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        ((GM_StartCount)value).sec = source.ReadUInt32();
        break;
      default: 
        if(value == null) {
          GM_StartCount o = new GM_StartCount();
          ProtoReader.NoteObject(o, source);
          value = o;
        }
        source.AppendExtensionData((GM_StartCount)value);
        break;
    }
    
    if(value == null) {
      GM_StartCount o = new GM_StartCount();
      ProtoReader.NoteObject(o, source);
      value = o;
    }
    return value;
  }

}
