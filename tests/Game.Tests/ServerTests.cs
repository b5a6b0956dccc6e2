// Tests of the game server stand-in (stubs/GameServer): the rules login and saved progress rest on.
using System.IO;
using GameServer;
using pritanex.game;
using ProtoBuf;
using Xunit;

public class ServerTests
{
	/// <summary>
	/// xUnit builds a new class instance for each test, so each test gets its own players file
	/// under a fresh random folder and starts with no saved players.
	/// </summary>
	readonly string state = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "players.bin");

	// Through the bytes, as the HTTP listener does.
	static MessageBody send(Handler h, MessageType type, string key, System.Action<MessageBody> fill = null)
	{
		MessageBody mb = new MessageBody();
		mb.messageType = type;
		mb.messageCode = MessageCode.OK;
		mb.sessionKey = key;
		if (fill != null)
			fill(mb);
		MemoryStream ms = new MemoryStream();
		// The handler gets a deep copy rather than mb itself, and its reply is serialized and read
		// back, so the asserts see only what survives the protobuf wire format.
		Serializer.Serialize(ms, h.Handle(Serializer.DeepClone(mb)));
		ms.Position = 0;
		return Serializer.Deserialize<MessageBody>(ms);
	}

	static MessageBody create(Handler h)
	{
		// An empty session key stands for a client with no player yet; callers take the key the
		// server returns in the reply.
		return send(h, MessageType.MSG_ID_CREATE_PLAYER, "", m => { m.csCreatePlayer = new CSCreatePlayer(); m.csCreatePlayer.playerName = "p"; });
	}

	[Fact]
	public void UnknownPlayerIsNewThenCreatedPlayerLogsInByKey()
	{
		Handler h = new Handler(state, null);
		MessageBody r = send(h, MessageType.MSG_ID_LOGIN, "", m => m.csLogin = new CSLogin());
		Assert.True(r.scLogin.isNewPlayer);
		string key = create(h).sessionKey;
		r = send(h, MessageType.MSG_ID_LOGIN, key, m => m.csLogin = new CSLogin());
		Assert.Equal(MessageCode.OK, r.messageCode);
		Assert.False(r.scLogin.isNewPlayer);
		// Checks the created player's id is at least 2.
		Assert.True(r.scLogin.player.playerId >= 2);
		Assert.True(r.scLogin.serverTime > 0);
		Assert.Equal(BattleStatus.CLOSE, r.tapBattleStatus);
	}

	[Fact]
	public void ProgressSurvivesRestartButNoLevelForAnIdTheDataLacks()
	{
		gameRes.GameResource data = new gameRes.GameResource();
		data.heroInfos.Add(new gameRes.HeroInfo { id = 1001 });
		// The player is created by one Handler and then used by another built on the same file, so
		// the saved state must be reloaded.
		string key = create(new Handler(state, data)).sessionKey;
		Handler h = new Handler(state, data);
		// The client sends its own diamond total; after the level-up below reports 20, the
		// reloaded player is expected to hold 20, not 30.
		send(h, MessageType.MSG_ID_PassStage, key, m => { m.csPassStage = new CSPassStage(); m.csPassStage.stage = 7; m.csPassStage.killedHeroId = -1; m.csPassStage.diamond = 30; });
		send(h, MessageType.MSG_ID_LEVEL_UP, key, m =>
		{
			m.csLevelUp = new CSLevelUp();
			// Id 1001 is in data.heroInfos and 0 is not, so only 1001 is expected to keep its
			// level.
			foreach (int id in new[] { 1001, 0 })
			{
				LevelUp l = new LevelUp();
				l.modelType = ModelType.HERO;
				l.id = id;
				l.level = 5;
				m.csLevelUp.levelUps.Add(l);
			}
			m.csLevelUp.diamond = 20;
		});
		// A third Handler on the same file stands for a server restart.
		Player p = send(new Handler(state, data), MessageType.MSG_ID_LOGIN, key, m => m.csLogin = new CSLogin()).scLogin.player;
		Assert.Equal(7, p.maxStage);
		Assert.Equal(20, p.diamond);
		Assert.Equal(5, p.heroLevels.Find(x => x.heroId == 1001).level);
		Assert.DoesNotContain(p.heroLevels, x => x.heroId == 0);
	}

	[Fact]
	public void UnknownSessionKeyExpires()
	{
		// The key "gone" was never issued in this file's state.
		MessageBody r = send(new Handler(state, null), MessageType.MSG_ID_PassStage, "gone", m => { m.csPassStage = new CSPassStage(); m.csPassStage.stage = 2; });
		Assert.Equal(MessageCode.SESSION_EXPIRE, r.messageCode);
		Assert.Equal(MessageType.MSG_ID_PassStage, r.messageType);
	}
}
