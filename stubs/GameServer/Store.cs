// Stands in for the game's server: the players it keeps, saved as protobuf in one file so they survive a restart.
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using pritanex.game;

namespace GameServer
{
	/// <summary>
	/// One player and what the server keeps beside the Player record; times are unix seconds.
	/// </summary>
	[ProtoContract]
	public class Saved
	{
		[ProtoMember(1)] public Player player;
		[ProtoMember(2)] public string key;
		[ProtoMember(3)] public List<DailyQuest> quests = new List<DailyQuest>();
		[ProtoMember(4)] public int questFlush;
		[ProtoMember(5)] public List<LuckBox> boxes = new List<LuckBox>();
		[ProtoMember(6)] public int luckTimes;
		[ProtoMember(7)] public int luckFlush;
		[ProtoMember(8)] public int luckMul;
		[ProtoMember(9)] public int weaponBuys;
		[ProtoMember(10)] public int weaponDay;
		[ProtoMember(11)] public int weekJoin;
		[ProtoMember(12)] public int weekClaim;
		[ProtoMember(13)] public int weekStage;
		[ProtoMember(14)] public int tapTime;
		[ProtoMember(15)] public int rewardDay;
		[ProtoMember(16)] public int activeTime;
		[ProtoMember(17)] public List<string> orders = new List<string>();
	}

	[ProtoContract]
	public class Store
	{
		[ProtoMember(1)] public int nextId = 2;
		[ProtoMember(2)] public List<Saved> players = new List<Saved>();

		public static Store load(string path)
		{
			if (!File.Exists(path))
				return new Store();
			using (FileStream fs = File.OpenRead(path))
				return Serializer.Deserialize<Store>(fs);
		}

		public void save(string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			using (FileStream fs = File.Create(path + ".tmp"))
				Serializer.Serialize(fs, this);
			File.Move(path + ".tmp", path, true);
		}
	}
}
