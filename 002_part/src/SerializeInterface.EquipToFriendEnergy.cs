/*
 * Hand-written protocol buffers serialization for several Cmd message types, as static Write/Read
 * overload pairs on a protobuf-net TypeModel. Each Write emits only the scalar fields that differ
 * from their default, as tagged varints or length-prefixed strings, in ascending field order. It
 * then appends any unknown fields kept on the instance. Each Read loops over field headers until
 * the reader reports zero, fills the matching members, and routes unknown field numbers into
 * extension data so they survive a round trip. Nested messages go through the matching overload
 * between StartSubItem and EndSubItem, so every sub-message is length-delimited and must be
 * bracketed the same way on both sides.
 */
using System;
using Cmd;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {

      /// <summary>
      /// Reads one EquipCreate_Request. The instance may be null; the object is then created on the
      /// first field or after the loop, so an empty message still yields a new object with
      /// templateidx left at 0.
      /// </summary>
      private static  global::Cmd.EquipCreate_Request Read(global::Cmd.EquipCreate_Request instance, ProtoReader source) {
            int field;
            // ReadFieldHeader returns the next field number, and 0 at the end of the message or of
            // the current sub-item, which ends the loop.
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              // Creation is repeated in every case because any field may come
                              // first. NoteObject registers the new object with the reader at
                              // once, so reference tracking sees it before its fields are filled.
                              if(instance == null) {
                                    instance = new global::Cmd.EquipCreate_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // A repeated field 1 is not an error: each occurrence overwrites
                              // templateidx, so the last value read wins.
                              instance.templateidx = source.ReadInt32();
                              break;
                        // Unknown field numbers are kept, not dropped. AppendExtensionData copies
                        // the raw field onto the instance, which must implement IExtensible or the
                        // cast throws, and the Write side emits it again after the known fields.
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipCreate_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            // Reached when the message had no fields at all, so callers never get null back from
            // this method.
            if(instance == null) {
                  instance = new global::Cmd.EquipCreate_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes itemidx as field 1 and templateidx as field 2, both as varints. The instance must
      /// not be null, because GetType is called on it first.
      /// </summary>
      private static  void Write(global::Cmd.EquipEvolve_Request instance, ProtoWriter dest) {
            // A subclass instance is rejected, because only this exact type's fields would be
            // written and the reader would rebuild the base type.
            if(instance.GetType() != typeof(global::Cmd.EquipEvolve_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipEvolve_Request), instance.GetType()); }
            int privateField;
            privateField = instance.itemidx;
            // Zero is the default and is omitted, so the reader sees no field 1 and itemidx stays
            // 0. Example: itemidx 5 writes header byte 0x08, which is (1<<3)|0, then 0x05. A
            // negative value takes ten bytes as a sign-extended varint.
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.templateidx;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            // Unknown fields captured by an earlier Read are appended after the known ones, so
            // data from a newer schema passes through unchanged.
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Mirrors the Write above: field 1 goes to itemidx, field 2 to templateidx, and anything
      /// else to extension data. When an existing instance is passed in, only fields present in the
      /// stream overwrite it, so absent fields keep their old values rather than resetting to 0.
      /// </summary>
      private static  global::Cmd.EquipEvolve_Request Read(global::Cmd.EquipEvolve_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipEvolve_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.itemidx = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipEvolve_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.templateidx = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipEvolve_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.EquipEvolve_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes equipidx, holeid and gemidx as fields 1 to 3, leaving out any that equal 0. An
      /// all-zero request therefore serializes to its extension data only, or to no bytes when
      /// there is none.
      /// </summary>
      private static  void Write(global::Cmd.EquipGem_Request instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.EquipGem_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipGem_Request), instance.GetType()); }
            int privateField;
            privateField = instance.equipidx;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.holeid;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.gemidx;
            // The field 3 header is (3<<3)|0 = 0x18. A gemidx of 300 then follows as the two
            // varint bytes 0xAC 0x02: the low seven bits with the continuation bit set, then
            // 300>>7 = 2.
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Fields may arrive in any order, and each case sets only its own member: 1 sets equipidx, 2
      /// sets holeid, 3 sets gemidx. Missing fields leave the member as it was.
      /// </summary>
      private static  global::Cmd.EquipGem_Request Read(global::Cmd.EquipGem_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipGem_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.equipidx = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipGem_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.holeid = source.ReadInt32();
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipGem_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.gemidx = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipGem_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.EquipGem_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// type and itemidx go out as varint fields 1 and 2. The locks list is written unpacked as
      /// field 3.
      /// </summary>
      private static  void Write(global::Cmd.EquipWash_Request instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.EquipWash_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.EquipWash_Request), instance.GetType()); }
            int privateField;
            privateField = instance.type;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.itemidx;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            var listValue = instance.locks;
            // A null list writes nothing, and so does an empty one, so the reader cannot tell the
            // two apart.
            if(listValue != null){
                  var list0 = listValue;
                  var list1 = list0;
                  // Each element gets its own header, so zeros inside the list are kept, unlike
                  // zeros in the scalar fields. Example: locks [3, 7] writes 0x18 0x03 0x18 0x07.
                  foreach(var item in list1) {
                        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(item, dest);
                  }
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Rebuilds an EquipWash_Request. type and itemidx are plain overwrites; field 3 entries are
      /// added as ints to the list taken from locks.
      /// </summary>
      private static  global::Cmd.EquipWash_Request Read(global::Cmd.EquipWash_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipWash_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.type = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipWash_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.itemidx = source.ReadInt32();
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipWash_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var list1_0 = instance.locks;
                              // When locks is null, a new empty list is made here before elements
                              // are added.
                              if(list1_0 == null) {list1_0 = new List<int>();}
                              // Both wire forms of a repeated int are accepted. In the unpacked
                              // (Variant) form, the current value is read, then reading goes on
                              // while the next header repeats the same field number, so a run of
                              // consecutive entries is consumed in one pass.
                              if(source.WireType != WireType.String) {
                                    int field2 = source.FieldNumber;
                                    do {
                                          list1_0.Add(source.ReadInt32());
                                    } while(source.TryReadFieldHeader(field2));
                              }else {
                                    // In the packed (String) form there is one length-prefixed
                                    // block of varints, and HasSubValue stays true until the
                                    // block's length is used up. Example: 0x1A 0x02 0x03 0x07
                                    // yields 3 and 7, the same values as the unpacked bytes Write
                                    // produces.
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                          list1_0.Add(source.ReadInt32());
                                    }
                                    // EndSubItem must pair with the StartSubItem above so the
                                    // reader returns to the outer message's limits before the next
                                    // header is read.
                                    ProtoReader.EndSubItem(token, source);
                              }
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.EquipWash_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.EquipWash_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes two repeated HeroHPInfo sub-messages (fields 1 and 2), curr_toweridx (3), the
      /// repeated int enemy_player_list (4), reset_count (5), update_time as a 64-bit varint (6)
      /// and diamond_open_count (7), in that order.
      /// </summary>
      private static  void Write(global::Cmd.ExpeditionTowerInfo instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.ExpeditionTowerInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.ExpeditionTowerInfo), instance.GetType()); }
            List<global::Cmd.HeroHPInfo> listValue;
            listValue = instance.my_hero_state;
            if(listValue != null){
                  var list0 = listValue;
                  var list1 = list0;
                  // Each hero entry is its own length-delimited record with header (1<<3)|2 =
                  // 0x0A. StartSubItem opens the length prefix, the HeroHPInfo Write overload
                  // fills the body, and EndSubItem completes the length, so the three calls must
                  // stay together and in this order.
                  foreach(var item in list1) {
                        ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                  }
            }
            // The listValue local is reused for the second hero list, whose entries are written
            // under field 2 with header 0x12.
            listValue = instance.enemy_hero_state;
            if(listValue != null){
                  var list0 = listValue;
                  var list1 = list0;
                  foreach(var item in list1) {
                        ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                        SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                        Write(item, dest);
                        ProtoWriter.EndSubItem(token, dest);
                  }
            }
            int privateField;
            privateField = instance.curr_toweridx;
            // curr_toweridx sits between the list fields to keep ascending field order. The Read
            // loop below accepts the fields in any order.
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            // enemy_player_list is written unpacked, with one field 4 header per id, zeros
            // included.
            var listValue2 = instance.enemy_player_list;
            if(listValue2 != null){
                  var list0 = listValue2;
                  var list1 = list0;
                  foreach(var item in list1) {
                        ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(item, dest);
                  }
            }
            privateField = instance.reset_count;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            long privateField2;
            // update_time is a long and goes through WriteInt64; 0 is omitted, just like the int
            // fields.
            privateField2 = instance.update_time;
            if (privateField2 != default(long)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt64(privateField2, dest); }
            privateField = instance.diamond_open_count;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Rebuilds an ExpeditionTowerInfo. Entries of the two hero lists and of enemy_player_list
      /// are added to the lists taken from the instance, so reading into an existing instance adds
      /// after entries already there.
      /// </summary>
      private static  global::Cmd.ExpeditionTowerInfo Read(global::Cmd.ExpeditionTowerInfo instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var list0_0 = instance.my_hero_state;
                              if(list0_0 == null) {list0_0 = new List<global::Cmd.HeroHPInfo>(); }
                              // field already holds this number; the assignment keeps it as the
                              // key that TryReadFieldHeader compares against.
                              field = source.FieldNumber;
                              // Every hero entry is read with Read((HeroHPInfo)null, ...), which
                              // builds a fresh object, inside its own sub-item bracket. The loop
                              // continues while the following header is again field 1.
                              do{
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    var item = Read((global::Cmd.HeroHPInfo)null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    list0_0.Add(item);
                              } while(source.TryReadFieldHeader(field));
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // Same scheme as field 1, applied to enemy_hero_state.
                              var list1_0 = instance.enemy_hero_state;
                              if(list1_0 == null) {list1_0 = new List<global::Cmd.HeroHPInfo>(); }
                              field = source.FieldNumber;
                              do{
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    var item = Read((global::Cmd.HeroHPInfo)null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    list1_0.Add(item);
                              } while(source.TryReadFieldHeader(field));
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.curr_toweridx = source.ReadInt32();
                              break;
                        case 4:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var list3_0 = instance.enemy_player_list;
                              if(list3_0 == null) {list3_0 = new List<int>();}
                              // enemy_player_list accepts both the unpacked and the packed
                              // encoding, exactly as locks does in EquipWash_Request.
                              if(source.WireType != WireType.String) {
                                    int field2 = source.FieldNumber;
                                    do {
                                          list3_0.Add(source.ReadInt32());
                                    } while(source.TryReadFieldHeader(field2));
                              }else {
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                          list3_0.Add(source.ReadInt32());
                                    }
                                    ProtoReader.EndSubItem(token, source);
                              }
                              break;
                        case 5:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.reset_count = source.ReadInt32();
                              break;
                        case 6:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // Read as a 64-bit varint to match the WriteInt64 on the write side;
                              // reading it as int32 would misread large timestamps.
                              instance.update_time = source.ReadInt64();
                              break;
                        case 7:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.diamond_open_count = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.ExpeditionTowerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.ExpeditionTowerInfo();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes two optional nested messages: heroes as field 1 and hero_items as field 2, each
      /// length-delimited through its own Write overload. A null member is left out entirely.
      /// </summary>
      private static  void Write(global::Cmd.FightHeroInfo instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FightHeroInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FightHeroInfo), instance.GetType()); }
            global::Cmd.HeroList_Response objValue;
            objValue = instance.heroes;
            if(objValue != null){
                  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                  SubItemToken token = ProtoWriter.StartSubItem(objValue, dest);
                  Write(objValue, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            global::Cmd.ItemList_Response objValue2;
            objValue2 = instance.hero_items;
            if(objValue2 != null){
                  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                  SubItemToken token = ProtoWriter.StartSubItem(objValue2, dest);
                  Write(objValue2, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Rebuilds a FightHeroInfo. Each nested message is read inside its own sub-item, so the
      /// nested Read stops at that sub-item's end and does not consume the outer fields.
      /// </summary>
      private static  global::Cmd.FightHeroInfo Read(global::Cmd.FightHeroInfo instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.FightHeroInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // The current heroes value, possibly null, is passed into the nested
                              // Read. A second field 1 in the stream therefore merges into the
                              // object built by the first instead of replacing it.
                              var obj0_1 = instance.heroes;
                              var obj0_2 = ProtoReader.StartSubItem(source);
                              var obj0_3 = Read((obj0_1), source);
                              ProtoReader.EndSubItem(obj0_2, source);
                              var obj0 = obj0_3;
                              // Only a non-null result is assigned, so the member stays unchanged
                              // if the nested Read returns null. The Read overloads in this file
                              // always return an object.
                              if(obj0 != null) {
                                    instance.heroes = obj0;
                              }
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.FightHeroInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var obj1_1 = instance.hero_items;
                              var obj1_2 = ProtoReader.StartSubItem(source);
                              var obj1_3 = Read((obj1_1), source);
                              ProtoReader.EndSubItem(obj1_2, source);
                              var obj1 = obj1_3;
                              if(obj1 != null) {
                                    instance.hero_items = obj1;
                              }
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.FightHeroInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            // An empty FightHeroInfo message still yields an object, with heroes and hero_items
            // left as its constructor set them.
            if(instance == null) {
                  instance = new global::Cmd.FightHeroInfo();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes three int32 varint fields: chgeid (1), result (2) and wincount (3). A result of 0
      /// cannot be told apart on the wire from a result that was never set.
      /// </summary>
      private static  void Write(global::Cmd.FightResult_Request instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FightResult_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FightResult_Request), instance.GetType()); }
            int privateField;
            privateField = instance.chgeid;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.result;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.wincount;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Field 1 fills chgeid, field 2 result, and field 3 wincount; any other number goes into
      /// extension data.
      /// </summary>
      private static  global::Cmd.FightResult_Request Read(global::Cmd.FightResult_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.FightResult_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.chgeid = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.FightResult_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.result = source.ReadInt32();
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.FightResult_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.wincount = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.FightResult_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.FightResult_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes guildname as field 1. Both null and the empty string count as default and are not
      /// written, so the reader leaves guildname unset in either case.
      /// </summary>
      private static  void Write(global::Cmd.FindGuild_Request instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FindGuild_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FindGuild_Request), instance.GetType()); }
            string privateField;
            privateField = instance.guildname;
            // WireType.String means a length prefix followed by the string's UTF-8 bytes, with
            // header 0x0A. Example: "ab" writes 0x0A 0x02 0x61 0x62.
            if (privateField != default(string) && privateField != "") { ProtoWriter.WriteFieldHeader(1, WireType.String, dest); ProtoWriter.WriteString(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.FindGuild_Request Read(global::Cmd.FindGuild_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.FindGuild_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // A null result leaves guildname as it was; any other string read
                              // replaces it.
                              var fieldValue0 = source.ReadString();
                              if(fieldValue0 != null) {
                                    instance.guildname = fieldValue0;
                              }
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.FindGuild_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.FindGuild_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// recharge_list is written unpacked as field 1, one header per element. A null or empty list
      /// adds nothing.
      /// </summary>
      private static  void Write(global::Cmd.FirstRechargeData instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FirstRechargeData)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FirstRechargeData), instance.GetType()); }
            var listValue = instance.recharge_list;
            if(listValue != null){
                  var list0 = listValue;
                  var list1 = list0;
                  foreach(var item in list1) {
                        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(item, dest);
                  }
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Rebuilds a FirstRechargeData. Field 1 entries, packed or unpacked, are added to the list
      /// taken from recharge_list.
      /// </summary>
      private static  global::Cmd.FirstRechargeData Read(global::Cmd.FirstRechargeData instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.FirstRechargeData();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var list0_0 = instance.recharge_list;
                              if(list0_0 == null) {list0_0 = new List<int>();}
                              // Example: unpacked 0x08 0x01 0x08 0x02 and packed 0x0A 0x02 0x01
                              // 0x02 both add 1 and then 2.
                              if(source.WireType != WireType.String) {
                                    int field2 = source.FieldNumber;
                                    do {
                                          list0_0.Add(source.ReadInt32());
                                    } while(source.TryReadFieldHeader(field2));
                              }else {
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    while (ProtoReader.HasSubValue(WireType.Variant, source)) {
                                          list0_0.Add(source.ReadInt32());
                                    }
                                    ProtoReader.EndSubItem(token, source);
                              }
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.FirstRechargeData();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.FirstRechargeData();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Single field: uid is written as varint field 1 and omitted when it is 0.
      /// </summary>
      private static  void Write(global::Cmd.FriendEnergy_Request instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FriendEnergy_Request)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendEnergy_Request), instance.GetType()); }
            int privateField;
            privateField = instance.uid;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Reads uid from field 1. An empty message gives a new request with uid 0, and unknown
      /// fields go into extension data.
      /// </summary>
      private static  global::Cmd.FriendEnergy_Request Read(global::Cmd.FriendEnergy_Request instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.FriendEnergy_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.uid = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.FriendEnergy_Request();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.FriendEnergy_Request();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes uid (1) and updatetime (2) as int32 varints, skipping zeros, followed by any stored
      /// unknown fields.
      /// </summary>
      private static  void Write(global::Cmd.FriendEnergy_Response instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.FriendEnergy_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.FriendEnergy_Response), instance.GetType()); }
            int privateField;
            privateField = instance.uid;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            // updatetime is an int here, so it goes through WriteInt32, unlike the long
            // update_time of ExpeditionTowerInfo.
            privateField = instance.updatetime;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }



}
