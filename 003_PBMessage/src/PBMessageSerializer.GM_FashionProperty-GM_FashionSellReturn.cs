using PBMessage;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class PBMessageSerializer
   : TypeModel
{
    /// <summary>
    /// Reads one GM_FashionProperty from the current message. Fields 1 to 4 are int32 varints. Any
    /// other field number goes to the extension data, so fields this model does not know survive a
    /// read and write round trip.
    /// </summary>
    static object 
    ReadGM_FashionProperty(object object_instance, ProtoReader reader_instance)
    {
      // ReadFieldHeader returns 0 at the end of the message or sub-message, and that ends the
      // loop. The same number may appear more than once. When it does, the later value overwrites
      // the earlier one.
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            // The instance is created lazily, and only when a field actually arrives. Passing it
            // to NoteObject registers it with the reader before any field is assigned.
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
            ((GM_FashionProperty) object_instance).propertytype = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
            ((GM_FashionProperty) object_instance).propertyid = reader_instance.ReadInt32();
            continue;
          case 3:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
            ((GM_FashionProperty) object_instance).valuetype = reader_instance.ReadInt32();
            continue;
          case 4:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
            ((GM_FashionProperty) object_instance).propertyvalue = reader_instance.ReadInt32();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
            // Unknown fields are buffered on the instance rather than skipped. The matching writer
            // appends them after the known fields, so the bytes are kept for any peer that
            // understands them.
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      // An empty message has no fields, so nothing inside the loop creates the instance. This
      // fallback makes sure a fresh default object is always returned and never null.
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionProperty(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Writes fields 1 to 4 in ascending order, each with a header. Values are written even when
    /// they are zero, so a reader on the other side always sees all four fields.
    /// </summary>
    static void 
    WriteGM_FashionProperty(object object_instance, ProtoWriter writer_instance)
    {
      // Only the exact type is accepted. A subclass instance throws here instead of being written
      // as its base type, which would silently lose its extra state.
      if (object_instance.GetType() != typeof (GM_FashionProperty))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionProperty), object_instance.GetType());
      // A negative int32 is sign-extended and written as a 10-byte varint. For example, -1 costs
      // 10 bytes plus the header, while 1 costs a single byte.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionProperty) object_instance).propertytype, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionProperty) object_instance).propertyid, writer_instance);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionProperty) object_instance).valuetype, writer_instance);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionProperty) object_instance).propertyvalue, writer_instance);
      // Extension data is written last, after all known fields. Readers accept fields in any
      // order, so this placement only affects the byte layout.
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionAdjust. Fields 1 to 4 carry the pack/grid pairs and fields 5 to 8 carry
    /// the property values, all as int32. Other field numbers go to the extension data.
    /// </summary>
    static object 
    ReadGM_FashionAdjust(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).adjustpackid = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).adjustgrid = reader_instance.ReadInt32();
            continue;
          case 3:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).fashionpackid = reader_instance.ReadInt32();
            continue;
          case 4:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).fashiongrid = reader_instance.ReadInt32();
            continue;
          case 5:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).propertytype = reader_instance.ReadInt32();
            continue;
          case 6:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).propertyid = reader_instance.ReadInt32();
            continue;
          case 7:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).valuetype = reader_instance.ReadInt32();
            continue;
          case 8:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            ((GM_FashionAdjust) object_instance).propertyvalue = reader_instance.ReadInt32();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      // An empty payload still yields a default GM_FashionAdjust, never null.
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionAdjust(), reader_instance);
      return object_instance;
    }

#if DUPLICATE_COPY // repeats WriteGM_FashionAdjust of PBMessageSerializer.GM_ExDressableData-GM_FashionAdjust.cs; never built
    /// <summary>
    /// All eight fields are always written, including zeros, in field-number order.
    /// </summary>
    static void 
    WriteGM_FashionAdjust(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionAdjust))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionAdjust), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).adjustpackid, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).adjustgrid, writer_instance);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).fashionpackid, writer_instance);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).fashiongrid, writer_instance);
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).propertytype, writer_instance);
      ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).propertyid, writer_instance);
      ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).valuetype, writer_instance);
      ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjust) object_instance).propertyvalue, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }
