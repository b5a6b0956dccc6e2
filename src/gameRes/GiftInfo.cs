/*
 * Defines a protobuf-net message for a gift record: an int id, a diamond count, two float
 * multipliers and a weapon count. All fields are required, so each is written even when zero.
 * Unknown fields are kept in the extension object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GiftInfo")]
	public class GiftInfo : global::ProtoBuf.IExtensible
	{
		
		private int _giftId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}
		private int _diamondNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"diamondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamondNum
		{
			get { return _diamondNum; }
			set { _diamondNum = value; }
		}
		/// <summary>
		/// With FixedSize, each float is written as four bytes whatever its value. A multiplier of
		/// 1.5 and one of 0 therefore take the same space.
		/// </summary>
		private float _goldMultiple;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"goldMultiple", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float goldMultiple
		{
			get { return _goldMultiple; }
			set { _goldMultiple = value; }
		}
		private float _relicesMultiple;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"relicesMultiple", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float relicesMultiple
		{
			get { return _relicesMultiple; }
			set { _relicesMultiple = value; }
		}
		/// <summary>
		/// weaponNum is a plain int with no range check, so negative values are accepted and
		/// serialized as ten-byte varints.
		/// </summary>
		private int _weaponNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"weaponNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weaponNum
		{
			get { return _weaponNum; }
			set { _weaponNum = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
