/*
 * Describes one ResDailyQuest row in which every member is optional. Each value sits in a nullable
 * backing field, where null means unset. Each public getter hides null behind a fallback: 0 for
 * the numbers and an empty string for desc. The matching Specified flag and the ShouldSerialize
 * and Reset methods expose and control whether the member is written. A member explicitly set to 0
 * is therefore written, while one never set is skipped, even though both read back as 0.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using ProtoBuf;

namespace gameRes {
		[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResDailyQuest")]
  public class ResDailyQuest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null in these fields is the unset state that every Specified property tests and every Reset
    /// method restores.
    /// </summary>
    private int? _questId;
    private int? _questGroupId;
    private string _desc;
    private int? _count;
    private double? _tao;
    private double? _gold;
    private int? _diamond;
    private int? _weapon;
    private global::ProtoBuf.IExtension extensionObject;
    
    /// <summary>
    /// Optional tag 1. Assigning questId = 0 stores 0 and makes questIdSpecified true, so tag 1 is
    /// written with value 0. A questId that was never set also reads 0 but is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questId
    {
      get { return _questId ?? default(int); }
      set { _questId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool questIdSpecified
    {
      get { return _questId != null; }
      // Trace: with _questId null, setting true stores this.questId, which is 0. With _questId 7,
      // setting false stores null. Any other combination leaves the field unchanged.
      set { if (value == (_questId== null)) _questId = value ? this.questId : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by the property name appended to them.
    /// Renaming a property without renaming its pair of methods stops them from being used for that
    /// member.
    /// </summary>
    private bool ShouldSerializequestId() { return questIdSpecified; }
    private void ResetquestId() { questIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int questGroupId
    {
      get { return _questGroupId ?? default(int); }
      set { _questGroupId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool questGroupIdSpecified
    {
      get { return _questGroupId != null; }
      set { if (value == (_questGroupId== null)) _questGroupId = value ? this.questGroupId : (int?)null; }
    }
    private bool ShouldSerializequestGroupId() { return questGroupIdSpecified; }
    private void ResetquestGroupId() { questGroupIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string desc
    {
      // desc falls back to an empty string, so callers never get null from the getter, and
      // descSpecified is the only way to see whether a value was supplied.
      get { return _desc ?? ""; }
      // Unlike the numeric setters, this one accepts null, which returns desc to the unset state
      // so it is no longer written.
      set { _desc = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool descSpecified
    {
      get { return _desc != null; }
      set { if (value == (_desc== null)) _desc = value ? this.desc : (string)null; }
    }
    private bool ShouldSerializedesc() { return descSpecified; }
    private void Resetdesc() { descSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count ?? default(int); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      set { if (value == (_count== null)) _count = value ? this.count : (int?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double tao
    {
      // For tao and gold the unset fallback is 0.0; tao = 0.0 still marks the member as set and
      // written.
      get { return _tao ?? default(double); }
      set { _tao = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool taoSpecified
    {
      get { return _tao != null; }
      set { if (value == (_tao== null)) _tao = value ? this.tao : (double?)null; }
    }
    private bool ShouldSerializetao() { return taoSpecified; }
    private void Resettao() { taoSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_gold== null)) _gold = value ? this.gold : (double?)null; }
    }
    private bool ShouldSerializegold() { return goldSpecified; }
    private void Resetgold() { goldSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
      set { if (value == (_diamond== null)) _diamond = value ? this.diamond : (int?)null; }
    }
    private bool ShouldSerializediamond() { return diamondSpecified; }
    private void Resetdiamond() { diamondSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int weapon
    {
      get { return _weapon ?? default(int); }
      set { _weapon = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool weaponSpecified
    {
      get { return _weapon != null; }
      set { if (value == (_weapon== null)) _weapon = value ? this.weapon : (int?)null; }
    }
    private bool ShouldSerializeweapon() { return weaponSpecified; }
    private void Resetweapon() { weaponSpecified = false; }

    /// <summary>
    /// Lets protobuf-net keep fields with undeclared tags in extensionObject, created only when
    /// asked for with createIfMissing true.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
