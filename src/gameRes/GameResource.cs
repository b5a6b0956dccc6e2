/*
 * Gathers all the resource tables into one protobuf-net message. It holds a version string at tag
 * 1 and twenty-one repeated lists at tags 2 through 22, each holding rows of its own row type.
 * Serialization writes the version only when one has been stored, then writes each list's rows in
 * list order. Deserialization fills the same list instances through their getters, so callers read
 * and edit list contents but never replace a list. Fields whose tags the contract does not know
 * are kept in the extension object, so a read-then-write round trip carries them along.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace gameRes {

		/// <summary>
		/// Root message named GameResource on the wire. The contract name and the tag numbers below
		/// fix the binary layout, not the C# member names, so changing a tag makes data written
		/// with the old tag unreadable as that member.
		/// </summary>
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GameResource")]
  public class GameResource : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null means no version was stored. The property getter then supplies "1.0.0", and the member
    /// is left out of the output.
    /// </summary>
    private string _version;
    /// <summary>
    /// Each list field is readonly and created here. Every list property below is therefore
    /// non-null from construction and remains the same instance for the object's life, so adding,
    /// removing or clearing rows is the only way to change a table.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroInfo> _heroInfos = new global::System.Collections.Generic.List<HeroInfo>();
    private readonly global::System.Collections.Generic.List<ActiveSkillsInfo> _activeSkillsInfo = new global::System.Collections.Generic.List<ActiveSkillsInfo>();
    private readonly global::System.Collections.Generic.List<PassiveSkillInfo> _passiveSkillInfo = new global::System.Collections.Generic.List<PassiveSkillInfo>();
    private readonly global::System.Collections.Generic.List<ArtifactsInfo> _artifactsInfo = new global::System.Collections.Generic.List<ArtifactsInfo>();
    private readonly global::System.Collections.Generic.List<PowerUpInfo> _powerUpInfo = new global::System.Collections.Generic.List<PowerUpInfo>();
    private readonly global::System.Collections.Generic.List<TrophiesInfo> _trophiesInfo = new global::System.Collections.Generic.List<TrophiesInfo>();
    private readonly global::System.Collections.Generic.List<RankInfo> _rankInfo = new global::System.Collections.Generic.List<RankInfo>();
    private readonly global::System.Collections.Generic.List<AngerInfo> _angerInfo = new global::System.Collections.Generic.List<AngerInfo>();
    private readonly global::System.Collections.Generic.List<WeekBattleInfo> _weekBattleInfo = new global::System.Collections.Generic.List<WeekBattleInfo>();
    private readonly global::System.Collections.Generic.List<TapBattleQteInfo> _tapBattleQteInfo = new global::System.Collections.Generic.List<TapBattleQteInfo>();
    private readonly global::System.Collections.Generic.List<TapBattleRewardInfo> _tapBattleRewardInfo = new global::System.Collections.Generic.List<TapBattleRewardInfo>();
    private readonly global::System.Collections.Generic.List<ActiveTaskInfo> _activeTaskInfo = new global::System.Collections.Generic.List<ActiveTaskInfo>();
    private readonly global::System.Collections.Generic.List<PayInfo> _payInfo = new global::System.Collections.Generic.List<PayInfo>();
    private readonly global::System.Collections.Generic.List<GiftInfo> _giftInfo = new global::System.Collections.Generic.List<GiftInfo>();
    private readonly global::System.Collections.Generic.List<FilterPlayerNameInfo> _filterPlayerNameInfo = new global::System.Collections.Generic.List<FilterPlayerNameInfo>();
    private readonly global::System.Collections.Generic.List<NewPlayerInfo> _newPlayerInfo = new global::System.Collections.Generic.List<NewPlayerInfo>();
    private readonly global::System.Collections.Generic.List<TotalPaymentReward> _totalPaymentRewards = new global::System.Collections.Generic.List<TotalPaymentReward>();
    private readonly global::System.Collections.Generic.List<SkillGift> _skillGifts = new global::System.Collections.Generic.List<SkillGift>();
    private readonly global::System.Collections.Generic.List<LoginReward> _loginReward = new global::System.Collections.Generic.List<LoginReward>();
    private readonly global::System.Collections.Generic.List<ResLuckBox> _resLuckBox = new global::System.Collections.Generic.List<ResLuckBox>();
    private readonly global::System.Collections.Generic.List<ResDailyQuest> _resDailyQuest = new global::System.Collections.Generic.List<ResDailyQuest>();
    /// <summary>
    /// Holds fields read from the wire whose tags this contract does not declare. It stays null
    /// until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Optional tag 1. With nothing stored the getter returns "1.0.0", so a reader cannot tell an
    /// absent version from one set to "1.0.0" without checking versionSpecified.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version ?? "1.0.0"; }
      set { _version = value; }
    }
    /// <summary>
    /// Mirrors whether _version is non-null. XmlIgnore keeps the flag from being written as its own
    /// XML element, and Browsable(false) hides it from property grids.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool versionSpecified
    {
      get { return _version != null; }
      // Trace: with _version null, setting true stores this.version, which is the fallback
      // "1.0.0". With _version "2.1", setting false stores null. Setting the flag to the state it
      // already has changes nothing.
      set { if (value == (_version== null)) _version = value ? this.version : (string)null; }
    }
    /// <summary>
    /// protobuf-net calls this by name before writing tag 1, so the version goes out only when
    /// _version is non-null.
    /// </summary>
    private bool ShouldSerializeversion() { return versionSpecified; }
    /// <summary>
    /// Resetting routes through versionSpecified = false, which nulls _version so the getter falls
    /// back to "1.0.0" and tag 1 is no longer written.
    /// </summary>
    private void Resetversion() { versionSpecified = false; }
    
    /// <summary>
    /// Repeated tag 2. With no setter, deserializing appends each incoming row to this existing
    /// list, so reading into an instance that already holds rows keeps the old rows ahead of the
    /// new ones. An empty list writes nothing for its tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"heroInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroInfo> heroInfos
    {
      get { return _heroInfos; }
    }
      
    [global::ProtoBuf.ProtoMember(3, Name=@"activeSkillsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActiveSkillsInfo> activeSkillsInfo
    {
      get { return _activeSkillsInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(4, Name=@"passiveSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PassiveSkillInfo> passiveSkillInfo
    {
      get { return _passiveSkillInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(5, Name=@"artifactsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ArtifactsInfo> artifactsInfo
    {
      get { return _artifactsInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(6, Name=@"powerUpInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PowerUpInfo> powerUpInfo
    {
      get { return _powerUpInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(7, Name=@"trophiesInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TrophiesInfo> trophiesInfo
    {
      get { return _trophiesInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(8, Name=@"rankInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankInfo> rankInfo
    {
      get { return _rankInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(9, Name=@"angerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AngerInfo> angerInfo
    {
      get { return _angerInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(10, Name=@"weekBattleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WeekBattleInfo> weekBattleInfo
    {
      get { return _weekBattleInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(11, Name=@"tapBattleQteInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TapBattleQteInfo> tapBattleQteInfo
    {
      get { return _tapBattleQteInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(12, Name=@"tapBattleRewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TapBattleRewardInfo> tapBattleRewardInfo
    {
      get { return _tapBattleRewardInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(13, Name=@"activeTaskInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActiveTaskInfo> activeTaskInfo
    {
      get { return _activeTaskInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(14, Name=@"payInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PayInfo> payInfo
    {
      get { return _payInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(15, Name=@"giftInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GiftInfo> giftInfo
    {
      get { return _giftInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(16, Name=@"filterPlayerNameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FilterPlayerNameInfo> filterPlayerNameInfo
    {
      get { return _filterPlayerNameInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(17, Name=@"newPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NewPlayerInfo> newPlayerInfo
    {
      get { return _newPlayerInfo; }
    }
      
    [global::ProtoBuf.ProtoMember(18, Name=@"totalPaymentRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TotalPaymentReward> totalPaymentRewards
    {
      get { return _totalPaymentRewards; }
    }
      
    [global::ProtoBuf.ProtoMember(19, Name=@"skillGifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SkillGift> skillGifts
    {
      get { return _skillGifts; }
    }
      
    [global::ProtoBuf.ProtoMember(20, Name=@"loginReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LoginReward> loginReward
    {
      get { return _loginReward; }
    }
      
    /// <summary>
    /// Rows are ResLuckBox messages whose eight members are all required, so every row is written
    /// in full.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, Name=@"resLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResLuckBox> resLuckBox
    {
      get { return _resLuckBox; }
    }
      
    /// <summary>
    /// Rows are ResDailyQuest messages whose members are all optional, so each row carries only the
    /// members that were set. Tag 22 is the highest in use here; a new table needs a tag number not
    /// already taken by another member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, Name=@"resDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ResDailyQuest> resDailyQuest
    {
      get { return _resDailyQuest; }
    }
  
    /// <summary>
    /// Explicit IExtensible member that protobuf-net calls to store or fetch unknown fields.
    /// Extensible.GetExtensionObject creates the extension in extensionObject when createIfMissing
    /// is true and otherwise returns what is already there.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
