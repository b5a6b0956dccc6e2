/*
 * Holds one passive-skill configuration record as a protobuf-net contract with eight required
 * properties, tags 1 to 8, each reading and writing a private field directly. Every tag is written
 * on serialize whatever its value. Tags the contract does not declare are kept in the extension
 * object so they pass through a read and write unchanged.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="PassiveSkillInfo")]
	public class PassiveSkillInfo : IExtensible
	{
		private int _skillId;
		/// <summary>
		/// Here heroId is a plain required int, unlike the nullable optional one in
		/// ActiveSkillsInfo, so it cannot be marked absent; 0 is written like any other value.
		/// </summary>
		private int _heroId;
		private string _name;
		private int _icon;
		private string _buffType;
		/// <summary>
		/// magnitude is a float written as four fixed bytes under tag 6.
		/// </summary>
		private float _magnitude;
		private int _requriedLevel;
		private double _unlockCost;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, Name="skillId", DataFormat=DataFormat.TwosComplement)]
		public int skillId
		{
			get
			{
				return this._skillId;
			}
			set
			{
				this._skillId = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="heroId", DataFormat=DataFormat.TwosComplement)]
		public int heroId
		{
			get
			{
				return this._heroId;
			}
			set
			{
				this._heroId = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="name", DataFormat=DataFormat.Default)]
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
		/// icon is an int tag, not a string; the class stores the number only.
		/// </summary>
		[ProtoMember(4, IsRequired=true, Name="icon", DataFormat=DataFormat.TwosComplement)]
		public int icon
		{
			get
			{
				return this._icon;
			}
			set
			{
				this._icon = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="buffType", DataFormat=DataFormat.Default)]
		public string buffType
		{
			get
			{
				return this._buffType;
			}
			set
			{
				this._buffType = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="magnitude", DataFormat=DataFormat.FixedSize)]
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

		[ProtoMember(7, IsRequired=true, Name="requriedLevel", DataFormat=DataFormat.TwosComplement)]
		public int requriedLevel
		{
			get
			{
				return this._requriedLevel;
			}
			set
			{
				this._requriedLevel = value;
			}
		}

		/// <summary>
		/// No check ties unlockCost to requriedLevel; each is stored as assigned.
		/// </summary>
		[ProtoMember(8, IsRequired=true, Name="unlockCost", DataFormat=DataFormat.TwosComplement)]
		public double unlockCost
		{
			get
			{
				return this._unlockCost;
			}
			set
			{
				this._unlockCost = value;
			}
		}
	}
}
