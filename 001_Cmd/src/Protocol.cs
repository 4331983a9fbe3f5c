using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace Cmd
{
    /// <summary>
    /// Gateway reply for the login step. Fields match the other side by number, not by name, so
    /// never renumber or reuse the numbers 1 to 3. Because each field is optional, a zero ticket or
    /// port and an empty host are not written at all, and they read back as the same defaults.
    /// </summary>
    [ProtoContract(Name = @"LoginP_Reponse")]
    [Serializable]
    public class LoginP_Reponse : IExtensible
    {
        /// <summary>
        /// Defaults apply when a field is absent. With TwosComplement, a negative int is sent as a
        /// 10-byte varint, while 300 takes 2 bytes.
        /// </summary>
        private int _ticket = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"ticket", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
        private int _port = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        /// <summary>
        /// The "" initializer and DefaultValue("") must stay equal. If they differ, an empty host
        /// is skipped on write but reads back as the initializer.
        /// </summary>
        private string _host = "";
        [ProtoMember(3, IsRequired = false, Name = @"host", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string host
        {
            get { return _host; }
            set { _host = value; }
        }
        /// <summary>
        /// This holds fields with numbers this class does not know, so a newer peer's extra fields
        /// survive a decode and re-encode instead of being dropped.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Game-server login. The ticket here is the value from LoginP_Reponse.ticket. A uid of 0
    /// cannot be told apart from an absent uid.
    /// </summary>
    [ProtoContract(Name = @"Login_Request")]
    [Serializable]
    public class Login_Request : IExtensible
    {
        private int _uid = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _ticket = default(int);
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
    /// tz_minuteswest is signed, and a negative offset costs 10 bytes on the wire because it uses
    /// TwosComplement rather than ZigZag.
    /// </summary>
    [ProtoContract(Name = @"Login_Response")]
    [Serializable]
    public class Login_Response : IExtensible
    {
        private int _tz_minuteswest = default(int);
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
    /// Platform login. All four strings are optional. An empty string is not written, and a null is
    /// skipped on write and reads back as "".
    /// </summary>
    [ProtoContract(Name = @"LoginPlatform")]
    [Serializable]
    public class LoginPlatform : IExtensible
    {
        private string _formid = "";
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
    /// Map coordinate. FixedSize writes each float as exactly 4 bytes plus a 1-byte tag, so a full
    /// Positon is 10 bytes whatever the values. The wire type is fixed32; changing DataFormat
    /// breaks peers that still expect it.
    /// </summary>
    [ProtoContract(Name = @"Positon")]
    [Serializable]
    public class Positon : IExtensible
    {
        /// <summary>
        /// Because the default is 0, a coordinate of exactly 0.0f is omitted and read back as 0.
        /// The outcome is the same, but it is not written.
        /// </summary>
        private float _x = default(float);
        [ProtoMember(1, IsRequired = false, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y = default(float);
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
    /// Move request. targetPos is a nested message. When it is null it is omitted, and the
    /// receiver's targetPos stays null, not (0,0), so readers must null-check it.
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
        /// A null default means absence and the origin are different states. An empty Positon is
        /// encoded as a zero-length submessage, which is not the same as omitting it.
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
    /// Mirrors Move_Request in fields 1 to 4 with the same numbers and types, plus result at 5.
    /// Keep both in step so that an echoed request decodes the same.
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
        /// <summary>
        /// A false result is not written, so a reply that omits field 5 reads as failure.
        /// </summary>
        private bool _result = default(bool);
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
    /// Registration. The password goes as a plain length-prefixed UTF-8 string; this format applies
    /// no transformation to it.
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
    /// Character creation carries only the name, as field 1.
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
    /// The repeated field has no IsPacked, so each element is written with its own tag. Three
    /// values are three tag+varint pairs, not one length-prefixed block.
    /// </summary>
    [ProtoContract(Name = @"FirstRechargeData")]
    [Serializable]
    public class FirstRechargeData : IExtensible
    {
        /// <summary>
        /// The list is get-only and created once. Deserializing into an existing instance appends
        /// to it rather than replacing it, so reuse means clearing it first.
        /// </summary>
        private readonly List<int> _recharge_list = new List<int>();
        /// <summary>
        /// Repeated fields take no IsRequired or DefaultValue. An empty list writes nothing, and on
        /// read it stays an empty list, never null.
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
    /// Role timer marks. All eight are 64-bit. With TwosComplement, a value of 0 is omitted, a
    /// positive value takes up to 9 bytes, and a negative value always takes 10.
    /// </summary>
    [ProtoContract(Name = @"RoleTimer")]
    [Serializable]
    public class RoleTimer : IExtensible
    {
        /// <summary>
        /// Switching this member between int and long on either side still decodes, because both
        /// use varint. Values above int.MaxValue get truncated by an int reader.
        /// </summary>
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
        /// Field numbers 7 and 8 follow the period marks. A new timer must take 9 or higher, never
        /// a gap left by a removed field.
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
    /// Login reward state. reward_1 to reward_7 sit in consecutive fields 2 to 8, one per member.
    /// Adding slots means new numbers after 9, because 9 is already taken by updatetime.
    /// </summary>
    [ProtoContract(Name = @"LoginRewardData")]
    [Serializable]
    public class LoginRewardData : IExtensible
    {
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
        /// <summary>
        /// updatetime is an int while RoleTimer uses long. A value stored in one and sent in the
        /// other can overflow the int range on decode.
        /// </summary>
        private int _updatetime = default(int);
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
    /// The reward claim request carries a single int.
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
    /// Full character state. Field numbers 1 to 15 use a 1-byte tag, and 16 to 23 use a 2-byte tag;
    /// for example, field 16 varint is tag 0x80 0x01. Put frequently sent new fields in free low
    /// numbers only if any are left, and never reuse one.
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
        /// <summary>
        /// rolename is the only string in this message. Renames change it, and rename_count at 22
        /// records how many happened.
        /// </summary>
        private string _rolename = "";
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
        /// Fields 19 to 21 are nested messages that default to null. An omitted one stays null
        /// after a decode, so readers must null-check timer, login_reward and first_recharge.
        /// </summary>
        private RoleTimer _timer = null;
        [ProtoMember(19, IsRequired = false, Name = @"timer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public RoleTimer timer
        {
            get { return _timer; }
            set { _timer = value; }
        }
        private LoginRewardData _login_reward = null;
        [ProtoMember(20, IsRequired = false, Name = @"login_reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public LoginRewardData login_reward
        {
            get { return _login_reward; }
            set { _login_reward = value; }
        }
        /// <summary>
        /// When first_recharge is present but has an empty list, it is written as an empty
        /// submessage. The receiver then gets a non-null object with an empty recharge_list.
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
        /// <summary>
        /// This is the highest field number in use. Any addition goes at 24 or above.
        /// </summary>
        private int _avatar = default(int);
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
    /// Rename request. Like CreateRole_Request, it has name at field 1, so the two share their wire
    /// layout; only the message context tells them apart.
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
