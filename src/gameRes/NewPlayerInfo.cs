/*
 * Defines a protobuf-net message for a guided-step record. It holds an id, text fields for a rect,
 * an arrow direction, a talk line and an open condition, plus a diamond amount, neighbor ids and
 * an isFirst flag. All fields are required, so each is written even at its default. Unknown fields
 * go to the extension object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewPlayerInfo")]
	public class NewPlayerInfo : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// rect and arrowDir are stored as raw strings, and nothing in this class parses them into
		/// numbers or directions.
		/// </summary>
		private string _rect;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string rect
		{
			get { return _rect; }
			set { _rect = value; }
		}
		private string _arrowDir;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"arrowDir", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string arrowDir
		{
			get { return _arrowDir; }
			set { _arrowDir = value; }
		}
		private string _talk;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"talk", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string talk
		{
			get { return _talk; }
			set { _talk = value; }
		}
		private string _openCondition;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"openCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string openCondition
		{
			get { return _openCondition; }
			set { _openCondition = value; }
		}
		private int _diamond;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond; }
			set { _diamond = value; }
		}
		/// <summary>
		/// nextOpenId and prevId are plain ints. Nothing here checks that they match the id of
		/// another record, or that the links form a consistent chain.
		/// </summary>
		private int _nextOpenId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"nextOpenId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextOpenId
		{
			get { return _nextOpenId; }
			set { _nextOpenId = value; }
		}
		/// <summary>
		/// isFirst is written as a varint 0 or 1. Because the field is required, false is still
		/// written rather than omitted.
		/// </summary>
		private bool _isFirst;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"isFirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isFirst
		{
			get { return _isFirst; }
			set { _isFirst = value; }
		}
		private int _prevId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"prevId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int prevId
		{
			get { return _prevId; }
			set { _prevId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
