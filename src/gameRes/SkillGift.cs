/*
 * Declares the protobuf-net record for one skill gift pack: its diamond price, gold and relices
 * amounts, a list of SkillInfo entries, an open flag and an on-sale window. Every scalar field is
 * IsRequired, so it is always written, even at 0 or false. skillInfos is a repeated field.
 */
namespace gameRes
{

	/// <summary>
	/// A skill gift pack sold for diamond. One that is not open is on sale only from startTime to
	/// endTime (unix seconds).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillGift")]
	public class SkillGift : global::ProtoBuf.IExtensible
	{
		private int _id;
		/// <summary>
		/// Tag 1 is what identifies this field on the wire, not the Name. Renumbering any
		/// ProtoMember here breaks reading data written with the old numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		private double _gold;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		private double _relices;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"relices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public double relices
		{
			get { return _relices; }
			set { _relices = value; }
		}
		/// <summary>
		/// The list is readonly and created up front, so skillInfos is never null. A pack with no
		/// entries reads as an empty list, and decoded items are added to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SkillInfo> _skillInfos = new global::System.Collections.Generic.List<SkillInfo>();
		[global::ProtoBuf.ProtoMember(5, Name=@"skillInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SkillInfo> skillInfos
		{
			get { return _skillInfos; }
		}
		private bool _open;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}
		private int _startTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int startTime
		{
			get { return _startTime; }
			set { _startTime = value; }
		}
		private int _endTime;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		/// <summary>
		/// This holds fields whose tag numbers the class does not declare, so they survive a read
		/// and write-back. It is created only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
