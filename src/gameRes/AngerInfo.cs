/*
 * Holds one anger-level configuration record as a protobuf-net contract. All ten properties (tags
 * 1–10) are required, and each is a direct pass-through to a private field, with no checks on get
 * or set. Because every member is required, every tag is written on each serialize, zero values
 * included. Integer tags use plain varints and float tags use four-byte fixed encoding. Tags this
 * class does not define are held in the extension object, so they are not lost when a record that
 * was read is written back.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="AngerInfo")]
	public class AngerInfo : IExtensible
	{
		private int _level;
		private int _barTotalValue;
		private int _subValue;
		private float _damageValue;
		private float _goldValue;
		private int _lifeTime;
		private float _tapRate;
		private float _critValue;
		private float _goldDoubleValue;
		private int _costDiamondForLifeTime;
		/// <summary>
		/// Null until protobuf-net or a caller asks for it with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="barTotalValue", DataFormat=DataFormat.TwosComplement)]
		public int barTotalValue
		{
			get
			{
				return this._barTotalValue;
			}
			set
			{
				this._barTotalValue = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="subValue", DataFormat=DataFormat.TwosComplement)]
		public int subValue
		{
			get
			{
				return this._subValue;
			}
			set
			{
				this._subValue = value;
			}
		}

		/// <summary>
		/// The float tags (4, 5, 7, 8, 9) keep single precision only; a wider value assigned from a
		/// double is narrowed before it is stored.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="damageValue", DataFormat=DataFormat.FixedSize)]
		public float damageValue
		{
			get
			{
				return this._damageValue;
			}
			set
			{
				this._damageValue = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="goldValue", DataFormat=DataFormat.FixedSize)]
		public float goldValue
		{
			get
			{
				return this._goldValue;
			}
			set
			{
				this._goldValue = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="lifeTime", DataFormat=DataFormat.TwosComplement)]
		public int lifeTime
		{
			get
			{
				return this._lifeTime;
			}
			set
			{
				this._lifeTime = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="tapRate", DataFormat=DataFormat.FixedSize)]
		public float tapRate
		{
			get
			{
				return this._tapRate;
			}
			set
			{
				this._tapRate = value;
			}
		}

		[ProtoMember(8, IsRequired=true, Name="critValue", DataFormat=DataFormat.FixedSize)]
		public float critValue
		{
			get
			{
				return this._critValue;
			}
			set
			{
				this._critValue = value;
			}
		}

		[ProtoMember(9, IsRequired=true, Name="goldDoubleValue", DataFormat=DataFormat.FixedSize)]
		public float goldDoubleValue
		{
			get
			{
				return this._goldDoubleValue;
			}
			set
			{
				this._goldDoubleValue = value;
			}
		}

		/// <summary>
		/// No range check is made, so a negative or zero cost is stored and written as given.
		/// </summary>
		[ProtoMember(10, IsRequired=true, Name="costDiamondForLifeTime", DataFormat=DataFormat.TwosComplement)]
		public int costDiamondForLifeTime
		{
			get
			{
				return this._costDiamondForLifeTime;
			}
			set
			{
				this._costDiamondForLifeTime = value;
			}
		}
	}
}
