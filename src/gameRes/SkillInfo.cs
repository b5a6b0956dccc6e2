/*
 * Defines a protobuf-net message pairing a skill id with a count; both fields are required, so
 * both are always written, and unknown fields are kept in the extension object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SkillInfo")]
	public class SkillInfo : global::ProtoBuf.IExtensible
	{
		
		private int _skillId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		/// <summary>
		/// count accepts any int, including zero or negative values. A negative value is written as
		/// a ten-byte varint.
		/// </summary>
		private int _count;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
