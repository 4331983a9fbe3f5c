/*
 * Static Write and Read pairs turn several Cmd message types into protobuf-net wire data and back,
 * one overload of each per type on the partial SerializeInterface model. Every Write first
 * requires the value's runtime type to be exactly the declared type. It then emits each field that
 * differs from its default as a header plus value, and finally appends any unknown fields the
 * instance carried. Every Read loops over field headers, switches on the field number and creates
 * the target instance the first time it needs one. Field numbers it does not know are kept as
 * extension data. Guild_Response nests a GuildBossInfo message, so its Write and Read open a
 * sub-item, call the GuildBossInfo overload in between, and must close the sub-item with the same
 * token.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class SerializeInterface : TypeModel {
#region Write/Read methods
        /// <summary>
        /// Writes the four Int32 fields of a FriendPvPResult_Request as field numbers 1 to 4. The
        /// value must be non-null and of exactly this class. A derived instance throws at the type
        /// check, because this writer only knows these four fields.
        /// </summary>
        private static void Write(Cmd.FriendPvPResult_Request value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.FriendPvPResult_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.FriendPvPResult_Request), value.GetType());
            
            // A zero field is left off the wire entirely. For example, with result = 0, targetuid
            // = 7, appraise = 0 and costtime = 0, only field 2 is written. Reading that into a
            // fresh object gives zero back for the missing fields, but reading into an existing
            // object keeps whatever that object already held.
            Int32 num1__local = value.result;
            if (num1__local != default(Int32))
            {
                // Variant wire type means a base-128 varint. A negative Int32 is sign-extended by
                // the protobuf format and takes ten bytes, while small positive values take one or
                // two.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            Int32 num2__local = value.targetuid;
            if (num2__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2__local, dest);
            }
            Int32 num3__local = value.appraise;
            if (num3__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3__local, dest);
            }
            Int32 num4__local = value.costtime;
            if (num4__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num4__local, dest);
            }
            
            
            // Unknown fields that an earlier Read stored on this instance are written back after
            // the known ones. A message that passes through this code therefore keeps field
            // numbers that the switch below does not recognise.
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Builds or fills a FriendPvPResult_Request from the reader. value may be null, in which
        /// case a new instance is made, or an existing object whose fields are overwritten as
        /// matching fields arrive. The loop consumes headers until the reader reports the end of
        /// the current message or sub-item. Known numbers are assigned directly, and each case ends
        /// in continue so that it skips the extension block.
        /// </summary>
        private static Cmd.FriendPvPResult_Request Read(Cmd.FriendPvPResult_Request value, ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero once the message or enclosing sub-item has no more
            // fields, which ends the loop. Fields may arrive in any order and may repeat. A
            // repeated scalar simply overwrites the earlier value, so the last one wins.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        // The null check sits in every case because any field may be the first one
                        // seen. NoteObject registers the new instance with the reader before any
                        // of its fields are filled.
                        if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local6 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local6, source); value = typedValue_local0__in_local6;}
                        Int32 num5__local = source.ReadInt32();
                        value.result = num5__local;
                        continue;
                    case (2):
                        if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local8 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local8, source); value = typedValue_local0__in_local8;}
                        Int32 num6__local = source.ReadInt32();
                        value.targetuid = num6__local;
                        continue;
                    case (3):
                        if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local10 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local10, source); value = typedValue_local0__in_local10;}
                        Int32 num7__local = source.ReadInt32();
                        value.appraise = num7__local;
                        continue;
                    case (4):
                        if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local12 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local12, source); value = typedValue_local0__in_local12;}
                        Int32 num8__local = source.ReadInt32();
                        value.costtime = num8__local;
                        continue;
                }
                {
                    // Only field numbers the switch does not match reach this block. For example,
                    // a field 5 on this message is stored raw on the instance, so that Write can
                    // emit it again later instead of dropping it.
                    if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local15 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local15, source); value = typedValue_local0__in_local15;}
                    source.AppendExtensionData(value);
                }
            }
            
            // An empty input, such as an all-zero FriendPvPResult_Request written as no bytes at
            // all, still returns a new non-null instance here. Callers never receive null when
            // they passed null.
            if (((object)(value)) == null) {Cmd.FriendPvPResult_Request typedValue_local0__in_local16 = new Cmd.FriendPvPResult_Request(); ProtoReader.NoteObject(typedValue_local0__in_local16, source); value = typedValue_local0__in_local16;}
            return value;

        }
		/// <summary>
		/// Writes the single Int32 field ftcap as field 1, omitting it when zero, followed by any
		/// stored unknown fields.
		/// </summary>
		private static void Write(Cmd.FtCap_Request value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.FtCap_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.FtCap_Request), value.GetType());
            
            Int32 num1__local = value.ftcap;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads FtCap_Request by the same loop as the other Read methods. Only field 1 is known
        /// and everything else goes to extension data.
        /// </summary>
        private static Cmd.FtCap_Request Read(Cmd.FtCap_Request value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.FtCap_Request typedValue_local0__in_local4 = new Cmd.FtCap_Request(); ProtoReader.NoteObject(typedValue_local0__in_local4, source); value = typedValue_local0__in_local4;}
                        Int32 num5__local = source.ReadInt32();
                        value.ftcap = num5__local;
                        continue;
                }
                {
                    if (((object)(value)) == null) {Cmd.FtCap_Request typedValue_local0__in_local7 = new Cmd.FtCap_Request(); ProtoReader.NoteObject(typedValue_local0__in_local7, source); value = typedValue_local0__in_local7;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.FtCap_Request typedValue_local0__in_local8 = new Cmd.FtCap_Request(); ProtoReader.NoteObject(typedValue_local0__in_local8, source); value = typedValue_local0__in_local8;}
            return value;
        }

        /// <summary>
        /// Writes GameRole_Reponse as three Int32 fields, numbered 1 to 3, and one string field,
        /// numbered 4. The string uses the length-delimited String wire type rather than a varint.
        /// </summary>
        private static void Write(Cmd.GameRole_Reponse value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.GameRole_Reponse)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GameRole_Reponse), value.GetType());
            
            Int32 num1__local = value.uid;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            Int32 num2__local = value.x;
            if (num2__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num2__local, dest);
            }
            Int32 num3__local = value.y;
            if (num3__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3__local, dest);
            }
            String str8__local = value.rolename;
            // Both null and "" are skipped, so an empty rolename is never put on the wire. After a
            // round trip, the reader cannot tell an empty name from a missing one and leaves the
            // target's rolename as it was.
            if (str8__local != default(String) && str8__local != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(str8__local, dest);
            }
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads GameRole_Reponse. Fields 1 to 3 are Int32 varints and field 4 is a UTF-8 string.
        /// Unrecognised numbers are kept as extension data.
        /// </summary>
        private static Cmd.GameRole_Reponse Read(Cmd.GameRole_Reponse value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local6 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local6, source); value = typedValue_local0__in_local6;}
                        Int32 num9__local = source.ReadInt32();
                        value.uid = num9__local;
                        continue;
                    case (2):
                        if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local8 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local8, source); value = typedValue_local0__in_local8;}
                        Int32 num10__local = source.ReadInt32();
                        value.x = num10__local;
                        continue;
                    case (3):
                        if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local10 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local10, source); value = typedValue_local0__in_local10;}
                        Int32 num11__local = source.ReadInt32();
                        value.y = num11__local;
                        continue;
                    case (4):
                        if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local12 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local12, source); value = typedValue_local0__in_local12;}
                        String str12__local = source.ReadString();
                        // rolename is only assigned when ReadString returns non-null, so a null
                        // result never overwrites a name already on an existing instance.
                        if (str12__local != null) value.rolename = str12__local;
                        continue;
                }
                {
                    if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local16 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local16, source); value = typedValue_local0__in_local16;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.GameRole_Reponse typedValue_local0__in_local17 = new Cmd.GameRole_Reponse(); ProtoReader.NoteObject(typedValue_local0__in_local17, source); value = typedValue_local0__in_local17;}
            return value;
        }


        /// <summary>
        /// Writes GetInviteReward's tid as field 1 when it is non-zero, then any captured unknown
        /// fields.
        /// </summary>
        private static void Write(Cmd.GetInviteReward value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.GetInviteReward)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GetInviteReward), value.GetType());
            
            Int32 num1__local = value.tid;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads GetInviteReward. Field 1 sets tid, and a repeated field 1 keeps the last value
        /// read.
        /// </summary>
        private static Cmd.GetInviteReward Read(Cmd.GetInviteReward value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.GetInviteReward typedValue_local0__in_local4 = new Cmd.GetInviteReward(); ProtoReader.NoteObject(typedValue_local0__in_local4, source); value = typedValue_local0__in_local4;}
                        Int32 num5__local = source.ReadInt32();
                        value.tid = num5__local;
                        continue;
                }
                {
                    if (((object)(value)) == null) {Cmd.GetInviteReward typedValue_local0__in_local8 = new Cmd.GetInviteReward(); ProtoReader.NoteObject(typedValue_local0__in_local8, source); value = typedValue_local0__in_local8;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.GetInviteReward typedValue_local0__in_local9 = new Cmd.GetInviteReward(); ProtoReader.NoteObject(typedValue_local0__in_local9, source); value = typedValue_local0__in_local9;}
            return value;
        }

        /// <summary>
        /// Writes platform_friends_list as a repeated, unpacked string field. Each element gets its
        /// own field-1 header. A null list writes nothing, and so does an empty one, so the reader
        /// cannot tell them apart.
        /// </summary>
        private static void Write(Cmd.GetPlatformFriendRole value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.GetPlatformFriendRole)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GetPlatformFriendRole), value.GetType());
            
            List<string> friendsList__local = value.platform_friends_list;
            if (friendsList__local != null)
            {
            // For example, a list of two names produces two consecutive field-1 records, one per
            // name, in list order.
            foreach(var item__local in friendsList__local)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(item__local, dest);
            }
            }
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads GetPlatformFriendRole. Each run of field-1 entries is added to the string list.
        /// </summary>
        private static Cmd.GetPlatformFriendRole Read(Cmd.GetPlatformFriendRole value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.GetPlatformFriendRole typedValue_local0__in_local7 = new Cmd.GetPlatformFriendRole(); ProtoReader.NoteObject(typedValue_local0__in_local7, source); value = typedValue_local0__in_local7;}
                        // An existing list on the instance is appended to, not replaced. Merging
                        // into an object that already holds names adds the new ones after them.
                        List<string> friendsList_local = value.platform_friends_list;
                        if (friendsList_local == null) friendsList_local = new List<string>();
                        // FieldNumber is remembered so that the loop below keeps reading only
                        // while the next header carries the same number.
                        var tmpnum_local4__local = source.FieldNumber;
                        // The do-while reads the element whose header was already consumed.
                        // TryReadFieldHeader then takes the next header only if it is field 1
                        // again; otherwise it leaves the header for the outer loop. If other
                        // fields are interleaved between names, the outer loop sees field 1 again
                        // later and re-enters this case.
                        do {
                            friendsList_local.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(tmpnum_local4__local));
                        continue;
                }
                {
                    if (((object)(value)) == null) {Cmd.GetPlatformFriendRole typedValue_local0__in_local12 = new Cmd.GetPlatformFriendRole(); ProtoReader.NoteObject(typedValue_local0__in_local12, source); value = typedValue_local0__in_local12;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.GetPlatformFriendRole typedValue_local0__in_local13 = new Cmd.GetPlatformFriendRole(); ProtoReader.NoteObject(typedValue_local0__in_local13, source); value = typedValue_local0__in_local13;}
            return value;
        }

        /// <summary>
        /// Writes GetTeam_Request: uid as field 1 and the TeamType enum as field 2. The enum is
        /// mapped to its wire number by the switch below, not cast directly.
        /// </summary>
        private static void Write(Cmd.GetTeam_Request value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.GetTeam_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GetTeam_Request), value.GetType());
            
            Int32 num1__local = value.uid;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            Cmd.TeamType teamType__local = value.type;
            // The enum's default value, the one with underlying value zero, is not written. A
            // reader then leaves type at its default or at whatever the target already held.
            if (teamType__local != default(Cmd.TeamType))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // Each team type is written as a fixed wire number so that renumbering the C# enum
                // does not change the format. A value outside the named cases throws.
                switch (teamType__local)
                {
                    case Cmd.TeamType.NormalPrama:
                        ProtoWriter.WriteInt32((Int32)0, dest);
                        break;
                    case Cmd.TeamType.OriginPrama:
                        ProtoWriter.WriteInt32((Int32)1, dest);
                        break;
                    case Cmd.TeamType.CampPrama:
                        ProtoWriter.WriteInt32((Int32)2, dest);
                        break;
                    case Cmd.TeamType.SkyLadderPrama:
                        ProtoWriter.WriteInt32((Int32)3, dest);
                        break;
                    case Cmd.TeamType.TT_ALL:
                        ProtoWriter.WriteInt32((Int32)4, dest);
                        break;
                    case Cmd.TeamType.TEAM_FRIEND:
                        ProtoWriter.WriteInt32((Int32)5, dest);
                        break;
                    case Cmd.TeamType.REPETION:
                        ProtoWriter.WriteInt32((Int32)6, dest);
                        break;
                    case Cmd.TeamType.TYPE_FIGHT:
                        ProtoWriter.WriteInt32((Int32)7, dest);
                        break;
                    case Cmd.TeamType.YUANZHENG_TEAM:
                        ProtoWriter.WriteInt32((Int32)8, dest);
                        break;
                    case Cmd.TeamType.PVP_TEAM:
                        ProtoWriter.WriteInt32((Int32)9, dest);
                        break;
                    case Cmd.TeamType.SIEGE_ATTACKER_TEAM:
                        ProtoWriter.WriteInt32((Int32)10, dest);
                        break;
                    default:
                        // Reached for a TeamType value that has no case, such as a number cast
                        // into the enum. The header for field 2 has already been written when this
                        // throws.
                        ProtoWriter.ThrowEnumException(dest, teamType__local);
                        break;
                }
            }
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads GetTeam_Request. Field 1 is uid, and field 2 goes through the wire-number-to-enum
        /// table before it is stored in type.
        /// </summary>
        private static Cmd.GetTeam_Request Read(Cmd.GetTeam_Request value, ProtoReader source)
        {
            // Declared outside the loop and reassigned each time field 2 appears. Because every
            // wire value either maps or throws, the value stored at the assignment below is always
            // the one just read.
            Cmd.TeamType teamType__local = default(Cmd.TeamType);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.GetTeam_Request typedValue_local0__in_local10 = new Cmd.GetTeam_Request(); ProtoReader.NoteObject(typedValue_local0__in_local10, source); value = typedValue_local0__in_local10;}
                        Int32 num14__local = source.ReadInt32();
                        value.uid = num14__local;
                        continue;
                    case (2):
                        if (((object)(value)) == null) {Cmd.GetTeam_Request typedValue_local0__in_local12 = new Cmd.GetTeam_Request(); ProtoReader.NoteObject(typedValue_local0__in_local12, source); value = typedValue_local0__in_local12;}
                        Int32 num15__local = source.ReadInt32();
                        // Wire values 0 to 10 map to the team types. Any other number throws
                        // rather than storing an unnamed enum value.
                        switch ((num15__local))
                        {
                            case (0):
                                teamType__local = Cmd.TeamType.NormalPrama;
                                break;
                            case (1):
                                teamType__local = Cmd.TeamType.OriginPrama;
                                break;
                            case (2):
                                teamType__local = Cmd.TeamType.CampPrama;
                                break;
                            case (3):
                                teamType__local = Cmd.TeamType.SkyLadderPrama;
                                break;
                            case (4):
                                teamType__local = Cmd.TeamType.TT_ALL;
                                break;
                            case (5):
                                teamType__local = Cmd.TeamType.TEAM_FRIEND;
                                break;
                            case (6):
                                teamType__local = Cmd.TeamType.REPETION;
                                break;
                            case (7):
                                teamType__local = Cmd.TeamType.TYPE_FIGHT;
                                break;
                            case (8):
                                teamType__local = Cmd.TeamType.YUANZHENG_TEAM;
                                break;
                            case (9):
                                teamType__local = Cmd.TeamType.PVP_TEAM;
                                break;
                            case (10):
                                teamType__local = Cmd.TeamType.SIEGE_ATTACKER_TEAM;
                                break;
                            default:
                                source.ThrowEnumException(typeof(Cmd.TeamType), num15__local);
                                break;
                        }
                        // type is assigned only after a successful mapping. An out-of-range number
                        // throws first and leaves the previous type in place.
                        value.type = teamType__local;
                        continue;
                }
                {
                    if (((object)(value)) == null) {Cmd.GetTeam_Request typedValue_local0__in_local20 = new Cmd.GetTeam_Request(); ProtoReader.NoteObject(typedValue_local0__in_local20, source); value = typedValue_local0__in_local20;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.GetTeam_Request typedValue_local0__in_local21 = new Cmd.GetTeam_Request(); ProtoReader.NoteObject(typedValue_local0__in_local21, source); value = typedValue_local0__in_local21;}
            return value;
        }

        /// <summary>
        /// Writes Guild_Response as twenty numbered fields. Strings are skipped when null or empty
        /// and Int32 values when zero. The nested boss_info is written as a length-delimited
        /// sub-message. Field numbers are fixed per member, so a reader must use the same numbers.
        /// </summary>
        private static void Write(Cmd.Guild_Response value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.Guild_Response)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.Guild_Response), value.GetType());
            
            Int32 num1__local = value.guildidx;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            String str2__local = value.guildname;
            if (str2__local != default(String) && str2__local != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(str2__local, dest);
            }
            Int32 num3__local = value.chairmanuid;
            if (num3__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num3__local, dest);
            }
            String str4__local = value.chairmanname;
            if (str4__local != default(String) && str4__local != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                ProtoWriter.WriteString(str4__local, dest);
            }
            Int32 num5__local = value.memnum;
            if (num5__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num5__local, dest);
            }
            Int32 num6__local = value.guildlv;
            if (num6__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num6__local, dest);
            }
            String str7__local = value.notice;
            if (str7__local != default(String) && str7__local != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
                ProtoWriter.WriteString(str7__local, dest);
            }
            Int32 num8__local = value.guildrank;
            if (num8__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num8__local, dest);
            }
            Int32 num9__local = value.guildexp;
            if (num9__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num9__local, dest);
            }
            Int32 num10__local = value.vicechairmannum;
            if (num10__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num10__local, dest);
            }
            Int32 num11__local = value.elitistnum;
            if (num11__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num11__local, dest);
            }
            Int32 num12__local = value.convfblv;
            if (num12__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num12__local, dest);
            }
            Int32 num13__local = value.bosslv;
            if (num13__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num13__local, dest);
            }
            Int32 num14__local = value.bossexp;
            if (num14__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num14__local, dest);
            }
            Int32 num15__local = value.shoplv;
            if (num15__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num15__local, dest);
            }
            Int32 num16__local = value.shopexp;
            if (num16__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num16__local, dest);
            }
            String str17__local = value.guild_desc;
            if (str17__local != default(String) && str17__local != "")
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoWriter.WriteString(str17__local, dest);
            }
            // A null boss_info writes no field 18 at all. A non-null one is written even if all of
            // its own fields are defaults, which gives an empty sub-message that still marks
            // boss_info as present.
            Cmd.GuildBossInfo value18__local = value.boss_info;
            if (value18__local != null)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, dest);
                // StartSubItem begins a length-prefixed block and returns a token. The
                // GuildBossInfo overload of Write fills the block, and EndSubItem with the same
                // token closes it and fixes the length. Writing other fields between these calls,
                // or skipping EndSubItem, would corrupt the output.
                SubItemToken token322__local = ProtoWriter.StartSubItem(value18__local, dest);
                Write(value18__local, dest);
                ProtoWriter.EndSubItem(token322__local, dest);
            }
            Int32 num19__local = value.total_contribution;
            if (num19__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(19, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num19__local, dest);
            }
            Int32 num20__local = value.daily_contribution;
            if (num20__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num20__local, dest);
            }
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads Guild_Response. Scalars and strings are assigned as they arrive. Field 18 is read
        /// as a bounded sub-message into boss_info, and any other number falls to extension data.
        /// </summary>
        private static Cmd.Guild_Response Read(Cmd.Guild_Response value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local28 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local28, source); value = typedValue_local0__in_local28;}
                        Int32 num29__local = source.ReadInt32();
                        value.guildidx = num29__local;
                        continue;
                    case (2):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local30 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local30, source); value = typedValue_local0__in_local30;}
                        String str30__local = source.ReadString();
                        if (str30__local != null) value.guildname = str30__local;
                        continue;
                    case (3):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local32 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local32, source); value = typedValue_local0__in_local32;}
                        Int32 num31__local = source.ReadInt32();
                        value.chairmanuid = num31__local;
                        continue;
                    case (4):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local34 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local34, source); value = typedValue_local0__in_local34;}
                        String str32__local = source.ReadString();
                        if (str32__local != null) value.chairmanname = str32__local;
                        continue;
                    case (5):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local36 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local36, source); value = typedValue_local0__in_local36;}
                        Int32 num33__local = source.ReadInt32();
                        value.memnum = num33__local;
                        continue;
                    case (6):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local38 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local38, source); value = typedValue_local0__in_local38;}
                        Int32 num34__local = source.ReadInt32();
                        value.guildlv = num34__local;
                        continue;
                    case (7):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local40 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local40, source); value = typedValue_local0__in_local40;}
                        String str35__local = source.ReadString();
                        if (str35__local != null) value.notice = str35__local;
                        continue;
                    case (8):
                        if ((((Object) (value)) == null)) {Cmd.Guild_Response typedValue_local0__in_local42 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local42, source); value = typedValue_local0__in_local42;}
                        Int32 num36__local = source.ReadInt32();
                        value.guildrank = num36__local;
                        continue;
                    case (9):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local44 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local44, source); value = typedValue_local0__in_local44;}
                        Int32 num37__local = source.ReadInt32();
                        value.guildexp = num37__local;
                        continue;
                    case (10):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local46 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local46, source); value = typedValue_local0__in_local46;}
                        Int32 num38__local = source.ReadInt32();
                        value.vicechairmannum = num38__local;
                        continue;
                    case (11):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local48 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local48, source); value = typedValue_local0__in_local48;}
                        Int32 num39__local = source.ReadInt32();
                        value.elitistnum = num39__local;
                        continue;
                    case (12):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local50 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local50, source); value = typedValue_local0__in_local50;}
                        Int32 num40__local = source.ReadInt32();
                        value.convfblv = num40__local;
                        continue;
                    case (13):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local52 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local52, source); value = typedValue_local0__in_local52;}
                        Int32 num41__local = source.ReadInt32();
                        value.bosslv = num41__local;
                        continue;
                    case (14):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local54 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local54, source); value = typedValue_local0__in_local54;}
                        Int32 num42__local = source.ReadInt32();
                        value.bossexp = num42__local;
                        continue;
                    case (15):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local56 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local56, source); value = typedValue_local0__in_local56;}
                        Int32 num43__local = source.ReadInt32();
                        value.shoplv = num43__local;
                        continue;
                    case (16):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local58 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local58, source); value = typedValue_local0__in_local58;}
                        Int32 num44__local = source.ReadInt32();
                        value.shopexp = num44__local;
                        continue;
                    case (17):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local60 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local60, source); value = typedValue_local0__in_local60;}
                        String str45__local = source.ReadString();
                        if (str45__local != null) value.guild_desc = str45__local;
                        continue;
                    case (18):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local62 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local62, source); value = typedValue_local0__in_local62;}
                        // The current boss_info is passed in so that a second field 18 merges into
                        // the same GuildBossInfo instead of replacing it. When boss_info is null,
                        // the nested Read creates a new instance.
                        Cmd.GuildBossInfo value64 = value.boss_info;
                        // StartSubItem limits the reader to the sub-message's length. The nested
                        // Read loop therefore stops at its boundary instead of consuming the outer
                        // message's remaining fields, and EndSubItem returns to the outer level.
                        SubItemToken token50__local = ProtoReader.StartSubItem(source);
                        Cmd.GuildBossInfo value63 = Read((value64), source);
                        ProtoReader.EndSubItem(token50__local, source);
                        Cmd.GuildBossInfo tmpres_local55__local = (value63);
                        // boss_info is replaced only by a non-null result. The nested Read always
                        // creates an instance when given null, so a field 18 present on the wire
                        // always leaves boss_info set.
                        if ((object)tmpres_local55__local != null) value.boss_info = tmpres_local55__local;
                        continue;
                    case (19):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local66 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local66, source); value = typedValue_local0__in_local66;}
                        Int32 num56__local = source.ReadInt32();
                        value.total_contribution = num56__local;
                        continue;
                    case (20):
                        if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local68 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local68, source); value = typedValue_local0__in_local68;}
                        Int32 num57__local = source.ReadInt32();
                        value.daily_contribution = num57__local;
                        continue;
                    // Unknown numbers leave the switch and reach the block below, which stores
                    // them on the instance as extension data.
                    default:
                        break;
                }
                {
                    if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local69 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local69, source); value = typedValue_local0__in_local69;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.Guild_Response typedValue_local0__in_local70 = new Cmd.Guild_Response(); ProtoReader.NoteObject(typedValue_local0__in_local70, source); value = typedValue_local0__in_local70;}
            return value;
        }

        /// <summary>
        /// Writes GuildApply_Request: guildidx as a varint field 1 when non-zero, and username as a
        /// string field 2 when neither null nor empty.
        /// </summary>
        private static void Write(Cmd.GuildApply_Request value, ProtoWriter dest)
        {
    		if (value.GetType() != typeof(Cmd.GuildApply_Request)) TypeModel.ThrowUnexpectedSubtype(typeof(Cmd.GuildApply_Request), value.GetType());
            
            Int32 num1__local = value.guildidx;
            if (num1__local != default(Int32))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num1__local, dest);
            }
            String str2__local = value.username;
            if (str2__local != default(String) && str2__local != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(str2__local, dest);
            }
            
            ProtoWriter.AppendExtensionData(value, dest);
        }

        /// <summary>
        /// Reads GuildApply_Request. Field 1 sets guildidx, and field 2 sets username only when the
        /// string read is non-null. Other fields are kept as extension data, and an empty input
        /// still yields a new instance.
        /// </summary>
        private static Cmd.GuildApply_Request Read(Cmd.GuildApply_Request value, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch ((num))
                {
                    case (1):
                        if (((object)(value)) == null) {Cmd.GuildApply_Request typedValue_local0__in_local4 = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(typedValue_local0__in_local4, source); value = typedValue_local0__in_local4;}
                        Int32 num9__local = source.ReadInt32();
                        value.guildidx = num9__local;
                        continue;
                    case (2):
                        if (((object)(value)) == null) {Cmd.GuildApply_Request typedValue_local0__in_local6 = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(typedValue_local0__in_local6, source); value = typedValue_local0__in_local6;}
                        String str6__local = source.ReadString();
                        if (str6__local != null) value.username = str6__local;
                        continue;
                    default:
                        break;
                }
                {
                    if (((object)(value)) == null) {Cmd.GuildApply_Request typedValue_local0__in_local11 = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(typedValue_local0__in_local11, source); value = typedValue_local0__in_local11;}
                    source.AppendExtensionData(value);
                }
            }
            
            if (((object)(value)) == null) {Cmd.GuildApply_Request typedValue_local0__in_local12 = new Cmd.GuildApply_Request(); ProtoReader.NoteObject(typedValue_local0__in_local12, source); value = typedValue_local0__in_local12;}
            return value;
        }
        
        
    #endregion
}
