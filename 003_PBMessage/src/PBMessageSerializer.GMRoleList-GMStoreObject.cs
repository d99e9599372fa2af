/*
 * Turns several game-message types into protobuf wire data and back by hand, with one static
 * writer and, for most types, one reader per type, all on a partial TypeModel. Each writer first
 * checks the object's exact type, then emits fields in ascending field-number order, and finally
 * re-emits any unknown fields kept from an earlier read. Each reader loops over field headers
 * until the message ends, builds the target object only when the first field arrives, and builds
 * an empty one if no fields came at all. Nested messages and list elements are handled by calling
 * the matching writer or reader in this class between StartSubItem and EndSubItem, so a list
 * type's methods depend on its element type's methods.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Writes m_Account, m_Area and m_Count as fields 1 to 3, then each m_RoleSimpleInf element as
/// field 4, then the extension data.
/// </summary>
private static void WriteGMRoleList(object instance, ProtoBuf.ProtoWriter writer)
{
// The exact-type check rejects subclasses, because these fields describe only this type; a derived
// object would lose its extra members without notice.
if (instance.GetType() != typeof(PBMessage.GMRoleList)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleList), instance.GetType());
PBMessage.GMRoleList toSerialize = (PBMessage.GMRoleList)instance;
// One int local is reused for every integer field; each value is loaded into it just before its
// header and payload.
int num = default(int);
num = toSerialize.m_Account;
// Fields 1 to 3 are written even when zero, so a zero still appears on the wire. The tag byte is
// (field << 3) | wire type, so field 1 as a varint is 0x08, and m_Account = 150 encodes as 08 96
// 01.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_Area;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_Count;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
List<PBMessage.GMRoleSimpleInf> list = toSerialize.m_RoleSimpleInf;
// A null list and an empty list both produce no field 4 bytes, so the reader cannot tell them
// apart.
if (list != null)
{
List<PBMessage.GMRoleSimpleInf>.Enumerator enumerator = list.GetEnumerator();
while (enumerator.MoveNext())
{
PBMessage.GMRoleSimpleInf next = enumerator.Current;
// Each element gets its own field 4 header with the length-delimited wire type, tag byte (4 << 3)
// | 2 = 0x22, rather than one packed block.
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
// StartSubItem and EndSubItem bracket the nested write so the writer can put the element's byte
// length in front of it; the two calls must stay paired around WriteGMRoleSimpleInf.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(next, writer);
WriteGMRoleSimpleInf(next, writer);
ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
// Fields that an earlier read did not recognise are written back after the known ones, so a
// decode-encode round trip keeps them.
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Fills the passed instance, or a new GMRoleList if it is null, from the current message or
/// sub-message, and returns it. A field number that appears more than once overwrites the earlier
/// value.
/// </summary>
private static object ReadGMRoleList(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleList toSerialize;
toSerialize = (PBMessage.GMRoleList)instance;
int num;
// ReadFieldHeader gives 0 at the end of the stream or of the enclosing sub-item, which ends the
// loop.
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
// The object is created at the first field and registered with NoteObject, and instance is then
// set to it, so later fields in the loop reuse the same object.
if (instance == null) { toSerialize = new PBMessage.GMRoleList(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleList)instance;
instance = toSerialize;
toSerialize.m_Account = reader.ReadInt32();
continue;
case 2:
if (instance == null) { toSerialize = new PBMessage.GMRoleList(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleList)instance;
instance = toSerialize;
toSerialize.m_Area = reader.ReadInt32();
continue;
case 3:
if (instance == null) { toSerialize = new PBMessage.GMRoleList(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleList)instance;
instance = toSerialize;
toSerialize.m_Count = reader.ReadInt32();
continue;
case 4:
if (instance == null) { toSerialize = new PBMessage.GMRoleList(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleList)instance;
instance = toSerialize;
// Items are added to the list held in m_RoleSimpleInf. The field number is saved so that a run of
// field 4 entries can be read without going back through the switch.
List<PBMessage.GMRoleSimpleInf> list = toSerialize.m_RoleSimpleInf;
if (list == null) list = new List<PBMessage.GMRoleSimpleInf>();
int fieldNumber = reader.FieldNumber;
do {
List<PBMessage.GMRoleSimpleInf> list2 = list;
SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
// Each element is read with a null instance, so ReadGMRoleSimpleInf builds a new object; even an
// empty sub-message gives a non-null item.
PBMessage.GMRoleSimpleInf item = (PBMessage.GMRoleSimpleInf)ReadGMRoleSimpleInf(null, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
list2.Add(item);
} while (reader.TryReadFieldHeader(fieldNumber));
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleList(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleList)instance;
instance = toSerialize;
// An unknown field number is stored as extension data for WriteGMRoleList to re-emit. The break
// only leaves the switch, and the loop then goes on to the next header.
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
// When the message held no fields and no instance was passed in, an empty object is still
// returned, never null.
if (instance == null)
{
toSerialize = new PBMessage.GMRoleList();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleList)instance;
return toSerialize;
}

/// <summary>
/// The numbering differs from GMRoleList: m_Count is field 2, the list is field 3, and m_Area moves
/// to field 5. Bytes from one type therefore do not decode correctly as the other.
/// </summary>
private static void WriteGMRoleListEx(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleListEx)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleListEx), instance.GetType());
PBMessage.GMRoleListEx toSerialize = (PBMessage.GMRoleListEx)instance;
int num = default(int);
num = toSerialize.m_Account;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_Count;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
List<PBMessage.GMRoleSimpleInfEx> list = toSerialize.m_RoleSimpleInf;
if (list != null)
{
List<PBMessage.GMRoleSimpleInfEx>.Enumerator enumerator = list.GetEnumerator();
while (enumerator.MoveNext())
{
PBMessage.GMRoleSimpleInfEx next = enumerator.Current;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(next, writer);
WriteGMRoleSimpleInfEx(next, writer);
ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
num = toSerialize.communid;
// communid is left out when it is 0, so a reader that never sees field 4 keeps whatever value the
// object already holds. The empty else branch does nothing.
if(num != 0){
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
}
else {
}
num = toSerialize.m_Area;
// m_Area follows the same rule: it is written as field 5 only when it is non-zero.
if(num != 0){
ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
}
else {
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Mirrors ReadGMRoleListEx's writer. Fields 4 and 5 may be absent on the wire, and then communid
/// and m_Area keep the object's existing values.
/// </summary>
private static object ReadGMRoleListEx(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleListEx toSerialize;
toSerialize = (PBMessage.GMRoleListEx)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
toSerialize.m_Account = reader.ReadInt32();
continue;
case 2:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
toSerialize.m_Count = reader.ReadInt32();
continue;
case 3:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
List<PBMessage.GMRoleSimpleInfEx> list = toSerialize.m_RoleSimpleInf;
if (list == null) list = new List<PBMessage.GMRoleSimpleInfEx>();
// The list loop works like the one in ReadGMRoleList, but it repeats on field 3 and calls
// ReadGMRoleSimpleInfEx with a null instance for each element.
int fieldNumber = reader.FieldNumber;
do {
List<PBMessage.GMRoleSimpleInfEx> list2 = list;
SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
PBMessage.GMRoleSimpleInfEx item = (PBMessage.GMRoleSimpleInfEx)ReadGMRoleSimpleInfEx(null, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
list2.Add(item);
} while (reader.TryReadFieldHeader(fieldNumber));
continue;
case 4:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
toSerialize.communid = reader.ReadInt32();
continue;
case 5:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
toSerialize.m_Area = reader.ReadInt32();
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleListEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListEx)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleListEx();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleListEx)instance;
return toSerialize;
}

/// <summary>
/// Writes only m_accountID as field 1, always, followed by any extension data.
/// </summary>
private static void WriteGMRoleListRequest(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleListRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleListRequest), instance.GetType());
PBMessage.GMRoleListRequest toSerialize = (PBMessage.GMRoleListRequest)instance;
int num = default(int);
num = toSerialize.m_accountID;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Reads field 1 into m_accountID. Every other field number goes to extension data.
/// </summary>
private static object ReadGMRoleListRequest(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleListRequest toSerialize;
toSerialize = (PBMessage.GMRoleListRequest)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleListRequest(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListRequest)instance;
instance = toSerialize;
toSerialize.m_accountID = reader.ReadInt32();
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleListRequest(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleListRequest)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleListRequest();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleListRequest)instance;
return toSerialize;
}

/// <summary>
/// Writes two always-present ints, then an optional string and an optional nested GMLogServerInfo.
/// The optional ones are skipped when null, not written as empty.
/// </summary>
private static void WriteGMRoleLogin(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleLogin)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleLogin), instance.GetType());
PBMessage.GMRoleLogin toSerialize = (PBMessage.GMRoleLogin)instance;
int num = default(int);
num = toSerialize.m_AccountID;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_RoleID;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
string str = toSerialize.m_randstr;
// A null m_randstr writes no field 3. An empty string still writes a header with length 0, so the
// two cases stay distinct on the wire.
if (str != null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
ProtoBuf.ProtoWriter.WriteString(str, writer);
}
PBMessage.GMLogServerInfo gMLogServerInfo = toSerialize.m_info;
if (gMLogServerInfo != null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
// The nested server info is framed as a length-prefixed sub-item under field 4, the same way the
// list elements are framed elsewhere in this class.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gMLogServerInfo, writer);
WriteGMLogServerInfo(gMLogServerInfo, writer);
ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Reads GMRoleLogin. Fields 3 and 4 assign only non-null results, so an existing m_randstr or
/// m_info is kept unless a value arrives.
/// </summary>
private static object ReadGMRoleLogin(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleLogin toSerialize;
toSerialize = (PBMessage.GMRoleLogin)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleLogin(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleLogin)instance;
instance = toSerialize;
toSerialize.m_AccountID = reader.ReadInt32();
continue;
case 2:
if (instance == null) { toSerialize = new PBMessage.GMRoleLogin(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleLogin)instance;
instance = toSerialize;
toSerialize.m_RoleID = reader.ReadInt32();
continue;
case 3:
if (instance == null) { toSerialize = new PBMessage.GMRoleLogin(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleLogin)instance;
instance = toSerialize;
string val = reader.ReadString();
if (val != null) toSerialize.m_randstr = val;
continue;
case 4:
if (instance == null) { toSerialize = new PBMessage.GMRoleLogin(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleLogin)instance;
instance = toSerialize;
// Unlike the list readers, this one passes the current m_info as the instance to read into; the
// result replaces m_info only when it is non-null.
PBMessage.GMLogServerInfo gMLogServerInfo = toSerialize.m_info;
SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
PBMessage.GMLogServerInfo val2 = (PBMessage.GMLogServerInfo)ReadGMLogServerInfo(gMLogServerInfo, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
if (val2 != null) toSerialize.m_info = val2;
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleLogin(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleLogin)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleLogin();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleLogin)instance;
return toSerialize;
}

/// <summary>
/// Writes m_RoleProfession as field 1, always, then any extension data.
/// </summary>
private static void WriteGMRoleNameRequest(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleNameRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleNameRequest), instance.GetType());
PBMessage.GMRoleNameRequest toSerialize = (PBMessage.GMRoleNameRequest)instance;
int num = default(int);
num = toSerialize.m_RoleProfession;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Reads field 1 into m_RoleProfession. Anything else is stored as extension data.
/// </summary>
private static object ReadGMRoleNameRequest(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleNameRequest toSerialize;
toSerialize = (PBMessage.GMRoleNameRequest)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleNameRequest(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleNameRequest)instance;
instance = toSerialize;
toSerialize.m_RoleProfession = reader.ReadInt32();
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleNameRequest(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleNameRequest)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleNameRequest();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleNameRequest)instance;
return toSerialize;
}

/// <summary>
/// Uses the Name property, not a field, and writes field 1 only when Name is non-null.
/// </summary>
private static void WriteGMRoleNameReturn(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleNameReturn)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleNameReturn), instance.GetType());
PBMessage.GMRoleNameReturn toSerialize = (PBMessage.GMRoleNameReturn)instance;
string str = default(string);
str = toSerialize.Name;
if(str != null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
ProtoBuf.ProtoWriter.WriteString(str, writer);
}
else {
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Reads field 1 through the Name setter, and only when ReadString returns a value.
/// </summary>
private static object ReadGMRoleNameReturn(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleNameReturn toSerialize;
toSerialize = (PBMessage.GMRoleNameReturn)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleNameReturn(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleNameReturn)instance;
instance = toSerialize;
string val = reader.ReadString();
if (val != null) toSerialize.Name = val;
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleNameReturn(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleNameReturn)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleNameReturn();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleNameReturn)instance;
return toSerialize;
}

/// <summary>
/// Element writer for GMRoleList: m_Roleid, m_Name, m_Profession and m_LV as fields 1 to 4. m_Name
/// is the only field that can be left out.
/// </summary>
private static void WriteGMRoleSimpleInf(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleSimpleInf)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleSimpleInf), instance.GetType());
PBMessage.GMRoleSimpleInf toSerialize = (PBMessage.GMRoleSimpleInf)instance;
int num = default(int);
num = toSerialize.m_Roleid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
string str = default(string);
str = toSerialize.m_Name;
if(str != null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
ProtoBuf.ProtoWriter.WriteString(str, writer);
}
else {
}
num = toSerialize.m_Profession;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_LV;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Element reader called by ReadGMRoleList with a null instance, so it always creates the object
/// and registers it through NoteObject.
/// </summary>
private static object ReadGMRoleSimpleInf(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleSimpleInf toSerialize;
toSerialize = (PBMessage.GMRoleSimpleInf)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInf(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInf)instance;
instance = toSerialize;
toSerialize.m_Roleid = reader.ReadInt32();
continue;
case 2:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInf(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInf)instance;
instance = toSerialize;
string val = reader.ReadString();
if (val != null) toSerialize.m_Name = val;
continue;
case 3:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInf(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInf)instance;
instance = toSerialize;
toSerialize.m_Profession = reader.ReadInt32();
continue;
case 4:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInf(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInf)instance;
instance = toSerialize;
toSerialize.m_LV = reader.ReadInt32();
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInf(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInf)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleSimpleInf();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleSimpleInf)instance;
return toSerialize;
}

/// <summary>
/// Element writer for GMRoleListEx. It adds field 5, a repeated GMEquipInfo list taken from
/// fashion, and field 6, which is written only when non-zero.
/// </summary>
private static void WriteGMRoleSimpleInfEx(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMRoleSimpleInfEx)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMRoleSimpleInfEx), instance.GetType());
PBMessage.GMRoleSimpleInfEx toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
int num = default(int);
num = toSerialize.m_Roleid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
string str = default(string);
str = toSerialize.m_Name;
if (str != null)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
ProtoBuf.ProtoWriter.WriteString(str, writer);
}
else {
}
num = toSerialize.m_Profession;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
num = toSerialize.m_LV;
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
List<PBMessage.GMEquipInfo> list = toSerialize.fashion;
// Each fashion entry is a separate length-prefixed field 5 sub-item, written by WriteGMEquipInfo
// between StartSubItem and EndSubItem.
if (list != null)
{
List<PBMessage.GMEquipInfo>.Enumerator enumerator = list.GetEnumerator();
while (enumerator.MoveNext())
{
PBMessage.GMEquipInfo next = enumerator.Current;
ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(next, writer);
WriteGMEquipInfo(next, writer);
ProtoBuf.ProtoWriter.EndSubItem(token, writer);
}
}
num = toSerialize.mlastLoginOffTime;
// mlastLoginOffTime of 0 is omitted, like communid in GMRoleListEx. A negative value is written,
// and as an int32 varint it takes 10 bytes because the sign is extended to 64 bits.
if (num != 0)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num, writer);
}
else {
}
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}

/// <summary>
/// Reads GMRoleSimpleInfEx, including the nested fashion list and the optional field 6.
/// </summary>
private static object ReadGMRoleSimpleInfEx(object instance, ProtoBuf.ProtoReader reader)
{
PBMessage.GMRoleSimpleInfEx toSerialize;
toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
int num;
while ((num = reader.ReadFieldHeader()) > 0) {
switch (num)
{
case 1:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
toSerialize.m_Roleid = reader.ReadInt32();
continue;
case 2:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
string val = reader.ReadString();
if (val != null) toSerialize.m_Name = val;
continue;
case 3:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
toSerialize.m_Profession = reader.ReadInt32();
continue;
case 4:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
toSerialize.m_LV = reader.ReadInt32();
continue;
case 5:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
List<PBMessage.GMEquipInfo> list = toSerialize.fashion;
if (list == null) list = new List<PBMessage.GMEquipInfo>();
// Consecutive field 5 entries are read in one pass. Each GMEquipInfo starts from a null instance,
// so ReadGMEquipInfo creates a new object for every entry.
int fieldNumber = reader.FieldNumber;
do {
List<PBMessage.GMEquipInfo> list2 = list;
SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
PBMessage.GMEquipInfo item = (PBMessage.GMEquipInfo)ReadGMEquipInfo(null, reader);
ProtoBuf.ProtoReader.EndSubItem(token, reader);
list2.Add(item);
} while (reader.TryReadFieldHeader(fieldNumber));
continue;
case 6:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
toSerialize.mlastLoginOffTime = reader.ReadInt32();
continue;
default:
if (instance == null) { toSerialize = new PBMessage.GMRoleSimpleInfEx(); ProtoBuf.ProtoReader.NoteObject(toSerialize, reader); } else toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
instance = toSerialize;
reader.AppendExtensionData((ProtoBuf.IExtensible)toSerialize);
break;
}
}
if (instance == null)
{
toSerialize = new PBMessage.GMRoleSimpleInfEx();
ProtoBuf.ProtoReader.NoteObject(toSerialize, reader);
}
else
toSerialize = (PBMessage.GMRoleSimpleInfEx)instance;
return toSerialize;
}

/// <summary>
/// Writes gmid as a 64-bit field 1 and count as a 32-bit field 2, both always, followed by the
/// extension data.
/// </summary>
private static void WriteGMStoreObject(object instance, ProtoBuf.ProtoWriter writer)
{
if (instance.GetType() != typeof(PBMessage.GMStoreObject)) TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GMStoreObject), instance.GetType());
PBMessage.GMStoreObject toSerialize = (PBMessage.GMStoreObject)instance;
long num = default(long);
num = toSerialize.gmid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
// WriteInt64 uses the same varint wire type as the int fields, so gmid takes between 1 and 10
// bytes depending on its size and sign.
ProtoBuf.ProtoWriter.WriteInt64(num, writer);
int num2 = default(int);
num2 = toSerialize.count;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)toSerialize, writer);
}
}
