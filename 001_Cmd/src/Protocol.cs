/*
 * Declares the protobuf-net message contracts of namespace Cmd, each a plain class whose public
 * properties map to numbered protobuf fields through ProtoMember attributes. protobuf-net reads
 * these attributes to build the wire layout: field numbers and DataFormat fix the bytes, and
 * DefaultValue marks values that are left off when writing and assumed when a field is absent on
 * reading. Several messages nest others, such as Move_Request holding a Positon, Role_Reponse
 * holding RoleTimer, LoginRewardData and FirstRechargeData, and the list wrappers holding repeated
 * child messages. Every class also implements IExtensible, so fields it does not declare survive a
 * read and a later write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Cmd
{
    /// <summary>
    /// The contract Name is what protobuf-net uses for the message when it produces a schema. The
    /// encoded bytes carry only field numbers and wire types, never names. Renaming this class or
    /// its Name leaves existing data readable, but renumbering any ProtoMember below does not.
    /// </summary>
    [ProtoContract(Name = @"LoginP_Reponse")]
    [Serializable]
    public class LoginP_Reponse : IExtensible
    {
        /// <summary>
        /// Each backing field starts at the same value its DefaultValue attribute names. A newly
        /// constructed instance and one read from bytes that lack the field therefore agree, with
        /// ticket equal to 0 in both cases.
        /// </summary>
        private int _ticket = default(int);
        /// <summary>
        /// Field 1 with TwosComplement is a plain varint. A ticket of 300 encodes as tag 0x08
        /// followed by 0xAC 0x02. A negative ticket such as -1 is sign-extended to 64 bits and
        /// takes ten bytes. Because IsRequired is false and the default is 0, a ticket of 0 is not
        /// written at all.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ticket
        {
            get { return _ticket; }
            // The setter does no range check, so any int, including zero or a negative value, is
            // stored and later encoded exactly as given.
            set { _ticket = value; }
        }
        private int _port = default(int);
        /// <summary>
        /// The tag for field 2 as a varint is (2&lt;&lt;3)|0 = 0x10. A port of 8080 splits into
        /// 63*128 + 16 and encodes as 0x10 0x90 0x3F, which is three bytes on the wire.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        private string _host = "";
        /// <summary>
        /// A Default-format string is length-delimited UTF-8 under tag (3&lt;&lt;3)|2 = 0x1A. A
        /// host of "abc" becomes 0x1A 0x03 followed by the three characters. An empty host equals
        /// the DefaultValue and is omitted, so a reader sees "" either way.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string host
        {
            get { return _host; }
            // The setter stores whatever it is given, null included. After host is assigned null,
            // the getter returns null rather than the empty string the field started with.
            set { _host = value; }
        }
        /// <summary>
        /// This field stays null until protobuf-net requests storage while reading a field number
        /// this class does not declare. Those raw fields are then held here and written out again
        /// on the next serialize. A message passed through this type therefore keeps fields it has
        /// no property for.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// The interface is implemented explicitly, so the method is reachable only through
        /// IExtensible. Extensible.GetExtensionObject creates the storage in the referenced field
        /// when createIfMissing is true and otherwise returns the current value, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Login_Request numbers ticket as field 2, while LoginP_Reponse numbers it as field 1. Bytes
    /// of one therefore do not parse as the other with ticket intact, and moving the value between
    /// the two messages means copying the property.
    /// </summary>
    [ProtoContract(Name = @"Login_Request")]
    [Serializable]
    public class Login_Request : IExtensible
    {
        /// <summary>
        /// When uid and ticket are both 0, neither field is written and the encoded message is zero
        /// bytes long. Reading zero bytes back gives an instance with both values 0,
        /// indistinguishable from an explicit pair of zeros.
        /// </summary>
        private int _uid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _ticket = default(int);
        /// <summary>
        /// Both fields here use varint encoding. A uid below 128 and a ticket below 128 together
        /// take four bytes: two one-byte tags, 0x08 and 0x10, and two one-byte values.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Login_Response carries a single int field. If tz_minuteswest is 0 it is not written, and the
    /// whole message encodes as zero bytes.
    /// </summary>
    [ProtoContract(Name = @"Login_Response")]
    [Serializable]
    public class Login_Response : IExtensible
    {
        private int _tz_minuteswest = default(int);
        /// <summary>
        /// TwosComplement does not zigzag negative numbers, so any negative tz_minuteswest costs
        /// ten bytes on the wire. Switching to ZigZag would shrink it, but it changes the encoding,
        /// so both ends must change together or they will read different numbers.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"tz_minuteswest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int tz_minuteswest
        {
            get { return _tz_minuteswest; }
            set { _tz_minuteswest = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// LoginPlatform holds four strings at fields 1 to 4, each length-delimited. A string is
    /// written only when it differs from the empty default, so an instance with all four empty
    /// encodes as zero bytes.
    /// </summary>
    [ProtoContract(Name = @"LoginPlatform")]
    [Serializable]
    public class LoginPlatform : IExtensible
    {
        private string _formid = "";
        /// <summary>
        /// The member names stand as they are. The wire format uses only the number 1, so a peer
        /// that calls this field by another name still exchanges the same value as long as it uses
        /// number 1 as a string.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"formid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        private string _fromuid = "";
        [ProtoMember(2, IsRequired = false, Name = @"fromuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string fromuid
        {
            get { return _fromuid; }
            set { _fromuid = value; }
        }
        private string _session = "";
        [ProtoMember(3, IsRequired = false, Name = @"session", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string session
        {
            get { return _session; }
            set { _session = value; }
        }
        /// <summary>
        /// The tag byte for field 4 as a string is (4&lt;&lt;3)|2 = 0x22. A deviceid of ten ASCII
        /// characters takes 12 bytes: the tag, a one-byte length of 10, and the ten characters.
        /// </summary>
        private string _deviceid = "";
        [ProtoMember(4, IsRequired = false, Name = @"deviceid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string deviceid
        {
            get { return _deviceid; }
            set { _deviceid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Positon is a two-float message. Its fixed-size encoding takes 4 bytes per value plus a
    /// one-byte tag, so a point with both coordinates nonzero is 10 bytes long.
    /// </summary>
    [ProtoContract(Name = @"Positon")]
    [Serializable]
    public class Positon : IExtensible
    {
        private float _x = default(float);
        /// <summary>
        /// FixedSize writes a float as four little-endian IEEE-754 bytes under wire type 5. An x of
        /// 1.5f is tag 0x0D followed by 00 00 C0 3F. An x of 0 equals the default and is skipped.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y = default(float);
        /// <summary>
        /// The tag for y is (2&lt;&lt;3)|5 = 0x15. A missing y reads back as 0, so a receiver
        /// cannot tell a point on the x axis from one whose y was never sent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Move_Request combines two ids, a nested Positon and a slot number. Only nonzero ints and a
    /// non-null targetPos reach the wire.
    /// </summary>
    [ProtoContract(Name = @"Move_Request")]
    [Serializable]
    public class Move_Request : IExtensible
    {
        private int _uid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _targetUid = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetUid
        {
            get { return _targetUid; }
            set { _targetUid = value; }
        }
        /// <summary>
        /// When targetPos is null, field 3 is not written and a reader leaves it null. A Positon at
        /// (0,0) is still written as 0x1A 0x00, so the reader gets a non-null Positon holding
        /// zeros. Code that reads targetPos must allow for both cases.
        /// </summary>
        private Positon _targetPos = null;
        [ProtoMember(3, IsRequired = false, Name = @"targetPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Positon targetPos
        {
            get { return _targetPos; }
            set { _targetPos = value; }
        }
        private int _targetSlot = default(int);
        /// <summary>
        /// The field number is 4 in both Move_Request and Move_Response. Keeping the two in step is
        /// what lets bytes of one message be read as the other.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"targetSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetSlot
        {
            get { return _targetSlot; }
            set { _targetSlot = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fields 1 to 4 here match Move_Request in number, name and type, and result is added at field
    /// 5. Bytes of a Move_Request therefore parse as a Move_Response with result false. A
    /// Move_Response read as a Move_Request puts field 5 into that object's extension storage
    /// instead of dropping it.
    /// </summary>
    [ProtoContract(Name = @"Move_Response")]
    [Serializable]
    public class Move_Response : IExtensible
    {
        private int _uid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _targetUid = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"targetUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetUid
        {
            get { return _targetUid; }
            set { _targetUid = value; }
        }
        private Positon _targetPos = null;
        [ProtoMember(3, IsRequired = false, Name = @"targetPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public Positon targetPos
        {
            get { return _targetPos; }
            set { _targetPos = value; }
        }
        private int _targetSlot = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"targetSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int targetSlot
        {
            get { return _targetSlot; }
            set { _targetSlot = value; }
        }
        private bool _result = default(bool);
        /// <summary>
        /// The bool is written as a varint, so true becomes 0x28 0x01. False equals the default and
        /// is omitted, which makes a missing result and an explicit false read the same.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool result
        {
            get { return _result; }
            set { _result = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Register_Request is three length-delimited strings at fields 1 to 3. Each is written only
    /// when non-empty, so a request with an empty username carries no field 1 at all.
    /// </summary>
    [ProtoContract(Name = @"Register_Request")]
    [Serializable]
    public class Register_Request : IExtensible
    {
        private string _username = "";
        [ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }
        private string _password = "";
        [ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _formid = "";
        /// <summary>
        /// formid is field 3 here but field 1 in LoginPlatform. The same name does not mean the
        /// same wire position, so bytes of these two messages do not line up.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"formid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string formid
        {
            get { return _formid; }
            set { _formid = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// CreateRole_Request has a single string. An empty name is not written, so the request then
    /// encodes as zero bytes, and a reader cannot tell an empty name from an absent one.
    /// </summary>
    [ProtoContract(Name = @"CreateRole_Request")]
    [Serializable]
    public class CreateRole_Request : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// FirstRechargeData holds one repeated int field that has no DefaultValue. Its contents decide
    /// what is written: nothing for an empty list, and one tagged entry per element otherwise.
    /// </summary>
    [ProtoContract(Name = @"FirstRechargeData")]
    [Serializable]
    public class FirstRechargeData : IExtensible
    {
        /// <summary>
        /// The list is readonly and exposed through a getter only. protobuf-net therefore adds
        /// decoded items to the list the getter returns instead of assigning a new one. Reading
        /// into an instance that already holds [1,2] and then seeing [1] on the wire yields
        /// [1,2,1]. The list is never null, and duplicates keep their order.
        /// </summary>
        private readonly List<int> _recharge_list = new List<int>();
        /// <summary>
        /// The repeated field is written unpacked, with each element under its own tag. The list
        /// [5,7] encodes as 08 05 08 07, which is four bytes, and a zero element is still written
        /// as 08 00 so the count is preserved.
        /// </summary>
        [ProtoMember(1, Name = @"recharge_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> recharge_list
        {
            get { return _recharge_list; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// RoleTimer carries eight long fields, numbered 1 to 8, all encoded as 64-bit varints. A value
    /// of 0 is left off the wire. A value such as 1,000,000,000 needs 30 bits and therefore 5
    /// varint bytes plus a one-byte tag.
    /// </summary>
    [ProtoContract(Name = @"RoleTimer")]
    [Serializable]
    public class RoleTimer : IExtensible
    {
        private long _last_min_update = default(long);
        [ProtoMember(1, IsRequired = false, Name = @"last_min_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_min_update
        {
            get { return _last_min_update; }
            set { _last_min_update = value; }
        }
        private long _last_hour_update = default(long);
        [ProtoMember(2, IsRequired = false, Name = @"last_hour_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_hour_update
        {
            get { return _last_hour_update; }
            set { _last_hour_update = value; }
        }
        private long _last_day_update = default(long);
        [ProtoMember(3, IsRequired = false, Name = @"last_day_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_day_update
        {
            get { return _last_day_update; }
            set { _last_day_update = value; }
        }
        private long _last_week_update = default(long);
        [ProtoMember(4, IsRequired = false, Name = @"last_week_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_week_update
        {
            get { return _last_week_update; }
            set { _last_week_update = value; }
        }
        private long _last_month_update = default(long);
        [ProtoMember(5, IsRequired = false, Name = @"last_month_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_month_update
        {
            get { return _last_month_update; }
            set { _last_month_update = value; }
        }
        private long _last_year_update = default(long);
        [ProtoMember(6, IsRequired = false, Name = @"last_year_update", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_year_update
        {
            get { return _last_year_update; }
            set { _last_year_update = value; }
        }
        /// <summary>
        /// last_login is field 7, and its tag byte is (7&lt;&lt;3)|0 = 0x38. The field is written
        /// only when nonzero, so after reading, 0 stands for both an unset value and an explicit
        /// zero.
        /// </summary>
        private long _last_login = default(long);
        [ProtoMember(7, IsRequired = false, Name = @"last_login", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_login
        {
            get { return _last_login; }
            set { _last_login = value; }
        }
        private long _last_recharge = default(long);
        [ProtoMember(8, IsRequired = false, Name = @"last_recharge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long last_recharge
        {
            get { return _last_recharge; }
            set { _last_recharge = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// LoginRewardData holds nine ints. The seven reward fields are numbered 2 to 8, so reward_n is
    /// always wire field n+1; for example, reward_7 is field 8 with tag 0x40.
    /// </summary>
    [ProtoContract(Name = @"LoginRewardData")]
    [Serializable]
    public class LoginRewardData : IExtensible
    {
        /// <summary>
        /// logincontinuous sits at field 1 ahead of the reward fields. Inserting a new field among
        /// them would need an unused number rather than a shift of the existing ones, because
        /// shifting would reassign values in already encoded data.
        /// </summary>
        private int _logincontinuous = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"logincontinuous", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int logincontinuous
        {
            get { return _logincontinuous; }
            set { _logincontinuous = value; }
        }
        private int _reward_1 = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"reward_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_1
        {
            get { return _reward_1; }
            set { _reward_1 = value; }
        }
        private int _reward_2 = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"reward_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_2
        {
            get { return _reward_2; }
            set { _reward_2 = value; }
        }
        private int _reward_3 = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"reward_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_3
        {
            get { return _reward_3; }
            set { _reward_3 = value; }
        }
        private int _reward_4 = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"reward_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_4
        {
            get { return _reward_4; }
            set { _reward_4 = value; }
        }
        private int _reward_5 = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"reward_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_5
        {
            get { return _reward_5; }
            set { _reward_5 = value; }
        }
        private int _reward_6 = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"reward_6", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_6
        {
            get { return _reward_6; }
            set { _reward_6 = value; }
        }
        private int _reward_7 = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"reward_7", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int reward_7
        {
            get { return _reward_7; }
            set { _reward_7 = value; }
        }
        private int _updatetime = default(int);
        /// <summary>
        /// updatetime is an int at field 9. A value above int.MaxValue cannot be stored here, even
        /// though RoleTimer uses long for its time-like fields.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"updatetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int updatetime
        {
            get { return _updatetime; }
            set { _updatetime = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// LoginReward_Request has the same layout as Count_Request, with a single int named num at
    /// field 1. Bytes produced by either class therefore read back identically through the other.
    /// </summary>
    [ProtoContract(Name = @"LoginReward_Request")]
    [Serializable]
    public class LoginReward_Request : IExtensible
    {
        private int _num = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Role_Reponse has 23 fields. Fields 1 to 15 use one-byte tags and fields 16 to 23 use
    /// two-byte tags, so adding a frequently sent field is cheapest if it takes a free number of 15
    /// or below.
    /// </summary>
    [ProtoContract(Name = @"Role_Reponse")]
    [Serializable]
    public class Role_Reponse : IExtensible
    {
        private int _towerlevel = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"towerlevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int towerlevel
        {
            get { return _towerlevel; }
            set { _towerlevel = value; }
        }
        private int _toweridx = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"toweridx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int toweridx
        {
            get { return _toweridx; }
            set { _toweridx = value; }
        }
        private int _figureidx = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"figureidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int figureidx
        {
            get { return _figureidx; }
            set { _figureidx = value; }
        }
        private int _captainidx = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"captainidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int captainidx
        {
            get { return _captainidx; }
            set { _captainidx = value; }
        }
        private int _viplevel = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"viplevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int viplevel
        {
            get { return _viplevel; }
            set { _viplevel = value; }
        }
        private int _viptub = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"viptub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int viptub
        {
            get { return _viptub; }
            set { _viptub = value; }
        }
        private int _mclevel = default(int);
        [ProtoMember(7, IsRequired = false, Name = @"mclevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mclevel
        {
            get { return _mclevel; }
            set { _mclevel = value; }
        }
        private int _mctub = default(int);
        [ProtoMember(8, IsRequired = false, Name = @"mctub", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mctub
        {
            get { return _mctub; }
            set { _mctub = value; }
        }
        private int _ftcapacity = default(int);
        [ProtoMember(9, IsRequired = false, Name = @"ftcapacity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ftcapacity
        {
            get { return _ftcapacity; }
            set { _ftcapacity = value; }
        }
        private int _energytime = default(int);
        [ProtoMember(10, IsRequired = false, Name = @"energytime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int energytime
        {
            get { return _energytime; }
            set { _energytime = value; }
        }
        private int _lasttask = default(int);
        [ProtoMember(11, IsRequired = false, Name = @"lasttask", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int lasttask
        {
            get { return _lasttask; }
            set { _lasttask = value; }
        }
        private int _mopuptime = default(int);
        [ProtoMember(12, IsRequired = false, Name = @"mopuptime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mopuptime
        {
            get { return _mopuptime; }
            set { _mopuptime = value; }
        }
        private string _rolename = "";
        /// <summary>
        /// rolename is a length-delimited string at field 13 with tag 0x6A. An empty name is
        /// omitted like every other default in this message.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rolename
        {
            get { return _rolename; }
            set { _rolename = value; }
        }
        private int _newbies = default(int);
        [ProtoMember(14, IsRequired = false, Name = @"newbies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int newbies
        {
            get { return _newbies; }
            set { _newbies = value; }
        }
        private int _authcard = default(int);
        [ProtoMember(15, IsRequired = false, Name = @"authcard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int authcard
        {
            get { return _authcard; }
            set { _authcard = value; }
        }
        private int _authtime = default(int);
        /// <summary>
        /// Field 16 is the first to need a two-byte tag. (16&lt;&lt;3)|0 = 128 encodes as 0x80
        /// 0x01, so a nonzero authtime costs at least three bytes.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"authtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int authtime
        {
            get { return _authtime; }
            set { _authtime = value; }
        }
        private int _skillidx = default(int);
        [ProtoMember(17, IsRequired = false, Name = @"skillidx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skillidx
        {
            get { return _skillidx; }
            set { _skillidx = value; }
        }
        private int _skilllv = default(int);
        [ProtoMember(18, IsRequired = false, Name = @"skilllv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int skilllv
        {
            get { return _skilllv; }
            set { _skilllv = value; }
        }
        /// <summary>
        /// A null timer is not written. After reading, timer stays null unless field 19 was
        /// present, whose tag is (19&lt;&lt;3)|2 = 154, or 0x9A 0x01. Code that reads
        /// timer.last_login must check timer for null first.
        /// </summary>
        private RoleTimer _timer = null;
        [ProtoMember(19, IsRequired = false, Name = @"timer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RoleTimer timer
        {
            get { return _timer; }
            set { _timer = value; }
        }
        /// <summary>
        /// login_reward is a nested message at field 20 with the same null rule. A non-null
        /// LoginRewardData whose fields are all 0 still arrives as a non-null object with length 0.
        /// </summary>
        private LoginRewardData _login_reward = null;
        [ProtoMember(20, IsRequired = false, Name = @"login_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public LoginRewardData login_reward
        {
            get { return _login_reward; }
            set { _login_reward = value; }
        }
        /// <summary>
        /// When an instance of FirstRechargeData with an empty recharge_list is assigned, field 21
        /// is still written with length 0. The reader then gets a non-null FirstRechargeData with
        /// an empty list, not null.
        /// </summary>
        private FirstRechargeData _first_recharge = null;
        [ProtoMember(21, IsRequired = false, Name = @"first_recharge", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public FirstRechargeData first_recharge
        {
            get { return _first_recharge; }
            set { _first_recharge = value; }
        }
        private int _rename_count = default(int);
        [ProtoMember(22, IsRequired = false, Name = @"rename_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rename_count
        {
            get { return _rename_count; }
            set { _rename_count = value; }
        }
        private int _avatar = default(int);
        /// <summary>
        /// avatar is the last field, at number 23. A new field needs a number not listed here, and
        /// reusing a dropped number would make old data decode into the new meaning.
        /// </summary>
        [ProtoMember(23, IsRequired = false, Name = @"avatar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int avatar
        {
            get { return _avatar; }
            set { _avatar = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// RoleRename_Request has the same shape as CreateRole_Request, with one string name at field
    /// 1. The two messages are byte-for-byte interchangeable.
    /// </summary>
    [ProtoContract(Name = @"RoleRename_Request")]
    [Serializable]
    public class RoleRename_Request : IExtensible
    {
        private string _name = "";
        [ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}

namespace Cmd
{
  /// <summary>
  /// This block reopens namespace Cmd, and the compiler merges it with the first. The combined
  /// Serializable and ProtoContract attribute list means the same as the separate attributes above,
  /// and the unqualified DataFormat resolves through the ProtoBuf using directive.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Energy_Response")]
  public class Energy_Response : IExtensible
  {
    /// <summary>
    /// The explicit parameterless constructor matches the one C# would supply. protobuf-net uses it
    /// to create instances while reading, so any added constructor with parameters must leave a
    /// parameterless one in place.
    /// </summary>
    public Energy_Response(){}

    private int _energynum = default(int);
    /// <summary>
    /// energynum is field 1 here. The separate energytime at field 2 holds the same name as
    /// Role_Reponse field 10, but the numbers differ, so the two messages do not share bytes for
    /// it.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"energynum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int energynum
    {
      get { return _energynum; }
      set { _energynum = value; }
    }
    private int _energytime = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"energytime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int energytime
    {
      get { return _energytime; }
      set { _energytime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// FtCap_Request is a single varint field. An ftcap of 0 is omitted, and the request then encodes
  /// as zero bytes.
  /// </summary>
  [Serializable, ProtoContract(Name=@"FtCap_Request")]
  public class FtCap_Request : IExtensible
  {
    public FtCap_Request(){}

    private int _ftcap = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"ftcap", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ftcap
    {
      get { return _ftcap; }
      set { _ftcap = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// RoleUid_Request places an int uid at field 1, the same as Login_Request. Its bytes read as a
  /// Login_Request with ticket 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RoleUid_Request")]
  public class RoleUid_Request : IExtensible
  {
    public RoleUid_Request(){}

    private int _uid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Count_Request wraps one int at field 1. A negative num takes ten bytes because of
  /// TwosComplement, while 0 takes none.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Count_Request")]
  public class Count_Request : IExtensible
  {
    public Count_Request(){}

    private int _num = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// EmailItem_Response pairs templateidx and itemnum as fields 1 and 2. It appears only as a
  /// repeated element inside Email_Response.list in the code shown here.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EmailItem_Response")]
  public class EmailItem_Response : IExtensible
  {
    public EmailItem_Response(){}

    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _itemnum = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"itemnum", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int itemnum
    {
      get { return _itemnum; }
      set { _itemnum = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Email_Response mixes strings, ints and a repeated nested message. emailidx is a string, while
  /// uid and suid are ints, so the email index is not numeric on the wire.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Email_Response")]
  public class Email_Response : IExtensible
  {
    public Email_Response(){}

    private string _emailidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"emailidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string emailidx
    {
      get { return _emailidx; }
      set { _emailidx = value; }
    }
    private int _uid = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _suid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"suid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int suid
    {
      get { return _suid; }
      set { _suid = value; }
    }
    private string _sname = "";
    [ProtoMember(4, IsRequired = false, Name=@"sname", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string sname
    {
      get { return _sname; }
      set { _sname = value; }
    }
    private string _text = "";
    [ProtoMember(5, IsRequired = false, Name=@"text", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private string _title = "";
    [ProtoMember(6, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// timestamp is a 32-bit int. Values above int.MaxValue cannot be assigned, and a value of 0 is
    /// treated as absent.
    /// </summary>
    private int _timestamp = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private int _type = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Each EmailItem_Response is written as its own length-delimited field 9 entry, with tag
    /// (9&lt;&lt;3)|2 = 0x4A, in list order. An item with both fields 0 still appears as 0x4A 0x00,
    /// so the item count survives the round trip.
    /// </summary>
    private readonly List<EmailItem_Response> _list = new List<EmailItem_Response>();
    [ProtoMember(9, Name=@"list", DataFormat = DataFormat.Default)]
    public List<EmailItem_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// EmailList_Response wraps a repeated Email_Response at field 1. Under protobuf merge rules,
  /// reading two concatenated encodings yields one list holding both sets of entries in order.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EmailList_Response")]
  public class EmailList_Response : IExtensible
  {
    public EmailList_Response(){}

    private readonly List<Email_Response> _list = new List<Email_Response>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<Email_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// EmailIdx_Request places emailidx as a string at field 1, matching Email_Response. Bytes of an
  /// Email_Response read as this class fill emailidx and keep the other fields in extension
  /// storage.
  /// </summary>
  [Serializable, ProtoContract(Name=@"EmailIdx_Request")]
  public class EmailIdx_Request : IExtensible
  {
    public EmailIdx_Request(){}

    private string _emailidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"emailidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string emailidx
    {
      get { return _emailidx; }
      set { _emailidx = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Log_Response holds two strings and four ints at fields 1 to 6. logidx and rolename are omitted
  /// when empty, and the ints are omitted when 0.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Log_Response")]
  public class Log_Response : IExtensible
  {
    public Log_Response(){}

    private string _logidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"logidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string logidx
    {
      get { return _logidx; }
      set { _logidx = value; }
    }
    private string _rolename = "";
    [ProtoMember(2, IsRequired = false, Name=@"rolename", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _uid = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _templateidx = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    /// <summary>
    /// The field targetuid here is spelled in lowercase, unlike targetUid in the move messages.
    /// Only field number 5 matters on the wire.
    /// </summary>
    private int _targetuid = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"targetuid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int targetuid
    {
      get { return _targetuid; }
      set { _targetuid = value; }
    }
    private int _timestamp = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// LogList_Response is a repeated wrapper like EmailList_Response. Its readonly list is appended
  /// to on every read into the same instance.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LogList_Response")]
  public class LogList_Response : IExtensible
  {
    public LogList_Response(){}

    private readonly List<Log_Response> _list = new List<Log_Response>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<Log_Response> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// LogIdx_Request places logidx as a string at field 1, aligned with Log_Response.logidx.
  /// </summary>
  [Serializable, ProtoContract(Name=@"LogIdx_Request")]
  public class LogIdx_Request : IExtensible
  {
    public LogIdx_Request(){}

    private string _logidx = "";
    [ProtoMember(1, IsRequired = false, Name=@"logidx", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string logidx
    {
      get { return _logidx; }
      set { _logidx = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mine_Response carries seven ints at fields 1 to 7. All of them fit one-byte tags, and any
  /// value of 0 is left off.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Mine_Response")]
  public class Mine_Response : IExtensible
  {
    public Mine_Response(){}

    private int _count1 = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count1", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count1
    {
      get { return _count1; }
      set { _count1 = value; }
    }
    private int _count2 = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"count2", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count2
    {
      get { return _count2; }
      set { _count2 = value; }
    }
    private int _element = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"element", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int element
    {
      get { return _element; }
      set { _element = value; }
    }
    private int _gold1time = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"gold1time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold1time
    {
      get { return _gold1time; }
      set { _gold1time = value; }
    }
    private int _gold10time = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"gold10time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold10time
    {
      get { return _gold10time; }
      set { _gold10time = value; }
    }
    private int _tokentime = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"tokentime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int tokentime
    {
      get { return _tokentime; }
      set { _tokentime = value; }
    }
    private int _updatetime = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"updatetime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mine_Request reuses numbers 1 and 2 for count1 and count2, matching Mine_Response.
  /// Mine_Response bytes read as a Mine_Request fill those two fields and keep fields 3 to 7 in
  /// extension storage.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Mine_Request")]
  public class Mine_Request : IExtensible
  {
    public Mine_Request(){}

    private int _count1 = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"count1", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count1
    {
      get { return _count1; }
      set { _count1 = value; }
    }
    private int _count2 = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"count2", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int count2
    {
      get { return _count2; }
      set { _count2 = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// SimpleRole has twelve fields, all numbered 15 or below, so every tag is a single byte. Both
  /// level and ftcapacity are plain ints encoded as varints.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SimpleRole")]
  public class SimpleRole : IExtensible
  {
    public SimpleRole(){}

    private int _uid = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _level = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _figureidx = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"figureidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int figureidx
    {
      get { return _figureidx; }
      set { _figureidx = value; }
    }
    private string _rolename = "";
    [ProtoMember(4, IsRequired = false, Name=@"rolename", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string rolename
    {
      get { return _rolename; }
      set { _rolename = value; }
    }
    private int _toweridx = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"toweridx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int toweridx
    {
      get { return _toweridx; }
      set { _toweridx = value; }
    }
    private int _ftcapacity = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"ftcapacity", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int ftcapacity
    {
      get { return _ftcapacity; }
      set { _ftcapacity = value; }
    }
    private int _getenergyts = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"getenergyts", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int getenergyts
    {
      get { return _getenergyts; }
      set { _getenergyts = value; }
    }
    private int _avatar = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private int _last_active_time = default(int);
    [ProtoMember(9, IsRequired = false, Name=@"last_active_time", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int last_active_time
    {
      get { return _last_active_time; }
      set { _last_active_time = value; }
    }
    private int _viplv = default(int);
    [ProtoMember(10, IsRequired = false, Name=@"viplv", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int viplv
    {
      get { return _viplv; }
      set { _viplv = value; }
    }
    /// <summary>
    /// platform and username are length-delimited strings at fields 11 and 12, with tag bytes 0x5A
    /// and 0x62. They are omitted when empty.
    /// </summary>
    private string _platform = "";
    [ProtoMember(11, IsRequired = false, Name=@"platform", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string platform
    {
      get { return _platform; }
      set { _platform = value; }
    }
    private string _username = "";
    [ProtoMember(12, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// SimpleRole_List holds a repeated SimpleRole at field 1. An empty list encodes as zero bytes
  /// and reads back as an empty, non-null list.
  /// </summary>
  [Serializable, ProtoContract(Name=@"SimpleRole_List")]
  public class SimpleRole_List : IExtensible
  {
    public SimpleRole_List(){}

    private readonly List<SimpleRole> _list = new List<SimpleRole>();
    [ProtoMember(1, Name=@"list", DataFormat = DataFormat.Default)]
    public List<SimpleRole> list
    {
      get { return _list; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ProGrd_Response carries eight ints followed by two repeated HeroHPInfo lists at fields 9 and
  /// 10. Because the element type is shared, the field numbers alone decide which list an item
  /// lands in.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ProGrd_Response")]
  public class ProGrd_Response : IExtensible
  {
    public ProGrd_Response(){}

    private int _templateidx = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _highestidx = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"highestidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int highestidx
    {
      get { return _highestidx; }
      set { _highestidx = value; }
    }
    private int _score = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _resetcount = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"resetcount", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int resetcount
    {
      get { return _resetcount; }
      set { _resetcount = value; }
    }
    private int _buyreset = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"buyreset", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int buyreset
    {
      get { return _buyreset; }
      set { _buyreset = value; }
    }
    private int _updatetime = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"updatetime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int updatetime
    {
      get { return _updatetime; }
      set { _updatetime = value; }
    }
    private int _sweeptime = default(int);
    [ProtoMember(7, IsRequired = false, Name=@"sweeptime", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sweeptime
    {
      get { return _sweeptime; }
      set { _sweeptime = value; }
    }
    private int _type = default(int);
    [ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// my_hero_state receives every field 9 entry, and enemy_hero_state receives every field 10
    /// entry. Swapping the two numbers would swap the lists' contents for all existing encoded
    /// data.
    /// </summary>
    private readonly List<HeroHPInfo> _my_hero_state = new List<HeroHPInfo>();
    [ProtoMember(9, Name=@"my_hero_state", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> my_hero_state
    {
      get { return _my_hero_state; }
    }

    private readonly List<HeroHPInfo> _enemy_hero_state = new List<HeroHPInfo>();
    [ProtoMember(10, Name=@"enemy_hero_state", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> enemy_hero_state
    {
      get { return _enemy_hero_state; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ProGrd_Request numbers type as 1 and templateidx as 2, while ProGrd_Response uses 8 and 1 for
  /// them. The two messages therefore do not share bytes. result is an int here, whereas
  /// Move_Response uses a bool.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ProGrd_Request")]
  public class ProGrd_Request : IExtensible
  {
    public ProGrd_Request(){}

    private int _type = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _templateidx = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"templateidx", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int templateidx
    {
      get { return _templateidx; }
      set { _templateidx = value; }
    }
    private int _result = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// my_hero and enemy_hero are separate readonly lists at fields 4 and 5, with the same
    /// append-on-read behaviour as the other repeated fields in this file.
    /// </summary>
    private readonly List<HeroHPInfo> _my_hero = new List<HeroHPInfo>();
    [ProtoMember(4, Name=@"my_hero", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> my_hero
    {
      get { return _my_hero; }
    }

    private readonly List<HeroHPInfo> _enemy_hero = new List<HeroHPInfo>();
    [ProtoMember(5, Name=@"enemy_hero", DataFormat = DataFormat.Default)]
    public List<HeroHPInfo> enemy_hero
    {
      get { return _enemy_hero; }
    }

    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Ranking_Request has one int, requesttype, at field 1. A requesttype of 0 sends an empty
  /// message.
  /// </summary>
  [Serializable, ProtoContract(Name=@"Ranking_Request")]
  public class Ranking_Request : IExtensible
  {
    public Ranking_Request(){}

    private int _requesttype = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"requesttype", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int requesttype
    {
      get { return _requesttype; }
      set { _requesttype = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ProGrd_Availablescore wraps a single int at field 1. A score of 0 is not written, and a reader
  /// gets 0 back from the field default.
  /// </summary>
  [Serializable, ProtoContract(Name=@"ProGrd_Availablescore")]
  public class ProGrd_Availablescore : IExtensible
  {
    public ProGrd_Availablescore(){}

    private int _availablescore = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"availablescore", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int availablescore
    {
      get { return _availablescore; }
      set { _availablescore = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
