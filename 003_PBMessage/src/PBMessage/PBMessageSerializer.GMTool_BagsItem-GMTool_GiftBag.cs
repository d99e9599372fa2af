/*
 * Static protobuf-net read and write routines for several GM tool message types, inside a partial
 * TypeModel subclass. Each Write method checks the exact runtime type, writes each field as a
 * numbered header plus value, puts nested messages in length-prefixed blocks, and ends by writing
 * back any unknown fields kept on the object. Each Read method loops over field headers until none
 * remain, creates its object the first time it needs one, and stores unknown field numbers as
 * extension data. A Write method and its Read counterpart must use the same field numbers and wire
 * types, or values land in the wrong member.
 */
using PBMessage;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

    public sealed partial class PBMessageSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Fills obj, or a new GMTool_BagsItem when obj is null. When nested inside another
        /// message, the caller must bracket this call with StartSubItem and EndSubItem so that
        /// ReadFieldHeader stops at the end of the sub-message.
        /// </summary>
        private static object ReadGMTool_BagsItem(object obj,ProtoReader r)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the input or of the current sub-item, which
            // ends the loop. The switch below is the whole loop body.
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                // Each case creates and registers the object only if none exists yet. When the
                // caller passes in an obj, only the fields present in the stream overwrite its
                // values; absent fields keep what they had.
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
                ((GMTool_BagsItem) obj).objectid = r.ReadInt32();
                break;
                
                case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
                ((GMTool_BagsItem) obj).packid = r.ReadInt32();
                break;
                
                case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
                ((GMTool_BagsItem) obj).count = r.ReadUInt32();
                break;
                
                case 4:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
                ((GMTool_BagsItem) obj).gridid = r.ReadInt32();
                break;
                
                // Any field number outside 1 to 4 goes into the object's extension data rather
                // than being dropped.
                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
                r.AppendExtensionData((GMTool_BagsItem) obj);
                break;
            }
            // Reached when the message held no fields at all, so an empty message still yields a
            // fresh instance and the method never returns null.
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_BagsItem(), r);
            return obj;
        }

        /// <summary>
        /// Serializes a GMTool_CDKeyData as a varint connect field and an optional nested
        /// GM_ADDCDKEY message.
        /// </summary>
        private static void WriteGMTool_CDKeyData( object obj, ProtoWriter dest)
        {
            // The exact-type check rejects subclasses, because only the fields of GMTool_CDKeyData
            // itself are written.
            if (obj.GetType() != typeof(GMTool_CDKeyData)) TypeModel.ThrowUnexpectedSubtype(typeof(GMTool_CDKeyData), obj.GetType());
            var obj_typed = (GMTool_CDKeyData) obj;
            // Scalars are written even when zero. For connect = 300 the output is header byte 0x08
            // ((1 << 3) | 0) followed by the varint bytes 0xAC 0x02.
            uint  connect = obj_typed.connect;
            ProtoWriter.WriteFieldHeader(1,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( connect,  dest);
            GM_ADDCDKEY  keydata = obj_typed.keydata;
            // A null keydata is left out entirely, so nothing for field 2 appears in the output.
            if(keydata != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested write so that it gets a
                // byte-length prefix, which is what WireType.String means for a sub-message. The
                // returned token must be handed back to EndSubItem.
                SubItemToken _token_keydata = ProtoWriter.StartSubItem(keydata, dest);
                WriteGM_ADDCDKEY(keydata, dest);
                ProtoWriter.EndSubItem(_token_keydata, dest);
            }
            // Fields that a reader stored through its default case are written back after the
            // known ones.
            ProtoWriter.AppendExtensionData(obj_typed, dest);
        }



        /// <summary>
        /// Reads field 1 as connect and field 2 as a nested GM_ADDCDKEY; anything else goes to
        /// extension data.
        /// </summary>
        private static object ReadGMTool_CDKeyData(object obj,ProtoReader r)
        {
            int field;
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CDKeyData(), r);
                ((GMTool_CDKeyData) obj).connect = r.ReadUInt32();
                break;
				case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CDKeyData(), r);
                var _typed_obj_keydata = (GMTool_CDKeyData) obj;
                // The current keydata is passed into ReadGM_ADDCDKEY. A second field-2 block in
                // the same stream therefore merges into the same instance instead of replacing it.
                var __tmp_keydata = _typed_obj_keydata.keydata;
                SubItemToken _token_keydata = ProtoReader.StartSubItem(r);
                __tmp_keydata = (GM_ADDCDKEY) ReadGM_ADDCDKEY(__tmp_keydata, r);
                ProtoReader.EndSubItem(_token_keydata, r);
                // keydata is assigned only when the nested read returns an object.
                if(__tmp_keydata != null)
                {
                    _typed_obj_keydata.keydata = __tmp_keydata;
                }
                break;


                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CDKeyData(), r);
                r.AppendExtensionData((GMTool_CDKeyData) obj);
                break;
            }
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CDKeyData(), r);
            return obj;
        }

        /// <summary>
        /// Writes all seven int or uint fields of GMTool_CreateCDKey, each unconditionally, in
        /// field order 1 to 7.
        /// </summary>
        private static void WriteGMTool_CreateCDKey( object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GMTool_CreateCDKey)) TypeModel.ThrowUnexpectedSubtype(typeof(GMTool_CreateCDKey), obj.GetType());
            var obj_typed = (GMTool_CreateCDKey) obj;
            uint  connect = obj_typed.connect;
            ProtoWriter.WriteFieldHeader(1,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( connect,  dest);
            int  type = obj_typed.type;
            ProtoWriter.WriteFieldHeader(2,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( type,  dest);
            // A negative int32 such as timestart = -1 takes ten varint bytes on the wire, because
            // protobuf sign-extends int32 to 64 bits before encoding.
            int  timestart = obj_typed.timestart;
            ProtoWriter.WriteFieldHeader(3,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( timestart,  dest);
            int  timeend = obj_typed.timeend;
            ProtoWriter.WriteFieldHeader(4,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( timeend,  dest);
            int  objectid = obj_typed.objectid;
            ProtoWriter.WriteFieldHeader(5,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( objectid,  dest);
            int  amount = obj_typed.amount;
            ProtoWriter.WriteFieldHeader(6,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( amount,  dest);
			// areaid uses field 7, which case 7 of ReadGMTool_CreateCDKey reads back. Renumbering
			// only one side would send the value into extension data instead.
			int  areaid = obj_typed.areaid;
            ProtoWriter.WriteFieldHeader(7,  WireType.Variant, dest);
            ProtoWriter.WriteInt32( areaid,  dest);
			
            ProtoWriter.AppendExtensionData(obj_typed, dest);
        }

        /// <summary>
        /// Mirrors WriteGMTool_CreateCDKey field for field. The reader switches on the field
        /// number, so the order of fields in the stream does not matter.
        /// </summary>
        private static object ReadGMTool_CreateCDKey(object obj,ProtoReader r)
        {
            int field;
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).connect = r.ReadUInt32();
                break;

                case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).type = r.ReadInt32();
                break;

                case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).timestart = r.ReadInt32();
                break;

                case 4:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).timeend = r.ReadInt32();
                break;

                case 5:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).objectid = r.ReadInt32();
                break;

                case 6:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).amount = r.ReadInt32();
                break;

				case 7:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                ((GMTool_CreateCDKey) obj).areaid = r.ReadInt32();
                break;
				
                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
                r.AppendExtensionData((GMTool_CreateCDKey) obj);
                break;
            }
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CreateCDKey(), r);
            return obj;
        }

        /// <summary>
        /// Writes four uint counters unconditionally and HttpServerIp only when it is not null.
        /// </summary>
        private static void WriteGMTool_CurrentData( object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GMTool_CurrentData)) TypeModel.ThrowUnexpectedSubtype(typeof(GMTool_CurrentData), obj.GetType());
            var obj_typed = (GMTool_CurrentData) obj;
            uint  MaxOnline = obj_typed.MaxOnline;
            ProtoWriter.WriteFieldHeader(1,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( MaxOnline,  dest);
            uint  CurrentOnline = obj_typed.CurrentOnline;
            ProtoWriter.WriteFieldHeader(2,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( CurrentOnline,  dest);
            uint  connect = obj_typed.connect;
            ProtoWriter.WriteFieldHeader(3,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( connect,  dest);
            uint  RegisterCount = obj_typed.RegisterCount;
            ProtoWriter.WriteFieldHeader(4,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( RegisterCount,  dest);
            string  HttpServerIp = obj_typed.HttpServerIp;
            // Strings are length-delimited. For field 5 the header byte is 0x2A ((5 << 3) | 2),
            // followed by the UTF-8 byte length and the bytes themselves.
            if(HttpServerIp != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(HttpServerIp, dest);
            }
            ProtoWriter.AppendExtensionData(obj_typed, dest);
        }

        /// <summary>
        /// Reads the four counters as uint varints and field 5 as the HttpServerIp string.
        /// </summary>
        private static object ReadGMTool_CurrentData(object obj,ProtoReader r)
        {
            int field;
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                ((GMTool_CurrentData) obj).MaxOnline = r.ReadUInt32();
                break;

                case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                ((GMTool_CurrentData) obj).CurrentOnline = r.ReadUInt32();
                break;

                case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                ((GMTool_CurrentData) obj).connect = r.ReadUInt32();
                break;

                case 4:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                ((GMTool_CurrentData) obj).RegisterCount = r.ReadUInt32();
                break;

                case 5:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                var _typed_obj_HttpServerIp = (GMTool_CurrentData) obj;
                var __tmp_HttpServerIp = r.ReadString();
                // HttpServerIp is stored only when the read result is not null; otherwise the
                // existing value stays.
                if(__tmp_HttpServerIp != null)
                {
                    _typed_obj_HttpServerIp.HttpServerIp = __tmp_HttpServerIp;
                }
                break;


                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
                r.AppendExtensionData((GMTool_CurrentData) obj);
                break;
            }
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_CurrentData(), r);
            return obj;
        }

        /// <summary>
        /// Same layout as GMTool_CurrentData but without RegisterCount, so here HttpServerIp is
        /// field 4 rather than field 5.
        /// </summary>
        private static void WriteGMTool_GetOnline( object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GMTool_GetOnline)) TypeModel.ThrowUnexpectedSubtype(typeof(GMTool_GetOnline), obj.GetType());
            var obj_typed = (GMTool_GetOnline) obj;
            uint  MaxOnline = obj_typed.MaxOnline;
            ProtoWriter.WriteFieldHeader(1,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( MaxOnline,  dest);
            uint  CurrentOnline = obj_typed.CurrentOnline;
            ProtoWriter.WriteFieldHeader(2,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( CurrentOnline,  dest);
            uint  connect = obj_typed.connect;
            ProtoWriter.WriteFieldHeader(3,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( connect,  dest);
            string  HttpServerIp = obj_typed.HttpServerIp;
            if(HttpServerIp != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(HttpServerIp, dest);
            }
            ProtoWriter.AppendExtensionData(obj_typed, dest);
        }

        /// <summary>
        /// Mirror of WriteGMTool_GetOnline; a string arriving under field 4 is taken as
        /// HttpServerIp.
        /// </summary>
        private static object ReadGMTool_GetOnline(object obj,ProtoReader r)
        {
            int field;
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
                ((GMTool_GetOnline) obj).MaxOnline = r.ReadUInt32();
                break;

                case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
                ((GMTool_GetOnline) obj).CurrentOnline = r.ReadUInt32();
                break;

                case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
                ((GMTool_GetOnline) obj).connect = r.ReadUInt32();
                break;

                case 4:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
                var _typed_obj_HttpServerIp = (GMTool_GetOnline) obj;
                var __tmp_HttpServerIp = r.ReadString();
                if(__tmp_HttpServerIp != null)
                {
                    _typed_obj_HttpServerIp.HttpServerIp = __tmp_HttpServerIp;
                }
                break;


                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
                r.AppendExtensionData((GMTool_GetOnline) obj);
                break;
            }
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GetOnline(), r);
            return obj;
        }

        /// <summary>
        /// Writes the gift bag's item list, a typeid, three optional strings and a connect value.
        /// </summary>
        private static void WriteGMTool_GiftBag( object obj, ProtoWriter dest)
        {
            if (obj.GetType() != typeof(GMTool_GiftBag)) TypeModel.ThrowUnexpectedSubtype(typeof(GMTool_GiftBag), obj.GetType());
            var obj_typed = (GMTool_GiftBag) obj;
            List<GiftBagItem> giftBagItem = obj_typed.giftBagItem;
            // A null list writes nothing. Otherwise each element becomes its own field-1 entry
            // with its own length prefix, rather than one packed block; three items produce three
            // 0x0A-headed blocks.
            if(giftBagItem != null)
            {
                foreach(var __item in giftBagItem)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken _token_giftBagItem = ProtoWriter.StartSubItem(__item, dest);
                    WriteGiftBagItem(__item, dest);
                    ProtoWriter.EndSubItem(_token_giftBagItem, dest);
                }
            }
            // typeid and connect are always written; name, iconurl and describe only when they are
            // not null.
            uint  typeid = obj_typed.typeid;
            ProtoWriter.WriteFieldHeader(2,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( typeid,  dest);
            string  name = obj_typed.name;
            if(name != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(name, dest);
            }
            string  iconurl = obj_typed.iconurl;
            if(iconurl != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(iconurl, dest);
            }
            string  describe = obj_typed.describe;
            if(describe != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                ProtoWriter.WriteString(describe, dest);
            }
            uint  connect = obj_typed.connect;
            ProtoWriter.WriteFieldHeader(6,  WireType.Variant, dest);
            ProtoWriter.WriteUInt32( connect,  dest);
            ProtoWriter.AppendExtensionData(obj_typed, dest);
        }

        /// <summary>
        /// Reads a GMTool_GiftBag. Repeated field-1 entries are handled in one pass by the inner
        /// do-while loop.
        /// </summary>
        private static object ReadGMTool_GiftBag(object obj,ProtoReader r)
        {
            int field;
            while((field = r.ReadFieldHeader())>0)
            switch(field)
            {
                case 1:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                var _typed_obj_giftBagItem = (GMTool_GiftBag) obj;
                // When giftBagItem is null, a new List<GiftBagItem> is created for the items that
                // follow.
                var _list_giftBagItem = _typed_obj_giftBagItem.giftBagItem;
                if(_list_giftBagItem == null) _list_giftBagItem = new List<GiftBagItem>();
                // r.FieldNumber is the number of the header just read, which is 1 in this case.
                var _item_giftBagItem = r.FieldNumber;
                // After each item, TryReadFieldHeader consumes the next header only if it carries
                // the same field number. Otherwise the header stays for the outer loop. Three
                // back-to-back field-1 entries therefore run this body three times before control
                // returns to the outer loop.
                do {
                    var __tmp_giftBagItem = _list_giftBagItem;
                    SubItemToken _token_giftBagItem = ProtoReader.StartSubItem(r);
                    // Passing null makes ReadGiftBagItem build a new GiftBagItem for every entry
                    // instead of merging into an existing one.
                    var _value_giftBagItem = (GiftBagItem) ReadGiftBagItem(null, r);
                    ProtoReader.EndSubItem(_token_giftBagItem, r);
                    // The item is added to _list_giftBagItem, the list taken or created before the
                    // loop started.
                    __tmp_giftBagItem.Add(_value_giftBagItem);
                } while (r.TryReadFieldHeader(_item_giftBagItem));

                break;

                case 2:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                ((GMTool_GiftBag) obj).typeid = r.ReadUInt32();
                break;

                case 3:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                var _typed_obj_name = (GMTool_GiftBag) obj;
                var __tmp_name = r.ReadString();
                // The same non-null guard is used for name, iconurl and describe: each keeps its
                // prior value unless a string was actually read.
                if(__tmp_name != null)
                {
                    _typed_obj_name.name = __tmp_name;
                }
                break;
					
                case 4:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                var _typed_obj_iconurl = (GMTool_GiftBag) obj;
                var __tmp_iconurl = r.ReadString();
                if(__tmp_iconurl != null)
                {
                    _typed_obj_iconurl.iconurl = __tmp_iconurl;
                }
                break;
					
                case 5:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                var _typed_obj_describe = (GMTool_GiftBag) obj;
                var __tmp_describe = r.ReadString();
                if(__tmp_describe != null)
                {
                    _typed_obj_describe.describe = __tmp_describe;
                }
                break;
					
                case 6:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                ((GMTool_GiftBag) obj).connect = r.ReadUInt32();
                break;

                // Unrecognized fields, such as a field 7, are kept as extension data, and
                // WriteGMTool_GiftBag's last step writes them back.
                default:
                if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
                r.AppendExtensionData((GMTool_GiftBag) obj);
                break;
            }
            // An empty gift bag message still returns a new GMTool_GiftBag instead of null.
            if (obj == null) ProtoReader.NoteObject(obj = new GMTool_GiftBag(), r);
            return obj;
        }
    }
