/*
 * Holds one power-up configuration record as a protobuf-net contract of eight required properties,
 * tags 1 to 8, each backed by a private field with no logic. All tags are written on every
 * serialize, including false booleans and zero numbers. Unrecognized incoming tags are preserved
 * in the extension object.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="PowerUpInfo")]
	public class PowerUpInfo : IExtensible
	{
		/// <summary>
		/// Unlike most records here, the identifying tag is a string rather than an int.
		/// </summary>
		private string _powerUpID;
		private int _skillID;
		private float _magnitude;
		private int _purchaseCost;
		private double _activeTime;
		private bool _fairy;
		private bool _movie;
		private double _chance;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, Name="powerUpID", DataFormat=DataFormat.Default)]
		public string powerUpID
		{
			get
			{
				return this._powerUpID;
			}
			set
			{
				this._powerUpID = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="skillID", DataFormat=DataFormat.TwosComplement)]
		public int skillID
		{
			get
			{
				return this._skillID;
			}
			set
			{
				this._skillID = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="magnitude", DataFormat=DataFormat.FixedSize)]
		public float magnitude
		{
			get
			{
				return this._magnitude;
			}
			set
			{
				this._magnitude = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="purchaseCost", DataFormat=DataFormat.TwosComplement)]
		public int purchaseCost
		{
			get
			{
				return this._purchaseCost;
			}
			set
			{
				this._purchaseCost = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="activeTime", DataFormat=DataFormat.TwosComplement)]
		public double activeTime
		{
			get
			{
				return this._activeTime;
			}
			set
			{
				this._activeTime = value;
			}
		}

		/// <summary>
		/// Bool tags are written as varints, and because they are required, a false value is still
		/// emitted.
		/// </summary>
		[ProtoMember(6, IsRequired=true, Name="fairy", DataFormat=DataFormat.Default)]
		public bool fairy
		{
			get
			{
				return this._fairy;
			}
			set
			{
				this._fairy = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="movie", DataFormat=DataFormat.Default)]
		public bool movie
		{
			get
			{
				return this._movie;
			}
			set
			{
				this._movie = value;
			}
		}

		/// <summary>
		/// chance is a double stored unchecked; nothing here clamps it to any range.
		/// </summary>
		[ProtoMember(8, IsRequired=true, Name="chance", DataFormat=DataFormat.TwosComplement)]
		public double chance
		{
			get
			{
				return this._chance;
			}
			set
			{
				this._chance = value;
			}
		}
	}
}
