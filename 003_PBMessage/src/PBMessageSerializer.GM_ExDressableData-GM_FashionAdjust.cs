/*
 * Converts GM_ExDressableData, GM_ExGemInfo, GM_ExProperty, GM_ExReinforceInfo, GM_ExRepairInfo
 * and GM_ExSagecraftInfo to and from protobuf wire format, and writes GM_FashionAdjust, as private
 * static members of the PBMessageSerializer type model. Each Write method checks the exact runtime
 * type and emits known fields in ascending field-number order through ProtoWriter. Nested messages
 * are wrapped in StartSubItem/EndSubItem so their length prefix gets filled in, and each Write
 * ends by re-emitting any unknown fields kept on the object. Each Read method loops over
 * ProtoReader field headers until the current message or sub-item ends, creates the target
 * instance when first needed, and dispatches on field number, storing unrecognised numbers as
 * extension data. Nested types are handled by calling the matching Write/Read method of this class
 * on the same reader or writer, so the StartSubItem/EndSubItem calls around each nested call must
 * stay balanced.
 */
using PBMessage;


#pragma warning disable 1591, 0612, 3021
public sealed partial class PBMessageSerializer : global::ProtoBuf.Meta.TypeModel {

    

    /// <summary>
    /// Serializes one GM_ExDressableData. Fields 1 to 3 are written unconditionally, even when
    /// zero. Fields 11 and 12 are omitted when zero, and the eight message-typed fields (4 to 10
    /// and 13) are omitted when null.
    /// </summary>
    private static void WriteGM_ExDressableData(object presized, global::ProtoBuf.ProtoWriter dest) {
            // Compares exact runtime types, so a subclass of GM_ExDressableData is rejected by
            // ThrowUnexpectedSubtype rather than written with this layout. A null argument fails
            // at GetType before the comparison.
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExDressableData)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExDressableData), presized.GetType());
                global::PBMessage.GM_ExDressableData obj = (global::PBMessage.GM_ExDressableData)presized;
// Field 1 is a varint: its header byte is (1 << 3) | 0 = 8, followed by the value, so result = 5
// encodes as 08 05. A negative int32 is sign-extended and takes ten bytes on the wire.
int writeVal1 = obj.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            int writeVal2 = obj.ownerid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
            // gmid is 64-bit and goes through WriteInt64; the matching Read case 3 uses ReadInt64,
            // and the two must stay paired or the upper bits are lost.
            long writeVal3 = obj.gmid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt64(writeVal3, dest);
// Nested messages use wire type String (length-delimited, value 2), so field 4's header is (4 <<
// 3) | 2 = 34. A null sub-object writes nothing at all, and a reader then never sees field 4.
if(obj.upgrade != null) {
                global::PBMessage.GM_EquipUpgradeItem writeVal = obj.upgrade;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves the length prefix and returns a token,
                // WriteGM_EquipUpgradeItem writes the body, and EndSubItem with that same token
                // fills in the length. Each StartSubItem must be closed by its own EndSubItem
                // before the next field starts, or the enclosing lengths come out wrong.
                global::ProtoBuf.SubItemToken writeToken1 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_EquipUpgradeItem(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken1, dest);
                 }
if(obj.addition != null) {
                global::PBMessage.GM_ExAdditionInfo writeVal = obj.addition;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExAdditionInfo(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken2, dest);
                 }
if(obj.gem != null) {
                global::PBMessage.GM_ExGemInfo writeVal = obj.gem;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken3 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExGemInfo(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken3, dest);
                 }
// Field 7 takes the safecrafe member and writes it with WriteGM_ExSagecraftInfo below, whose one
// known field is always written. So a non-null default instance still costs bytes: header 3A ((7
// << 3) | 2), length 02, then 08 00, plus any kept unknown fields.
if(obj.safecrafe != null) {
                global::PBMessage.GM_ExSagecraftInfo writeVal = obj.safecrafe;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken4 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExSagecraftInfo(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken4, dest);
                 }
// desealtime, appendattr, appendbuff (fields 8 to 10) and baseinfo (13) follow the same null-skip
// and sub-item pattern, with bodies from WriteGM_ExDesealTime, WriteGM_ExAppendAttr,
// WriteGM_ExAppendBuff and WriteGM_DressBase.
if(obj.desealtime != null) {
                global::PBMessage.GM_ExDesealTime writeVal = obj.desealtime;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken5 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExDesealTime(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken5, dest);
                 }
if(obj.appendattr != null) {
                global::PBMessage.GM_ExAppendAttr writeVal = obj.appendattr;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken6 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExAppendAttr(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken6, dest);
                 }
