/*
 * Holds one timing record as a protobuf-net contract: a level plus five int times, tags 1 to 6,
 * all required and backed by private fields. Each tag is written on every serialize, even when
 * zero. Unrecognized tags are kept in the extension object for round trips.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="TapBattleQteInfo")]
	public class TapBattleQteInfo : IExtensible
	{
		private int _level;
		/// <summary>
		/// The five times are separate tags 2–6 rather than a repeated field, so a sixth time needs
		/// a new property and tag number.
		/// </summary>
		private int _time1;
		private int _time2;
		private int _time3;
		private int _time4;
		private int _time5;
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

		/// <summary>
		/// Ints here are plain varints, so a negative time costs ten bytes on the wire.
		/// </summary>
		[ProtoMember(2, IsRequired=true, Name="time1", DataFormat=DataFormat.TwosComplement)]
		public int time1
		{
			get
			{
				return this._time1;
			}
			set
			{
				this._time1 = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="time2", DataFormat=DataFormat.TwosComplement)]
		public int time2
		{
			get
			{
				return this._time2;
			}
			set
			{
				this._time2 = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="time3", DataFormat=DataFormat.TwosComplement)]
		public int time3
		{
			get
			{
				return this._time3;
			}
			set
			{
				this._time3 = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="time4", DataFormat=DataFormat.TwosComplement)]
		public int time4
		{
			get
			{
				return this._time4;
			}
			set
			{
				this._time4 = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="time5", DataFormat=DataFormat.TwosComplement)]
		public int time5
		{
			get
			{
				return this._time5;
			}
			set
			{
				this._time5 = value;
			}
		}
	}
}
