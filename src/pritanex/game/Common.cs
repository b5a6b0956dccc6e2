/*
 * Defines protobuf-net message contracts, grouped by name into pairs with CS and SC prefixes, plus
 * two shared records (ActiveTaskInfoFromServer and ActiveTaskServerData) that other messages nest
 * in lists. Each optional scalar follows one pattern: a nullable backing field records whether the
 * value was ever set, the public property reads it as 0 when it is absent, and an XSpecified
 * property and a private ShouldSerializeX method let the serializers skip absent fields. Lists are
 * created once and exposed without a setter, so callers and the deserializer change their contents
 * but cannot replace them. Every class also keeps an extension slot, so fields this code does not
 * declare survive a read followed by a write.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
namespace pritanex.game{
	/// <summary>
	/// Holds one entry, an id plus a progress count, that ActiveTaskServerData and
	/// CSActiveTaskProgress carry in their activeTaskInfos lists.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveTaskInfoFromServer")]
	public class ActiveTaskInfoFromServer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null means the field was absent on the wire or never assigned. This is distinct from
		/// holding 0, which the public getter cannot show.
		/// </summary>
		private int? _activeTaskId;
		/// <summary>
		/// The number 1 is the wire tag, and the other side of the connection matches on it.
		/// Renumbering a member breaks compatibility, while renaming it does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int activeTaskId
		{
			// An absent value reads as 0, so code that must tell "not sent" from "sent as 0" has
			// to check activeTaskIdSpecified instead.
			get { return _activeTaskId ?? default(int); }
			set { _activeTaskId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool activeTaskIdSpecified
		{
			get { return _activeTaskId != null; }
			// The setter only acts when it changes the state. Setting true on an unset field
			// stores the current getter value, which is 0, so the field is then written as an
			// explicit 0. Setting false clears it to null. Setting true on an already set field,
			// for example one holding 7, leaves the 7 untouched.
			set { if (value == (_activeTaskId == null)) _activeTaskId = value ? this.activeTaskId : (int?)null; }
		}
		/// <summary>
		/// protobuf-net and XmlSerializer find this by its ShouldSerialize prefix and member name,
		/// so an unset field is left out of the output. Renaming the property without renaming this
		/// method breaks that match.
		/// </summary>
		private bool ShouldSerializeactiveTaskId() { return activeTaskIdSpecified; }
		/// <summary>
		/// Found by the Reset naming convention. It routes through the Specified setter, so
		/// resetting means clearing to null rather than writing 0.
		/// </summary>
		private void ResetactiveTaskId() { activeTaskIdSpecified = false; }

		/// <summary>
		/// Same optional-field pattern as activeTaskId, on wire tag 2.
		/// </summary>
		private int? _progress;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int progress
		{
			get { return _progress ?? default(int); }
			set { _progress = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool progressSpecified
		{
			get { return _progress != null; }
			// Setting this to true while the field is unset turns an absent progress into an
			// explicit 0 on the wire.
			set { if (value == (_progress == null)) _progress = value ? this.progress : (int?)null; }
		}
		private bool ShouldSerializeprogress() { return progressSpecified; }
		private void Resetprogress() { progressSpecified = false; }

		/// <summary>
		/// Null until protobuf-net needs it. It holds the raw bytes of any fields whose tags this
		/// class does not declare, so that re-serializing the object writes them back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Implemented explicitly, so it is reachable only through the IExtensible interface. The
		/// protobuf-net helper allocates the extension store on first use only when createIfMissing
		/// is true. Otherwise it returns the existing store, which may be null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Combines three optional integer flags or counters with a repeated list of
	/// ActiveTaskInfoFromServer entries on tag 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActiveTaskServerData")]
	public class ActiveTaskServerData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same optional pattern as above. Only the Specified property tells an unset value apart
		/// from a 0 that was actually sent.
		/// </summary>
		private int? _baseRewardIsFinish;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseRewardIsFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int baseRewardIsFinish
		{
			get { return _baseRewardIsFinish ?? default(int); }
			set { _baseRewardIsFinish = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool baseRewardIsFinishSpecified
		{
			get { return _baseRewardIsFinish != null; }
			set { if (value == (_baseRewardIsFinish == null)) _baseRewardIsFinish = value ? this.baseRewardIsFinish : (int?)null; }
		}
		private bool ShouldSerializebaseRewardIsFinish() { return baseRewardIsFinishSpecified; }
		private void ResetbaseRewardIsFinish() { baseRewardIsFinishSpecified = false; }

		private int? _extraRewardIsFinish;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraRewardIsFinish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int extraRewardIsFinish
		{
			get { return _extraRewardIsFinish ?? default(int); }
			set { _extraRewardIsFinish = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool extraRewardIsFinishSpecified
		{
			get { return _extraRewardIsFinish != null; }
			set { if (value == (_extraRewardIsFinish == null)) _extraRewardIsFinish = value ? this.extraRewardIsFinish : (int?)null; }
		}
		private bool ShouldSerializeextraRewardIsFinish() { return extraRewardIsFinishSpecified; }
		private void ResetextraRewardIsFinish() { extraRewardIsFinishSpecified = false; }

		/// <summary>
		/// Optional field on tag 3, absent from the output until it is assigned.
		/// </summary>
		private int? _fairyTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fairyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fairyTime
		{
			get { return _fairyTime ?? default(int); }
			set { _fairyTime = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fairyTimeSpecified
		{
			get { return _fairyTime != null; }
			set { if (value == (_fairyTime == null)) _fairyTime = value ? this.fairyTime : (int?)null; }
		}
		private bool ShouldSerializefairyTime() { return fairyTimeSpecified; }
		private void ResetfairyTime() { fairyTimeSpecified = false; }

		/// <summary>
		/// Readonly and created up front, so the getter never returns null. While reading, the
		/// deserializer adds entries to this existing list instead of replacing it.
		/// </summary>
		private readonly List<ActiveTaskInfoFromServer> _activeTaskInfos = new List<ActiveTaskInfoFromServer>();
		/// <summary>
		/// A repeated field has no Specified pair: an empty list simply writes nothing for tag 4,
		/// and each element is encoded as its own nested ActiveTaskInfoFromServer message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"activeTaskInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActiveTaskInfoFromServer> activeTaskInfos
		{
			get { return _activeTaskInfos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only a list of task entries on tag 1, with the same nested encoding as
	/// ActiveTaskServerData.activeTaskInfos.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSActiveTaskProgress")]
	public class CSActiveTaskProgress : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Callers fill this with Add, because the property has no setter. An empty list produces a
		/// message with no fields.
		/// </summary>
		private readonly List<ActiveTaskInfoFromServer> _activeTaskInfos = new List<ActiveTaskInfoFromServer>();
		[global::ProtoBuf.ProtoMember(1, Name=@"activeTaskInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActiveTaskInfoFromServer> activeTaskInfos
		{
			get { return _activeTaskInfos; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields, so an instance serializes to zero bytes unless extension data was
	/// captured while it was being read.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCActiveTaskProgress")]
	public class SCActiveTaskProgress : global::ProtoBuf.IExtensible
	{

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Pairs an optional integer rewardType with two optional double amounts on tags 2 and 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSActiveTaskCollect")]
	public class CSActiveTaskCollect : global::ProtoBuf.IExtensible
	{
		private int? _rewardType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rewardType
		{
			get { return _rewardType ?? default(int); }
			set { _rewardType = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rewardTypeSpecified
		{
			get { return _rewardType != null; }
			set { if (value == (_rewardType == null)) _rewardType = value ? this.rewardType : (int?)null; }
		}
		private bool ShouldSerializerewardType() { return rewardTypeSpecified; }
		private void ResetrewardType() { rewardTypeSpecified = false; }

		/// <summary>
		/// Nullable double following the same presence rule as the integer fields: an unassigned
		/// value reads as 0.0 and is skipped on output.
		/// </summary>
		private double? _baseGold;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			// With the field unset, setting baseGoldSpecified to true stores 0.0. With the field
			// set to 12.5, setting it to false drops it back to null.
			set { if (value == (_baseGold == null)) _baseGold = value ? this.baseGold : (double?)null; }
		}
		private bool ShouldSerializebaseGold() { return baseGoldSpecified; }
		private void ResetbaseGold() { baseGoldSpecified = false; }

		private double? _baseRelics;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baseRelics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double baseRelics
		{
			get { return _baseRelics ?? default(double); }
			set { _baseRelics = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool baseRelicsSpecified
		{
			get { return _baseRelics != null; }
			set { if (value == (_baseRelics == null)) _baseRelics = value ? this.baseRelics : (double?)null; }
		}
		private bool ShouldSerializebaseRelics() { return baseRelicsSpecified; }
		private void ResetbaseRelics() { baseRelicsSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Returns integer, double and list values, and adds two optional integers on tags 5 and 6
	/// beyond what SCTakeTapBattleReward carries.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCActiveTaskCollect")]
	public class SCActiveTaskCollect : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Optional integer on tag 1. Reading it when diamondSpecified is false yields 0.
		/// </summary>
		private int? _diamond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goldSpecified
		{
			get { return _gold != null; }
			set { if (value == (_gold == null)) _gold = value ? this.gold : (double?)null; }
		}
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }

		private double? _relics;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relics
		{
			get { return _relics ?? default(double); }
			set { _relics = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool relicsSpecified
		{
			get { return _relics != null; }
			set { if (value == (_relics == null)) _relics = value ? this.relics : (double?)null; }
		}
		private bool ShouldSerializerelics() { return relicsSpecified; }
		private void Resetrelics() { relicsSpecified = false; }

		/// <summary>
		/// Repeated integers on tag 4 with no IsPacked option set. Like the other lists, it is
		/// never null and it accumulates entries during deserialization.
		/// </summary>
		private readonly List<int> _weaponIds = new List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"weaponIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> weaponIds
		{
			get { return _weaponIds; }
		}

		/// <summary>
		/// Tag 5 appears only in this class and not in SCTakeTapBattleReward, so only this one of
		/// the two ever reads or writes it.
		/// </summary>
		private int? _fairy;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fairy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fairy
		{
			get { return _fairy ?? default(int); }
			set { _fairy = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool fairySpecified
		{
			get { return _fairy != null; }
			set { if (value == (_fairy == null)) _fairy = value ? this.fairy : (int?)null; }
		}
		private bool ShouldSerializefairy() { return fairySpecified; }
		private void Resetfairy() { fairySpecified = false; }

		/// <summary>
		/// Optional integer on tag 6. As with every optional field here, leaving it unassigned
		/// keeps it out of the output entirely.
		/// </summary>
		private int? _shopSkillId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"shopSkillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int shopSkillId
		{
			get { return _shopSkillId ?? default(int); }
			set { _shopSkillId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool shopSkillIdSpecified
		{
			get { return _shopSkillId != null; }
			set { if (value == (_shopSkillId == null)) _shopSkillId = value ? this.shopSkillId : (int?)null; }
		}
		private bool ShouldSerializeshopSkillId() { return shopSkillIdSpecified; }
		private void ResetshopSkillId() { shopSkillIdSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Has the same layout as CSActiveTaskCollect, except that tag 1 is named rewardId. Both
	/// classes carry the same double fields baseGold and baseRelics on tags 2 and 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSTakeTapBattleReward")]
	public class CSTakeTapBattleReward : global::ProtoBuf.IExtensible
	{
		private int? _rewardId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rewardId
		{
			get { return _rewardId ?? default(int); }
			set { _rewardId = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool rewardIdSpecified
		{
			get { return _rewardId != null; }
			set { if (value == (_rewardId == null)) _rewardId = value ? this.rewardId : (int?)null; }
		}
		private bool ShouldSerializerewardId() { return rewardIdSpecified; }
		private void ResetrewardId() { rewardIdSpecified = false; }

		/// <summary>
		/// Optional double on tag 2. Check baseGoldSpecified to tell an unsent amount from an
		/// explicit 0.0.
		/// </summary>
		private double? _baseGold;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"baseGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_baseGold == null)) _baseGold = value ? this.baseGold : (double?)null; }
		}
		private bool ShouldSerializebaseGold() { return baseGoldSpecified; }
		private void ResetbaseGold() { baseGoldSpecified = false; }

		private double? _baseRelics;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baseRelics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double baseRelics
		{
			get { return _baseRelics ?? default(double); }
			set { _baseRelics = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool baseRelicsSpecified
		{
			get { return _baseRelics != null; }
			set { if (value == (_baseRelics == null)) _baseRelics = value ? this.baseRelics : (double?)null; }
		}
		private bool ShouldSerializebaseRelics() { return baseRelicsSpecified; }
		private void ResetbaseRelics() { baseRelicsSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Matches SCActiveTaskCollect on tags 1 to 4 and declares nothing beyond them. Tags 5 or 6 in
	/// incoming data therefore end up in the extension store and not in properties.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCTakeTapBattleReward")]
	public class SCTakeTapBattleReward : global::ProtoBuf.IExtensible
	{
		private int? _diamond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool goldSpecified
		{
			get { return _gold != null; }
			set { if (value == (_gold == null)) _gold = value ? this.gold : (double?)null; }
		}
		private bool ShouldSerializegold() { return goldSpecified; }
		private void Resetgold() { goldSpecified = false; }

		private double? _relics;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relics
		{
			get { return _relics ?? default(double); }
			set { _relics = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool relicsSpecified
		{
			get { return _relics != null; }
			set { if (value == (_relics == null)) _relics = value ? this.relics : (double?)null; }
		}
		private bool ShouldSerializerelics() { return relicsSpecified; }
		private void Resetrelics() { relicsSpecified = false; }

		/// <summary>
		/// Never null and filled by appending, so reusing an instance for a second deserialization
		/// would add to the earlier entries.
		/// </summary>
		private readonly List<int> _weaponIds = new List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"weaponIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> weaponIds
		{
			get { return _weaponIds; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a single optional integer cost on tag 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSBuyAngerTime")]
	public class CSBuyAngerTime : global::ProtoBuf.IExtensible
	{
		private int? _costDiamond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"costDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int costDiamond
		{
			get { return _costDiamond ?? default(int); }
			set { _costDiamond = value; }
		}
		[global::System.Xml.Serialization.XmlIgnore]
		[global::System.ComponentModel.Browsable(false)]
		public bool costDiamondSpecified
		{
			get { return _costDiamond != null; }
			// Setting costDiamondSpecified to true on an unset field sends an explicit 0 rather
			// than omitting the field.
			set { if (value == (_costDiamond == null)) _costDiamond = value ? this.costDiamond : (int?)null; }
		}
		private bool ShouldSerializecostDiamond() { return costDiamondSpecified; }
		private void ResetcostDiamond() { costDiamondSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries a single optional integer on tag 1, with the same presence rules as the other
	/// optional fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBuyAngerTime")]
	public class SCBuyAngerTime : global::ProtoBuf.IExtensible
	{
		private int? _diamond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
			set { if (value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null; }
		}
		private bool ShouldSerializediamond() { return diamondSpecified; }
		private void Resetdiamond() { diamondSpecified = false; }

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like SCActiveTaskProgress, it has no declared fields, so it serializes as an empty message
	/// unless extension data was captured.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSGetRankReward")]
	public class CSGetRankReward : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// The only state this class holds. It stays null unless unknown fields arrive or a caller
		/// asks the interface to create the store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
