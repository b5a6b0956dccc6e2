namespace pritanex.game {
  #region Messages

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LuckBox")]
  public class LuckBox : global::ProtoBuf.IExtensible
  {
    public LuckBox() {}
    
    private LuckBoxType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LuckBoxType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private double? _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double count
    {
      get { return _count ?? default(double); }
      set { _count = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool countSpecified
    {
      get { return _count != null; }
      set { if (value == (_count == null)) _count = value ? this.count : (double?)null; }
    }
    private bool ShouldSerializecount() { return countSpecified; }
    private void Resetcount() { countSpecified = false; }

    private int? _itemId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemId
    {
      get { return _itemId ?? default(int); }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified
    {
      get { return _itemId != null; }
      set { if (value == (_itemId == null)) _itemId = value ? this.itemId : (int?)null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    private int? _index;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index ?? default(int); }
      set { _index = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      set { if (value == (_index == null)) _index = value ? this.index : (int?)null; }
    }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }

    private int? _showIndex;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"showIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int showIndex
    {
      get { return _showIndex ?? default(int); }
      set { _showIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool showIndexSpecified
    {
      get { return _showIndex != null; }
      set { if (value == (_showIndex == null)) _showIndex = value ? this.showIndex : (int?)null; }
    }
    private bool ShouldSerializeshowIndex() { return showIndexSpecified; }
    private void ResetshowIndex() { showIndexSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSShowLuckBox")]
  public class CSShowLuckBox : global::ProtoBuf.IExtensible
  {
    public CSShowLuckBox() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCShowLuckBox")]
  public class SCShowLuckBox : global::ProtoBuf.IExtensible
  {
    public SCShowLuckBox() {}
    
    private readonly global::System.Collections.Generic.List<LuckBox> _boxes = new global::System.Collections.Generic.List<LuckBox>();
    [global::ProtoBuf.ProtoMember(1, Name=@"boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LuckBox> boxes
    {
      get { return _boxes; }
    }

    private int? _times;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times ?? default(int); }
      set { _times = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool timesSpecified
    {
      get { return _times != null; }
      set { if (value == (_times == null)) _times = value ? this.times : (int?)null; }
    }
    private bool ShouldSerializetimes() { return timesSpecified; }
    private void Resettimes() { timesSpecified = false; }

    private int? _lastFlushTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastFlushTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastFlushTime
    {
      get { return _lastFlushTime ?? default(int); }
      set { _lastFlushTime = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastFlushTimeSpecified
    {
      get { return _lastFlushTime != null; }
      set { if (value == (_lastFlushTime == null)) _lastFlushTime = value ? this.lastFlushTime : (int?)null; }
    }
    private bool ShouldSerializelastFlushTime() { return lastFlushTimeSpecified; }
    private void ResetlastFlushTime() { lastFlushTimeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSOpenLuckBox")]
  public class CSOpenLuckBox : global::ProtoBuf.IExtensible
  {
    public CSOpenLuckBox() {}
    
    private double? _baseGold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double baseGold
    {
      get { return _baseGold ?? default(double); }
      set { _baseGold = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseGoldSpecified
    {
      get { return _baseGold != null; }
      set { if (value == (_baseGold == null)) _baseGold = value ? this.baseGold : (double?)null; }
    }
    private bool ShouldSerializebaseGold() { return baseGoldSpecified; }
    private void ResetbaseGold() { baseGoldSpecified = false; }

    private double? _baseTao;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseTao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double baseTao
    {
      get { return _baseTao ?? default(double); }
      set { _baseTao = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool baseTaoSpecified
    {
      get { return _baseTao != null; }
      set { if (value == (_baseTao == null)) _baseTao = value ? this.baseTao : (double?)null; }
    }
    private bool ShouldSerializebaseTao() { return baseTaoSpecified; }
    private void ResetbaseTao() { baseTaoSpecified = false; }

    private int? _showIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"showIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int showIndex
    {
      get { return _showIndex ?? default(int); }
      set { _showIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool showIndexSpecified
    {
      get { return _showIndex != null; }
      set { if (value == (_showIndex == null)) _showIndex = value ? this.showIndex : (int?)null; }
    }
    private bool ShouldSerializeshowIndex() { return showIndexSpecified; }
    private void ResetshowIndex() { showIndexSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCOpenLuckBox")]
  public class SCOpenLuckBox : global::ProtoBuf.IExtensible
  {
    public SCOpenLuckBox() {}
    
    private LuckBoxType _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LuckBoxType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private double? _gold;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private double? _tao;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tao", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double tao
    {
      get { return _tao ?? default(double); }
      set { _tao = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool taoSpecified
    {
      get { return _tao != null; }
      set { if (value == (_tao == null)) _tao = value ? this.tao : (double?)null; }
    }
    private bool ShouldSerializetao() { return taoSpecified; }
    private void Resettao() { taoSpecified = false; }

    private readonly global::System.Collections.Generic.List<HeroLevel> _heroLevels = new global::System.Collections.Generic.List<HeroLevel>();
    [global::ProtoBuf.ProtoMember(5, Name=@"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroLevel> heroLevels
    {
      get { return _heroLevels; }
    }

    private int? _showIndex;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"showIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int showIndex
    {
      get { return _showIndex ?? default(int); }
      set { _showIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool showIndexSpecified
    {
      get { return _showIndex != null; }
      set { if (value == (_showIndex == null)) _showIndex = value ? this.showIndex : (int?)null; }
    }
    private bool ShouldSerializeshowIndex() { return showIndexSpecified; }
    private void ResetshowIndex() { showIndexSpecified = false; }

    private int? _index;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index ?? default(int); }
      set { _index = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool indexSpecified
    {
      get { return _index != null; }
      set { if (value == (_index == null)) _index = value ? this.index : (int?)null; }
    }
    private bool ShouldSerializeindex() { return indexSpecified; }
    private void Resetindex() { indexSpecified = false; }

    private PlayerSkill _skill = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerSkill skill
    {
      get { return _skill; }
      set { _skill = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFlushDailyQuest")]
  public class CSFlushDailyQuest : global::ProtoBuf.IExtensible
  {
    public CSFlushDailyQuest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlushDailyQuest")]
  public class SCFlushDailyQuest : global::ProtoBuf.IExtensible
  {
    public SCFlushDailyQuest() {}
    
    private readonly global::System.Collections.Generic.List<DailyQuest> _quests = new global::System.Collections.Generic.List<DailyQuest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DailyQuest> quests
    {
      get { return _quests; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSFlushLuckBox")]
  public class CSFlushLuckBox : global::ProtoBuf.IExtensible
  {
    public CSFlushLuckBox() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCFlushLuckBox")]
  public class SCFlushLuckBox : global::ProtoBuf.IExtensible
  {
    public SCFlushLuckBox() {}
    
    private readonly global::System.Collections.Generic.List<LuckBox> _boxes = new global::System.Collections.Generic.List<LuckBox>();
    [global::ProtoBuf.ProtoMember(1, Name=@"boxes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LuckBox> boxes
    {
      get { return _boxes; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSLoginReward")]
  public class CSLoginReward : global::ProtoBuf.IExtensible
  {
    public CSLoginReward() {}
    
    private double? _gold;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private double? _relice;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double relice
    {
      get { return _relice ?? default(double); }
      set { _relice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool reliceSpecified
    {
      get { return _relice != null; }
      set { if (value == (_relice == null)) _relice = value ? this.relice : (double?)null; }
    }
    private bool ShouldSerializerelice() { return reliceSpecified; }
    private void Resetrelice() { reliceSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCLoginReward")]
  public class SCLoginReward : global::ProtoBuf.IExtensible
  {
    public SCLoginReward() {}
    
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private double? _gold;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private readonly global::System.Collections.Generic.List<HeroLevel> _heroLevels = new global::System.Collections.Generic.List<HeroLevel>();
    [global::ProtoBuf.ProtoMember(3, Name=@"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroLevel> heroLevels
    {
      get { return _heroLevels; }
    }

    private double? _relice;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"relice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double relice
    {
      get { return _relice ?? default(double); }
      set { _relice = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool reliceSpecified
    {
      get { return _relice != null; }
      set { if (value == (_relice == null)) _relice = value ? this.relice : (double?)null; }
    }
    private bool ShouldSerializerelice() { return reliceSpecified; }
    private void Resetrelice() { reliceSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGenOrderId")]
  public class CSGenOrderId : global::ProtoBuf.IExtensible
  {
    public CSGenOrderId() {}
    
    private string _productId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string productId
    {
      get { return _productId ?? ""; }
      set { _productId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnoreAttribute]
    [global::System.ComponentModel.Browsable(false)]
    public bool productIdSpecified
    {
      get { return _productId != null; }
      set { if (value == (_productId == null)) _productId = value ? this.productId : (string)null; }
    }
    private bool ShouldSerializeproductId() { return productIdSpecified; }
    private void ResetproductId() { productIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCGenOrderId")]
  public class SCGenOrderId : global::ProtoBuf.IExtensible
  {
    public SCGenOrderId() {}
    
    private string _orderId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"orderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string orderId
    {
      get { return _orderId; }
      set { _orderId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSReciveVipReward")]
  public class CSReciveVipReward : global::ProtoBuf.IExtensible
  {
    public CSReciveVipReward() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCReciveVipReward")]
  public class SCReciveVipReward : global::ProtoBuf.IExtensible
  {
    public SCReciveVipReward() {}
    
    private int? _diamond;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
}
