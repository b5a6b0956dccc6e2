/*
 * Holds one rank-band reward record as a protobuf-net contract of four required int properties,
 * tags 1 to 4, backed by private fields. All four are written on every serialize, and unknown tags
 * are kept in the extension object.
 */
using System;
using ProtoBuf;

namespace gameRes
{
	[Serializable, ProtoContract(Name="RankInfo")]
	public class RankInfo : IExtensible
	{
		/// <summary>
		/// startRank and endRank are stored independently; nothing checks that the start is not
		/// above the end.
		/// </summary>
		private int _startRank;
		private int _endRank;
		private int _diamond;
		private int _relics;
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

		[ProtoMember(4, IsRequired=true, Name="relics", DataFormat=DataFormat.TwosComplement)]
		public int relics
		{
			get
			{
				return this._relics;
			}
			set
			{
				this._relics = value;
			}
		}
	}
}
