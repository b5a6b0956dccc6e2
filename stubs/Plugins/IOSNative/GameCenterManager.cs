// Stand-in for the iOS native plugin's Game Center API. init signs in the local player named by
// the environment variables LOCAL_PLAYER_ID and LOCAL_PLAYER_ALIAS (alias defaults to the id),
// read into localPlayerId/localPlayerAlias; with no id set, authentication fails. The result
// comes a moment later (NativeAnswer).
using System;
using UnityEngine;

public class GameCenterPlayer
{
    public string Id;
    public string Alias;
}

public static class GameCenterManager
{
    public static string localPlayerId = Environment.GetEnvironmentVariable("LOCAL_PLAYER_ID");
    public static string localPlayerAlias = Environment.GetEnvironmentVariable("LOCAL_PLAYER_ALIAS");

    public static event Action<ISN_Result> OnAuthFinished;

    public static GameCenterPlayer Player { get; private set; }

    public static void RegisterAchievement(string achievementId)
    {
        Debug.Log("GameCenter RegisterAchievement " + achievementId);
    }

    public static void init()
    {
        ISN_Result result;
        if (string.IsNullOrEmpty(localPlayerId))
        {
            result = new ISN_Result(false, new ISN_Error(-1, "no local player"));
        }
        else
        {
            Player = new GameCenterPlayer { Id = localPlayerId, Alias = string.IsNullOrEmpty(localPlayerAlias) ? localPlayerId : localPlayerAlias };
            result = new ISN_Result(true, null);
        }
        NativeAnswer.later(() =>
        {
            Debug.Log("GameCenter authentication " + (result.IsSucceeded ? "signed in " + Player.Id : "failed"));
            if (OnAuthFinished != null)
            {
                OnAuthFinished(result);
            }
        });
    }
}
