/*
 * Defines a protobuf-net message that carries a per-week set of activity counters, condition
 * strings, and two parallel groups of reward amounts, basic and extra. Every member is marked
 * IsRequired, so protobuf-net writes each value even when it is zero. Any field the class does not
 * declare is kept in the extension object, so a read-then-write round trip does not drop it. The
 * class holds data only: each property reads or writes its backing field with no checks or side
 * effects.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	/// <summary>
	/// ProtoContract names the message for protobuf schemas, and Serializable also allows .NET
	/// runtime serializers to handle the type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveTaskInfo")]
	public class ActiveTaskInfo : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The ProtoMember tag number, not the property name, identifies a field on the wire.
		/// Renaming a property is harmless, but changing a tag breaks compatibility with data
		/// already stored. TwosComplement writes an int as a plain varint, so a negative value
		/// takes ten bytes.
		/// </summary>
		private int _week;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"week", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int week
		{
			get { return _week; }
			set { _week = value; }
		}
		private int _passStageNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"passStageNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int passStageNum
		{
			get { return _passStageNum; }
			set { _passStageNum = value; }
		}
		private int _playerLvUpNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"playerLvUpNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int playerLvUpNum
		{
			get { return _playerLvUpNum; }
			set { _playerLvUpNum = value; }
		}
		private int _heroLvUpNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"heroLvUpNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroLvUpNum
		{
			get { return _heroLvUpNum; }
			set { _heroLvUpNum = value; }
		}
		/// <summary>
		/// useSkillNum is a string while the other counters are ints. Nothing here parses it, so
		/// its text is serialized exactly as assigned.
		/// </summary>
		private string _useSkillNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"useSkillNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string useSkillNum
		{
			get { return _useSkillNum; }
			set { _useSkillNum = value; }
		}
		private int _buyOrLvUpArtifactNum;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buyOrLvUpArtifactNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyOrLvUpArtifactNum
		{
			get { return _buyOrLvUpArtifactNum; }
			set { _buyOrLvUpArtifactNum = value; }
		}
		private int _getWeaponNum;
		/// <summary>
		/// Tags jump from 6 to 8, and no property uses tag 7. A tag-7 value in incoming data is
		/// stored in the extension object rather than in a property.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"getWeaponNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int getWeaponNum
		{
			get { return _getWeaponNum; }
			set { _getWeaponNum = value; }
		}
		private int _buyHeroNum;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"buyHeroNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buyHeroNum
		{
			get { return _buyHeroNum; }
			set { _buyHeroNum = value; }
		}
		private string _useShopSkillNum;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"useShopSkillNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string useShopSkillNum
		{
			get { return _useShopSkillNum; }
			set { _useShopSkillNum = value; }
		}
		private int _newGameNum;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"newGameNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int newGameNum
		{
			get { return _newGameNum; }
			set { _newGameNum = value; }
		}
		private int _angerLv;
		[global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"angerLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int angerLv
		{
			get { return _angerLv; }
			set { _angerLv = value; }
		}
		private int _tapNum;
		[global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"tapNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tapNum
		{
			get { return _tapNum; }
			set { _tapNum = value; }
		}
		private int _angerQteTapNum;
		[global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"angerQteTapNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int angerQteTapNum
		{
			get { return _angerQteTapNum; }
			set { _angerQteTapNum = value; }
		}
		private int _tapBattleOnce;
		[global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"tapBattleOnce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int tapBattleOnce
		{
			get { return _tapBattleOnce; }
			set { _tapBattleOnce = value; }
		}
		private int _weekBattleOnce;
		[global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"weekBattleOnce", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weekBattleOnce
		{
			get { return _weekBattleOnce; }
			set { _weekBattleOnce = value; }
		}
		/// <summary>
		/// completeBasicRewardConditions and completeAdditionalRewardConditions are free-form
		/// strings, and the class does not check their format.
		/// </summary>
		private string _completeBasicRewardConditions;
		[global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"completeBasicRewardConditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string completeBasicRewardConditions
		{
			get { return _completeBasicRewardConditions; }
			set { _completeBasicRewardConditions = value; }
		}
		private string _completeAdditionalRewardConditions;
		[global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"completeAdditionalRewardConditions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string completeAdditionalRewardConditions
		{
			get { return _completeAdditionalRewardConditions; }
			set { _completeAdditionalRewardConditions = value; }
		}
		/// <summary>
		/// gold, relices, extraGold and extraRelices are doubles, while every other amount is an
		/// int. Only these four fields can hold fractional values or values beyond the int range.
		/// </summary>
		private double _gold;
		[global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private int _diamond;
		[global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private double _relices;
		[global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"relices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relices
		{
			get { return _relices; }
			set { _relices = value; }
		}
		private int _weapon;
		[global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weapon
		{
			get { return _weapon; }
			set { _weapon = value; }
		}
		private int _fairy;
		[global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"fairy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fairy
		{
			get { return _fairy; }
			set { _fairy = value; }
		}
		private int _shopSkillId;
		[global::ProtoBuf.ProtoMember(24, IsRequired = true, Name=@"shopSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopSkillId
		{
			get { return _shopSkillId; }
			set { _shopSkillId = value; }
		}
		/// <summary>
		/// Tags 25 to 30 match tags 19 to 24 one for one, in the same order and with the same
		/// types. For example, extraGold pairs with gold and extraShopSkillId pairs with
		/// shopSkillId. Keep both groups in step when adding a reward kind.
		/// </summary>
		private double _extraGold;
		[global::ProtoBuf.ProtoMember(25, IsRequired = true, Name=@"extraGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double extraGold
		{
			get { return _extraGold; }
			set { _extraGold = value; }
		}
		private int _extraDiamond;
		[global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"extraDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraDiamond
		{
			get { return _extraDiamond; }
			set { _extraDiamond = value; }
		}
		private double _extraRelices;
		[global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"extraRelices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double extraRelices
		{
			get { return _extraRelices; }
			set { _extraRelices = value; }
		}
		private int _extraWeapon;
		[global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"extraWeapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraWeapon
		{
			get { return _extraWeapon; }
			set { _extraWeapon = value; }
		}
		private int _extraFairy;
		[global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"extraFairy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraFairy
		{
			get { return _extraFairy; }
			set { _extraFairy = value; }
		}
		private int _extraShopSkillId;
		[global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"extraShopSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraShopSkillId
		{
			get { return _extraShopSkillId; }
			set { _extraShopSkillId = value; }
		}
		/// <summary>
		/// extensionObject starts out null. GetExtensionObject(true) creates it through the ref
		/// argument, while GetExtensionObject(false) returns the current value, which may still be
		/// null.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, so it can only be called through an
		/// IExtensible reference, not on an ActiveTaskInfo variable.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