if(obj.appendbuff != null) {
                global::PBMessage.GM_ExAppendBuff writeVal = obj.appendbuff;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken7 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExAppendBuff(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken7, dest);
                 }
// Unlike fields 1 to 3, repair and grade are skipped when zero. With repair = 0 and grade = 7 this
// pair writes only 60 07, where 0x60 = (12 << 3) | 0 is field 12's header. A reader that finds no
// field 11 leaves repair at its initial value.
int writeVal8 = obj.repair;
            if(writeVal8 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal8, dest);
                 }
int writeVal7 = obj.grade;
            if(writeVal7 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(writeVal7, dest);
                 }
if(obj.baseinfo != null) {
                global::PBMessage.GM_DressBase writeVal = obj.baseinfo;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken writeToken9 = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_DressBase(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken9, dest);
                 }
// Unknown fields captured by ReadGM_ExDressableData's default case are re-emitted here, after all
// known fields, so fields this code has no case for survive a read/write round trip.
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads a GM_ExDressableData from the current message or sub-item. A non-null value has
        /// the incoming fields merged into it. Otherwise an instance is created on the first field,
        /// or after the loop if there were no fields, so the method never returns null. When the
        /// message is nested, the caller owns the StartSubItem/EndSubItem pair around this call.
        /// </summary>
        private static object ReadGM_ExDressableData(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            // ReadFieldHeader returns 0 at the end of the input or of the current sub-item, which
            // ends the loop. Fields may arrive in any order, and a repeated scalar field simply
            // overwrites, so the last value wins.
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
// Every case creates the instance lazily and registers it with the reader through NoteObject
// before the first assignment, so the object is set up the same way whichever field arrives first.
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExDressableData)value).result = source.ReadInt32();
                        break;
                    }
                    case 2: {
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExDressableData)value).ownerid = source.ReadInt32();
                        break;
                    }
                    case 3: {
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExDressableData)value).gmid = source.ReadInt64();
                        break;
                    }
                    case 4: {

// A sub-message field is not rebuilt from scratch: the current upgrade object is handed to
// ReadGM_EquipUpgradeItem as its target instead of null.
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_EquipUpgradeItem oldVal = typedObj.upgrade;
                        // StartSubItem reads the length prefix and limits the reader to those
                        // bytes. EndSubItem closes that span and returns the reader to the outer
                        // message.
                        global::ProtoBuf.SubItemToken readToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_EquipUpgradeItem newVal = (global::PBMessage.GM_EquipUpgradeItem)ReadGM_EquipUpgradeItem(oldVal, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken, source);
                        // When the nested read returns null, the existing reference is kept.
                        // Otherwise the returned object is stored, which changes nothing when it
                        // is the same instance that was passed in.
                        if(newVal != null) typedObj.upgrade = newVal;
                        break;
                    }
                    case 5: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj2 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExAdditionInfo oldVal2 = typedObj2.addition;
                        global::ProtoBuf.SubItemToken readToken2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_ExAdditionInfo newVal2 = (global::PBMessage.GM_ExAdditionInfo)ReadGM_ExAdditionInfo(oldVal2, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken2, source);
                        if(newVal2 != null) typedObj2.addition = newVal2;
                        break;
                    }
                    case 6: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj3 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExGemInfo oldVal3 = typedObj3.gem;
                        global::ProtoBuf.SubItemToken readToken3 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_ExGemInfo newVal3 = (global::PBMessage.GM_ExGemInfo)ReadGM_ExGemInfo(oldVal3, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken3, source);
                        if(newVal3 != null) typedObj3.gem = newVal3;
                        break;
                    }
                    case 7: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj4 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExSagecraftInfo oldVal4 = typedObj4.safecrafe;
                        global::ProtoBuf.SubItemToken readToken4 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // ReadGM_ExSagecraftInfo below returns a new instance when oldVal4 is null
                        // and otherwise the instance it was given, so safecrafe is non-null
                        // whenever field 7 appeared.
                        global::PBMessage.GM_ExSagecraftInfo newVal4 = (global::PBMessage.GM_ExSagecraftInfo)ReadGM_ExSagecraftInfo(oldVal4, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken4, source);
                        if(newVal4 != null) typedObj4.safecrafe = newVal4;
                        break;
                    }
                    case 8: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj5 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExDesealTime oldVal5 = typedObj5.desealtime;
                        global::ProtoBuf.SubItemToken readToken5 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_ExDesealTime newVal5 = (global::PBMessage.GM_ExDesealTime)ReadGM_ExDesealTime(oldVal5, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken5, source);
                        if(newVal5 != null) typedObj5.desealtime = newVal5;
                        break;
                    }
                    case 9: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj6 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExAppendAttr oldVal6 = typedObj6.appendattr;
                        global::ProtoBuf.SubItemToken readToken6 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_ExAppendAttr newVal6 = (global::PBMessage.GM_ExAppendAttr)ReadGM_ExAppendAttr(oldVal6, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken6, source);
                        if(newVal6 != null) typedObj6.appendattr = newVal6;
                        break;
                    }
                    case 10: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj7 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_ExAppendBuff oldVal7 = typedObj7.appendbuff;
                        global::ProtoBuf.SubItemToken readToken7 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_ExAppendBuff newVal7 = (global::PBMessage.GM_ExAppendBuff)ReadGM_ExAppendBuff(oldVal7, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken7, source);
                        if(newVal7 != null) typedObj7.appendbuff = newVal7;
                        break;
                    }
                    case 11: {
// Fields 11 and 12 are read whatever their value, so a zero on the wire is accepted even though
// the writer never sends one.
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExDressableData)value).repair = source.ReadInt32();
                        break;
                    }
                    case 12: {
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExDressableData)value).grade = source.ReadInt32();
                        break;
                    }
                    case 13: {

if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExDressableData typedObj8 = (global::PBMessage.GM_ExDressableData)value;
                        global::PBMessage.GM_DressBase oldVal8 = typedObj8.baseinfo;
                        global::ProtoBuf.SubItemToken readToken8 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::PBMessage.GM_DressBase newVal8 = (global::PBMessage.GM_DressBase)ReadGM_DressBase(oldVal8, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(readToken8, source);
                        if(newVal8 != null) typedObj8.baseinfo = newVal8;
                        break;
                    }
                    default: {
// Any field number without a case is copied raw into the object's extension data by
// AppendExtensionData. This consumes the field so the loop can go on, and WriteGM_ExDressableData
// writes these bytes back out.
if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExDressableData)value);
                        break;
                    }
                }
            }
            // An empty message, such as a zero-length sub-item, has no field headers, so this is
            // the only place its instance gets created; the result is a default
            // GM_ExDressableData, never null.
            if(value == null) { value = new global::PBMessage.GM_ExDressableData(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Serializes GM_ExGemInfo: maxhole always, then each holeinfo entry as its own field 2 varint
    /// (unpacked form). For holeinfo = [1, 2, 3] the output after maxhole is 10 01 10 02 10 03,
    /// where 0x10 is (2 &lt;&lt; 3) | 0. A null list and an empty list both write nothing, so the
    /// two look the same on the wire.
    /// </summary>
    private static void WriteGM_ExGemInfo(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExGemInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExGemInfo), presized.GetType());
                global::PBMessage.GM_ExGemInfo obj = (global::PBMessage.GM_ExGemInfo)presized;
int writeVal1 = obj.maxhole;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);

            if(obj.holeinfo != null) {
                    System.Collections.Generic.List<int> values = obj.holeinfo;
                    // foreach keeps list order, and ReadGM_ExGemInfo adds values in the order they
                    // arrive, so the order round-trips.
                    foreach(int writeVal in values) {
                            
int writeVal2 = writeVal;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
                         }
                 }
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads GM_ExGemInfo and accepts field 2 in both repeated encodings: one varint per
        /// header, or a single packed length-delimited block.
        /// </summary>
        private static object ReadGM_ExGemInfo(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
if(value == null) { value = new global::PBMessage.GM_ExGemInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExGemInfo)value).maxhole = source.ReadInt32();
                        break;
                    }
                    case 2: {

if(value == null) { value = new global::PBMessage.GM_ExGemInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExGemInfo typedObj = (global::PBMessage.GM_ExGemInfo)value;
                        // list starts as the object's current holeinfo when that is non-null;
                        // otherwise a fresh List<int> is created locally.
                        System.Collections.Generic.List<int> list = typedObj.holeinfo; if (list == null) {
 list = new System.Collections.Generic.List<int>(); 
}
// Any wire type other than String is taken as the unpacked form. The do/while reads one value,
// then TryReadFieldHeader consumes the next header only if it has the same field number, so 10 01
// 10 02 10 03 is read in one pass as 1, 2, 3. A different header is left for the outer loop.
if(source.WireType != global::ProtoBuf.WireType.String) { 
int fieldNumber = source.FieldNumber; 
do { 
list.Add(source.ReadInt32()); 
} while(source.TryReadFieldHeader(fieldNumber)); 
} else {
// Packed form: the header is followed by a length and then bare varints, so 12 03 01 02 03 (0x12 =
// (2 << 3) | 2) yields 1, 2, 3. HasSubValue returns true while bytes remain inside the sub-item,
// so a zero length adds nothing.
int readVal = 0;
            global::ProtoBuf.SubItemToken readToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
            while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { 
                readVal = source.ReadInt32();
                list.Add(readVal);
             }
             // Closes the packed block so the outer ReadFieldHeader carries on just after it.
             global::ProtoBuf.ProtoReader.EndSubItem(readToken, source);
} 
                        break;
                    }
                    default: {
if(value == null) { value = new global::PBMessage.GM_ExGemInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExGemInfo)value);
                        break;
                    }
                }
            }
            if(value == null) { value = new global::PBMessage.GM_ExGemInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Writes the two-field GM_ExProperty. property and value are both written even when zero, so
    /// every element body is at least four bytes: 08 00 10 00.
    /// </summary>
    private static void WriteGM_ExProperty(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExProperty)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExProperty), presized.GetType());
                global::PBMessage.GM_ExProperty obj = (global::PBMessage.GM_ExProperty)presized;
