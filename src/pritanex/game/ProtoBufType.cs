/*
 * Declares protobuf-net message classes for a player record and a ping exchange. ProtoBuf
 * serializes them by the tag number in each ProtoMember attribute, not by member name. Each
 * optional scalar in Player sits in a nullable backing field where null means absent; the public
 * getter substitutes a default, and paired Specified and ShouldSerialize members let protobuf-net
 * skip absent fields when writing. Repeated fields are get-only lists created with the object, so
 * readers fill them in place. Each class keeps an extension object through IExtensible, so fields
 * it does not declare are held rather than dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
namespace pritanex.game
{
	/// <summary>
	/// Player carries one player's whole state in a single message. The contract Name is the
	/// message name protobuf-net uses; renaming the C# class leaves the wire format unchanged, but
	/// changing or reusing a tag number breaks compatibility with data already written.
	/// </summary>
	[Serializable, ProtoContract(Name=@"Player")]
	public class Player : IExtensible
	{
		/// <summary>
		/// Parameterless constructor lets serializers create an instance before filling it. Every
		/// nullable backing field starts absent and every list starts empty, from the field
		/// initializers.
		/// </summary>
		public Player() {}
		
		/// <summary>
		/// Null means the value was never set or was cleared; every optional scalar below repeats
		/// this nullable-backing pattern with its own tag.
		/// </summary>
		private long? _playerId;
		[ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		public long playerId
		{
			// An unset id reads as 0, the same as an explicit 0, so code that must tell them apart
			// checks playerIdSpecified instead.
			get { return _playerId ?? default(long); }
			set { _playerId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool playerIdSpecified { get { return _playerId != null; } set { if (value == (_playerId == null)) _playerId = value ? playerId : (long?)null; } }
		/// <summary>
		/// protobuf-net finds this method by its name and calls it before writing tag 1, so an
		/// unset id is left out of the output instead of being written as 0.
		/// </summary>
		private bool ShouldSerializeplayerId() { return playerIdSpecified; }
		/// <summary>
		/// Follows the ComponentModel Reset naming convention and clears the value through the
		/// Specified setter rather than touching the field directly.
		/// </summary>
		private void ResetplayerId() { playerIdSpecified = false; }
		
		private string _playerName;
		[ProtoMember(2, IsRequired = false, Name=@"playerName", DataFormat = DataFormat.Default)]
		public string playerName
		{
			// An unset name reads as an empty string. Assigning null clears it and makes
			// playerNameSpecified false. Assigning "" keeps it present, so it is written as a
			// zero-length string.
			get { return _playerName ?? ""; }
			set { _playerName = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool playerNameSpecified { get { return _playerName != null; } set { if (value == (_playerName == null)) _playerName = value ? playerName : (string)null; } }
		private bool ShouldSerializeplayerName() { return playerNameSpecified; }
		private void ResetplayerName() { playerNameSpecified = false; }
		
		private double? _gold;
		[ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
		public double gold
		{
			// Reads as 0.0 when absent, so a real zero balance and a missing one look the same
			// unless goldSpecified is checked.
			get { return _gold ?? default(double); }
			set { _gold = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool goldSpecified { get { return _gold != null; } set { if (value == (_gold == null)) _gold = value ? gold : (double?)null; } }
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }
		
		private int? _level;
		[ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level ?? default(int); }
			set { _level = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool levelSpecified { get { return _level != null; } set { if (value == (_level == null)) _level = value ? level : (int?)null; } }
		private bool ShouldSerializelevel() { return levelSpecified; }
		private void Resetlevel() { levelSpecified = false; }
		
		private int? _currentStage;
		[ProtoMember(5, IsRequired = false, Name=@"currentStage", DataFormat = DataFormat.TwosComplement)]
		public int currentStage
		{
			get { return _currentStage ?? default(int); }
			set { _currentStage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool currentStageSpecified { get { return _currentStage != null; } set { if (value == (_currentStage == null)) _currentStage = value ? currentStage : (int?)null; } }
		private bool ShouldSerializecurrentStage() { return currentStageSpecified; }
		private void ResetcurrentStage() { currentStageSpecified = false; }
		
		/// <summary>
		/// Repeated field with a readonly list and no setter. Deserialization appends decoded items
		/// to this same instance, and callers change it in place. An empty list writes nothing for
		/// tag 6.
		/// </summary>
		private readonly List<PlayerSkill> _playerSkills = new List<PlayerSkill>();
		[ProtoMember(6, Name=@"playerSkills", DataFormat = DataFormat.Default)]
		public List<PlayerSkill> playerSkills
		{
			get { return _playerSkills; }
		}
		
		private int? _tpoint;
		[ProtoMember(7, IsRequired = false, Name=@"tpoint", DataFormat = DataFormat.TwosComplement)]
		public int tpoint
		{
			get { return _tpoint ?? default(int); }
			set { _tpoint = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool tpointSpecified { get { return _tpoint != null; } set { if (value == (_tpoint == null)) _tpoint = value ? tpoint : (int?)null; } }
		private bool ShouldSerializetpoint() { return tpointSpecified; }
		private void Resettpoint() { tpointSpecified = false; }
		
		/// <summary>
		/// Same get-only list pattern as playerSkills; the list is never replaced, only filled or
		/// cleared.
		/// </summary>
		private readonly List<HeroLevel> _heroLevels = new List<HeroLevel>();
		[ProtoMember(8, Name=@"heroLevels", DataFormat = DataFormat.Default)]
		public List<HeroLevel> heroLevels
		{
			get { return _heroLevels; }
		}
		
		/// <summary>
		/// Held as a double like gold, and reads as 0.0 when absent.
		/// </summary>
		private double? _artifactCount;
		[ProtoMember(9, IsRequired = false, Name=@"artifactCount", DataFormat = DataFormat.TwosComplement)]
		public double artifactCount
		{
			get { return _artifactCount ?? default(double); }
			set { _artifactCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool artifactCountSpecified { get { return _artifactCount != null; } set { if (value == (_artifactCount == null)) _artifactCount = value ? artifactCount : (double?)null; } }
		private bool ShouldSerializeartifactCount() { return artifactCountSpecified; }
		private void ResetartifactCount() { artifactCountSpecified = false; }
		
		private readonly List<ArtifactLevel> _artifactLevels = new List<ArtifactLevel>();
		/// <summary>
		/// Tags jump from 9 to 11, and no member here declares tag 10. Tag 10 data found on the
		/// wire is therefore not mapped to any property; it stays in the extension object.
		/// </summary>
		[ProtoMember(11, Name=@"artifactLevels", DataFormat = DataFormat.Default)]
		public List<ArtifactLevel> artifactLevels
		{
			get { return _artifactLevels; }
		}
		
		private int? _protectRemainTime;
		[ProtoMember(12, IsRequired = false, Name=@"protectRemainTime", DataFormat = DataFormat.TwosComplement)]
		public int protectRemainTime
		{
			get { return _protectRemainTime ?? default(int); }
			set { _protectRemainTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool protectRemainTimeSpecified { get { return _protectRemainTime != null; } set { if (value == (_protectRemainTime == null)) _protectRemainTime = value ? protectRemainTime : (int?)null; } }
		private bool ShouldSerializeprotectRemainTime() { return protectRemainTimeSpecified; }
		private void ResetprotectRemainTime() { protectRemainTimeSpecified = false; }
		
		private int? _diamond;
		[ProtoMember(13, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond ?? default(int); }
			set { _diamond = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool diamondSpecified { get { return _diamond != null; } set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; } }
		private bool ShouldSerializediamond() { return diamondSpecified; }
		private void Resetdiamond() { diamondSpecified = false; }
		
		private int? _maxStage;
		/// <summary>
		/// Nothing in this class ties maxStage to currentStage; each can be set or left absent
		/// independently of the other.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name=@"maxStage", DataFormat = DataFormat.TwosComplement)]
		public int maxStage
		{
			get { return _maxStage ?? default(int); }
			set { _maxStage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool maxStageSpecified { get { return _maxStage != null; } set { if (value == (_maxStage == null)) _maxStage = value ? maxStage : (int?)null; } }
		private bool ShouldSerializemaxStage() { return maxStageSpecified; }
		private void ResetmaxStage() { maxStageSpecified = false; }
		
		private int? _subStage;
		[ProtoMember(15, IsRequired = false, Name=@"subStage", DataFormat = DataFormat.TwosComplement)]
		public int subStage
		{
			get { return _subStage ?? default(int); }
			set { _subStage = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool subStageSpecified { get { return _subStage != null; } set { if (value == (_subStage == null)) _subStage = value ? subStage : (int?)null; } }
		private bool ShouldSerializesubStage() { return subStageSpecified; }
		private void ResetsubStage() { subStageSpecified = false; }
		
		private readonly List<TrophyInfoFromServer> _trophyInfos = new List<TrophyInfoFromServer>();
		[ProtoMember(16, Name=@"trophyInfos", DataFormat = DataFormat.Default)]
		public List<TrophyInfoFromServer> trophyInfos
		{
			get { return _trophyInfos; }
		}
		
		private int? _lastRewardTime;
		[ProtoMember(17, IsRequired = false, Name=@"lastRewardTime", DataFormat = DataFormat.TwosComplement)]
		public int lastRewardTime
		{
			get { return _lastRewardTime ?? default(int); }
			set { _lastRewardTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool lastRewardTimeSpecified { get { return _lastRewardTime != null; } set { if (value == (_lastRewardTime == null)) _lastRewardTime = value ? lastRewardTime : (int?)null; } }
		private bool ShouldSerializelastRewardTime() { return lastRewardTimeSpecified; }
		private void ResetlastRewardTime() { lastRewardTimeSpecified = false; }
		
		/// <summary>
		/// Nested message reference. Null means absent, and nothing is written for tag 18. It has
		/// no Specified pair because null already marks absence, and DefaultValue(null) declares
		/// that as the default.
		/// </summary>
		private ActiveTaskServerData _activeTaskServerData = null;
		[ProtoMember(18, IsRequired = false, Name=@"activeTaskServerData", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public ActiveTaskServerData activeTaskServerData
		{
			get { return _activeTaskServerData; }
			set { _activeTaskServerData = value; }
		}
		
		/// <summary>
		/// Repeated strings follow the same append-in-place list rule as the other repeated fields.
		/// </summary>
		private readonly List<string> _productIds = new List<string>();
		[ProtoMember(19, Name=@"productIds", DataFormat = DataFormat.Default)]
		public List<string> productIds
		{
			get { return _productIds; }
		}
		
		private string _account;
		[ProtoMember(20, IsRequired = false, Name=@"account", DataFormat = DataFormat.Default)]
		public string account
		{
			get { return _account ?? ""; }
			set { _account = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool accountSpecified { get { return _account != null; } set { if (value == (_account == null)) _account = value ? account : (string)null; } }
		private bool ShouldSerializeaccount() { return accountSpecified; }
		private void Resetaccount() { accountSpecified = false; }
		
		private PlatformType? _platformType;
		[ProtoMember(21, IsRequired = false, Name=@"platformType", DataFormat = DataFormat.TwosComplement)]
		public PlatformType platformType
		{
			// An unset platformType reads as PlatformType.IOS, so a record that never carried a
			// platform looks like IOS unless platformTypeSpecified is checked.
			get { return _platformType ?? PlatformType.IOS; }
			set { _platformType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool platformTypeSpecified { get { return _platformType != null; } set { if (value == (_platformType == null)) _platformType = value ? platformType : (PlatformType?)null; } }
		private bool ShouldSerializeplatformType() { return platformTypeSpecified; }
		private void ResetplatformType() { platformTypeSpecified = false; }
		
		/// <summary>
		/// Elements are written one by one as plain varints, since IsPacked is not set. Small
		/// non-negative values take one byte each, but a negative value takes ten.
		/// </summary>
		private readonly List<int> _newPlayerProgress = new List<int>();
		[ProtoMember(22, Name=@"newPlayerProgress", DataFormat = DataFormat.TwosComplement)]
		public List<int> newPlayerProgress
		{
			get { return _newPlayerProgress; }
		}
		
		private int? _newGameCount;
		[ProtoMember(23, IsRequired = false, Name=@"newGameCount", DataFormat = DataFormat.TwosComplement)]
		public int newGameCount
		{
			get { return _newGameCount ?? default(int); }
			set { _newGameCount = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool newGameCountSpecified { get { return _newGameCount != null; } set { if (value == (_newGameCount == null)) _newGameCount = value ? newGameCount : (int?)null; } }
		private bool ShouldSerializenewGameCount() { return newGameCountSpecified; }
		private void ResetnewGameCount() { newGameCountSpecified = false; }
		
		/// <summary>
		/// Optional nested message like activeTaskServerData: null is absent, and assigning null
		/// stops tag 24 from being written.
		/// </summary>
		private PlayerHistoryData _phd = null;
		[ProtoMember(24, IsRequired = false, Name=@"phd", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PlayerHistoryData phd
		{
			get { return _phd; }
			set { _phd = value; }
		}
		
		private int? _vipDay;
		[ProtoMember(25, IsRequired = false, Name=@"vipDay", DataFormat = DataFormat.TwosComplement)]
		public int vipDay
		{
			get { return _vipDay ?? default(int); }
			set { _vipDay = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool vipDaySpecified { get { return _vipDay != null; } set { if (value == (_vipDay == null)) _vipDay = value ? vipDay : (int?)null; } }
		private bool ShouldSerializevipDay() { return vipDaySpecified; }
		private void ResetvipDay() { vipDaySpecified = false; }
		
		private int? _lastReciveVipTime;
		[ProtoMember(26, IsRequired = false, Name=@"lastReciveVipTime", DataFormat = DataFormat.TwosComplement)]
		public int lastReciveVipTime
		{
			get { return _lastReciveVipTime ?? default(int); }
			set { _lastReciveVipTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool lastReciveVipTimeSpecified { get { return _lastReciveVipTime != null; } set { if (value == (_lastReciveVipTime == null)) _lastReciveVipTime = value ? lastReciveVipTime : (int?)null; } }
		private bool ShouldSerializelastReciveVipTime() { return lastReciveVipTimeSpecified; }
		private void ResetlastReciveVipTime() { lastReciveVipTimeSpecified = false; }
		
		/// <summary>
		/// Int list with the same varint encoding and append-in-place behaviour as
		/// newPlayerProgress.
		/// </summary>
		private readonly List<int> _totalPaymengRewardIds = new List<int>();
		[ProtoMember(27, Name=@"totalPaymengRewardIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> totalPaymengRewardIds
		{
			get { return _totalPaymengRewardIds; }
		}
		
		/// <summary>
		/// Absent reads as 0, so a missing loginDay and an explicit zero are indistinguishable
		/// without loginDaySpecified.
		/// </summary>
		private int? _loginDay;
		[ProtoMember(28, IsRequired = false, Name=@"loginDay", DataFormat = DataFormat.TwosComplement)]
		public int loginDay
		{
			get { return _loginDay ?? default(int); }
			set { _loginDay = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool loginDaySpecified { get { return _loginDay != null; } set { if (value == (_loginDay == null)) _loginDay = value ? loginDay : (int?)null; } }
		private bool ShouldSerializeloginDay() { return loginDaySpecified; }
		private void ResetloginDay() { loginDaySpecified = false; }
		
		private int? _lastLoginRewardTime;
		[ProtoMember(29, IsRequired = false, Name=@"lastLoginRewardTime", DataFormat = DataFormat.TwosComplement)]
		public int lastLoginRewardTime
		{
			get { return _lastLoginRewardTime ?? default(int); }
			set { _lastLoginRewardTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool lastLoginRewardTimeSpecified { get { return _lastLoginRewardTime != null; } set { if (value == (_lastLoginRewardTime == null)) _lastLoginRewardTime = value ? lastLoginRewardTime : (int?)null; } }
		private bool ShouldSerializelastLoginRewardTime() { return lastLoginRewardTimeSpecified; }
		private void ResetlastLoginRewardTime() { lastLoginRewardTimeSpecified = false; }
		
		/// <summary>
		/// Stored as a 32-bit signed int like the other time-like fields here, so any value above
		/// int.MaxValue cannot be held.
		/// </summary>
		private int? _createTime;
		[ProtoMember(30, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
		public int createTime
		{
			get { return _createTime ?? default(int); }
			set { _createTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[Browsable(false)]
		public bool createTimeSpecified { get { return _createTime != null; } set { if (value == (_createTime == null)) _createTime = value ? createTime : (int?)null; } }
		private bool ShouldSerializecreateTime() { return createTimeSpecified; }
		private void ResetcreateTime() { createTimeSpecified = false; }
		/// <summary>
		/// Holds wire fields that no ProtoMember in Player declares, such as tag 10. It stays null
		/// until something asks for it with createIfMissing.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so it is reachable only through an IExtensible
		/// reference. Extensible.GetExtensionObject creates the store on demand when
		/// createIfMissing is true; otherwise it can return null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// CSPing declares no fields, so an instance serializes to an empty message; any fields that
	/// arrive with one end up only in its extension object.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CSPing")]
	public class CSPing : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// SCPing answers a ping with a single required value and its own extension store.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SCPing")]
	public class SCPing : IExtensible
	{
		private int _serverTime;
		/// <summary>
		/// Required field with a plain int backing and no ShouldSerialize method, so it is written
		/// on every serialization, including when it is 0.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"serverTime", DataFormat = DataFormat.TwosComplement)]
		public int serverTime
		{
			get { return _serverTime; }
			set { _serverTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
