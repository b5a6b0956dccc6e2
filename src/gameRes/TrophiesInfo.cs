/*
 * Holds one trophy record as a protobuf-net contract: a string id and name, five double goals and
 * five int rewards, twelve required tags in all. Every property is a direct pass-through to a
 * private field and is written on each serialize, even when zero. The class gives goalN and
 * rewardN matching numbers only; it does not link or check them. Unrecognized tags are kept in the
 * extension object so they survive a round trip.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="TrophiesInfo")]
	public class TrophiesInfo : IExtensible
	{
		private string _trophiesInfoID;
		private string _name;
		/// <summary>
		/// Goals occupy tags 3–7 and rewards tags 8–12. Nothing enforces that goals rise from goal1
		/// to goal5 or that rewards are non-negative.
		/// </summary>
		private double _goal1;
		private double _goal2;
		private double _goal3;
		private double _goal4;
		private double _goal5;
		private int _reward1;
		private int _reward2;
		private int _reward3;
		private int _reward4;
		private int _reward5;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		/// <summary>
		/// String id rather than an int key; a null assigned here is stored as null, since no
		/// fallback applies.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="trophiesInfoID", DataFormat=DataFormat.Default)]
		public string trophiesInfoID
		{
			get
			{
				return this._trophiesInfoID;
			}
			set
			{
				this._trophiesInfoID = value;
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

		[ProtoMember(3, IsRequired=true, Name="goal1", DataFormat=DataFormat.TwosComplement)]
		public double goal1
		{
			get
			{
				return this._goal1;
			}
			set
			{
				this._goal1 = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="goal2", DataFormat=DataFormat.TwosComplement)]
		public double goal2
		{
			get
			{
				return this._goal2;
			}
			set
			{
				this._goal2 = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="goal3", DataFormat=DataFormat.TwosComplement)]
		public double goal3
		{
			get
			{
				return this._goal3;
			}
			set
			{
				this._goal3 = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="goal4", DataFormat=DataFormat.TwosComplement)]
		public double goal4
		{
			get
			{
				return this._goal4;
			}
			set
			{
				this._goal4 = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="goal5", DataFormat=DataFormat.TwosComplement)]
		public double goal5
		{
			get
			{
				return this._goal5;
			}
			set
			{
				this._goal5 = value;
			}
		}

		/// <summary>
		/// reward1 pairs with goal1 only by number; changing tag numbers would break reading of
		/// existing data.
		/// </summary>
		[ProtoMember(8, IsRequired=true, Name="reward1", DataFormat=DataFormat.TwosComplement)]
		public int reward1
		{
			get
			{
				return this._reward1;
			}
			set
			{
				this._reward1 = value;
			}
		}

		[ProtoMember(9, IsRequired=true, Name="reward2", DataFormat=DataFormat.TwosComplement)]
		public int reward2
		{
			get
			{
				return this._reward2;
			}
			set
			{
				this._reward2 = value;
			}
		}

		[ProtoMember(10, IsRequired=true, Name="reward3", DataFormat=DataFormat.TwosComplement)]
		public int reward3
		{
			get
			{
				return this._reward3;
			}
			set
			{
				this._reward3 = value;
			}
		}

		[ProtoMember(11, IsRequired=true, Name="reward4", DataFormat=DataFormat.TwosComplement)]
		public int reward4
		{
			get
			{
				return this._reward4;
			}
			set
			{
				this._reward4 = value;
			}
		}

		[ProtoMember(12, IsRequired=true, Name="reward5", DataFormat=DataFormat.TwosComplement)]
		public int reward5
		{
			get
			{
				return this._reward5;
			}
			set
			{
				this._reward5 = value;
			}
		}
	}
}
