/*
 * Defines one envelope message for protobuf-net. Two required enum fields start every instance, an
 * optional session string follows, then many optional sub-message slots, each under its own fixed
 * field tag, and a few optional scalars at the end. A sender fills messageType, messageCode and
 * whichever payload properties apply. Serialization writes the required pair plus each payload
 * that is non-null, and a reader gets back an object with the unsent payloads left null. The
 * optional scalars keep nullable backing fields so absence can be told apart from zero through
 * their Specified flags, which the private ShouldSerialize methods pass to the serializer. Fields
 * with tags the class does not declare are kept in the extension object rather than dropped.
 */
namespace pritanex.game {
    /// <summary>
    /// The class is marked for .NET serialization and as a protobuf contract. The contract name
    /// only matters for schema output, because the binary form identifies every member by tag
    /// number alone. Implementing IExtensible lets protobuf-net hand this object unknown fields to
    /// store in extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageBody")]
    public class MessageBody : global::ProtoBuf.IExtensible
    {
    
    
    
        
        /// <summary>
        /// Backing field for the required type enum. Because it is a non-nullable enum, it starts
        /// at the enum's zero value, so a freshly built message already has a value to write even
        /// if nothing sets it.
        /// </summary>
        private MessageType _messageType;
        /// <summary>
        /// IsRequired makes protobuf-net write tag 1 on every serialize, even when the value is the
        /// default, so a reader always finds it. TwosComplement writes the enum's underlying number
        /// as a plain varint: a value of 5 becomes the byte 0x05 after the one-byte key 0x08, which
        /// is (1 &lt;&lt; 3) | 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"messageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MessageType messageType
        {
          get { return _messageType; }
          set { _messageType = value; }
        }
        private MessageCode _messageCode;
        /// <summary>
        /// Tag 2 follows the same always-written rule as tag 1, with key byte (2 &lt;&lt; 3) | 0 =
        /// 0x10. No member declares tag 3, so a field 3 arriving on the wire ends up in the
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"messageCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MessageCode messageCode
        {
          get { return _messageCode; }
          set { _messageCode = value; }
        }
        /// <summary>
        /// Null in this field is the only record that no session key is present, because the public
        /// getter substitutes an empty string.
        /// </summary>
        private string _sessionKey;
        /// <summary>
        /// Optional string at tag 4. It is written length-delimited as UTF-8 only when
        /// ShouldSerializesessionKey returns true, that is, when the backing field is non-null. An
        /// explicitly assigned empty string is non-null, so it is still written, with length 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sessionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sessionKey
        {
          // Callers reading this never get null. Code that needs to know whether a key was
          // received must check sessionKeySpecified instead of comparing the string.
          get { return _sessionKey ?? ""; }
          // Assigning null clears the field and makes sessionKeySpecified false. Assigning any
          // string, empty included, marks it present.
          set { _sessionKey = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool sessionKeySpecified
        {
          // Presence is derived from the backing field alone, so there is no separate flag to keep
          // in sync.
          get { return _sessionKey != null; }
          // The guard only acts when the requested state differs from the current one. With
          // _sessionKey null, setting true makes the test true == true, so the field becomes
          // this.sessionKey, the empty-string fallback. With a key stored, setting true compares
          // true == false and leaves the key alone. Setting false on a stored key compares false
          // == false and nulls it. Setting false when already null does nothing.
          set { if (value == (_sessionKey == null)) _sessionKey = value ? this.sessionKey : (string)null; }
        }
        /// <summary>
        /// protobuf-net finds this private method by its ShouldSerialize-plus-property-name pattern
        /// and skips tag 4 when it returns false. Renaming the property without renaming this
        /// method breaks that pairing.
        /// </summary>
        private bool ShouldSerializesessionKey() { return sessionKeySpecified; }
        /// <summary>
        /// Follows the component-model Reset naming pattern so a designer can clear the value. It
        /// goes through the Specified setter, so the backing field ends up null.
        /// </summary>
        private void ResetsessionKey() { sessionKeySpecified = false; }
        /// <summary>
        /// Payload slots start here and run in CS/SC pairs on consecutive tags, beginning with 8
        /// and 9. A null slot is skipped on write, so a message carries only the payloads that were
        /// assigned. Nothing in this class limits how many are assigned at once or checks them
        /// against messageType.
        /// </summary>
        private CSCheckVersion _csCheckVersion;
        /// <summary>
        /// A message-typed member with DataFormat.Default is written length-delimited: the key (8
        /// &lt;&lt; 3) | 2 = 66, then the sub-message's byte length, then its bytes. Tags 5 to 7
        /// are not declared by any member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"csCheckVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSCheckVersion csCheckVersion
        {
          get { return _csCheckVersion; }
          set { _csCheckVersion = value; }
        }
        /// <summary>
        /// This slot is independent of csCheckVersion, so setting one does not clear or replace the
        /// other.
        /// </summary>
        private SCCheckVersion _scCheckVersion;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"scCheckVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCCheckVersion scCheckVersion
        {
          get { return _scCheckVersion; }
          set { _scCheckVersion = value; }
        }
        /// <summary>
        /// csLogin and scLogin use separate tags, 10 and 11. A message holding both is accepted by
        /// this class and carries both on the wire.
        /// </summary>
        private CSLogin _csLogin;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"csLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSLogin csLogin
        {
          get { return _csLogin; }
          set { _csLogin = value; }
        }
        private SCLogin _scLogin;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"scLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCLogin scLogin
        {
          get { return _scLogin; }
          set { _scLogin = value; }
        }
        /// <summary>
        /// Tags up to 15 still fit a one-byte key; for this slot the key is (12 &lt;&lt; 3) | 2 =
        /// 98.
        /// </summary>
        private CSPing _csPing;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"csPing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSPing csPing
        {
          get { return _csPing; }
          set { _csPing = value; }
        }
        private SCPing _scPing;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"scPing", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCPing scPing
        {
          get { return _scPing; }
          set { _scPing = value; }
        }
        private CSCreatePlayer _csCreatePlayer;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"csCreatePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSCreatePlayer csCreatePlayer
        {
          get { return _csCreatePlayer; }
          set { _csCreatePlayer = value; }
        }
        /// <summary>
        /// Tag 15 is the last one whose key fits in one byte: (15 &lt;&lt; 3) | 2 = 122.
        /// </summary>
        private SCCreatePlayer _scCreatePlayer;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"scCreatePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCCreatePlayer scCreatePlayer
        {
          get { return _scCreatePlayer; }
          set { _scCreatePlayer = value; }
        }
        /// <summary>
        /// From tag 16 on, keys need two varint bytes: (16 &lt;&lt; 3) | 2 = 130, which is above
        /// 127. Every payload from here on therefore costs one more byte on the wire than those
        /// above.
        /// </summary>
        private CSLevelUp _csLevelUp;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"csLevelUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSLevelUp csLevelUp
        {
          get { return _csLevelUp; }
          set { _csLevelUp = value; }
        }
        private SCLevelUp _scLevelUp;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"scLevelUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCLevelUp scLevelUp
        {
          get { return _scLevelUp; }
          set { _scLevelUp = value; }
        }
        /// <summary>
        /// protobuf-net writes fields in ascending tag order, so when both are set, tag 18's bytes
        /// follow tag 17's whatever order the properties were assigned in.
        /// </summary>
        private CSPassStage _csPassStage;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"csPassStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSPassStage csPassStage
        {
          get { return _csPassStage; }
          set { _csPassStage = value; }
        }
        private SCPassStage _scPassStage;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"scPassStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCPassStage scPassStage
        {
          get { return _scPassStage; }
          set { _scPassStage = value; }
        }
        /// <summary>
        /// A protobuf reader skips tags it does not know. Adding a slot at an unused number
        /// therefore leaves the rest decodable by readers built without it, while changing the type
        /// behind an existing tag does not.
        /// </summary>
        private CSUseSkill _csUseSkill;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"csUseSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSUseSkill csUseSkill
        {
          get { return _csUseSkill; }
          set { _csUseSkill = value; }
        }
        private SCUseSkill _scUseSkill;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"scUseSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCUseSkill scUseSkill
        {
          get { return _scUseSkill; }
          set { _scUseSkill = value; }
        }
        /// <summary>
        /// A payload set to an empty instance is still written, as a key followed by length 0. The
        /// reader then gets a non-null object, unlike a slot that was left null.
        /// </summary>
        private CSNewGame _csNewGame;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"csNewGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSNewGame csNewGame
        {
          get { return _csNewGame; }
          set { _csNewGame = value; }
        }
        private SCNewGame _scNewGame;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"scNewGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCNewGame scNewGame
        {
          get { return _scNewGame; }
          set { _scNewGame = value; }
        }
        /// <summary>
        /// The getter returns the stored reference directly. A null here after deserialization
        /// means tag 24 was absent from the input.
        /// </summary>
        private CSSellArtifact _csSellArtifact;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"csSellArtifact", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSSellArtifact csSellArtifact
        {
          get { return _csSellArtifact; }
          set { _csSellArtifact = value; }
        }
        private SCSellArtifact _scSellArtifact;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"scSellArtifact", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCSellArtifact scSellArtifact
        {
          get { return _scSellArtifact; }
          set { _scSellArtifact = value; }
        }
        /// <summary>
        /// If the same tag appears twice in one buffer, protobuf-net merges the second sub-message
        /// into the first rather than replacing it, following the protobuf rule for embedded
        /// messages.
        /// </summary>
        private CSPayment _csPayment;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"csPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSPayment csPayment
        {
          get { return _csPayment; }
          set { _csPayment = value; }
        }
        private SCPayment _scPayment;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"scPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCPayment scPayment
        {
          get { return _scPayment; }
          set { _scPayment = value; }
        }
        /// <summary>
        /// Assigning null removes this slot from the next serialization. Payload slots need no
        /// Specified flag, because null already marks absence.
        /// </summary>
        private CSRelive _csRelive;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"csRelive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSRelive csRelive
        {
          get { return _csRelive; }
          set { _csRelive = value; }
        }
        private SCRelive _scRelive;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"scRelive", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCRelive scRelive
        {
          get { return _scRelive; }
          set { _scRelive = value; }
        }
        private CSTrophyCollect _csTrophyCollect;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"csTrophyCollect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSTrophyCollect csTrophyCollect
        {
          get { return _csTrophyCollect; }
          set { _csTrophyCollect = value; }
        }
        private SCTrophyCollect _scTrophyCollect;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scTrophyCollect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCTrophyCollect scTrophyCollect
        {
          get { return _scTrophyCollect; }
          set { _scTrophyCollect = value; }
        }
        private CSTrophyProgress _csTrophyProgress;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"csTrophyProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSTrophyProgress csTrophyProgress
        {
          get { return _csTrophyProgress; }
          set { _csTrophyProgress = value; }
        }
        private SCTrophyProgress _scTrophyProgress;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"scTrophyProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCTrophyProgress scTrophyProgress
        {
          get { return _scTrophyProgress; }
          set { _scTrophyProgress = value; }
        }
        private CSShowRank _csShowRank;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"csShowRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSShowRank csShowRank
        {
          get { return _csShowRank; }
          set { _csShowRank = value; }
        }
        private SCShowRank _scShowRank;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"scShowRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCShowRank scShowRank
        {
          get { return _scShowRank; }
          set { _scShowRank = value; }
        }
        private CSGetRankReward _csGetRankReward;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"csGetRankReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSGetRankReward csGetRankReward
        {
          get { return _csGetRankReward; }
          set { _csGetRankReward = value; }
        }
        private SCGetRankReward _scGetRankReward;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"scGetRankReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCGetRankReward scGetRankReward
        {
          get { return _scGetRankReward; }
          set { _scGetRankReward = value; }
        }
        private CSBuyAngerTime _csBuyAngerTime;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"csBuyAngerTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSBuyAngerTime csBuyAngerTime
        {
          get { return _csBuyAngerTime; }
          set { _csBuyAngerTime = value; }
        }
        private SCBuyAngerTime _scBuyAngerTime;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"scBuyAngerTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCBuyAngerTime scBuyAngerTime
        {
          get { return _scBuyAngerTime; }
          set { _scBuyAngerTime = value; }
        }
        /// <summary>
        /// Tags 40 and 41 keep the lower-case cs and sc prefix; the next two pairs use upper case.
        /// </summary>
        private CSShowWeekBattle _csShowWeekBattle;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"csShowWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSShowWeekBattle csShowWeekBattle
        {
          get { return _csShowWeekBattle; }
          set { _csShowWeekBattle = value; }
        }
        private SCShowWeekBattle _scShowWeekBattle;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"scShowWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCShowWeekBattle scShowWeekBattle
        {
          get { return _scShowWeekBattle; }
          set { _scShowWeekBattle = value; }
        }
        /// <summary>
        /// This property carries the same name as its type, which C# allows. The Name string on the
        /// attribute matches that spelling, but the binary form uses only tag 42, so renaming the
        /// property would not change what goes on the wire.
        /// </summary>
        private CSJoinWeekBattle _CSJoinWeekBattle;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"CSJoinWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSJoinWeekBattle CSJoinWeekBattle
        {
          get { return _CSJoinWeekBattle; }
          set { _CSJoinWeekBattle = value; }
        }
        private SCJoinWeekBattle _SCJoinWeekBattle;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"SCJoinWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCJoinWeekBattle SCJoinWeekBattle
        {
          get { return _SCJoinWeekBattle; }
          set { _SCJoinWeekBattle = value; }
        }
        /// <summary>
        /// Tags 44 and 45 use the same upper-case naming as 42 and 43. Their presence rule is the
        /// same as every other payload slot: non-null means written.
        /// </summary>
        private CSOverWeekBattle _CSOverWeekBattle;
        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"CSOverWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSOverWeekBattle CSOverWeekBattle
        {
          get { return _CSOverWeekBattle; }
          set { _CSOverWeekBattle = value; }
        }
        private SCOverWeekBattle _SCOverWeekBattle;
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"SCOverWeekBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCOverWeekBattle SCOverWeekBattle
        {
          get { return _SCOverWeekBattle; }
          set { _SCOverWeekBattle = value; }
        }
        /// <summary>
        /// The name starts with a lower-case c followed by a capital S, and the attribute's Name
        /// string repeats it. As with the other slots, only tag 46 matters in the binary form.
        /// </summary>
        private CSTakeTapBattleReward _cSTakeTapBattleReward;
        [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"cSTakeTapBattleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSTakeTapBattleReward cSTakeTapBattleReward
        {
          get { return _cSTakeTapBattleReward; }
          set { _cSTakeTapBattleReward = value; }
        }
        private SCTakeTapBattleReward _scTakeTapBattleReward;
        [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"scTakeTapBattleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCTakeTapBattleReward scTakeTapBattleReward
        {
          get { return _scTakeTapBattleReward; }
          set { _scTakeTapBattleReward = value; }
        }
        /// <summary>
        /// Tags 48 through 59 continue the consecutive CS/SC pairing without gaps.
        /// </summary>
        private CSActiveTaskCollect _csActiveTaskCollect;
        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"csActiveTaskCollect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSActiveTaskCollect csActiveTaskCollect
        {
          get { return _csActiveTaskCollect; }
          set { _csActiveTaskCollect = value; }
        }
        private SCActiveTaskCollect _scActiveTaskCollect;
        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"scActiveTaskCollect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCActiveTaskCollect scActiveTaskCollect
        {
          get { return _scActiveTaskCollect; }
          set { _scActiveTaskCollect = value; }
        }
        private CSActiveTaskProgress _csActiveTaskProgress;
        [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"csActiveTaskProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSActiveTaskProgress csActiveTaskProgress
        {
          get { return _csActiveTaskProgress; }
          set { _csActiveTaskProgress = value; }
        }
        private SCActiveTaskProgress _scActiveTaskProgress;
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"scActiveTaskProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCActiveTaskProgress scActiveTaskProgress
        {
          get { return _scActiveTaskProgress; }
          set { _scActiveTaskProgress = value; }
        }
        private CSBindAccount _csBindAccount;
        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"csBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSBindAccount csBindAccount
        {
          get { return _csBindAccount; }
          set { _csBindAccount = value; }
        }
        private SCBindAccount _scBindAccount;
        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"scBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCBindAccount scBindAccount
        {
          get { return _scBindAccount; }
          set { _scBindAccount = value; }
        }
        private CSNewPlayerProgress _csNewPlayerProgress;
        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"csNewPlayerProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSNewPlayerProgress csNewPlayerProgress
        {
          get { return _csNewPlayerProgress; }
          set { _csNewPlayerProgress = value; }
        }
        private SCNewPlayerProgress _scNewPlayerProgress;
        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"scNewPlayerProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCNewPlayerProgress scNewPlayerProgress
        {
          get { return _scNewPlayerProgress; }
          set { _scNewPlayerProgress = value; }
        }
        private CSDeletePlayerID _csDeletePlayerID;
        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"csDeletePlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSDeletePlayerID csDeletePlayerID
        {
          get { return _csDeletePlayerID; }
          set { _csDeletePlayerID = value; }
        }
        private SCDeletePlayerID _scDeletePlayerID;
        [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"scDeletePlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCDeletePlayerID scDeletePlayerID
        {
          get { return _scDeletePlayerID; }
          set { _scDeletePlayerID = value; }
        }
        private CSChangePlayerName _csChangePlayerName;
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"csChangePlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSChangePlayerName csChangePlayerName
        {
          get { return _csChangePlayerName; }
          set { _csChangePlayerName = value; }
        }
        private SCChangePlayerName _scChangePlayerName;
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"scChangePlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCChangePlayerName scChangePlayerName
        {
          get { return _scChangePlayerName; }
          set { _scChangePlayerName = value; }
        }
        /// <summary>
        /// No member declares tag 60 or 61. If either is received, it is held in extensionObject
        /// and written back on re-serialization instead of being lost. Giving either number to a
        /// new member would make such data decode into that member.
        /// </summary>
        private CSUpdateHistory _csUpdateHistory;
        [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"csUpdateHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSUpdateHistory csUpdateHistory
        {
          get { return _csUpdateHistory; }
          set { _csUpdateHistory = value; }
        }
        private SCUpdateHistory _scUpdateHistory;
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"scUpdateHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCUpdateHistory scUpdateHistory
        {
          get { return _scUpdateHistory; }
          set { _scUpdateHistory = value; }
        }
        private CSShowTotalPayment _csShowTotalPayment;
        [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"csShowTotalPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSShowTotalPayment csShowTotalPayment
        {
          get { return _csShowTotalPayment; }
          set { _csShowTotalPayment = value; }
        }
        private SCShowTotalPayment _scShowTotalPayment;
        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"scShowTotalPayment", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCShowTotalPayment scShowTotalPayment
        {
          get { return _scShowTotalPayment; }
          set { _scShowTotalPayment = value; }
        }
        private CSReciveTotalPaymentReward _csReciveTotalPaymentReward;
        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"csReciveTotalPaymentReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSReciveTotalPaymentReward csReciveTotalPaymentReward
        {
          get { return _csReciveTotalPaymentReward; }
          set { _csReciveTotalPaymentReward = value; }
        }
        private SCReciveTotalPaymentReward _scReciveTotalPaymentReward;
        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"scReciveTotalPaymentReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCReciveTotalPaymentReward scReciveTotalPaymentReward
        {
          get { return _scReciveTotalPaymentReward; }
          set { _scReciveTotalPaymentReward = value; }
        }
        private CSBuyGift _csBuyGift;
        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"csBuyGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSBuyGift csBuyGift
        {
          get { return _csBuyGift; }
          set { _csBuyGift = value; }
        }
        private SCBuyGift _scBuyGift;
        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"scBuyGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCBuyGift scBuyGift
        {
          get { return _scBuyGift; }
          set { _scBuyGift = value; }
        }
        private CSShowShop _csShowShop;
        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"csShowShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSShowShop csShowShop
        {
          get { return _csShowShop; }
          set { _csShowShop = value; }
        }
        private SCShowShop _scShowShop;
        [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"scShowShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCShowShop scShowShop
        {
          get { return _scShowShop; }
          set { _scShowShop = value; }
        }
        private CSBuyWeapon _csBuyWeapon;
        [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"csBuyWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSBuyWeapon csBuyWeapon
        {
          get { return _csBuyWeapon; }
          set { _csBuyWeapon = value; }
        }
        private SCBuyWeapon _scBuyWeapon;
        [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"scBuyWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCBuyWeapon scBuyWeapon
        {
          get { return _scBuyWeapon; }
          set { _scBuyWeapon = value; }
        }
        private CSReciveVipReward _csReciveVipReward;
        [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"csReciveVipReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSReciveVipReward csReciveVipReward
        {
          get { return _csReciveVipReward; }
          set { _csReciveVipReward = value; }
        }
        private SCReciveVipReward _scReciveVipReward;
        [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"scReciveVipReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCReciveVipReward scReciveVipReward
        {
          get { return _scReciveVipReward; }
          set { _scReciveVipReward = value; }
        }
        private CSGenOrderId _csGenOrderId;
        [global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"csGenOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSGenOrderId csGenOrderId
        {
          get { return _csGenOrderId; }
          set { _csGenOrderId = value; }
        }
        private SCGenOrderId _scGenOrderId;
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"scGenOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCGenOrderId scGenOrderId
        {
          get { return _scGenOrderId; }
          set { _scGenOrderId = value; }
        }
        private CSLoginReward _csLoginReward;
        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"csLoginReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSLoginReward csLoginReward
        {
          get { return _csLoginReward; }
          set { _csLoginReward = value; }
        }
        private SCLoginReward _scLoginReward;
        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"scLoginReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCLoginReward scLoginReward
        {
          get { return _scLoginReward; }
          set { _scLoginReward = value; }
        }
        /// <summary>
        /// The three pairs from tag 80 to 85 share a name stem, but to the serializer they are
        /// unrelated fields, and each may be set or null on its own.
        /// </summary>
        private CSShowLuckBox _csShowLuckBox;
        [global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"csShowLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSShowLuckBox csShowLuckBox
        {
          get { return _csShowLuckBox; }
          set { _csShowLuckBox = value; }
        }
        private SCShowLuckBox _scShowLuckBox;
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"scShowLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCShowLuckBox scShowLuckBox
        {
          get { return _scShowLuckBox; }
          set { _scShowLuckBox = value; }
        }
        private CSOpenLuckBox _csOpenLuckBox;
        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"csOpenLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSOpenLuckBox csOpenLuckBox
        {
          get { return _csOpenLuckBox; }
          set { _csOpenLuckBox = value; }
        }
        private SCOpenLuckBox _scOpenLuckBox;
        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"scOpenLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCOpenLuckBox scOpenLuckBox
        {
          get { return _scOpenLuckBox; }
          set { _scOpenLuckBox = value; }
        }
        private CSFlushLuckBox _csFlushLuckBox;
        [global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"csFlushLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSFlushLuckBox csFlushLuckBox
        {
          get { return _csFlushLuckBox; }
          set { _csFlushLuckBox = value; }
        }
        private SCFlushLuckBox _scFlushLuckBox;
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"scFlushLuckBox", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCFlushLuckBox scFlushLuckBox
        {
          get { return _scFlushLuckBox; }
          set { _scFlushLuckBox = value; }
        }
        private CSFlushDailyQuest _csFlushDailyQuest;
        [global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"csFlushDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSFlushDailyQuest csFlushDailyQuest
        {
          get { return _csFlushDailyQuest; }
          set { _csFlushDailyQuest = value; }
        }
        private SCFlushDailyQuest _scFlushDailyQuest;
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"scFlushDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCFlushDailyQuest scFlushDailyQuest
        {
          get { return _scFlushDailyQuest; }
          set { _scFlushDailyQuest = value; }
        }
        private CSOverDailyQuest _csOverDailyQuest;
        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"csOverDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSOverDailyQuest csOverDailyQuest
        {
          get { return _csOverDailyQuest; }
          set { _csOverDailyQuest = value; }
        }
        private SCOverDailyQuest _scOverDailyQuest;
        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"scOverDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCOverDailyQuest scOverDailyQuest
        {
          get { return _scOverDailyQuest; }
          set { _scOverDailyQuest = value; }
        }
        /// <summary>
        /// Tags 90 and 91 end the paired block. No member declares 92 through 999, so fields with
        /// those tags land in the extension object.
        /// </summary>
        private CSRecordOrderId _csRecordOrderId;
        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"csRecordOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSRecordOrderId csRecordOrderId
        {
          get { return _csRecordOrderId; }
          set { _csRecordOrderId = value; }
        }
        private SCRecordOrderId _scRecordOrderId;
        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"scRecordOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCRecordOrderId scRecordOrderId
        {
          get { return _scRecordOrderId; }
          set { _scRecordOrderId = value; }
        }
        
        /// <summary>
        /// Tags from 1000 sit apart from the paired block and have no CS partner in this class. The
        /// key for tag 1000, length-delimited, is (1000 &lt;&lt; 3) | 2 = 8002, written as the two
        /// varint bytes 0xC2 0x3E.
        /// </summary>
        private SCCommonsMessage _scCommonsMessage;
        [global::ProtoBuf.ProtoMember(1000, IsRequired = false, Name=@"scCommonsMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCCommonsMessage scCommonsMessage
        {
          get { return _scCommonsMessage; }
          set { _scCommonsMessage = value; }
        }
        /// <summary>
        /// Same optional payload rule as the slots above: written only when non-null, and left null
        /// after reading when tag 1001 is absent.
        /// </summary>
        private SCGameNotice _scGameNotice;
        [global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"scGameNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SCGameNotice scGameNotice
        {
          get { return _scGameNotice; }
          set { _scGameNotice = value; }
        }
        /// <summary>
        /// Nullable backing field. Null means the status was not sent, which the public property
        /// hides by returning BattleStatus.DEFAULT.
        /// </summary>
        private BattleStatus? _weekBattleStatus;
        /// <summary>
        /// Written as a varint of the enum's underlying number only while the backing field holds a
        /// value, as ShouldSerializeweekBattleStatus checks. An explicitly assigned
        /// BattleStatus.DEFAULT still counts as present and is written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1002, IsRequired = false, Name=@"weekBattleStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BattleStatus weekBattleStatus
        {
          // Through this getter, a reader cannot tell an absent status from an explicit DEFAULT;
          // only weekBattleStatusSpecified separates them.
          get { return _weekBattleStatus ?? BattleStatus.DEFAULT; }
          // The setter takes a non-nullable value, so any assignment marks the field present.
          // Clearing it needs weekBattleStatusSpecified = false or ResetweekBattleStatus.
          set { _weekBattleStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool weekBattleStatusSpecified
        {
          get { return _weekBattleStatus != null; }
          // Same guarded toggle as sessionKeySpecified. If no status is stored, setting true
          // stores BattleStatus.DEFAULT, so it will then be written; setting false nulls any
          // stored status.
          set { if (value == (_weekBattleStatus == null)) _weekBattleStatus = value ? this.weekBattleStatus : (BattleStatus?)null; }
        }
        /// <summary>
        /// Private, but protobuf-net finds it by name to decide whether tag 1002 is written.
        /// </summary>
        private bool ShouldSerializeweekBattleStatus() { return weekBattleStatusSpecified; }
        private void ResetweekBattleStatus() { weekBattleStatusSpecified = false; }
        
        /// <summary>
        /// An absent count is null while the getter yields 0, so a received 0 and no value look
        /// alike except through remainWeekBattleTimeSpecified.
        /// </summary>
        private int? _remainWeekBattleTime;
        /// <summary>
        /// TwosComplement writes the int as a standard varint. The value 300 takes two bytes, 0xAC
        /// 0x02, while any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1003, IsRequired = false, Name=@"remainWeekBattleTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int remainWeekBattleTime
        {
          get { return _remainWeekBattleTime ?? default(int); }
          set { _remainWeekBattleTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool remainWeekBattleTimeSpecified
        {
          get { return _remainWeekBattleTime != null; }
          // With nothing stored, setting true stores 0 through the getter's fallback, so a zero
          // will then be written at tag 1003.
          set { if (value == (_remainWeekBattleTime == null)) _remainWeekBattleTime = value ? this.remainWeekBattleTime : (int?)null; }
        }
        private bool ShouldSerializeremainWeekBattleTime() { return remainWeekBattleTimeSpecified; }
        private void ResetremainWeekBattleTime() { remainWeekBattleTimeSpecified = false; }
        
        /// <summary>
        /// Same presence rules as weekBattleStatus, at tag 1004. The two statuses are stored and
        /// written independently of each other.
        /// </summary>
        private BattleStatus? _tapBattleStatus;
        [global::ProtoBuf.ProtoMember(1004, IsRequired = false, Name=@"tapBattleStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BattleStatus tapBattleStatus
        {
          get { return _tapBattleStatus ?? BattleStatus.DEFAULT; }
          set { _tapBattleStatus = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool tapBattleStatusSpecified
        {
          get { return _tapBattleStatus != null; }
          set { if (value == (_tapBattleStatus == null)) _tapBattleStatus = value ? this.tapBattleStatus : (BattleStatus?)null; }
        }
        private bool ShouldSerializetapBattleStatus() { return tapBattleStatusSpecified; }
        private void ResettapBattleStatus() { tapBattleStatusSpecified = false; }
        
        /// <summary>
        /// Same nullable-int pattern as tag 1003. A value assigned through the property is written
        /// even when it is 0.
        /// </summary>
        private int? _tapBattleRemainTime;
        [global::ProtoBuf.ProtoMember(1005, IsRequired = false, Name=@"tapBattleRemainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tapBattleRemainTime
        {
          get { return _tapBattleRemainTime ?? default(int); }
          set { _tapBattleRemainTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool tapBattleRemainTimeSpecified
        {
          get { return _tapBattleRemainTime != null; }
          // If nothing is stored, setting true stores 0; setting false on a stored value drops it,
          // so tag 1005 is skipped on the next write.
          set { if (value == (_tapBattleRemainTime == null)) _tapBattleRemainTime = value ? this.tapBattleRemainTime : (int?)null; }
        }
        private bool ShouldSerializetapBattleRemainTime() { return tapBattleRemainTimeSpecified; }
        private void ResettapBattleRemainTime() { tapBattleRemainTimeSpecified = false; }
        
        /// <summary>
        /// Same optional-int pattern at tag 1006. Reading vipDay on a message that never received
        /// it gives 0.
        /// </summary>
        private int? _vipDay;
        [global::ProtoBuf.ProtoMember(1006, IsRequired = false, Name=@"vipDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vipDay
        {
          get { return _vipDay ?? default(int); }
          set { _vipDay = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore][global::System.ComponentModel.Browsable(false)]
        public bool vipDaySpecified
        {
          get { return _vipDay != null; }
          // Toggling this on when no value is stored records 0 as present; toggling it off
          // discards whatever count was held.
          set { if (value == (_vipDay == null)) _vipDay = value ? this.vipDay : (int?)null; }
        }
        private bool ShouldSerializevipDay() { return vipDaySpecified; }
        private void ResetvipDay() { vipDaySpecified = false; }
        /// <summary>
        /// The only member at tag 2000, and the highest tag here. Its key, (2000 &lt;&lt; 3) | 2 =
        /// 16002, still fits in two varint bytes because it is below 16384.
        /// </summary>
        private CSDailyQuest _csDailyQuest;
        [global::ProtoBuf.ProtoMember(2000, IsRequired = false, Name=@"csDailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public CSDailyQuest csDailyQuest
        {
          get { return _csDailyQuest; }
          set { _csDailyQuest = value; }
        }
        /// <summary>
        /// Holds raw fields for tags this class does not declare. It stays null until protobuf-net
        /// needs to store one, then stays with this message instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference. The shared helper creates the extension store on first use when
        /// createIfMissing is true, and otherwise returns whatever is stored, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
