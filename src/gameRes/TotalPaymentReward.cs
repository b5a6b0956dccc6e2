/*
 * Defines a protobuf-net message whose id is required, while its diamond, relices, weapon and rmb
 * fields are optional. Each optional field uses an int? backing field, so "not set" is kept apart
 * from zero. A Specified property plus private ShouldSerialize and Reset methods decide whether
 * the field is written. Unknown fields are kept in the extension object.
 */
namespace gameRes
{
	using System;
	using ProtoBuf;
	using System.ComponentModel;
	using System.Xml.Serialization;
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TotalPaymentReward")]
	public class TotalPaymentReward : global::ProtoBuf.IExtensible
	{
		
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// A null backing value means the field is absent. The getter turns absence into 0, so read
		/// diamondSpecified to tell "unset" from "set to 0". Assigning diamond any value, even 0,
		/// marks it present.
		/// </summary>
		private int? _diamond;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int diamond
		{
			get { return _diamond ?? default(int); }
			set { _diamond = value; }
		}
		/// <summary>
		/// The setter acts only when the requested state differs from the current one. For example,
		/// when _diamond is null, setting true stores 0. When it holds 5, setting false clears it
		/// to null, and setting true keeps 5. XmlIgnore keeps the flag out of XML output, and
		/// Browsable(false) hides it from property grids.
		/// </summary>
		[XmlIgnore]
		[Browsable(false)]
		public bool diamondSpecified
		{
			get { return _diamond != null; }
			set
			{
				if(value == (_diamond == null)) _diamond = value ? this.diamond : (int?)null;
			}
		}
		/// <summary>
		/// protobuf-net finds these private methods by name. ShouldSerializediamond makes the
		/// serializer skip the field when it is unset, and Resetdiamond clears it back to absent.
		/// </summary>
		private bool ShouldSerializediamond() { return diamondSpecified; }
		private void Resetdiamond() { diamondSpecified = false;}
		private int? _relices;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"relices", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int relices
		{
			get { return _relices ?? default(int); }
			set { _relices = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool relicesSpecified
		{
			get { return _relices != null; }
			set
			{
				if(value == (_relices == null)) _relices = value ? this.relices : (int?)null;
			}
		}
		private bool ShouldSerializerelices() { return relicesSpecified; }
		private void Resetrelices() { relicesSpecified = false;}
		private int? _weapon;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int weapon
		{
			get { return _weapon ?? default(int); }
			set { _weapon = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool weaponSpecified
		{
			get { return _weapon != null; }
			set
			{
				if(value == (_weapon == null)) _weapon = value ? this.weapon : (int?)null;
			}
		}
		private bool ShouldSerializeweapon() { return weaponSpecified; }
		private void Resetweapon() { weaponSpecified = false;}
		/// <summary>
		/// rmb follows the same optional pattern: it is omitted when unset, reads as 0 while
		/// absent, and is marked present by any assignment.
		/// </summary>
		private int? _rmb;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rmb", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int rmb
		{
			get { return _rmb ?? default(int); }
			set { _rmb = value; }
		}
		[XmlIgnore]
		[Browsable(false)]
		public bool rmbSpecified
		{
			get { return _rmb != null; }
			set
			{
				if(value == (_rmb == null)) _rmb = value ? this.rmb : (int?)null;
			}
		}
		private bool ShouldSerializermb() { return rmbSpecified; }
		private void Resetrmb() { rmbSpecified = false;}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
