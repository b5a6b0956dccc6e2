// Stands in for the game's data tooling: turns data/gameres.json (tables of rows, the first row naming the columns)
// plus the formula-made rows below into the protobuf GameResource the game loads from Assets/Resources/data/pb.bytes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using gameRes;

namespace GameServer
{
	public static class GameData
	{
		const string SOURCE = "stubs/GameServer/data/gameres.json";

		public static void Make()
		{
			string root = findRoot(Directory.GetCurrentDirectory()) ?? findRoot(AppContext.BaseDirectory);
			if (root == null)
			{
				throw new DirectoryNotFoundException(SOURCE + " not found above the current folder");
			}
			GameResource res = build(File.ReadAllBytes(Path.Combine(root, SOURCE)));
			string file = Path.Combine(root, "Assets/Resources/data/pb.bytes");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			using (FileStream fs = File.Create(file))
			{
				ProtoBuf.Serializer.Serialize(fs, res);
			}
			Console.WriteLine("wrote " + file + " (" + new FileInfo(file).Length + " bytes)");
		}

		static string findRoot(string dir)
		{
			for (; dir != null; dir = Path.GetDirectoryName(dir))
			{
				if (File.Exists(Path.Combine(dir, SOURCE))) return dir;
			}
			return null;
		}

		static GameResource build(byte[] json)
		{
			GameResource res = new GameResource();
			foreach (JsonProperty table in JsonDocument.Parse(json).RootElement.EnumerateObject())
			{
				PropertyInfo p = typeof(GameResource).GetProperty(table.Name);
				if (p == null) continue;
				if (p.PropertyType == typeof(string))
				{
					p.SetValue(res, table.Value.GetString());
					continue;
				}
				IList list = (IList)p.GetValue(res);
				Type row = p.PropertyType.GetGenericArguments()[0];
				string[] cols = null;
				foreach (JsonElement r in table.Value.EnumerateArray())
				{
					if (cols == null)
					{
						cols = r.EnumerateArray().Select(h => h.GetString()).ToArray();
						continue;
					}
					object o = Activator.CreateInstance(row);
					int i = 0;
					foreach (JsonElement v in r.EnumerateArray())
					{
						PropertyInfo f = row.GetProperty(cols[i++]);
						if (v.ValueKind == JsonValueKind.Array)
						{
							// A list column holds objects naming their fields, e.g. [{"skillId":101,"count":2}].
							Type t = f.PropertyType.GetGenericArguments()[0];
							foreach (JsonElement e in v.EnumerateArray())
							{
								object item = Activator.CreateInstance(t);
								foreach (JsonProperty q in e.EnumerateObject())
									t.GetProperty(q.Name).SetValue(item, Convert.ChangeType(q.Value.GetDouble(), t.GetProperty(q.Name).PropertyType));
								((IList)f.GetValue(o)).Add(item);
							}
							continue;
						}
						f.SetValue(o, f.PropertyType == typeof(string) ? v.GetString() : f.PropertyType == typeof(bool) ? v.GetBoolean()
							: Convert.ChangeType(v.GetDouble(), f.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
					}
					list.Add(o);
				}
			}
			addHeroes(res);
			addFairySkills(res);
			return res;
		}

		// Passive skill kinds a hero learns at levels 10, 25 ... 800: slots 3 and 6 take one of the kinds in `extra`.
		static readonly int[] skillLevels = { 10, 25, 50, 100, 200, 400, 800 };
		static readonly string[] extra = { "TapDamagePassive", "CritChance", "GoldAll", "TapDamageFromDPS", "CritDamagePassive", "AllBossDamage", "GoldTreasurePassive" };
		static readonly float[] extraMagnitude = { 0.1f, 0.02f, 0.1f, 0.01f, 0.2f, 0.1f, 0.2f };
		static readonly Dictionary<string, string> skillNames = new Dictionary<string, string> { { "ThisHeroDamage", "自身强化" }, { "AllDamage", "全体强化" },
			{ "TapDamagePassive", "点击强化" }, { "CritChance", "会心一击" }, { "GoldAll", "招财进宝" }, { "TapDamageFromDPS", "借力打力" },
			{ "CritDamagePassive", "暴击强化" }, { "AllBossDamage", "降妖除魔" }, { "GoldTreasurePassive", "寻宝" } };

		/// <summary>
		/// The player (1000) and heroes 1001..1033: hero n is summoned for 50 * 6^(n-1) gold, each level costs 7.5 % more,
		/// and its damage per second at level 1 is 5 * 4.5^(n-1); each hero has seven passive skills, id heroId * 100 + 1..7.
		/// </summary>
		static void addHeroes(GameResource res)
		{
			res.heroInfos.Add(new HeroInfo { id = 1000, name = "主角", des = "点击攻击妖怪", cost = 5, costMultiplier = 1.074, attack = 1, attackTime = 1 });
			for (int n = 1; n <= 33; n++)
			{
				int id = 1000 + n;
				double attackTime = 1 + n % 3 * 0.5;
				res.heroInfos.Add(new HeroInfo { id = id, name = "仙友" + n, des = "自动攻击妖怪", cost = 50 * Math.Pow(6, n - 1), costMultiplier = 1.075,
					attack = Math.Round(5 * Math.Pow(4.5, n - 1) * attackTime), attackTime = attackTime });
				string[] kinds = { "ThisHeroDamage", "ThisHeroDamage", "AllDamage", extra[n % 7], "ThisHeroDamage", "AllDamage", extra[(n + 3) % 7] };
				float[] magnitudes = { 0.5f, 1, 0.1f, extraMagnitude[n % 7], 10, 0.2f, extraMagnitude[(n + 3) % 7] };
				for (int k = 0; k < 7; k++)
				{
					res.passiveSkillInfo.Add(new PassiveSkillInfo { skillId = id * 100 + k + 1, heroId = id, name = skillNames[kinds[k]],
						icon = k, buffType = kinds[k], magnitude = magnitudes[k], requriedLevel = skillLevels[k],
						unlockCost = Math.Ceiling(50 * Math.Pow(6, n - 1) * Math.Pow(1.075, skillLevels[k]) * 5) });
				}
			}
		}

		/// <summary>
		/// Skills 908..913 are the fairy's copies of player skills 905, 902, 904, 907, 906, 907 (the icons FairyIcon pairs them with).
		/// </summary>
		static void addFairySkills(GameResource res)
		{
			int[] from = { 905, 902, 904, 907, 906, 907 };
			for (int i = 0; i < from.Length; i++)
			{
				ActiveSkillsInfo s = res.activeSkillsInfo.Find(a => a.skillId == from[i]);
				res.activeSkillsInfo.Add(new ActiveSkillsInfo { skillId = 908 + i, name = s.name, buffType = s.buffType, unlockLevel = 0, activeTime = s.activeTime,
					coolDownTime = 1, baseMagnitude = s.baseMagnitude, upgradeMagnitude = s.upgradeMagnitude, lvlSpacing = s.lvlSpacing, heroId = 1000, des = s.des });
			}
		}
	}
}
