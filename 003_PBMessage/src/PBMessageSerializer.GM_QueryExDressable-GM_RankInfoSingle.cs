/*
 * Converts a set of GM_ message classes to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write method checks the exact runtime
 * type, emits every field in ascending field-number order, then appends any stored extension data.
 * Each Read method loops over field headers until the reader reports the end of the current
 * message. It creates the target instance only when the first field arrives, or at the end if none
 * did. The list-carrying messages nest the single-entry writers and readers inside
 * length-delimited sub-items, and the tokens from StartSubItem must be passed back to EndSubItem
 * in matching order.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;




public sealed partial class PBMessageSerializer : TypeModel {

    /// <summary>
    /// Decodes a GM_QueryExDressable from the reader's current position. If obj is non-null,
    /// incoming fields are written onto it, so a caller can merge into an existing instance.
    /// Otherwise a new instance is built. Field 1 goes to ownerid, 2 to gmid and 3 to type; any
    /// other number is kept as extension data. The result is never null.
    /// </summary>
    private static object ReadGM_QueryExDressable(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, so this
        // loop stops at the right boundary whether the call is top-level or nested inside
        // StartSubItem/EndSubItem.
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                // The instance is created lazily inside each branch rather than once before the
                // loop. This lets a caller-supplied obj be reused, and the same guard is repeated
                // in every branch because any field may arrive first.
                if (obj == null) {
                   PBMessage.GM_QueryExDressable instance = new PBMessage.GM_QueryExDressable();
                   // NoteObject registers the new instance with the reader for reference tracking.
                   // It runs before any field is assigned, so the reader knows the object before
                   // its contents are decoded.
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QueryExDressable) obj).ownerid = source.ReadInt32();
                continue;
            } 
            // Field 2 is read with ReadInt64, so gmid accepts the full 64-bit range, unlike the
            // 32-bit fields 1 and 3 beside it.
            if (num == 2) {
                if (obj == null) {
                   PBMessage.GM_QueryExDressable instance = new PBMessage.GM_QueryExDressable();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QueryExDressable) obj).gmid = source.ReadInt64();
                continue;
            } 
            if (num == 3) {
                if (obj == null) {
                   PBMessage.GM_QueryExDressable instance = new PBMessage.GM_QueryExDressable();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QueryExDressable) obj).type = source.ReadInt32();
                continue;
            } 
            // Reached for any field number not handled above, including numbers a newer sender
            // might add. The instance is still created so the unknown data has somewhere to go.
            if (obj == null) {
               PBMessage.GM_QueryExDressable instance = new PBMessage.GM_QueryExDressable();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            // AppendExtensionData consumes the current field's payload from the reader and stores
            // it in the message's IExtensible storage. Without this call the loop would read the
            // unconsumed payload as the next header and lose sync with the stream.
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QueryExDressable) obj));
        }
        // An empty message (zero fields) never entered the loop body, so an instance is created
        // here. This guarantees callers always receive a non-null object, with every field at
        // whatever value a freshly constructed instance holds.
        if (obj == null) {
            PBMessage.GM_QueryExDressable instance = new PBMessage.GM_QueryExDressable();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_QueryOtherPlayer as field 1 (targetid, varint) followed by any extension data
    /// carried on the object.
    /// </summary>
    private static void WriteGM_QueryOtherPlayer(object obj, ProtoWriter dest) {
        // The comparison is on the exact runtime type, so a subclass of GM_QueryOtherPlayer is
        // rejected through ThrowUnexpectedSubtype rather than being written with only the base
        // fields.
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QueryOtherPlayer)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QueryOtherPlayer), obj.GetType()); }
        int num = ((PBMessage.GM_QueryOtherPlayer)obj).targetid;
        // targetid is written unconditionally, even when it is 0, so the field header always
        // appears on the wire. A negative value is sign-extended by the varint encoding and takes
        // ten bytes, e.g. -1 becomes ten bytes rather than one.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        // Extension data is appended after the known fields, so unknown fields captured by the
        // matching Read method are sent back out unchanged on re-serialization.
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QueryOtherPlayer)obj), dest);
    }
    /// <summary>
    /// Mirror of WriteGM_QueryOtherPlayer: field 1 fills targetid, everything else is preserved as
    /// extension data, and an empty stream still yields a new instance.
    /// </summary>
    private static object ReadGM_QueryOtherPlayer(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QueryOtherPlayer instance = new PBMessage.GM_QueryOtherPlayer();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QueryOtherPlayer) obj).targetid = source.ReadInt32();
                continue;
            } 
            // Any field other than 1 lands here, so a payload from a sender with extra fields
            // still decodes without error.
            if (obj == null) {
               PBMessage.GM_QueryOtherPlayer instance = new PBMessage.GM_QueryOtherPlayer();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QueryOtherPlayer) obj));
        }
        if (obj == null) {
            PBMessage.GM_QueryOtherPlayer instance = new PBMessage.GM_QueryOtherPlayer();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_QunPiBattleReport as a repeated field 1. Each element of report becomes its own
    /// length-prefixed nested message produced by WriteGM_QunPiSingleBattleReport.
    /// </summary>
    private static void WriteGM_QunPiBattleReport(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QunPiBattleReport)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QunPiBattleReport), obj.GetType()); }
        List<PBMessage.GM_QunPiSingleBattleReport> list = ((PBMessage.GM_QunPiBattleReport)obj).report;
        // A null list and an empty list both produce no field-1 entries on the wire. A reader
        // therefore cannot tell the two apart.
        if (list != null) {
           List<PBMessage.GM_QunPiSingleBattleReport> listValue = list;
           foreach (PBMessage.GM_QunPiSingleBattleReport oneReport in listValue) {
               // The header is written once per element, not once for the whole list. Three
               // reports produce three separate field-1 records, each with wire type String
               // (length-delimited).
               ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
               // StartSubItem reserves the length prefix for the nested message. The returned
               // token must be handed to EndSubItem after the element's fields are written so the
               // writer can back-fill the length.
               SubItemToken token = ProtoWriter.StartSubItem((object)oneReport, dest);
               // The element is written by the single-report writer, which repeats the exact-type
               // check on each element. A null entry in the list reaches that writer as null.
               WriteGM_QunPiSingleBattleReport(oneReport, dest);
               ProtoWriter.EndSubItem(token, dest);
           }
        }
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiBattleReport)obj), dest);
    }
    /// <summary>
    /// Decodes GM_QunPiBattleReport. Consecutive field-1 records are read in one inner do-while
    /// pass, each as a nested GM_QunPiSingleBattleReport; other field numbers are kept as extension
    /// data.
    /// </summary>
    private static object ReadGM_QunPiBattleReport(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QunPiBattleReport instance = new PBMessage.GM_QunPiBattleReport();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                List<PBMessage.GM_QunPiSingleBattleReport> list = ((PBMessage.GM_QunPiBattleReport)obj).report;
                if (list == null) {
                   list = new List<PBMessage.GM_QunPiSingleBattleReport>();
                }
                // The field number is captured so the inner loop below can keep consuming records
                // only while the next header carries the same number.
                int fieldNumber = source.FieldNumber;
                // A do-while is used because the outer loop has already read the first field-1
                // header. The body must run at least once to consume that record before checking
                // for more.
                do {
                   List<PBMessage.GM_QunPiSingleBattleReport> items = list;
                   // StartSubItem reads the length prefix and limits the reader to this element's
                   // bytes. The nested ReadFieldHeader calls then return 0 at the element's end
                   // instead of running into the parent's next field.
                   global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                   // Passing null makes the single-report reader build a fresh instance for each
                   // element, so entries never share an object.
                   PBMessage.GM_QunPiSingleBattleReport item = ((PBMessage.GM_QunPiSingleBattleReport)(ReadGM_QunPiSingleBattleReport(null, source)));
                   global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                   items.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            } 
            if (obj == null) {
               PBMessage.GM_QunPiBattleReport instance = new PBMessage.GM_QunPiBattleReport();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiBattleReport) obj));
        }
        if (obj == null) {
            PBMessage.GM_QunPiBattleReport instance = new PBMessage.GM_QunPiBattleReport();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_QunPiRelive as field 1 (result, varint), always present even when 0, followed by
    /// extension data.
    /// </summary>
    private static void WriteGM_QunPiRelive(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QunPiRelive)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QunPiRelive), obj.GetType()); }
        int num = ((PBMessage.GM_QunPiRelive)obj).result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiRelive)obj), dest);
    }
    /// <summary>
    /// Mirror of WriteGM_QunPiRelive: field 1 fills result, other numbers are preserved as
    /// extension data, and a fresh instance is returned for an empty stream.
    /// </summary>
    private static object ReadGM_QunPiRelive(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QunPiRelive instance = new PBMessage.GM_QunPiRelive();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunPiRelive) obj).result = source.ReadInt32();
                continue;
            } 
            if (obj == null) {
               PBMessage.GM_QunPiRelive instance = new PBMessage.GM_QunPiRelive();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiRelive) obj));
        }
        if (obj == null) {
            PBMessage.GM_QunPiRelive instance = new PBMessage.GM_QunPiRelive();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_QunpiResult as a repeated field 1 of nested GM_QunpiSingleResult messages, one
    /// length-prefixed record per list entry; a null list writes none.
    /// </summary>
    private static void WriteGM_QunpiResult(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QunpiResult)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QunpiResult), obj.GetType()); }
        List<PBMessage.GM_QunpiSingleResult> list = ((PBMessage.GM_QunpiResult)obj).result;
        if (list != null) {
           List<PBMessage.GM_QunpiSingleResult> listValue = list;
           foreach (PBMessage.GM_QunpiSingleResult oneResult in listValue) {
               // Every element gets its own field-1 header and sub-item. Two results therefore
               // produce two length-delimited records in sequence.
               ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
               SubItemToken token = ProtoWriter.StartSubItem((object)oneResult, dest);
               WriteGM_QunpiSingleResult(oneResult, dest);
               ProtoWriter.EndSubItem(token, dest);
           }
        }
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QunpiResult)obj), dest);
    }
    /// <summary>
    /// Decodes GM_QunpiResult with the same pattern as ReadGM_QunPiBattleReport: one inner pass per
    /// run of consecutive field-1 records, each decoded by ReadGM_QunpiSingleResult.
    /// </summary>
    private static object ReadGM_QunpiResult(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QunpiResult instance = new PBMessage.GM_QunpiResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                List<PBMessage.GM_QunpiSingleResult> list = ((PBMessage.GM_QunpiResult)obj).result;
                if (list == null) {
                   list = new List<PBMessage.GM_QunpiSingleResult>();
                }
                // Remembered so the inner loop stops as soon as a header with a different field
                // number appears.
                int fieldNumber = source.FieldNumber;
                do {
                   List<PBMessage.GM_QunpiSingleResult> items = list;
                   // Scopes the reader to one element's length, so ReadGM_QunpiSingleResult sees
                   // only that element's fields before EndSubItem restores the parent scope.
                   global::ProtoBuf.SubItemToken subToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                   PBMessage.GM_QunpiSingleResult item = ((PBMessage.GM_QunpiSingleResult)(ReadGM_QunpiSingleResult(null, source)));
                   global::ProtoBuf.ProtoReader.EndSubItem(subToken, source);
                   items.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber));
                continue;
            } 
            if (obj == null) {
               PBMessage.GM_QunpiResult instance = new PBMessage.GM_QunpiResult();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QunpiResult) obj));
        }
        if (obj == null) {
            PBMessage.GM_QunpiResult instance = new PBMessage.GM_QunpiResult();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes one GM_QunPiSingleBattleReport: roleID, killed and died as unsigned varints on
    /// fields 1, 3 and 4, and roleName as field 2 when non-null.
    /// </summary>
    private static void WriteGM_QunPiSingleBattleReport(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QunPiSingleBattleReport)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QunPiSingleBattleReport), obj.GetType()); }
        uint num = ((PBMessage.GM_QunPiSingleBattleReport)obj).roleID;
        // Unsigned values use plain varint encoding without sign extension. For example, roleID
        // 300 is written as the two bytes 0xAC 0x02 after the header.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        string text = ((PBMessage.GM_QunPiSingleBattleReport)obj).roleName;
        // A null roleName omits field 2 entirely, whereas an empty string still writes the header
        // with a zero length. A reader can distinguish these two cases.
        if (text != null) {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(text, dest);
        }
        uint num2 = ((PBMessage.GM_QunPiSingleBattleReport)obj).killed;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num2, dest);
        uint num3 = ((PBMessage.GM_QunPiSingleBattleReport)obj).died;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num3, dest);
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiSingleBattleReport)obj), dest);
    }
    /// <summary>
    /// Decodes one GM_QunPiSingleBattleReport, either nested under ReadGM_QunPiBattleReport or on
    /// its own. Fields 1, 3 and 4 are read as uint32 and field 2 as a string.
    /// </summary>
    private static object ReadGM_QunPiSingleBattleReport(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunPiSingleBattleReport) obj).roleID = source.ReadUInt32();
                continue;
            } 
            if (num == 2) {
                if (obj == null) {
                   PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                PBMessage.GM_QunPiSingleBattleReport reader = (PBMessage.GM_QunPiSingleBattleReport) obj;
                // The result is assigned only when non-null. If the check skips it, roleName keeps
                // its previous value, which matters when merging into a caller-supplied obj.
                string ok = source.ReadString();
                if (ok != null) {
                   reader.roleName = ok;
                }
                continue;
            } 
            if (num == 3) {
                if (obj == null) {
                   PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunPiSingleBattleReport) obj).killed = source.ReadUInt32();
                continue;
            } 
            if (num == 4) {
                if (obj == null) {
                   PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunPiSingleBattleReport) obj).died = source.ReadUInt32();
                continue;
            } 
            // Field numbers other than 1 to 4 are consumed into extension data so the nested
            // sub-item is fully read before EndSubItem is called by the parent.
            if (obj == null) {
               PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QunPiSingleBattleReport) obj));
        }
        if (obj == null) {
            PBMessage.GM_QunPiSingleBattleReport instance = new PBMessage.GM_QunPiSingleBattleReport();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes one GM_QunpiSingleResult on field numbers 1, 2, 3, 4, 5, 7, 8 and 9. The numeric
    /// fields are unsigned varints written unconditionally; roleName on field 2 appears only when
    /// non-null.
    /// </summary>
    private static void WriteGM_QunpiSingleResult(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_QunpiSingleResult)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_QunpiSingleResult), obj.GetType()); }
        uint num = ((PBMessage.GM_QunpiSingleResult)obj).roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num, dest);
        string text = ((PBMessage.GM_QunpiSingleResult)obj).roleName;
        if (text != null) {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(text, dest);
        }
        uint num2 = ((PBMessage.GM_QunpiSingleResult)obj).killed;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num2, dest);
        uint num3 = ((PBMessage.GM_QunpiSingleResult)obj).died;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num3, dest);
        uint num4 = ((PBMessage.GM_QunpiSingleResult)obj).proffessionID;
        // proffessionID uses field 5 and level uses field 7, so the reader below must match these
        // same numbers for the values to round-trip.
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num4, dest);
        uint num5 = ((PBMessage.GM_QunpiSingleResult)obj).level;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num5, dest);
        uint num6 = ((PBMessage.GM_QunpiSingleResult)obj).objid;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num6, dest);
        uint num7 = ((PBMessage.GM_QunpiSingleResult)obj).objcount;
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
        ProtoWriter.WriteUInt32(num7, dest);
        // Extension data follows field 9, keeping unknown fields after every known one in the
        // output.
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_QunpiSingleResult)obj), dest);
    }
    /// <summary>
    /// Decodes one GM_QunpiSingleResult. Each recognised field number maps back to the member
    /// written under that number by WriteGM_QunpiSingleResult; all other numbers are stored as
    /// extension data.
    /// </summary>
    private static object ReadGM_QunpiSingleResult(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).roleID = source.ReadUInt32();
                continue;
            } 
            if (num == 2) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                PBMessage.GM_QunpiSingleResult reader = (PBMessage.GM_QunpiSingleResult) obj;
                // A non-null string replaces roleName; otherwise the existing value is left in
                // place.
                string ok = source.ReadString();
                if (ok != null) {
                   reader.roleName = ok;
                }
                continue;
            } 
            if (num == 3) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).killed = source.ReadUInt32();
                continue;
            } 
            if (num == 4) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).died = source.ReadUInt32();
                continue;
            } 
            if (num == 5) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).proffessionID = source.ReadUInt32();
                continue;
            } 
            // Field 7 maps to level, matching the writer. A record carrying field 6 does not match
            // any branch here and falls through to extension data.
            if (num == 7) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).level = source.ReadUInt32();
                continue;
            } 
            if (num == 8) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).objid = source.ReadUInt32();
                continue;
            } 
            if (num == 9) {
                if (obj == null) {
                   PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_QunpiSingleResult) obj).objcount = source.ReadUInt32();
                continue;
            } 
            // Catches every number outside 1 to 5 and 7 to 9, so a record using field 6 or any
            // newer field still decodes and keeps the raw bytes.
            if (obj == null) {
               PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_QunpiSingleResult) obj));
        }
        if (obj == null) {
            PBMessage.GM_QunpiSingleResult instance = new PBMessage.GM_QunpiSingleResult();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_RankInfo: m_roleID, m_Profession, m_level, m_value and m_place as signed 32-bit
    /// varints on fields 1 and 3 to 6, and m_roleName on field 2 when non-null.
    /// </summary>
    private static void WriteGM_RankInfo(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_RankInfo)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_RankInfo), obj.GetType()); }
        int num = ((PBMessage.GM_RankInfo)obj).m_roleID;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        string text = ((PBMessage.GM_RankInfo)obj).m_roleName;
        if (text != null) {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(text, dest);
        }
        int num2 = ((PBMessage.GM_RankInfo)obj).m_Profession;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        // All int fields here are written with WriteInt32 and are always present, including zeros.
        int num3 = ((PBMessage.GM_RankInfo)obj).m_level;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        int num4 = ((PBMessage.GM_RankInfo)obj).m_value;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        // m_place is a signed int written as a plain varint. A value of -1 costs ten bytes on the
        // wire while 1 costs one, so negative placeholders enlarge the message.
        int num5 = ((PBMessage.GM_RankInfo)obj).m_place;
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num5, dest);
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RankInfo)obj), dest);
    }
    /// <summary>
    /// Decodes GM_RankInfo, mapping fields 1 to 6 to the members written by WriteGM_RankInfo, and
    /// stores any other field number as extension data.
    /// </summary>
    private static object ReadGM_RankInfo(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfo) obj).m_roleID = source.ReadInt32();
                continue;
            } 
            if (num == 2) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                PBMessage.GM_RankInfo reader = (PBMessage.GM_RankInfo) obj;
                // The string is assigned only when ReadString gives a non-null value, so a merge
                // target keeps its old name otherwise.
                string ok = source.ReadString();
                if (ok != null) {
                   reader.m_roleName = ok;
                }
                continue;
            } 
            if (num == 3) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfo) obj).m_Profession = source.ReadInt32();
                continue;
            } 
            if (num == 4) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfo) obj).m_level = source.ReadInt32();
                continue;
            } 
            if (num == 5) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfo) obj).m_value = source.ReadInt32();
                continue;
            } 
            // Field 6 is the last known field; higher numbers go to extension data below.
            if (num == 6) {
                if (obj == null) {
                   PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfo) obj).m_place = source.ReadInt32();
                continue;
            } 
            if (obj == null) {
               PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_RankInfo) obj));
        }
        if (obj == null) {
            PBMessage.GM_RankInfo instance = new PBMessage.GM_RankInfo();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
    /// <summary>
    /// Encodes GM_RankInfoSingle: place, proffession, score and roleID as signed varints on fields
    /// 1, 3, 4 and 5, name on field 2 when non-null, then extension data.
    /// </summary>
    private static void WriteGM_RankInfoSingle(object obj, ProtoWriter dest) {
        if ((object)(obj.GetType()) != typeof(PBMessage.GM_RankInfoSingle)) { ThrowUnexpectedSubtype(typeof(PBMessage.GM_RankInfoSingle), obj.GetType()); }
        int num = ((PBMessage.GM_RankInfoSingle)obj).place;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num, dest);
        string text = ((PBMessage.GM_RankInfoSingle)obj).name;
        if (text != null) {
           ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
           ProtoWriter.WriteString(text, dest);
        }
        int num2 = ((PBMessage.GM_RankInfoSingle)obj).proffession;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num2, dest);
        int num3 = ((PBMessage.GM_RankInfoSingle)obj).score;
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num3, dest);
        // roleID is written last at field 5, after score, so field order on the wire follows
        // number order rather than member importance.
        int num4 = ((PBMessage.GM_RankInfoSingle)obj).roleID;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteInt32(num4, dest);
        ProtoWriter.AppendExtensionData((IExtensible)((PBMessage.GM_RankInfoSingle)obj), dest);
    }
    /// <summary>
    /// Decodes GM_RankInfoSingle, assigning fields 1 to 5 to place, name, proffession, score and
    /// roleID, and keeping any other field as extension data.
    /// </summary>
    private static object ReadGM_RankInfoSingle(object obj, global::ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (obj == null) {
                   PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfoSingle) obj).place = source.ReadInt32();
                continue;
            } 
            if (num == 2) {
                if (obj == null) {
                   PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                PBMessage.GM_RankInfoSingle reader = (PBMessage.GM_RankInfoSingle) obj;
                // A null result leaves name unchanged instead of overwriting it.
                string ok = source.ReadString();
                if (ok != null) {
                   reader.name = ok;
                }
                continue;
            } 
            if (num == 3) {
                if (obj == null) {
                   PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfoSingle) obj).proffession = source.ReadInt32();
                continue;
            } 
            if (num == 4) {
                if (obj == null) {
                   PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfoSingle) obj).score = source.ReadInt32();
                continue;
            } 
            if (num == 5) {
                if (obj == null) {
                   PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
                   global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
                   obj = instance;
                }
                ((PBMessage.GM_RankInfoSingle) obj).roleID = source.ReadInt32();
                continue;
            } 
            // Unknown field numbers are preserved rather than skipped, so re-serializing this
            // object with WriteGM_RankInfoSingle emits them again after field 5.
            if (obj == null) {
               PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
               global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
               obj = instance;
            }
            source.AppendExtensionData((IExtensible)((PBMessage.GM_RankInfoSingle) obj));
        }
        // Ensures a non-null GM_RankInfoSingle even for a zero-length message, such as an empty
        // nested sub-item.
        if (obj == null) {
            PBMessage.GM_RankInfoSingle instance = new PBMessage.GM_RankInfoSingle();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
            obj = instance;
        }
        return obj;
    }
}
