/*
 * Serializes and deserializes Cmd message types through protobuf-net's TypeModel. GetKeyImpl maps
 * a Type to an int key, and Serialize and Deserialize switch on that key to a typed static Write
 * or Read. Each Write checks the exact runtime type, emits non-default fields in tag order and
 * then appends the unknown fields it kept. Each Read loops over field headers until the reader
 * reports 0, assigning scalars, appending list elements and storing unknown tags as extension
 * data. Nested messages go through StartSubItem and EndSubItem, so, for example,
 * HeroList_Response's Read calls Read(Hero_Response) once per field-1 entry.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {

      /// <summary>
      /// Writes SimpleRole fields 1 to 12 in order; zero ints and empty strings are left out.
      /// </summary>
      private static  void Write(global::Cmd.SimpleRole instance, ProtoWriter dest) {
            // Compares the exact runtime type rather than assignability. A subclass of SimpleRole
            // therefore throws through ThrowUnexpectedSubtype instead of being written as a bare
            // SimpleRole without its own members.
            if(instance.GetType() != typeof(global::Cmd.SimpleRole)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.SimpleRole), instance.GetType()); }
            // One int local and one string local are reused for every field of their kind. Each
            // field is copied in, tested against its default and written only if it differs.
            int privateField;
            privateField = instance.uid;
            // Field 1 is a varint with header byte (1 << 3) | 0 = 8, followed by the value, so uid
            // = 300 takes three bytes: 8, 0xAC, 0x02. A negative int is sign-extended and takes
            // ten bytes after the header.
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.level;
            // The order of these statements fixes the ascending tag order 1 to 12 on the wire. A
            // reader still accepts the fields in any order.
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.figureidx;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            string privateField2;
            privateField2 = instance.rolename;
            // Both null and "" are skipped, so a reader sees no field 4 and keeps its own default
            // for rolename. When written, the header is (4 << 3) | 2 = 34, followed by the UTF-8
            // byte length and the bytes.
            if (privateField2 != default(string) && privateField2 != "") { ProtoWriter.WriteFieldHeader(4, WireType.String, dest); ProtoWriter.WriteString(privateField2, dest); }
            privateField = instance.toweridx;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.ftcapacity;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.getenergyts;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.avatar;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.last_active_time;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField = instance.viplv;
            if (privateField != default(int)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteInt32(privateField, dest); }
            privateField2 = instance.platform;
            // platform and username follow the same string rule. Field 12's header is (12 << 3) |
            // 2 = 98, which still fits in one byte because it is below 128.
            if (privateField2 != default(string) && privateField2 != "") { ProtoWriter.WriteFieldHeader(11, WireType.String, dest); ProtoWriter.WriteString(privateField2, dest); }
            privateField2 = instance.username;
            if (privateField2 != default(string) && privateField2 != "") { ProtoWriter.WriteFieldHeader(12, WireType.String, dest); ProtoWriter.WriteString(privateField2, dest); }
            // Fields kept from an earlier Read into this instance's extension object are written
            // after the known ones. This is how unknown tags survive a read-modify-write.
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// instance is either an object to fill or null. The object is created at the first field
      /// seen, whichever field that is, so every branch starts with the same null check.
      /// </summary>
      private static  global::Cmd.SimpleRole Read(global::Cmd.SimpleRole instance, ProtoReader source) {
            int field;
            // ReadFieldHeader gives the next field number and returns 0 at the end of the message
            // or of the current sub-item, which ends the loop. Fields may arrive in any order and
            // may repeat. For scalars the last one read wins; for example, level 3 then level 5
            // leaves level = 5.
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    // Registers the new object with the reader immediately after
                                    // it is created and before any of its fields are assigned.
                                    // Every creation point in these Reads does the same.
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // ReadInt32 reads the varint and narrows it to 32 bits. The 10-byte
                              // encoding Write uses for a negative int therefore comes back as the
                              // same negative value.
                              instance.uid = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.level = source.ReadInt32();
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.figureidx = source.ReadInt32();
                              break;
                        case 4:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var fieldValue4 = source.ReadString();
                              // The string is assigned only when it is non-null. Otherwise
                              // rolename keeps the value it already had, which for a new object is
                              // its default.
                              if(fieldValue4 != null) {
                                    instance.rolename = fieldValue4;
                              }
                              break;
                        case 5:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.toweridx = source.ReadInt32();
                              break;
                        case 6:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.ftcapacity = source.ReadInt32();
                              break;
                        case 7:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.getenergyts = source.ReadInt32();
                              break;
                        case 8:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.avatar = source.ReadInt32();
                              break;
                        case 9:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.last_active_time = source.ReadInt32();
                              break;
                        case 10:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.viplv = source.ReadInt32();
                              break;
                        case 11:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // platform and username use the same guard, so a null result never
                              // overwrites an existing value.
                              var fieldValue11 = source.ReadString();
                              if(fieldValue11 != null) {
                                    instance.platform = fieldValue11;
                              }
                              break;
                        case 12:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              var fieldValue12 = source.ReadString();
                              if(fieldValue12 != null) {
                                    instance.username = fieldValue12;
                              }
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.SimpleRole();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // An unknown field number is not dropped but copied into the
                              // instance's extension data, which Write later appends. Fields that
                              // SimpleRole does not declare therefore pass through unchanged.
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            // Reached when the message had no fields at all, for example a zero-length
            // sub-message, or a SimpleRole whose every field was zero or empty when written. The
            // result is a fresh instance with default values, so this Read never returns null.
            if(instance == null) {
                  instance = new global::Cmd.SimpleRole();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes total_damage (64-bit, left out when zero) and each fighting_list entry as a sub-message, field 2.
      /// </summary>
      private static  void Write(global::Cmd.GuildBossInfo instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.GuildBossInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildBossInfo), instance.GetType()); }
            // total_damage is a long written with WriteInt64, so values above int.MaxValue
            // survive. Zero is not written.
            if (instance.total_damage != default(long)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt64(instance.total_damage, dest); }
            // Each element gets its own field-2 header and length prefix. An empty fighting_list
            // writes nothing and reads back as an empty list, the same as an absent field.
            foreach (global::Cmd.GuildBossFightingPlayerInfo item in instance.fighting_list) {
                  ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                  // StartSubItem and EndSubItem bracket the nested Write so the element's byte
                  // length can be placed in front of its bytes. The nested call resolves by
                  // overload to the GuildBossFightingPlayerInfo writer.
                  SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                  Write(item, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.GuildBossInfo Read(global::Cmd.GuildBossInfo instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.GuildBossInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // ReadInt64 keeps the full 64-bit value that WriteInt64 produced.
                              instance.total_damage = source.ReadInt64();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.GuildBossInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              SubItemToken token2 = ProtoReader.StartSubItem(source);
                              // StartSubItem reads the length prefix and limits the reader to it,
                              // so the nested Read's loop sees 0 at the element's end, and
                              // EndSubItem then returns to the outer message. Passing null makes
                              // the nested Read create a new element each time, so two field-2
                              // entries give a list of two.
                              instance.fighting_list.Add(Read((global::Cmd.GuildBossFightingPlayerInfo)null, source));
                              ProtoReader.EndSubItem(token2, source);
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.GuildBossInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            // This is the same fallback as in SimpleRole's Read: a GuildBossInfo message with no
            // fields reads as total_damage 0 and an empty fighting_list.
            if(instance == null) {
                  instance = new global::Cmd.GuildBossInfo();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes heroid and hp, fields 1 and 2; zero ints are left out.
      /// </summary>
      private static  void Write(global::Cmd.HeroHPInfo instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.HeroHPInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.HeroHPInfo), instance.GetType()); }
            // A negative hp is written as a 10-byte varint because WriteInt32 sign-extends. For
            // example, hp = -1 costs eleven bytes including its header.
            if (instance.heroid != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.heroid, dest); }
            if (instance.hp != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.hp, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// A missing field leaves heroid or hp at 0, which is exactly the value Write leaves out, so
      /// 0 round-trips as absence.
      /// </summary>
      private static  global::Cmd.HeroHPInfo Read(global::Cmd.HeroHPInfo instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.HeroHPInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.heroid = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.HeroHPInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.hp = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.HeroHPInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.HeroHPInfo();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes herotid, herolv, advlv, exptub, quality, qualexp and the four talent ids and levels, fields 1 to 14; zero ints are left out.
      /// </summary>
      private static  void Write(global::Cmd.Hero_Response instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.Hero_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Hero_Response), instance.GetType()); }
            // Tags 1 to 14 all fit in a one-byte header, since (14 << 3) | 0 = 112 is below 128. A
            // field number of 16 or more would need two header bytes.
            if (instance.herotid != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.herotid, dest); }
            if (instance.herolv != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.herolv, dest); }
            if (instance.advlv != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.advlv, dest); }
            if (instance.exptub != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.exptub, dest); }
            if (instance.quality != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.quality, dest); }
            if (instance.qualexp != default(int)) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.qualexp, dest); }
            if (instance.tid_1 != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.tid_1, dest); }
            if (instance.lev_1 != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.lev_1, dest); }
            if (instance.tid_2 != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.tid_2, dest); }
            if (instance.lev_2 != default(int)) { ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.lev_2, dest); }
            if (instance.tid_3 != default(int)) { ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.tid_3, dest); }
            if (instance.lev_3 != default(int)) { ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.lev_3, dest); }
            if (instance.tid_4 != default(int)) { ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.tid_4, dest); }
            if (instance.lev_4 != default(int)) { ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.lev_4, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// Each of the 14 tags sets exactly one property, and a tag seen twice keeps the later value.
      /// The tid_n and lev_n pairs are read independently, so one can arrive without the other and
      /// the missing one stays 0.
      /// </summary>
      private static  global::Cmd.Hero_Response Read(global::Cmd.Hero_Response instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.herotid = source.ReadInt32();
                              break;
                        case 2:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.herolv = source.ReadInt32();
                              break;
                        case 3:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.advlv = source.ReadInt32();
                              break;
                        case 4:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.exptub = source.ReadInt32();
                              break;
                        case 5:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.quality = source.ReadInt32();
                              break;
                        case 6:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.qualexp = source.ReadInt32();
                              break;
                        case 7:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              // tid_1 and lev_1 are separate tags, 7 and 8. Write leaves out
                              // either one when it is 0, so a pair with only a level reads back
                              // with tid_1 = 0.
                              instance.tid_1 = source.ReadInt32();
                              break;
                        case 8:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.lev_1 = source.ReadInt32();
                              break;
                        case 9:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.tid_2 = source.ReadInt32();
                              break;
                        case 10:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.lev_2 = source.ReadInt32();
                              break;
                        case 11:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.tid_3 = source.ReadInt32();
                              break;
                        case 12:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.lev_3 = source.ReadInt32();
                              break;
                        case 13:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.tid_4 = source.ReadInt32();
                              break;
                        case 14:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.lev_4 = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.Hero_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.Hero_Response();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes uid, field 1, left out when zero.
      /// </summary>
      private static  void Write(global::Cmd.GuildBossFightingPlayerInfo instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.GuildBossFightingPlayerInfo)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.GuildBossFightingPlayerInfo), instance.GetType()); }
            // A player entry whose uid is 0 writes no fields, so it encodes as a zero-length
            // sub-message: header 18 and length 0. It still reads back as one list element,
            // through the fallback after the loop.
            if (instance.uid != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.uid, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      /// <summary>
      /// When called for a list element, this receives null and a reader limited to one
      /// sub-message, so it returns a new GuildBossFightingPlayerInfo each time.
      /// </summary>
      private static  global::Cmd.GuildBossFightingPlayerInfo Read(global::Cmd.GuildBossFightingPlayerInfo instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.GuildBossFightingPlayerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              instance.uid = source.ReadInt32();
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.GuildBossFightingPlayerInfo();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.GuildBossFightingPlayerInfo();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes each hero of list as a length-delimited Hero_Response, field 1.
      /// </summary>
      private static  void Write(global::Cmd.HeroList_Response instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.HeroList_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.HeroList_Response), instance.GetType()); }
            // Elements are written in list order, and the matching Read appends them in the same
            // order. Three heroes therefore give three tag-1 sub-messages.
            foreach (global::Cmd.Hero_Response item in instance.list) {
                  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                  SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                  Write(item, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.HeroList_Response Read(global::Cmd.HeroList_Response instance, ProtoReader source) {
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              if(instance == null) {
                                    instance = new global::Cmd.HeroList_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              SubItemToken token1 = ProtoReader.StartSubItem(source);
                              // Each Hero_Response is decoded inside its own length limit and then
                              // added. Fields of one hero cannot spill into the next, and an
                              // unknown tag inside a hero is kept in that hero's extension data
                              // rather than in the list's.
                              instance.list.Add(Read((global::Cmd.Hero_Response)null, source));
                              ProtoReader.EndSubItem(token1, source);
                              break;
                        default:
                              if(instance == null) {
                                    instance = new global::Cmd.HeroList_Response();
                                    ProtoReader.NoteObject(instance, source);
                              }
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            if(instance == null) {
                  instance = new global::Cmd.HeroList_Response();
                  ProtoReader.NoteObject(instance, source);
            }
            return instance;
      }
      /// <summary>
      /// Writes each item of list as a length-delimited ItemData_Response, field 1.
      /// </summary>
      private static  void Write(global::Cmd.ItemList_Response instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.ItemList_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.ItemList_Response), instance.GetType()); }
            foreach (global::Cmd.ItemData_Response item in instance.list) {
                  ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                  SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                  Write(item, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.ItemList_Response Read(global::Cmd.ItemList_Response instance, ProtoReader source) {
            // Unlike SimpleRole's Read, this creates the object before the loop, so the branches
            // need no null checks. The result is the same: a non-null instance even for an empty
            // message.
            if(instance == null) {
                  instance = new global::Cmd.ItemList_Response();
                  ProtoReader.NoteObject(instance, source);
            }
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              SubItemToken token1 = ProtoReader.StartSubItem(source);
                              // Adds one ItemData_Response per tag-1 entry. An entry with no
                              // fields still becomes a default item in the list.
                              instance.list.Add(Read((global::Cmd.ItemData_Response)null, source));
                              ProtoReader.EndSubItem(token1, source);
                              break;
                        default:
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            return instance;
      }
      /// <summary>
      /// Writes itemidx, templateidx, herotid, itemnum and level (fields 1 to 5), each magic value of list (field 6) and the three holes (7 to 9); zero ints are left out.
      /// </summary>
      private static  void Write(global::Cmd.ItemData_Response instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.ItemData_Response)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.ItemData_Response), instance.GetType()); }
            if (instance.itemidx != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.itemidx, dest); }
            if (instance.templateidx != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.templateidx, dest); }
            if (instance.herotid != default(int)) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.herotid, dest); }
            if (instance.itemnum != default(int)) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.itemnum, dest); }
            if (instance.level != default(int)) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.level, dest); }
            // Magic values sit between level and hole_1 on the wire because they use tag 6, and
            // Write follows tag order. Read accepts them interleaved with the other fields in any
            // order.
            foreach (global::Cmd.Eqiup_MagicValue item in instance.list) {
                  ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                  SubItemToken token = ProtoWriter.StartSubItem(item, dest);
                  Write(item, dest);
                  ProtoWriter.EndSubItem(token, dest);
            }
            // The three hole fields use tags 7 to 9 and are left out when 0, so a reader cannot
            // tell an empty hole from one that was never sent.
            if (instance.hole_1 != default(int)) { ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.hole_1, dest); }
            if (instance.hole_2 != default(int)) { ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.hole_2, dest); }
            if (instance.hole_3 != default(int)) { ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.hole_3, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.ItemData_Response Read(global::Cmd.ItemData_Response instance, ProtoReader source) {
            // The object exists from the start, so each case below assigns directly.
            if(instance == null) {
                  instance = new global::Cmd.ItemData_Response();
                  ProtoReader.NoteObject(instance, source);
            }
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              instance.itemidx = source.ReadInt32();
                              break;
                        case 2:
                              instance.templateidx = source.ReadInt32();
                              break;
                        case 3:
                              instance.herotid = source.ReadInt32();
                              break;
                        case 4:
                              instance.itemnum = source.ReadInt32();
                              break;
                        case 5:
                              instance.level = source.ReadInt32();
                              break;
                        case 6:
                              SubItemToken token6 = ProtoReader.StartSubItem(source);
                              // Passing null gives a fresh Eqiup_MagicValue per tag-6 entry, which
                              // is then appended. Repeated type values are kept as separate
                              // entries, not merged.
                              instance.list.Add(Read((global::Cmd.Eqiup_MagicValue)null, source));
                              ProtoReader.EndSubItem(token6, source);
                              break;
                        case 7:
                              instance.hole_1 = source.ReadInt32();
                              break;
                        case 8:
                              instance.hole_2 = source.ReadInt32();
                              break;
                        case 9:
                              instance.hole_3 = source.ReadInt32();
                              break;
                        default:
                              // Tags above 9, or any tag this Read does not list, go to the item's
                              // extension data.
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            return instance;
      }
      /// <summary>
      /// Writes type and value, fields 1 and 2; zero ints are left out.
      /// </summary>
      private static  void Write(global::Cmd.Eqiup_MagicValue instance, ProtoWriter dest) {
            if(instance.GetType() != typeof(global::Cmd.Eqiup_MagicValue)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::Cmd.Eqiup_MagicValue), instance.GetType()); }
            // A pair with both type and value at 0 writes nothing but its extension data, yet it
            // still takes one slot in ItemData_Response's list: header (6 << 3) | 2 = 50, then
            // length 0.
            if (instance.type != default(int)) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.type, dest); }
            if (instance.value != default(int)) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(instance.value, dest); }
            ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
      }
      private static  global::Cmd.Eqiup_MagicValue Read(global::Cmd.Eqiup_MagicValue instance, ProtoReader source) {
            // This is the same create-first pattern as ItemData_Response's Read, so an empty
            // sub-message yields type 0 and value 0.
            if(instance == null) {
                  instance = new global::Cmd.Eqiup_MagicValue();
                  ProtoReader.NoteObject(instance, source);
            }
            int field;
            while((field = source.ReadFieldHeader())>0) {
                  switch(field) {
                        case 1:
                              instance.type = source.ReadInt32();
                              break;
                        case 2:
                              instance.value = source.ReadInt32();
                              break;
                        default:
                              source.AppendExtensionData((IExtensible)instance);
                              break;
                  }
            }
            return instance;
      }
      /// <summary>
      /// The key of a type is its place in knownTypes; a type the model does not know gets -1.
      /// </summary>
      protected override int GetKeyImpl(Type value) {
            // Serialize and Deserialize switch on the key returned here. A type's entry in
            // knownTypes must therefore equal the case number of its Write and Read; for example,
            // SimpleRole's cases use 236.
            int key;
            if(knownTypes.TryGetValue(value, out key)) {
                  return key;
            }
            // -1 matches no case in either switch.
            return -1;
      }
      /// <summary>
      /// Hands the value to the Write of its key. A key with no Write here writes nothing.
      /// </summary>
      protected override void Serialize(int key, object value, ProtoWriter dest) {
            // value is cast to the type of the key's case. A value of another type under that key
            // throws InvalidCastException before anything is written.
            switch(key) {
                  case 96: Write((global::Cmd.EquipEvolve_Request)value, dest); return;
                  case 97: Write((global::Cmd.EquipGem_Request)value, dest); return;
                  case 98: Write((global::Cmd.EquipWash_Request)value, dest); return;
                  case 99: Write((global::Cmd.ExpeditionTowerInfo)value, dest); return;
                  case 100: Write((global::Cmd.FightHeroInfo)value, dest); return;
                  case 101: Write((global::Cmd.FightResult_Request)value, dest); return;
                  case 102: Write((global::Cmd.FindGuild_Request)value, dest); return;
                  case 103: Write((global::Cmd.FirstRechargeData)value, dest); return;
                  case 104: Write((global::Cmd.FriendEnergy_Request)value, dest); return;
                  case 105: Write((global::Cmd.FriendEnergy_Response)value, dest); return;
                  case 116: Write((global::Cmd.FriendPvPResult_Request)value, dest); return;
                  case 117: Write((global::Cmd.FtCap_Request)value, dest); return;
                  case 118: Write((global::Cmd.GameRole_Reponse)value, dest); return;
                  case 119: Write((global::Cmd.GetInviteReward)value, dest); return;
                  case 120: Write((global::Cmd.GetPlatformFriendRole)value, dest); return;
                  case 121: Write((global::Cmd.GetTeam_Request)value, dest); return;
                  case 122: Write((global::Cmd.Guild_Response)value, dest); return;
                  case 123: Write((global::Cmd.GuildApply_Request)value, dest); return;
                  // Keys 128 and 129 are also reached without this switch: GuildBossInfo's Write
                  // calls the GuildBossFightingPlayerInfo overload directly for each list element.
                  case 128: Write((global::Cmd.GuildBossFightingPlayerInfo)value, dest); return;
                  case 129: Write((global::Cmd.GuildBossInfo)value, dest); return;
                  case 136: Write((global::Cmd.GuildList)value, dest); return;
                  case 137: Write((global::Cmd.GuildList_Request)value, dest); return;
                  case 138: Write((global::Cmd.GuildLog_Request)value, dest); return;
                  case 139: Write((global::Cmd.GuildLog_Response)value, dest); return;
                  case 140: Write((global::Cmd.GuildLog_Response.GUILDLOG_TYPE)value, dest); return;
                  case 141: Write((global::Cmd.GuildLogList)value, dest); return;
                  case 142: Write((global::Cmd.GuildMemberChange_Request)value, dest); return;
                  case 143: Write((global::Cmd.GuildMemberData)value, dest); return;
                  case 144: Write((global::Cmd.GuildMemberList)value, dest); return;
                  case 145: Write((global::Cmd.GuildMemberList_Request)value, dest); return;
                  case 150: Write((global::Cmd.Hero_Response)value, dest); return;
                  case 155: Write((global::Cmd.HeroHPInfo)value, dest); return;
                  case 158: Write((global::Cmd.HeroList_Response)value, dest); return;
                  // The order of cases has no effect, because the switch matches 93 by value just
                  // like the others.
                  case 93: Write((global::Cmd.Eqiup_MagicValue)value, dest); return;
                  case 164: Write((global::Cmd.ItemData_Response)value, dest); return;
                  case 166: Write((global::Cmd.ItemList_Response)value, dest); return;
                  case 236: Write((global::Cmd.SimpleRole)value, dest); return;
                  case 240: Write((global::Cmd.Skill_Response)value, dest); return;
                  case 241: Write((global::Cmd.Skill_Response.Target)value, dest); return;
                  case 242: Write((global::Cmd.SkillInfo_Response)value, dest); return;
                  case 243: Write((global::Cmd.StarReward)value, dest); return;
                  case 244: Write((global::Cmd.StartBcamp_Request)value, dest); return;
                  case 245: Write((global::Cmd.StoreItem_Request)value, dest); return;
                  case 246: Write((global::Cmd.StoreItemList_Request)value, dest); return;
                  case 247: Write((global::Cmd.Task)value, dest); return;
                  case 248: Write((global::Cmd.TaskIdx)value, dest); return;
            }
      }
      /// <summary>
      /// Hands the reader to the Read of its key. A key with no Read here gives the value back as is.
      /// </summary>
      protected override object Deserialize(int key, object value, ProtoReader source) {
            // value is the object to fill, or null. Each Read returns it filled, or returns a new
            // instance, and that return value is what the caller receives.
            switch(key) {
                  case 95: return Read((global::Cmd.EquipCreate_Request)value, source);
                  case 96: return Read((global::Cmd.EquipEvolve_Request)value, source);
                  case 97: return Read((global::Cmd.EquipGem_Request)value, source);
                  case 98: return Read((global::Cmd.EquipWash_Request)value, source);
                  case 99: return Read((global::Cmd.ExpeditionTowerInfo)value, source);
                  case 100: return Read((global::Cmd.FightHeroInfo)value, source);
                  case 101: return Read((global::Cmd.FightResult_Request)value, source);
                  case 102: return Read((global::Cmd.FindGuild_Request)value, source);
                  case 103: return Read((global::Cmd.FirstRechargeData)value, source);
                  case 104: return Read((global::Cmd.FriendEnergy_Request)value, source);
                  case 116: return Read((global::Cmd.FriendPvPResult_Request)value, source);
                  case 117: return Read((global::Cmd.FtCap_Request)value, source);
                  case 118: return Read((global::Cmd.GameRole_Reponse)value, source);
                  case 119: return Read((global::Cmd.GetInviteReward)value, source);
                  case 120: return Read((global::Cmd.GetPlatformFriendRole)value, source);
                  case 121: return Read((global::Cmd.GetTeam_Request)value, source);
                  case 122: return Read((global::Cmd.Guild_Response)value, source);
                  case 123: return Read((global::Cmd.GuildApply_Request)value, source);
                  case 128: return Read((global::Cmd.GuildBossFightingPlayerInfo)value, source);
                  case 129: return Read((global::Cmd.GuildBossInfo)value, source);
                  case 135: return Read((global::Cmd.GuildDonate_Request)value, source);
                  case 136: return Read((global::Cmd.GuildList)value, source);
                  case 137: return Read((global::Cmd.GuildList_Request)value, source);
                  case 138: return Read((global::Cmd.GuildLog_Request)value, source);
                  case 139: return Read((global::Cmd.GuildLog_Response)value, source);
                  // An enum cannot be unboxed from null, so a null value is first replaced with
                  // the enum's default, 0, before the cast. The class cases can pass null straight
                  // through to their Read.
                  case 140: return Read((global::Cmd.GuildLog_Response.GUILDLOG_TYPE)(value ?? default(global::Cmd.GuildLog_Response.GUILDLOG_TYPE)), source);
                  case 141: return Read((global::Cmd.GuildLogList)value, source);
                  case 142: return Read((global::Cmd.GuildMemberChange_Request)value, source);
                  case 143: return Read((global::Cmd.GuildMemberData)value, source);
                  case 144: return Read((global::Cmd.GuildMemberList)value, source);
                  case 150: return Read((global::Cmd.Hero_Response)value, source);
                  case 155: return Read((global::Cmd.HeroHPInfo)value, source);
                  case 158: return Read((global::Cmd.HeroList_Response)value, source);
                  case 93: return Read((global::Cmd.Eqiup_MagicValue)value, source);
                  case 164: return Read((global::Cmd.ItemData_Response)value, source);
                  case 166: return Read((global::Cmd.ItemList_Response)value, source);
                  // For SimpleRole, a non-null value is filled in place and returned, while null
                  // yields a new instance built from the reader's fields.
                  case 236: return Read((global::Cmd.SimpleRole)value, source);
                  case 239: return Read((global::Cmd.Skill_Request)value, source);
                  case 240: return Read((global::Cmd.Skill_Response)value, source);
                  case 241: return Read((global::Cmd.Skill_Response.Target)value, source);
                  case 242: return Read((global::Cmd.SkillInfo_Response)value, source);
                  case 243: return Read((global::Cmd.StarReward)value, source);
                  case 244: return Read((global::Cmd.StartBcamp_Request)value, source);
                  case 245: return Read((global::Cmd.StoreItem_Request)value, source);
                  case 246: return Read((global::Cmd.StoreItemList_Request)value, source);
                  case 247: return Read((global::Cmd.Task)value, source);
                  case 248: return Read((global::Cmd.TaskIdx)value, source);
            }
            // The caller receives its own object back untouched, or null if it passed null.
            return value;
      }
}
