/*
 * Protobuf-net contracts for what is sent to and from the main server: a player entry of the
 * on-call list, a mini game play record, the on-call list request and response, the device info
 * request, and enums for course type, rarity, ball boosts and push actions. Optional scalars keep
 * a nullable backing field with a Specified flag and ShouldSerialize and Reset methods, so an
 * unsent value stays apart from zero. Fields with a DefaultValue are skipped when they hold it.
 * Contracts implementing IExtensible keep fields this code does not declare, so those fields
 * survive a decode and re-encode.
 */
using System;
using System.ComponentModel;
namespace net.velmevel.proto
{
  [global::ProtoBuf.ProtoContract(Name=@"MemOnCallServicePlayerInfo")]
  [Serializable]
  public partial class MemOnCallServicePlayerInfo : global::ProtoBuf.IExtensible
  {
    private string _playerId = "";
    /// <summary>
    /// Protobuf-net leaves out a value equal to the DefaultValue, so an empty playerId is not
    /// written and reads back as "" on the other side.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string playerId
    {
      get { return _playerId; }
      set { _playerId = value; }
    }
    private string _courseId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"courseId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string courseId
    {
      get { return _courseId; }
      set { _courseId = value; }
    }
    private bool _isLive = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isLive", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(false)]
    public bool isLive
    {
      get { return _isLive; }
      set { _isLive = value; }
    }
    /// <summary>
    /// The nullable field keeps "never set" apart from a real 0.
    /// </summary>
    private int? _waitSeconds;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"waitSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int waitSeconds
    {
      // Reads 0 when unset, so waitSecondsSpecified is how to tell an absent value from zero.
      get { return _waitSeconds ?? default(int); }
      set { _waitSeconds = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool waitSecondsSpecified
    {
      get { return _waitSeconds != null; }
      // Only a change of state acts: setting true on an unset value stores the getter's 0 and
      // marks it present, setting false clears it, and setting true on a value of 5 leaves the 5.
      set { if (value == (_waitSeconds == null)) _waitSeconds = value ? waitSeconds : (int?)null; }
    }
    /// <summary>
    /// These ShouldSerialize and Reset names follow the pattern protobuf-net looks for, so field 4
    /// is written only when it is set.
    /// </summary>
    private bool ShouldSerializewaitSeconds() { return waitSecondsSpecified; }
    private void ResetwaitSeconds() { waitSecondsSpecified = false; }
    /// <summary>
    /// Holds fields read from the wire that this contract does not declare; protobuf-net's
    /// Extensible creates it only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"MemMiniGamePlay")]
  [Serializable]
  public partial class MemMiniGamePlay : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An unset value reads as CT_NORMAL, the enum's 0, so courseTypeSpecified tells it apart from
    /// a CT_NORMAL that was sent.
    /// </summary>
    private CourseType? _courseType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"courseType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CourseType courseType
    {
      get { return _courseType ?? default(CourseType); }
      set { _courseType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool courseTypeSpecified
    {
      get { return _courseType != null; }
      set { if (value == (_courseType == null)) _courseType = value ? courseType : (CourseType?)null; }
    }
    private bool ShouldSerializecourseType() { return courseTypeSpecified; }
    private void ResetcourseType() { courseTypeSpecified = false; }
    private long? _date;
    /// <summary>
    /// TwosComplement writes a plain varint, so a negative date takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long date
    {
      get { return _date ?? default(long); }
      set { _date = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool dateSpecified
    {
      get { return _date != null; }
      set { if (value == (_date == null)) _date = value ? date : (long?)null; }
    }
    private bool ShouldSerializedate() { return dateSpecified; }
    private void Resetdate() { dateSpecified = false; }
    private int? _freePlayTimes;
    /// <summary>
    /// Same nullable pattern as waitSeconds; an unset count reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"freePlayTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int freePlayTimes
    {
      get { return _freePlayTimes ?? default(int); }
      set { _freePlayTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool freePlayTimesSpecified
    {
      get { return _freePlayTimes != null; }
      set { if (value == (_freePlayTimes == null)) _freePlayTimes = value ? freePlayTimes : (int?)null; }
    }
    private bool ShouldSerializefreePlayTimes() { return freePlayTimesSpecified; }
    private void ResetfreePlayTimes() { freePlayTimesSpecified = false; }
    private int? _extraPlayedTimes;
    /// <summary>
    /// Same pattern again; setting extraPlayedTimesSpecified to false drops the value, so it is not
    /// sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extraPlayedTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int extraPlayedTimes
    {
      get { return _extraPlayedTimes ?? default(int); }
      set { _extraPlayedTimes = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool extraPlayedTimesSpecified
    {
      get { return _extraPlayedTimes != null; }
      set { if (value == (_extraPlayedTimes == null)) _extraPlayedTimes = value ? extraPlayedTimes : (int?)null; }
    }
    private bool ShouldSerializeextraPlayedTimes() { return extraPlayedTimesSpecified; }
    private void ResetextraPlayedTimes() { extraPlayedTimesSpecified = false; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::ProtoBuf.ProtoContract(Name=@"CourseType")]
  public enum CourseType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"CT_NORMAL")]
    CT_NORMAL = 0,
  }

  [global::ProtoBuf.ProtoContract(Name=@"Rarity")]
  public enum Rarity
  {
    [global::ProtoBuf.ProtoEnum(Name=@"COMMON")]
    COMMON = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"LEGENDARY")]
    LEGENDARY = 1,
  }

  [global::ProtoBuf.ProtoContract(Name=@"BallBoostType")]
  public enum BallBoostType
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NONE")]
    NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"STATS")]
    STATS = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"STICKY")]
    STICKY = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"NONSTICK")]
    NONSTICK = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"LASER")]
    LASER = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"RICOCHET")]
    RICOCHET = 5,
  }
}
namespace net.velmevel.proto
{
  public partial class MsgOnCallListWaitingReq
  {
    private int _count = default(int);
    /// <summary>
    /// Not nullable and with a DefaultValue of 0, so a count of 0 is never written and reads back
    /// as 0; the receiver cannot tell it from an unsent count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
  }

