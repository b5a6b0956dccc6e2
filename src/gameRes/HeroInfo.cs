/*
 * Holds one hero configuration record as a protobuf-net contract whose seven properties, tags 1 to
 * 7, are all required and backed directly by private fields. Numeric tags are always written, even
 * at zero, and unrecognized tags are kept in the extension object for round trips.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="HeroInfo")]
	public class HeroInfo : IExtensible
	{
		private int _id;
		private string _name;
		private string _des;
		private double _costMultiplier;
		private double _cost;
		private double _attack;
		private double _attackTime;
		/// <summary>
		/// Null until unknown data must be stored or a caller requests it with createIfMissing
		/// true.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, Name="id", DataFormat=DataFormat.TwosComplement)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		/// <summary>
		/// Unlike the optional des in ActiveSkillsInfo, this one is required and has no
		/// empty-string fallback, so it reads back null if never set.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="des", DataFormat=DataFormat.Default)]
		public string des
		{
			get
			{
				return this._des;
			}
			set
			{
				this._des = value;
			}
		}

		/// <summary>
		/// costMultiplier and cost are separate stored values; nothing here combines them or checks
		/// their range.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="costMultiplier", DataFormat=DataFormat.TwosComplement)]
		public double costMultiplier
		{
			get
			{
				return this._costMultiplier;
			}
			set
			{
				this._costMultiplier = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="cost", DataFormat=DataFormat.TwosComplement)]
		public double cost
		{
			get
			{
				return this._cost;
			}
			set
			{
				this._cost = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="attack", DataFormat=DataFormat.TwosComplement)]
		public double attack
		{
			get
			{
				return this._attack;
			}
			set
			{
				this._attack = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="attackTime", DataFormat=DataFormat.TwosComplement)]
		public double attackTime
		{
			get
			{
				return this._attackTime;
			}
			set
			{
				this._attackTime = value;
			}
		}
	}
}
