/*
 * Defines protobuf-net message contracts: a version check, a login reply carrying a player and
 * daily quests, a stage result, game notices, and several messages with no fields. Each property's
 * ProtoMember tag is its identity on the wire, so tags must stay as they are for peers to decode
 * each other. Optional scalars and strings keep a backing field that is null until set. A
 * Specified property and the ShouldSerialize and Reset methods, which protobuf-net finds by name,
 * all read or clear that same field. Every class also implements IExtensible, so protobuf-net
 * keeps fields it does not recognise and writes them back out again.
 */
namespace pritanex.game
{
  /// <summary>
  /// Declares no fields of its own, so an instance with no retained unknown fields encodes to zero
  /// bytes.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"SCUseSkill")]
  public class SCUseSkill : ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until GetExtensionObject is called with createIfMissing true, so an instance that
    /// never meets unknown fields never allocates extension storage.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it can only be called through an IExtensible
    /// reference. The field is passed by ref so the helper can store a newly created extension back
    /// into it.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Has the same empty shape as SCUseSkill: there are no declared members, only extension storage
  /// for unknown fields.
  /// </summary>
  [System.Serializable, ProtoBuf.ProtoContract(Name=@"SCCommonsMessage")]
  public class SCCommonsMessage : ProtoBuf.IExtensible
  {
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// One entry of SCGameNotice.gammeNotices. All three fields are optional, and each is written
  /// only when it has been set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameNotice")]
  public class GameNotice : global::ProtoBuf.IExtensible
  {
    public GameNotice() {}
    