#endif

    /// <summary>
    /// Reads a GM_FashionAdjustResult. Field 1 is result, and fields 2 to 5 are the pack/grid
    /// pairs. The numbering is shifted by one compared with GM_FashionAdjust, so the two messages
    /// cannot be decoded with each other's reader.
    /// </summary>
    static object 
    ReadGM_FashionAdjustResult(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            ((GM_FashionAdjustResult) object_instance).result = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            ((GM_FashionAdjustResult) object_instance).adjustpackid = reader_instance.ReadInt32();
            continue;
          case 3:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            ((GM_FashionAdjustResult) object_instance).adjustgrid = reader_instance.ReadInt32();
            continue;
          case 4:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            ((GM_FashionAdjustResult) object_instance).fashionpackid = reader_instance.ReadInt32();
            continue;
          case 5:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            ((GM_FashionAdjustResult) object_instance).fashiongrid = reader_instance.ReadInt32();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      // Ensures a non-null result even when the payload is empty.
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionAdjustResult(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// result is written even when it is 0, so the field is always present on the wire.
    /// </summary>
    static void 
    WriteGM_FashionAdjustResult(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionAdjustResult))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionAdjustResult), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjustResult) object_instance).result, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjustResult) object_instance).adjustpackid, writer_instance);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjustResult) object_instance).adjustgrid, writer_instance);
      ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjustResult) object_instance).fashionpackid, writer_instance);
      ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionAdjustResult) object_instance).fashiongrid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionPrise. day and prise are read as unsigned 32-bit varints, while
    /// exchangeobjectid is signed. The signedness must match the writer, or values above
    /// int.MaxValue will be misread.
    /// </summary>
    static object 
    ReadGM_FashionPrise(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionPrise(), reader_instance);
            ((GM_FashionPrise) object_instance).day = reader_instance.ReadUInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionPrise(), reader_instance);
            ((GM_FashionPrise) object_instance).prise = reader_instance.ReadUInt32();
            continue;
          case 3:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionPrise(), reader_instance);
            ((GM_FashionPrise) object_instance).exchangeobjectid = reader_instance.ReadInt32();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionPrise(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionPrise(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Writes day and prise as uint32 and exchangeobjectid as int32, always, including zeros.
    /// </summary>
    static void 
    WriteGM_FashionPrise(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionPrise))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionPrise), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteUInt32( ((GM_FashionPrise) object_instance).day, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteUInt32( ((GM_FashionPrise) object_instance).prise, writer_instance);
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionPrise) object_instance).exchangeobjectid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionCompose. agmid and bgmid are 64-bit signed varints, so values can span the
    /// full long range.
    /// </summary>
    static object 
    ReadGM_FashionCompose(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionCompose(), reader_instance);
            ((GM_FashionCompose) object_instance).agmid = reader_instance.ReadInt64();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionCompose(), reader_instance);
            ((GM_FashionCompose) object_instance).bgmid = reader_instance.ReadInt64();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionCompose(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionCompose(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Both ids are always written. A negative long takes 10 bytes on the wire.
    /// </summary>
    static void 
    WriteGM_FashionCompose(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionCompose))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionCompose), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionCompose) object_instance).agmid, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionCompose) object_instance).bgmid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionComposeResult. If field 2 is absent, newfashiontype keeps whatever default
    /// the constructor sets.
    /// </summary>
    static object 
    ReadGM_FashionComposeResult(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionComposeResult(), reader_instance);
            ((GM_FashionComposeResult) object_instance).result = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionComposeResult(), reader_instance);
            ((GM_FashionComposeResult) object_instance).newfashiontype = reader_instance.ReadInt32();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionComposeResult(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionComposeResult(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Unlike the other writers, field 2 is skipped when it is zero. A zero newfashiontype
    /// therefore produces no bytes for that field. On read it comes back as the constructor
    /// default, not as an explicit 0.
    /// </summary>
    static void 
    WriteGM_FashionComposeResult(object object_instance, ProtoWriter writer_instance)
    {
      int newFashiontype;
      if (object_instance.GetType() != typeof (GM_FashionComposeResult))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionComposeResult), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionComposeResult) object_instance).result, writer_instance);
      // The value is read once into a local, so the zero test and the written value come from the
      // same read.
      newFashiontype = ((GM_FashionComposeResult) object_instance).newfashiontype;
      if (newFashiontype != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
        ProtoWriter.WriteInt32(newFashiontype, writer_instance);
      }
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionDecompose, which has a single int64 field, gmid.
    /// </summary>
    static object 
    ReadGM_FashionDecompose(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecompose(), reader_instance);
            ((GM_FashionDecompose) object_instance).gmid = reader_instance.ReadInt64();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecompose(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionDecompose(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// gmid is always written, even when it is 0.
    /// </summary>
    static void 
    WriteGM_FashionDecompose(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionDecompose))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionDecompose), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionDecompose) object_instance).gmid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionDecomposeReturn. Field 3 is not handled here, so it lands in the extension
    /// data. Field 4 is a repeated int32 that may arrive packed or unpacked.
    /// </summary>
    static object 
    ReadGM_FashionDecomposeReturn(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecomposeReturn(), reader_instance);
            ((GM_FashionDecomposeReturn) object_instance).Result = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecomposeReturn(), reader_instance);
            ((GM_FashionDecomposeReturn) object_instance).gmid = reader_instance.ReadInt64();
            continue;
          case 4:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecomposeReturn(), reader_instance);
            // Items from field 4 are added to the list held in this local.
            List<int> products = ((GM_FashionDecomposeReturn) object_instance).products;
            if (products == null)
              products = new List<int>();
            // The String wire type (length-delimited) means the packed encoding: one header
            // followed by a length-prefixed run of varints.
            if (reader_instance.WireType == WireType.String)
            {
              SubItemToken subItemToken = ProtoReader.StartSubItem(reader_instance);
              // Varints are consumed until the packed block's length is used up. An empty packed
              // block adds nothing.
              while (ProtoReader.HasSubValue(WireType.Variant, reader_instance))
                products.Add(reader_instance.ReadInt32());
              // EndSubItem checks that the reader stopped exactly at the block's end, so a
              // malformed length is detected here.
              ProtoReader.EndSubItem(subItemToken, reader_instance);
            }
            else
            {
              // Unpacked encoding: each element has its own header. TryReadFieldHeader consumes
              // the next header only if it is also field 4. That lets a run of consecutive
              // elements be read in one pass, and stops without consuming a different field.
              do
                products.Add(reader_instance.ReadInt32());
              while (reader_instance.TryReadFieldHeader(fieldNumber));
            }
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionDecomposeReturn(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionDecomposeReturn(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Writes Result and gmid always. Then it writes products unpacked, with one header per
    /// element.
    /// </summary>
    static void 
    WriteGM_FashionDecomposeReturn(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionDecomposeReturn))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionDecomposeReturn), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionDecomposeReturn) object_instance).Result, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionDecomposeReturn) object_instance).gmid, writer_instance);
      // A null list and an empty list both produce no field 4 bytes, so a reader cannot tell the
      // two apart.
      List<int> products = ((GM_FashionDecomposeReturn) object_instance).products;
      if (products != null)
      {
        foreach (int product in products)
        {
          // The header is repeated for every element, which is the unpacked form. For example,
          // three products cost three headers, where packed would cost one header plus a length.
          ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer_instance);
          ProtoWriter.WriteInt32(product, writer_instance);
        }
      }
      // Unknown fields captured on read, including any field 3, are re-emitted here after the
      // known fields.
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionSell, which has a single int64 gmid. Other fields are kept as extension
    /// data.
    /// </summary>
    static object 
    ReadGM_FashionSell(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionSell(), reader_instance);
            ((GM_FashionSell) object_instance).gmid = reader_instance.ReadInt64();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionSell(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionSell(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// gmid is always written, including 0.
    /// </summary>
    static void 
    WriteGM_FashionSell(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionSell))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionSell), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionSell) object_instance).gmid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }

    /// <summary>
    /// Reads a GM_FashionSellReturn, where result is an int32 and gmid is an int64.
    /// </summary>
    static object 
    ReadGM_FashionSellReturn(object object_instance, ProtoReader reader_instance)
    {
      int fieldNumber;
      while ((fieldNumber = reader_instance.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionSellReturn(), reader_instance);
            ((GM_FashionSellReturn) object_instance).result = reader_instance.ReadInt32();
            continue;
          case 2:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionSellReturn(), reader_instance);
            ((GM_FashionSellReturn) object_instance).gmid = reader_instance.ReadInt64();
            continue;
          default:
            if (object_instance == null)
              ProtoReader.NoteObject(object_instance = new GM_FashionSellReturn(), reader_instance);
            reader_instance.AppendExtensionData((IExtensible) object_instance);
            continue;
        }
      if (object_instance == null)
        ProtoReader.NoteObject(object_instance = new GM_FashionSellReturn(), reader_instance);
      return object_instance;
    }

    /// <summary>
    /// Both fields are always written, result first, then gmid, then any extension data.
    /// </summary>
    static void 
    WriteGM_FashionSellReturn(object object_instance, ProtoWriter writer_instance)
    {
      if (object_instance.GetType() != typeof (GM_FashionSellReturn))
        TypeModel.ThrowUnexpectedSubtype(typeof (GM_FashionSellReturn), object_instance.GetType());
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt32( ((GM_FashionSellReturn) object_instance).result, writer_instance);
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer_instance);
      ProtoWriter.WriteInt64( ((GM_FashionSellReturn) object_instance).gmid, writer_instance);
      ProtoWriter.AppendExtensionData((IExtensible) object_instance, writer_instance);
    }
}
