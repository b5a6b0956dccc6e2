/*
 * Declares the protobuf-net CS/SC message pairs for the shop, weapon buying, gift packs and
 * total-payment rewards; each pair matches a MessageType id. CSShowShop, CSBuyWeapon and
 * CSShowTotalPayment declare no fields, so they encode to an empty body unless extension data is
 * present. SCShowShop wraps an SCBuyWeapon, so showing the shop and buying a weapon share one
 * reply shape. Scalar fields are IsRequired and always written. Nested messages are optional and
 * read as null when absent, and lists are never null.
 */
namespace pritanex.game
{

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSShowShop")]
	public class CSShowShop : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// buyWeapon.count is the number of weapons bought in the shop today.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCShowShop")]
	public class SCShowShop : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Optional with a default of null: nothing is written when it is null, and a reply without
		/// tag 1 leaves buyWeapon null. Check it before reading count.
		/// </summary>
		private SCBuyWeapon _buyWeapon = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buyWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SCBuyWeapon buyWeapon
		{
			get { return _buyWeapon; }
			set { _buyWeapon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSBuyWeapon")]
	public class CSBuyWeapon : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// diamond is the new balance, heroLevel the hero whose weapon was bought with the amount bought,
	/// and count the weapons bought today.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBuyWeapon")]
	public class SCBuyWeapon : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// diamond is the balance after the purchase, so assign it to the local balance rather than
		/// adding it.
		/// </summary>
		private int _diamond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		/// <summary>
		/// heroLevel is optional, like buyWeapon above, and is null in any reply that does not
		/// carry tag 2. Read it only after a null check.
		/// </summary>
		private HeroLevel _heroLevel = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"heroLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public HeroLevel heroLevel
		{
			get { return _heroLevel; }
			set { _heroLevel = value; }
		}
		private int _count;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSBuyGift")]
	public class CSBuyGift : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// SCBuyGift carries a giftId in its own tag 1 as well, so a reply can be matched to the
		/// pack it answers.
		/// </summary>
		private int _giftId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// diamond is the new balance.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCBuyGift")]
	public class SCBuyGift : global::ProtoBuf.IExtensible
	{
		private int _giftId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}
		private int _diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSShowTotalPayment")]
	public class CSShowTotalPayment : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// rmb is the total paid; ids are the spending rewards already claimed.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCShowTotalPayment")]
	public class SCShowTotalPayment : global::ProtoBuf.IExtensible
	{
		private int _rmb;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rmb
		{
			get { return _rmb; }
			set { _rmb = value; }
		}
		/// <summary>
		/// A repeated int field without IsPacked: each id is written with its own tag byte plus a
		/// varint. For example, three ids between 1 and 127 take 3 × 2 = 6 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ids
		{
			get { return _ids; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CSReciveTotalPaymentReward")]
	public class CSReciveTotalPaymentReward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// One id goes in the request, while the reply returns ids as a list rather than echoing
		/// this single value.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Claimed ids, the new diamond and relic totals, and the weapon counts of the heroes rewarded.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SCReciveTotalPaymentReward")]
	public class SCReciveTotalPaymentReward : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// ids and heroLevels below are readonly lists created up front. Decoding appends to them,
		/// so a reply read into a fresh object starts from empty and never yields null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _ids = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ids
		{
			get { return _ids; }
		}
		private int _diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private double _relice;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"relice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relice
		{
			get { return _relice; }
			set { _relice = value; }
		}
		/// <summary>
		/// heroLevels is empty, not null, when no hero is rewarded. Each entry is a full HeroLevel
		/// record for that hero.
		/// </summary>
		private readonly global::System.Collections.Generic.List<HeroLevel> _heroLevels = new global::System.Collections.Generic.List<HeroLevel>();
		[global::ProtoBuf.ProtoMember(4, Name=@"heroLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<HeroLevel> heroLevels
		{
			get { return _heroLevels; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