    /// <summary>
    /// Null means the field is absent. The getter turns that into "", but an explicitly assigned ""
    /// counts as present and is still written.
    /// </summary>
    private string _content = default(string);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content
    {
      get { return _content ?? ""; }
      set { _content = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool contentSpecified
    {
      get { return _content != null; }
      // Changes state only when the requested flag differs from the current one. Setting true
      // while absent stores this.content, which is "" at that moment, so the field becomes present
      // and empty. Setting false while present stores null. Every other request is ignored.
      set { if (value == (_content == null)) _content = value ? this.content : (string) null; }
    }
    /// <summary>
    /// protobuf-net calls this by naming convention to decide whether to write tag 1, so presence
    /// is tied to the backing field and not to the value.
    /// </summary>
    private bool ShouldSerializecontent() { return contentSpecified; }
    /// <summary>
    /// Also found by naming convention; it clears the field to absent through the Specified setter.
    /// </summary>
    private void Resetcontent() { contentSpecified = false; }

    /// <summary>
    /// Nullable, so "never set" and "set to 0" stay distinct even though the getter returns 0 for
    /// both.
    /// </summary>
    private int? _showCount = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"showCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int showCount
    {
      get { return _showCount ?? default(int); }
      set { _showCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool showCountSpecified
    {
      get { return _showCount != null; }
      // Example: with _showCount null, setting showCountSpecified = true gives true == true, so
      // _showCount becomes 0 and 0 is then written. After showCount = 5, setting false gives false
      // == false, so the field becomes null and is no longer written.
      set { if (value == (_showCount == null)) _showCount = value ? this.showCount : (int?)null; }
    }
    private bool ShouldSerializeshowCount() { return showCountSpecified; }
    private void ResetshowCount() { showCountSpecified = false; }

    private int? _delayTime = null;
    /// <summary>
    /// The position of this field among the members has no effect on encoding; wire order comes
    /// from the tags.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"delayTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int delayTime
    {
      // Absent returns 0, so a reader who needs to tell "no delay" apart from "not sent" must
      // check delayTimeSpecified.
      get { return _delayTime ?? default(int); }
      set { _delayTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool delayTimeSpecified
    {
      get { return _delayTime != null; }
      set { if (value == (_delayTime == null)) _delayTime = value ? this.delayTime : (int?)null; }
    }
    private bool ShouldSerializedelayTime() { return delayTimeSpecified; }
    private void ResetdelayTime() { delayTimeSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries two repeated fields: plain strings under tag 1 and nested GameNotice messages under
  /// tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGameNotice")]
  public class SCGameNotice : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and getter-only, so the list can be changed but never replaced. Deserialization
    /// adds to this same instance, and callers fill it with Add or Clear. An empty list writes
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _notices = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"notices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> notices
    {
      get { return _notices; }
    }

    /// <summary>
    /// Each element is encoded as its own nested message under tag 2. A receiver reading an element
    /// applies the same absent-field defaults that GameNotice defines.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameNotice> _gammeNotices = new global::System.Collections.Generic.List<GameNotice>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"gammeNotices", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameNotice> gammeNotices
    {
      get { return _gammeNotices; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both members are marked required and have no Specified or ShouldSerialize pair, so their
  /// values are written even when they equal the default.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSCheckVersion")]
  public class CSCheckVersion : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Has no initializer and the getter returns it as is, so unlike the other strings in this
    /// namespace it can be read back as null.
    /// </summary>
    private string _version;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Holds the enum's zero value until assigned, and that value is sent if the caller never sets
    /// it.
    /// </summary>
    private PlatformType _platformType;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement encodes the enum's underlying integer as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"platformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlatformType platformType
    {
      get { return _platformType; }
      set { _platformType = value; }
    }
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both fields are optional. A reader gets NORMAL and "" when the sender wrote nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCCheckVersion")]
  public class SCCheckVersion : global::ProtoBuf.IExtensible
  {
    private VersionStatus? _versionStatus = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"versionStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public VersionStatus versionStatus
    {
      // An absent status reads as VersionStatus.NORMAL rather than the enum's zero value, so "not
      // sent" and "sent as NORMAL" look the same unless versionStatusSpecified is checked.
      get { return _versionStatus ?? VersionStatus.NORMAL; }
      set { _versionStatus = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionStatusSpecified
    {
      get { return _versionStatus != null; }
      // Setting true while absent stores NORMAL explicitly, because this.versionStatus falls back
      // to it. From then on NORMAL is written to the wire.
      set { if (value == (_versionStatus == null)) _versionStatus = value ? this.versionStatus : (VersionStatus?)null; }
    }
    private bool ShouldSerializeversionStatus() { return versionStatusSpecified; }
    private void ResetversionStatus() { versionStatusSpecified = false; }

    /// <summary>
    /// Null means absent, and the getter returns "" for it. The Specified property below is the way
    /// to tell an empty URL apart from a URL that was never sent.
    /// </summary>
    private string _clientUrl = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"clientUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clientUrl
    {
      get { return _clientUrl ?? ""; }
      set { _clientUrl = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool clientUrlSpecified
    {
      get { return _clientUrl != null; }
      set { if (value == (_clientUrl == null)) _clientUrl = value ? this.clientUrl : (string) null; }
    }
    private bool ShouldSerializeclientUrl() { return clientUrlSpecified; }
    private void ResetclientUrl() { clientUrlSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The tags declared here are 2, 4 and 5. These numbers must match the peer's schema exactly, and
  /// renumbering a member breaks decoding on either side.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSLogin")]
  public class CSLogin : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required, so the value is written even when it is the enum's zero value.
    /// </summary>
    private PlatformType _platformType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"platformType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PlatformType platformType
    {
      get { return _platformType; }
      set { _platformType = value; }
    }

    /// <summary>
    /// Optional, and the getter maps an absent value to "". Presence is reported by
    /// deviceTypeSpecified.
    /// </summary>
    private string _deviceType = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceType
    {
      get { return _deviceType ?? ""; }
      set { _deviceType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool deviceTypeSpecified
    {
      get { return _deviceType != null; }
      // Same toggle as the other Specified setters: setting true while absent stores "", and
      // setting false clears to null.
      set { if (value == (_deviceType == null)) _deviceType = value ? this.deviceType : (string) null; }
    }
    private bool ShouldSerializedeviceType() { return deviceTypeSpecified; }
    private void ResetdeviceType() { deviceTypeSpecified = false; }

    /// <summary>
    /// Optional under tag 5, and the getter returns "" when it is absent.
    /// </summary>
    private string _platformUid = null;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"platformUid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platformUid
    {
      get { return _platformUid ?? ""; }
      set { _platformUid = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool platformUidSpecified
    {
      get { return _platformUid != null; }
      set { if (value == (_platformUid == null)) _platformUid = value ? this.platformUid : (string) null; }
    }
    private bool ShouldSerializeplatformUid() { return platformUidSpecified; }
    private void ResetplatformUid() { platformUidSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// The declared tags are 1, 2, 3, 6, 7, 8 and 9. Scalar fields use the nullable-presence pattern,
  /// the player is a nested message, and daily quests form a repeated list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCLogin")]
  public class SCLogin : global::ProtoBuf.IExtensible
  {
    public SCLogin() {}

    /// <summary>
    /// A nested message reference with no Specified pair. When it is null nothing is written under
    /// tag 1, and the getter returns null, so callers must check before using it.
    /// </summary>
    private Player _player = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Player player
    {
      get { return _player; }
      set { _player = value; }
    }

    /// <summary>
    /// Nullable bool gives three states: unset, false and true. The getter collapses unset to
    /// false.
    /// </summary>
    private bool? _isNewPlayer = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"isNewPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isNewPlayer
    {
      get { return _isNewPlayer ?? default(bool); }
      set { _isNewPlayer = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool isNewPlayerSpecified
    {
      get { return _isNewPlayer != null; }
      // Example: with _isNewPlayer null, setting isNewPlayerSpecified = true stores false
      // explicitly, so false is then written. After isNewPlayer = true, setting the flag to false
      // clears the value to null.
      set { if (value == (_isNewPlayer == null)) _isNewPlayer = value ? this.isNewPlayer : (bool?)null; }
    }
    private bool ShouldSerializeisNewPlayer() { return isNewPlayerSpecified; }
    private void ResetisNewPlayer() { isNewPlayerSpecified = false; }

    /// <summary>
    /// Returns 0 when absent, so a zero reading is ambiguous without checking serverTimeSpecified.
    /// </summary>
    private int? _serverTime = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serverTime
    {
      get { return _serverTime ?? default(int); }
      set { _serverTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool serverTimeSpecified
    {
      get { return _serverTime != null; }
      set { if (value == (_serverTime == null)) _serverTime = value ? this.serverTime : (int?)null; }
    }
    private bool ShouldSerializeserverTime() { return serverTimeSpecified; }
    private void ResetserverTime() { serverTimeSpecified = false; }

    /// <summary>
    /// Optional flag under tag 6, read as false when absent.
    /// </summary>
    private bool? _isShow = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"isShow", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isShow
    {
      get { return _isShow ?? default(bool); }
      set { _isShow = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool isShowSpecified
    {
      get { return _isShow != null; }
      set { if (value == (_isShow == null)) _isShow = value ? this.isShow : (bool?)null; }
    }
    private bool ShouldSerializeisShow() { return isShowSpecified; }
    private void ResetisShow() { isShowSpecified = false; }

    /// <summary>
    /// Optional string under tag 7, read as "" when absent.
    /// </summary>
    private string _isShowVersion = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"isShowVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string isShowVersion
    {
      get { return _isShowVersion ?? ""; }
      set { _isShowVersion = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool isShowVersionSpecified
    {
      get { return _isShowVersion != null; }
      set { if (value == (_isShowVersion == null)) _isShowVersion = value ? this.isShowVersion : (string) null; }
    }
    private bool ShouldSerializeisShowVersion() { return isShowVersionSpecified; }
    private void ResetisShowVersion() { isShowVersionSpecified = false; }

    /// <summary>
    /// Readonly, so deserialization appends DailyQuest entries to this instance. Reusing one
    /// SCLogin object for several reads adds to the entries already in the list unless it is
    /// cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DailyQuest> _dailyQuest = new global::System.Collections.Generic.List<DailyQuest>();
    [global::ProtoBuf.ProtoMemberAttribute(8, Name=@"dailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DailyQuest> dailyQuest
    {
      get { return _dailyQuest; }
    }

    /// <summary>
    /// Optional under tag 9, and the getter returns 0 when absent.
    /// </summary>
    private int? _lastFlushDailyTime = null;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"lastFlushDailyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastFlushDailyTime
    {
      get { return _lastFlushDailyTime ?? default(int); }
      set { _lastFlushDailyTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastFlushDailyTimeSpecified
    {
      get { return _lastFlushDailyTime != null; }
      // Setting true while absent stores 0 explicitly, and setting false clears it. Requests that
      // match the current state leave the field unchanged.
      set { if (value == (_lastFlushDailyTime == null)) _lastFlushDailyTime = value ? this.lastFlushDailyTime : (int?)null; }
    }
    private bool ShouldSerializelastFlushDailyTime() { return lastFlushDailyTimeSpecified; }
    private void ResetlastFlushDailyTime() { lastFlushDailyTimeSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// One element of SCLogin.dailyQuest. All three fields are optional and read as 0 or false when
  /// absent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DailyQuest")]
  public class DailyQuest : global::ProtoBuf.IExtensible
  {
    public DailyQuest() {}

    /// <summary>
    /// Returns 0 when absent. A receiver that treats 0 as a real id should check questIdSpecified
    /// first.
    /// </summary>
    private int? _questId = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId ?? default(int); }
      set { _questId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool questIdSpecified
    {
      get { return _questId != null; }
      set { if (value == (_questId == null)) _questId = value ? this.questId : (int?)null; }
    }
    private bool ShouldSerializequestId() { return questIdSpecified; }
    private void ResetquestId() { questIdSpecified = false; }

    /// <summary>
    /// Optional under tag 2, and the getter returns 0 when it is absent.
    /// </summary>
    private int? _progress = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int progress
    {
      get { return _progress ?? default(int); }
      set { _progress = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool progressSpecified
    {
      get { return _progress != null; }
      set { if (value == (_progress == null)) _progress = value ? this.progress : (int?)null; }
    }
    private bool ShouldSerializeprogress() { return progressSpecified; }
    private void Resetprogress() { progressSpecified = false; }

    /// <summary>
    /// Nullable bool, so an unsent completion flag can be told apart from an explicit false through
    /// isOverSpecified.
    /// </summary>
    private bool? _isOver = null;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isOver", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isOver
    {
      get { return _isOver ?? default(bool); }
      set { _isOver = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool isOverSpecified
    {
      get { return _isOver != null; }
      // Setting true while absent records false explicitly, so false is then written under tag 3.
      set { if (value == (_isOver == null)) _isOver = value ? this.isOver : (bool?)null; }
    }
    private bool ShouldSerializeisOver() { return isOverSpecified; }
    private void ResetisOver() { isOverSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Only stage is required. Every other field is optional and written only once it has been set or
  /// its Specified flag turned on.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSPassStage")]
  public class CSPassStage : global::ProtoBuf.IExtensible
  {
    public CSPassStage() {}
    /// <summary>
    /// Plain int, so 0 is written under tag 1 if stage is never assigned.
    /// </summary>
    private int _stage;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }

    /// <summary>
    /// Nullable double. The getter returns 0.0 when absent, and goldSpecified tells "sent as 0"
    /// apart from "not sent".
    /// </summary>
    private double? _gold = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double gold
    {
      get { return _gold ?? default(double); }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return _gold != null; }
      set { if (value == (_gold == null)) _gold = value ? this.gold : (double?)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }

    /// <summary>
    /// Optional under tag 3, and the getter returns 0 when absent.
    /// </summary>
    private int? _diamond = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() { return diamondSpecified; }
    private void Resetdiamond() { diamondSpecified = false; }

    /// <summary>
    /// Uses the same nullable-double pattern as gold, under tag 4.
    /// </summary>
    private double? _artifact = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"artifact", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double artifact
    {
      get { return _artifact ?? default(double); }
      set { _artifact = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool artifactSpecified
    {
      get { return _artifact != null; }
      set { if (value == (_artifact == null)) _artifact = value ? this.artifact : (double?)null; }
    }
    private bool ShouldSerializeartifact() { return artifactSpecified; }
    private void Resetartifact() { artifactSpecified = false; }

    /// <summary>
    /// Returns 0 when absent. A receiver cannot tell an id of 0 from a missing field without
    /// checking killedHeroIdSpecified.
    /// </summary>
    private int? _killedHeroId = null;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"killedHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int killedHeroId
    {
      get { return _killedHeroId ?? default(int); }
      set { _killedHeroId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool killedHeroIdSpecified
    {
      get { return _killedHeroId != null; }
      set { if (value == (_killedHeroId == null)) _killedHeroId = value ? this.killedHeroId : (int?)null; }
    }
    private bool ShouldSerializekilledHeroId() { return killedHeroIdSpecified; }
    private void ResetkilledHeroId() { killedHeroIdSpecified = false; }

    /// <summary>
    /// Optional under tag 6, and the getter returns 0 when absent.
    /// </summary>
    private int? _subStage = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"subStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int subStage
    {
      get { return _subStage ?? default(int); }
      set { _subStage = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool subStageSpecified
    {
      get { return _subStage != null; }
      set { if (value == (_subStage == null)) _subStage = value ? this.subStage : (int?)null; }
    }
    private bool ShouldSerializesubStage() { return subStageSpecified; }
    private void ResetsubStage() { subStageSpecified = false; }

    /// <summary>
    /// Optional under tag 7, and the getter returns 0 when absent.
    /// </summary>
    private int? _respawnTime = null;
    private global::ProtoBuf.IExtension extensionObject;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"respawnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int respawnTime
    {
      get { return _respawnTime ?? default(int); }
      set { _respawnTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool respawnTimeSpecified
    {
      get { return _respawnTime != null; }
      // Setting true while absent stores 0 so that it is written, and setting false clears it. Any
      // other request is ignored.
      set { if (value == (_respawnTime == null)) _respawnTime = value ? this.respawnTime : (int?)null; }
    }
    private bool ShouldSerializerespawnTime() { return respawnTimeSpecified; }
    private void ResetrespawnTime() { respawnTimeSpecified = false; }
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no fields, so an instance encodes to zero bytes apart from any unknown fields it has
  /// retained.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCPassStage")]
  public class SCPassStage : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