int writeVal1 = obj.property;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            int writeVal2 = obj.value;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads GM_ExProperty. ReadGM_ExReinforceInfo passes null for each list element, so in
        /// that path the instance is always created here, at the first field or after the loop for
        /// an empty element.
        /// </summary>
        private static object ReadGM_ExProperty(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
if(value == null) { value = new global::PBMessage.GM_ExProperty(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExProperty)value).property = source.ReadInt32();
                        break;
                    }
                    case 2: {
if(value == null) { value = new global::PBMessage.GM_ExProperty(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExProperty)value).value = source.ReadInt32();
                        break;
                    }
                    default: {
if(value == null) { value = new global::PBMessage.GM_ExProperty(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExProperty)value);
                        break;
                    }
                }
            }
            if(value == null) { value = new global::PBMessage.GM_ExProperty(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Writes GM_ExReinforceInfo: three always-written varints, then each propertys element as a
    /// separate length-delimited field 4 whose body comes from WriteGM_ExProperty. Element
    /// {property = 1, value = 50} becomes 22 04 08 01 10 32, where 22 is (4 &lt;&lt; 3) | 2 and 04
    /// is the body length.
    /// </summary>
    private static void WriteGM_ExReinforceInfo(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExReinforceInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExReinforceInfo), presized.GetType());
                global::PBMessage.GM_ExReinforceInfo obj = (global::PBMessage.GM_ExReinforceInfo)presized;
int writeVal1 = obj.star;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            int writeVal2 = obj.reinforce;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
            int writeVal3 = obj.starexp;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);

            if(obj.propertys != null) {
                    System.Collections.Generic.List<global::PBMessage.GM_ExProperty> values = obj.propertys;
                    foreach(global::PBMessage.GM_ExProperty writeVal in values) {
                            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                            // Each element gets its own token, so StartSubItem and EndSubItem pair
                            // up inside every iteration.
                            global::ProtoBuf.SubItemToken writeToken = global::ProtoBuf.ProtoWriter.StartSubItem(writeVal, dest);
                    WriteGM_ExProperty(writeVal, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(writeToken, dest);
                     }
                 }
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads GM_ExReinforceInfo. Fields 1 to 3 are plain varints, and field 4 builds
        /// GM_ExProperty elements one sub-item at a time.
        /// </summary>
        private static object ReadGM_ExReinforceInfo(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExReinforceInfo)value).star = source.ReadInt32();
                        break;
                    }
                    case 2: {
if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExReinforceInfo)value).reinforce = source.ReadInt32();
                        break;
                    }
                    case 3: {
if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExReinforceInfo)value).starexp = source.ReadInt32();
                        break;
                    }
                    case 4: {

if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
global::PBMessage.GM_ExReinforceInfo typedObj = (global::PBMessage.GM_ExReinforceInfo)value;
                        // list begins as the current propertys list, or as a new local list when
                        // that member is null.
                        System.Collections.Generic.List<global::PBMessage.GM_ExProperty> list = typedObj.propertys; if (list == null) {
 list = new System.Collections.Generic.List<global::PBMessage.GM_ExProperty>(); 
}
// fieldNumber is remembered so TryReadFieldHeader can keep reading while the next header is also
// field 4. The first element's header was already consumed by the outer ReadFieldHeader, which is
// why the loop is a do/while.
int fieldNumber = source.FieldNumber; 
do { 
global::ProtoBuf.SubItemToken readToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
// Passing null makes ReadGM_ExProperty create a fresh object for each element, so elements never
// merge into one another, unlike the single sub-message fields of GM_ExDressableData.
global::PBMessage.GM_ExProperty readVal = (global::PBMessage.GM_ExProperty)ReadGM_ExProperty(null, source);
global::ProtoBuf.ProtoReader.EndSubItem(readToken, source);
// Elements are added in wire order, and an empty sub-item still adds a default GM_ExProperty
// rather than being skipped.
list.Add(readVal); 
} while(source.TryReadFieldHeader(fieldNumber)); 
                        break;
                    }
                    default: {
if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExReinforceInfo)value);
                        break;
                    }
                }
            }
            if(value == null) { value = new global::PBMessage.GM_ExReinforceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Writes GM_ExRepairInfo's only known field, durability, always, even when zero.
    /// </summary>
    private static void WriteGM_ExRepairInfo(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExRepairInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExRepairInfo), presized.GetType());
                global::PBMessage.GM_ExRepairInfo obj = (global::PBMessage.GM_ExRepairInfo)presized;
