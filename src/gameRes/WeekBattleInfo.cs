/*
 * Holds one weekly-battle reward band as a protobuf-net contract: four required int properties,
 * tags 1 to 4, backed directly by private fields. It has the same layout as RankInfo, except that
 * tag 4 is weapons instead of relics. All tags are written on every serialize, and unknown ones
 * are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="WeekBattleInfo")]
	public class WeekBattleInfo : IExtensible
	{
		/// <summary>
		/// No check keeps startRank at or below endRank; each bound is stored as given.
		/// </summary>
		private int _startRank;
		private int _endRank;
		private int _diamond;
		private int _weapons;
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired=true, Name="startRank", DataFormat=DataFormat.TwosComplement)]
		public int startRank
		{
			get
			{
				return this._startRank;
			}
			set
			{
				this._startRank = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="endRank", DataFormat=DataFormat.TwosComplement)]
		public int endRank
		{
			get
			{
				return this._endRank;
			}
			set
			{
				this._endRank = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="diamond", DataFormat=DataFormat.TwosComplement)]
		public int diamond
		{
			get
			{
				return this._diamond;
			}
			set
			{
				this._diamond = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="weapons", DataFormat=DataFormat.TwosComplement)]
		public int weapons
		{
			get
			{
				return this._weapons;
			}
			set
			{
				this._weapons = value;
			}
		}
	}
}
