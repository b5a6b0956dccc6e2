/*
 * Defines protobuf-net message contracts for recording an order, daily quests, a weekly battle,
 * selling artifacts, starting a game and using skills, mostly grouped in pairs whose names differ
 * only by a CS or SC prefix. Each class only holds data: callers set properties, protobuf-net
 * writes them under the tag numbers in the ProtoMember attributes, and it reads them back into a
 * new instance. Optional scalars keep a nullable backing field so that "unset" differs from zero
 * or false, and their Specified, ShouldSerialize and Reset members all act on that one field.
 * Repeated members are read-only lists filled in place, and every class keeps unknown fields in an
 * extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, CS1701
namespace pritanex.game
{

	/// <summary>
	/// Message with two required strings. Tags 1 and 2 are part of the wire contract, so
	/// renumbering them breaks decoding of data written with the current numbers.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSRecordOrderId")]
  public class CSRecordOrderId : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required members have no nullable backing field or Specified flag, so protobuf-net does not
    /// run a presence check on them when writing.
    /// </summary>
    private string _orderId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string orderId
    {
      get { return _orderId; }
      set { _orderId = value; }
    }
    private string _productId;
    /// <summary>
    /// Strings use DataFormat.Default, which in protobuf is a length-prefixed UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string productId
    {
      get { return _productId; }
      set { _productId = value; }
    }
    /// <summary>
    /// Holds fields that arrive with tags this class does not declare. GetExtensionObject creates
    /// the storage only when createIfMissing is true, so a message without unknown fields allocates
    /// nothing. Unknown data survives a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares no fields, so an instance serializes to zero bytes unless the extension object holds
  /// unknown fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCRecordOrderId")]
  public class SCRecordOrderId : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Carries a list of DailyQuest items, each encoded with that type's own contract as a nested
	/// message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSDailyQuest")]
  public class CSDailyQuest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created with the instance, so it is never null and cannot be
    /// replaced. Callers add items to it, and protobuf-net appends decoded items to the same list.
    /// An empty list writes nothing to the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DailyQuest> _quests = new global::System.Collections.Generic.List<DailyQuest>();
    [global::ProtoBuf.ProtoMember(1, Name = @"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DailyQuest> quests
    {
      get { return _quests; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSOverDailyQuest")]
  public class CSOverDailyQuest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required int written as a plain varint under TwosComplement, so a negative id takes ten
    /// bytes on the wire.
    /// </summary>
    private int _questId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId; }
      set { _questId = value; }
    }
    /// <summary>
    /// A null backing field means "not sent". The getter turns null into 0.0, so reading baseTao
    /// cannot tell an unset value from an explicit 0.0. Use baseTaoSpecified for that.
    /// </summary>
    private double? _baseTao;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"baseTao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double baseTao
    {
      get { return _baseTao ?? default(double); }
      set { _baseTao = value; }
    }
    /// <summary>
    /// XmlIgnore keeps the flag out of XmlSerializer output, and Browsable(false) hides it from
    /// property grids. Only the value property is meant to appear there.
    /// </summary>
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseTaoSpecified
    {
      // True exactly when a value has been assigned or decoded, including an explicit 0.0.
      get { return _baseTao != null; }
      // Acts only when the requested state differs from the current one. Example: with _baseTao
      // null, setting true stores the getter's 0.0, so the field is then sent as 0.0. With
      // _baseTao = 5.0, setting true does nothing and setting false clears it to null. Setting
      // false on an unset field is a no-op.
      set { if (value == (_baseTao == null)) _baseTao = value ? baseTao : (double?)null; }
    }
    /// <summary>
    /// protobuf-net finds this private method by its name pattern and skips writing tag 2 when it
    /// returns false, so an unset field never reaches the wire.
    /// </summary>
    private bool ShouldSerializebaseTao() => baseTaoSpecified;
    /// <summary>
    /// Reset method found by name; clearing the flag returns the member to its unset state.
    /// </summary>
    private void ResetbaseTao() => baseTaoSpecified = false;

    /// <summary>
    /// Same optional pattern as baseTao, under tag 3.
    /// </summary>
    private double? _baseGold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"baseGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double baseGold
    {
      get { return _baseGold ?? default(double); }
      set { _baseGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseGoldSpecified
    {
      get { return _baseGold != null; }
      set { if (value == (_baseGold == null)) _baseGold = value ? baseGold : (double?)null; }
    }
    private bool ShouldSerializebaseGold() => baseGoldSpecified;
    private void ResetbaseGold() => baseGoldSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Carries a quest id, three optional amounts and a hero level list. Any optional amount left
	/// unset is omitted on the wire and reads as 0 on the other side.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCOverDailyQuest")]
  public class SCOverDailyQuest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required here as in CSOverDailyQuest, so every instance carries the id even when all other
    /// fields are unset.
    /// </summary>
    private int _questId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId; }
      set { _questId = value; }
    }
    /// <summary>
    /// Optional double. Unset reads as 0.0, so check taoSpecified before treating 0.0 as a value
    /// that was sent.
    /// </summary>
    private double? _tao;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double tao
    {
      get { return _tao ?? default(double); }
      set { _tao = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taoSpecified
    {
      get { return _tao != null; }
      // Setting true on an unset field stores 0.0; setting false clears the value.
      set { if (value == (_tao == null)) _tao = value ? tao : (double?)null; }
    }
    private bool ShouldSerializetao() => taoSpecified;
    private void Resettao() => taoSpecified = false;

    /// <summary>
    /// Optional double under tag 3, with the same presence rules as tao.
    /// </summary>
    private double? _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double gold
    {
      get { return _gold ?? default(double); }
      set { _gold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool goldSpecified
    {
      get { return _gold != null; }
      set { if (value == (_gold == null)) _gold = value ? gold : (double?)null; }
    }
    private bool ShouldSerializegold() => goldSpecified;
    private void Resetgold() => goldSpecified = false;

    /// <summary>
    /// In this message diamond is a double, while the other classes in this file declare diamond as
    /// int. Code that copies the value between them has to convert it.
    /// </summary>
    private double? _diamond;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double diamond
    {
      get { return _diamond ?? default(double); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (double?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    /// <summary>
    /// Readonly list that is never null. Decoding appends HeroLevel items, so reusing an instance
    /// for a second decode adds to the items already present.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroLevel> _heroLevels = new global::System.Collections.Generic.List<HeroLevel>();
    [global::ProtoBuf.ProtoMember(5, Name = @"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroLevel> heroLevels
    {
      get { return _heroLevels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Declares no fields, so it serializes to an empty payload apart from any unknown fields kept
	/// in the extension object.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSShowWeekBattle")]
  public class CSShowWeekBattle : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds a list of PlayerCard entries, each encoded by that type's contract.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCShowWeekBattle")]
  public class SCShowWeekBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Always-present list that is filled in place. A message with no cards writes nothing for tag
    /// 1 and decodes to an empty list, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerCard> _playerCards = new global::System.Collections.Generic.List<PlayerCard>();
    [global::ProtoBuf.ProtoMember(1, Name = @"playerCards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerCard> playerCards
    {
      get { return _playerCards; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSJoinWeekBattle")]
  public class CSJoinWeekBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional double. If it is left unset it is not sent, and the receiver reads it as 0.0.
    /// </summary>
    private double? _artifactCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"artifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double artifactCount
    {
      get { return _artifactCount ?? default(double); }
      set { _artifactCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artifactCountSpecified
    {
      get { return _artifactCount != null; }
      set { if (value == (_artifactCount == null)) _artifactCount = value ? artifactCount : (double?)null; }
    }
    private bool ShouldSerializeartifactCount() => artifactCountSpecified;
    private void ResetartifactCount() => artifactCountSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds an optional joined flag and an optional int diamond amount.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCJoinWeekBattle")]
  public class SCJoinWeekBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nullable bool gives three states. Null is "not sent", and joined reads false both then and
    /// after an explicit false, so only joinedSpecified tells them apart.
    /// </summary>
    private bool? _joined;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"joined", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool joined
    {
      get { return _joined ?? default(bool); }
      set { _joined = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool joinedSpecified
    {
      get { return _joined != null; }
      // Setting true on an unset flag stores false as an explicit value, which is then written to
      // the wire. Setting false removes it.
      set { if (value == (_joined == null)) _joined = value ? joined : (bool?)null; }
    }
    private bool ShouldSerializejoined() => joinedSpecified;
    private void Resetjoined() => joinedSpecified = false;

    /// <summary>
    /// Optional int written as a varint under tag 2. Unset reads as 0.
    /// </summary>
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Declares no fields, so only unknown fields kept in the extension object would be written.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSOverWeekBattle")]
  public class CSOverWeekBattle : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds an optional int diamond amount and a list of hero levels.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCOverWeekBattle")]
  public class SCOverWeekBattle : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional int. An explicit 0 is sent and diamondSpecified is true for it, while an unset
    /// value is omitted.
    /// </summary>
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    /// <summary>
    /// Same readonly, append-on-decode list as in SCOverDailyQuest, but under tag 2 instead of 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<HeroLevel> _heroLevels = new global::System.Collections.Generic.List<HeroLevel>();
    [global::ProtoBuf.ProtoMember(2, Name = @"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroLevel> heroLevels
    {
      get { return _heroLevels; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds two optional ints, id and consumeDiamond. Either may be absent, and both read as 0
	/// when unset.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSSellArtifact")]
  public class CSSellArtifact : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An unset id reads as 0, so a receiver cannot tell "no id" from id 0 without idSpecified.
    /// </summary>
    private int? _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool idSpecified
    {
      get { return _id != null; }
      set { if (value == (_id == null)) _id = value ? id : (int?)null; }
    }
    private bool ShouldSerializeid() => idSpecified;
    private void Resetid() => idSpecified = false;

    /// <summary>
    /// Optional int under tag 2, separate from id. Setting one does not mark the other as
    /// specified.
    /// </summary>
    private int? _consumeDiamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"consumeDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int consumeDiamond
    {
      get { return _consumeDiamond ?? default(int); }
      set { _consumeDiamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool consumeDiamondSpecified
    {
      get { return _consumeDiamond != null; }
      set { if (value == (_consumeDiamond == null)) _consumeDiamond = value ? consumeDiamond : (int?)null; }
    }
    private bool ShouldSerializeconsumeDiamond() => consumeDiamondSpecified;
    private void ResetconsumeDiamond() => consumeDiamondSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds an optional int diamond under tag 1 and an optional double artifactCount under tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCSellArtifact")]
  public class SCSellArtifact : global::ProtoBuf.IExtensible
  {
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    /// <summary>
    /// Declared as double here as in CSJoinWeekBattle and CSNewGame, so fractional counts pass
    /// through unchanged.
    /// </summary>
    private double? _artifactCount;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"artifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double artifactCount
    {
      get { return _artifactCount ?? default(double); }
      set { _artifactCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artifactCountSpecified
    {
      get { return _artifactCount != null; }
      // Setting true on an unset field stores 0.0, and setting false clears it to null. Otherwise
      // the setter changes nothing.
      set { if (value == (_artifactCount == null)) _artifactCount = value ? artifactCount : (double?)null; }
    }
    private bool ShouldSerializeartifactCount() => artifactCountSpecified;
    private void ResetartifactCount() => artifactCountSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds an optional double artifactCount and an optional isDiamond flag.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSNewGame")]
  public class CSNewGame : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Optional double under tag 1. Unset means it is absent on the wire and reads 0.0.
    /// </summary>
    private double? _artifactCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"artifactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double artifactCount
    {
      get { return _artifactCount ?? default(double); }
      set { _artifactCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool artifactCountSpecified
    {
      get { return _artifactCount != null; }
      set { if (value == (_artifactCount == null)) _artifactCount = value ? artifactCount : (double?)null; }
    }
    private bool ShouldSerializeartifactCount() => artifactCountSpecified;
    private void ResetartifactCount() => artifactCountSpecified = false;

    /// <summary>
    /// A nullable bool, so false can be sent on purpose. The getter returns false both for that and
    /// for an unset flag.
    /// </summary>
    private bool? _isDiamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"isDiamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isDiamond
    {
      get { return _isDiamond ?? default(bool); }
      set { _isDiamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool isDiamondSpecified
    {
      get { return _isDiamond != null; }
      set { if (value == (_isDiamond == null)) _isDiamond = value ? isDiamond : (bool?)null; }
    }
    private bool ShouldSerializeisDiamond() => isDiamondSpecified;
    private void ResetisDiamond() => isDiamondSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds an optional int state and an optional int diamond.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SCNewGame")]
  public class SCNewGame : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The code gives no meaning to particular state values. An unset state reads as 0, so use
    /// stateSpecified to tell it from a sent 0.
    /// </summary>
    private int? _state;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool stateSpecified
    {
      get { return _state != null; }
      set { if (value == (_state == null)) _state = value ? state : (int?)null; }
    }
    private bool ShouldSerializestate() => stateSpecified;
    private void Resetstate() => stateSpecified = false;

    /// <summary>
    /// Optional int under tag 2, written as a varint.
    /// </summary>
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Pairs an optional int id with an optional bool. CSUseSkill does not use this type: its list
	/// holds plain ints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillId")]
  public class SkillId : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Shares its name with the enclosing class but differs in case, which C# allows because member
    /// names may not equal the type name only when the case matches exactly.
    /// </summary>
    private int? _skillId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillId
    {
      get { return _skillId ?? default(int); }
      set { _skillId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool skillIdSpecified
    {
      get { return _skillId != null; }
      set { if (value == (_skillId == null)) _skillId = value ? skillId : (int?)null; }
    }
    private bool ShouldSerializeskillId() => skillIdSpecified;
    private void ResetskillId() => skillIdSpecified = false;

    /// <summary>
    /// Optional bool. Like other nullable bools here, only useDiamondSpecified tells an explicit
    /// false from an unset flag.
    /// </summary>
    private bool? _useDiamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"useDiamond", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool useDiamond
    {
      get { return _useDiamond ?? default(bool); }
      set { _useDiamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool useDiamondSpecified
    {
      get { return _useDiamond != null; }
      set { if (value == (_useDiamond == null)) _useDiamond = value ? useDiamond : (bool?)null; }
    }
    private bool ShouldSerializeuseDiamond() => useDiamondSpecified;
    private void ResetuseDiamond() => useDiamondSpecified = false;

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

	/// <summary>
	/// Holds a repeated int list under tag 1 and an optional int diamond under tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSUseSkill")]
  public class CSUseSkill : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Repeated int field with no IsPacked setting, so protobuf-net writes each id as its own
    /// tagged varint. The list is never null and decoding appends to it. Duplicate ids are kept as
    /// they are.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _skillIds = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name = @"skillIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skillIds
    {
      get { return _skillIds; }
    }

    /// <summary>
    /// Optional int. An unset value is omitted and reads as 0.
    /// </summary>
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool diamondSpecified
    {
      get { return _diamond != null; }
      set { if (value == (_diamond == null)) _diamond = value ? diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() => diamondSpecified;
    private void Resetdiamond() => diamondSpecified = false;

    /// <summary>
    /// Same lazily created extension storage as in the other messages, keeping tags this contract
    /// does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#pragma warning restore CS1591, CS0612, CS3021, CS1701
