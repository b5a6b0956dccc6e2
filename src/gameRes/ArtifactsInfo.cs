/*
 * Holds one artifact configuration record as a protobuf-net contract of nine required properties,
 * tags 1 to 9, each a direct pass-through to a private field. Every numeric tag is written on each
 * serialize, even when zero. Tags read from input that the class does not define are stashed in
 * the extension object and written back on the next serialize.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="ArtifactsInfo")]
	public class ArtifactsInfo : IExtensible
	{
		private int _id;
		private string _name;
		private int _maxLv;
		private string _bonusType;
		private int _starLevel;
		private double _effectPerLv;
		private double _damageBonus;
		private double _costCoeff;
		private double _costExpo;
		/// <summary>
		/// Lazily created store for unrecognized tags; null while none have been seen.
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
		/// No bounds are enforced on any numeric property; zero or negative levels, effects and
		/// cost factors are stored exactly as assigned.
		/// </summary>
		[ProtoMember(3, IsRequired=true, Name="maxLv", DataFormat=DataFormat.TwosComplement)]
		public int maxLv
		{
			get
			{
				return this._maxLv;
			}
			set
			{
				this._maxLv = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="bonusType", DataFormat=DataFormat.Default)]
		public string bonusType
		{
			get
			{
				return this._bonusType;
			}
			set
			{
				this._bonusType = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="starLevel", DataFormat=DataFormat.TwosComplement)]
		public int starLevel
		{
			get
			{
				return this._starLevel;
			}
			set
			{
				this._starLevel = value;
			}
		}

		/// <summary>
		/// The doubles from tag 6 on keep full double precision in memory; the class applies no
		/// rounding or scaling.
		/// </summary>
		[ProtoMember(6, IsRequired=true, Name="effectPerLv", DataFormat=DataFormat.TwosComplement)]
		public double effectPerLv
		{
			get
			{
				return this._effectPerLv;
			}
			set
			{
				this._effectPerLv = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="damageBonus", DataFormat=DataFormat.TwosComplement)]
		public double damageBonus
		{
			get
			{
				return this._damageBonus;
			}
			set
			{
				this._damageBonus = value;
			}
		}

		[ProtoMember(8, IsRequired=true, Name="costCoeff", DataFormat=DataFormat.TwosComplement)]
		public double costCoeff
		{
			get
			{
				return this._costCoeff;
			}
			set
			{
				this._costCoeff = value;
			}
		}

		[ProtoMember(9, IsRequired=true, Name="costExpo", DataFormat=DataFormat.TwosComplement)]
		public double costExpo
		{
			get
			{
				return this._costExpo;
			}
			set
			{
				this._costExpo = value;
			}
		}
	}
}
