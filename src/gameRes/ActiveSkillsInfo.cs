/*
 * Holds one active-skill configuration record as a protobuf-net contract, with ten required tags
 * (1–10) and three optional ones (11–13). Each required value is a plain property over a private
 * field, and it is written on every serialize. Each optional value uses a null backing field to
 * mean absent. A matching Specified property and a ShouldSerialize/Reset pair let protobuf-net
 * skip the tag while it is unset. Tags the class does not know are kept in the extension object,
 * so they survive a read-then-write round trip.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="ActiveSkillsInfo")]
	public class ActiveSkillsInfo : IExtensible
	{
		private int _skillId;
		private string _name;
		private string _buffType;
		private int _unlockLevel;
		private double _activeTime;
		private double _coolDownTime;
		private float _baseMagnitude;
		private float _upgradeMagnitude;
		private int _lvlSpacing;
		private double _unlockCost;
		private string _note;
		private int? _heroId;
		private string _des;
		/// <summary>
		/// Filled in by Extensible.GetExtensionObject only on demand; stays null while no unknown
		/// tags have been read or added.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Explicit interface implementation, so callers reach the extension store only through an
		/// IExtensible reference; protobuf-net passes createIfMissing true when it has unknown data
		/// to keep.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// IsRequired makes the serializer write this tag even when the value is 0. TwosComplement
		/// stores ints as plain varints, so a negative value takes ten bytes on the wire.
		/// </summary>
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

		[ProtoMember(3, IsRequired=true, Name="buffType", DataFormat=DataFormat.Default)]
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

		[ProtoMember(4, IsRequired=true, Name="unlockLevel", DataFormat=DataFormat.TwosComplement)]
		public int unlockLevel
		{
			get
			{
				return this._unlockLevel;
			}
			set
			{
				this._unlockLevel = value;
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

		[ProtoMember(6, IsRequired=true, Name="coolDownTime", DataFormat=DataFormat.TwosComplement)]
		public double coolDownTime
		{
			get
			{
				return this._coolDownTime;
			}
			set
			{
				this._coolDownTime = value;
			}
		}

		/// <summary>
		/// FixedSize writes the float as four raw bytes, so the value reads back bit for bit.
		/// </summary>
		[ProtoMember(7, IsRequired=true, Name="baseMagnitude", DataFormat=DataFormat.FixedSize)]
		public float baseMagnitude
		{
			get
			{
				return this._baseMagnitude;
			}
			set
			{
				this._baseMagnitude = value;
			}
		}

		[ProtoMember(8, IsRequired=true, Name="upgradeMagnitude", DataFormat=DataFormat.FixedSize)]
		public float upgradeMagnitude
		{
			get
			{
				return this._upgradeMagnitude;
			}
			set
			{
				this._upgradeMagnitude = value;
			}
		}

		[ProtoMember(9, IsRequired=true, Name="lvlSpacing", DataFormat=DataFormat.TwosComplement)]
		public int lvlSpacing
		{
			get
			{
				return this._lvlSpacing;
			}
			set
			{
				this._lvlSpacing = value;
			}
		}

		[ProtoMember(10, IsRequired=true, Name="unlockCost", DataFormat=DataFormat.TwosComplement)]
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

		/// <summary>
		/// Returns an empty string when the note is absent, so this getter cannot tell absent from
		/// empty; check noteSpecified for that.
		/// </summary>
		[ProtoMember(11, IsRequired=false, Name="note", DataFormat=DataFormat.Default)]
		public string note
		{
			get
			{
				return this._note ?? string.Empty;
			}
			set
			{
				this._note = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool noteSpecified
		{
			get
			{
				return this._note != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one: true while the
				// note is null, or false while one is stored. Repeating the current state does
				// nothing.
				bool flag = value == (this._note == null);
				if (flag)
				{
					// Turning presence on stores the getter's result, which is the empty string
					// here because the backing field was null. Turning it off drops the text.
					this._note = (value ? this.note : null);
				}
			}
		}

		/// <summary>
		/// Found by name through the ShouldSerialize convention, so an absent note writes no tag
		/// 11.
		/// </summary>
		private bool ShouldSerializenote()
		{
			return this.noteSpecified;
		}

		private void Resetnote()
		{
			this.noteSpecified = false;
		}

		/// <summary>
		/// Absent reads as 0, and any assignment, 0 included, marks the value present. For example,
		/// setting heroId = 0 makes heroIdSpecified true, and tag 12 is then written.
		/// </summary>
		[ProtoMember(12, IsRequired=false, Name="heroId", DataFormat=DataFormat.TwosComplement)]
		public int heroId
		{
			get
			{
				return this._heroId ?? 0;
			}
			set
			{
				this._heroId = new int?(value);
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool heroIdSpecified
		{
			get
			{
				return this._heroId != null;
			}
			set
			{
				bool flag = value == (this._heroId == null);
				if (flag)
				{
					// Marking the value present when none is stored puts 0 in the field, through
					// the getter's fallback.
					this._heroId = (value ? new int?(this.heroId) : null);
				}
			}
		}

		private bool ShouldSerializeheroId()
		{
			return this.heroIdSpecified;
		}

		private void ResetheroId()
		{
			this.heroIdSpecified = false;
		}

		[ProtoMember(13, IsRequired=false, Name="des", DataFormat=DataFormat.Default)]
		public string des
		{
			get
			{
				// Same empty-string fallback as note; use desSpecified to test presence.
				return this._des ?? string.Empty;
			}
			set
			{
				this._des = value;
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public bool desSpecified
		{
			get
			{
				return this._des != null;
			}
			set
			{
				bool flag = value == (this._des == null);
				if (flag)
				{
					this._des = (value ? this.des : null);
				}
			}
		}

		private bool ShouldSerializedes()
		{
			return this.desSpecified;
		}

		private void Resetdes()
		{
			this.desSpecified = false;
		}
	}
}
