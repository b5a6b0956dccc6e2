/*
 * Defines a protobuf-net message for a reward tier keyed by id and score. For each reward kind it
 * holds a float rate plus an amount or multiplier, covering gold, diamond, relics and weapon. All
 * fields are required, so each is written even at zero. Unknown fields are kept in the extension
 * object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TapBattleRewardInfo")]
	public class TapBattleRewardInfo : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// The rate fields use FixedSize, which stores each float as four bytes. Nothing here
		/// limits them to a range such as 0 to 1.
		/// </summary>
		private float _goldRate;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goldRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldRate
		{
			get { return _goldRate; }
			set { _goldRate = value; }
		}
		/// <summary>
		/// goldMultiple is an int here, while relicsMultiple at tag 8 is a float. A fractional gold
		/// multiplier cannot be stored; assigning 1.5 requires a cast that truncates it to 1.
		/// </summary>
		private int _goldMultiple;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"goldMultiple", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int goldMultiple
		{
			get { return _goldMultiple; }
			set { _goldMultiple = value; }
		}
		private float _diamondRate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"diamondRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float diamondRate
		{
			get { return _diamondRate; }
			set { _diamondRate = value; }
		}
		/// <summary>
		/// diamond is a plain int amount paired with diamondRate, and the two values are not
		/// checked against each other.
		/// </summary>
		private int _diamond;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private float _relicsRate;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"relicsRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float relicsRate
		{
			get { return _relicsRate; }
			set { _relicsRate = value; }
		}
		private float _relicsMultiple;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"relicsMultiple", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float relicsMultiple
		{
			get { return _relicsMultiple; }
			set { _relicsMultiple = value; }
		}
		private float _weaponRate;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"weaponRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float weaponRate
		{
			get { return _weaponRate; }
			set { _weaponRate = value; }
		}
		/// <summary>
		/// weapon is an int stored as a varint, paired with weaponRate at tag 9.
		/// </summary>
		private int _weapon;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weapon
		{
			get { return _weapon; }
			set { _weapon = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