  public partial class MsgOnCallListWaitingRsp
  {
    /// <summary>
    /// Readonly with no setter: protobuf-net decodes the repeated field by adding to this list, and
    /// an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MemOnCallServicePlayerInfo> _players = new global::System.Collections.Generic.List<MemOnCallServicePlayerInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MemOnCallServicePlayerInfo> players
    {
      get { return _players; }
    }
  }

  public partial class MsgDeviceInfoUpdateReq
  {
    private string _deviceId = "";
    /// <summary>
    /// An empty deviceId is left off the wire, like playerId.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceId
    {
      get { return _deviceId; }
      set { _deviceId = value; }
    }
  }

  /// <summary>
  /// PA_ACTION_NONE is 0, the value a default PushAction holds.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PushAction")]
  public enum PushAction
  {
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_NONE")]
    PA_ACTION_NONE = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_NEW_VOCABULARY")]
    PA_ACTION_NEW_VOCABULARY = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_NEW_LEVEL")]
    PA_ACTION_NEW_LEVEL = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_SHOP_SALE")]
    PA_ACTION_SHOP_SALE = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_SHOP_OPEN")]
    PA_ACTION_SHOP_OPEN = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_FRIEND_MSG")]
    PA_ACTION_FRIEND_MSG = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_FOLLOWER")]
    PA_ACTION_FOLLOWER = 6,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_COUNTDOWN_FINISHED")]
    PA_ACTION_COUNTDOWN_FINISHED = 7,
    [global::ProtoBuf.ProtoEnum(Name=@"PA_ACTION_LOGIN")]
    PA_ACTION_LOGIN = 8,
  }
}