int writeVal1 = obj.durability;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads GM_ExRepairInfo. With no fields it returns a new default instance, and a repeated
        /// field 1 keeps the last value.
        /// </summary>
        private static object ReadGM_ExRepairInfo(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
if(value == null) { value = new global::PBMessage.GM_ExRepairInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExRepairInfo)value).durability = source.ReadInt32();
                        break;
                    }
                    default: {
if(value == null) { value = new global::PBMessage.GM_ExRepairInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExRepairInfo)value);
                        break;
                    }
                }
            }
            if(value == null) { value = new global::PBMessage.GM_ExRepairInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Writes GM_ExSagecraftInfo, which WriteGM_ExDressableData uses for field 7; type is always
    /// written.
    /// </summary>
    private static void WriteGM_ExSagecraftInfo(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_ExSagecraftInfo)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_ExSagecraftInfo), presized.GetType());
                global::PBMessage.GM_ExSagecraftInfo obj = (global::PBMessage.GM_ExSagecraftInfo)presized;
int writeVal1 = obj.type;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }

        
        /// <summary>
        /// Reads GM_ExSagecraftInfo. It fills the instance passed in when ReadGM_ExDressableData
        /// supplies its current safecrafe object, and creates one otherwise.
        /// </summary>
        private static object ReadGM_ExSagecraftInfo(object value, global::ProtoBuf.ProtoReader source) {
                int num;
            while((num = source.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1: {
if(value == null) { value = new global::PBMessage.GM_ExSagecraftInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } ((global::PBMessage.GM_ExSagecraftInfo)value).type = source.ReadInt32();
                        break;
                    }
                    default: {
if(value == null) { value = new global::PBMessage.GM_ExSagecraftInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); } source.AppendExtensionData((global::PBMessage.GM_ExSagecraftInfo)value);
                        break;
                    }
                }
            }
            if(value == null) { value = new global::PBMessage.GM_ExSagecraftInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
            return value;

        }
        

    /// <summary>
    /// Writes GM_FashionAdjust as eight int32 varints, fields 1 to 8 in order, all written even
    /// when zero. With every member zero the body is 08 00, 10 00 and so on through 40 00, sixteen
    /// bytes before any kept unknown fields.
    /// </summary>
    private static void WriteGM_FashionAdjust(object presized, global::ProtoBuf.ProtoWriter dest) {
            if((object)presized.GetType() != (object)typeof(PBMessage.GM_FashionAdjust)) ThrowUnexpectedSubtype(typeof(PBMessage.GM_FashionAdjust), presized.GetType());
                global::PBMessage.GM_FashionAdjust obj = (global::PBMessage.GM_FashionAdjust)presized;
int writeVal1 = obj.adjustpackid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal1, dest);
            int writeVal2 = obj.adjustgrid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal2, dest);
            int writeVal3 = obj.fashionpackid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal3, dest);
            int writeVal4 = obj.fashiongrid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal4, dest);
            int writeVal5 = obj.propertytype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal5, dest);
            int writeVal6 = obj.propertyid;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal6, dest);
            int writeVal7 = obj.valuetype;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal7, dest);
            int writeVal8 = obj.propertyvalue;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(writeVal8, dest);
// Kept unknown fields come after field 8, so a reader sees them after all the known fields.
global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);
        }
}
