/*
 * Declares three protobuf-net records of saved progress: HeroLevel per hero, ArtifactLevel per
 * artifact and PlayerSkill per skill, each with its id in tag 1. Every field is IsRequired, so it
 * is always written, even when 0. Each class keeps fields with tags it does not declare in
 * extensionObject, so data from a newer schema survives being read and written back.
 */
namespace pritanex.game
{

	/// <summary>
	/// A hero's saved state. level 0 means not yet unlocked while weapons are held; amount is the
	/// weapon count; respawnTime is the revive time in unix seconds, 0 while alive.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroLevel")]
	public class HeroLevel : global::ProtoBuf.IExtensible
	{
		private int _heroId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int heroId
		{
			get { return _heroId; }
			set { _heroId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// amount is a double, unlike the int PlayerSkill.amount, so counts beyond int range still
		/// fit. Above 2^53 (about 9.0e15), consecutive whole numbers can no longer all be held
		/// exactly.
		/// </summary>
		private double _amount;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		/// <summary>
		/// respawnTime is a 32-bit int of seconds, so it is compared against the current unix time
		/// in seconds, not milliseconds.
		/// </summary>
		private int _respawnTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"respawnTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int respawnTime
		{
			get { return _respawnTime; }
			set { _respawnTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// An owned artifact: its level and the relics spent on it so far.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArtifactLevel")]
	public class ArtifactLevel : global::ProtoBuf.IExtensible
	{
		private int _artifactId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"artifactId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int artifactId
		{
			get { return _artifactId; }
			set { _artifactId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// relicsSpent is a double, like the other relic amounts in these messages, so the total
		/// can grow past int range.
		/// </summary>
		private double _relicsSpent;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"relicsSpent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relicsSpent
		{
			get { return _relicsSpent; }
			set { _relicsSpent = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// A skill's level and last release time (unix seconds); amount is the count held of a shop
	/// power-up.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSkill")]
	public class PlayerSkill : global::ProtoBuf.IExtensible
	{
		private int _skillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _lastReleaseTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"lastReleaseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int lastReleaseTime
		{
			get { return _lastReleaseTime; }
			set { _lastReleaseTime = value; }
		}
		/// <summary>
		/// This amount is an int count of a shop power-up and has nothing to do with
		/// HeroLevel.amount, despite the shared name and differing type.
		/// </summary>
		private int _amount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
