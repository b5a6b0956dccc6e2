/*
 * Defines a protobuf-net message describing a purchasable item. It holds an id, name, product id
 * string, an int price in rmb, descriptions, two gift ids, a sort key and a purchase limit. All
 * fields are required, so each is written even when zero. Unknown fields are kept in the extension
 * object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PayInfo")]
	public class PayInfo : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		/// <summary>
		/// producId is a string, so any text is allowed. The class does not check it against
		/// anything.
		/// </summary>
		private string _producId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"producId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string producId
		{
			get { return _producId; }
			set { _producId = value; }
		}
		/// <summary>
		/// rmb is an int, so it holds only whole amounts; any finer unit must be expressed by
		/// scaling the number.
		/// </summary>
		private int _rmb;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rmb
		{
			get { return _rmb; }
			set { _rmb = value; }
		}
		private string _desc;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private string _firstDesc;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"firstDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string firstDesc
		{
			get { return _firstDesc; }
			set { _firstDesc = value; }
		}
		/// <summary>
		/// giftId and fristGiftId are bare ints. No lookup ties them to a GiftInfo record here, so
		/// a mismatched id goes through serialization unnoticed.
		/// </summary>
		private int _giftId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}
		private int _fristGiftId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"fristGiftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fristGiftId
		{
			get { return _fristGiftId; }
			set { _fristGiftId = value; }
		}
		/// <summary>
		/// sortId is carried as a value only; this class does not sort anything by it.
		/// </summary>
		private int _sortId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"sortId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int sortId
		{
			get { return _sortId; }
			set { _sortId = value; }
		}
		/// <summary>
		/// limitBuyCount is a plain int with no enforcement here; zero and negative values
		/// serialize like any other value.
		/// </summary>
		private int _limitBuyCount;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"limitBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int limitBuyCount
		{
			get { return _limitBuyCount; }
			set { _limitBuyCount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
