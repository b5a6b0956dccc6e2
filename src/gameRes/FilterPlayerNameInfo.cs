/*
 * Defines a two-field protobuf-net message pairing an int id with a name string; both fields are
 * required, so both are always written, and unknown fields are kept in the extension object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FilterPlayerNameInfo")]
	public class FilterPlayerNameInfo : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// name is serialized as UTF-8 text exactly as assigned; the class itself does no filtering
		/// or validation.
		/// </summary>
		private string _name;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
