/*
 * Static process-wide values and flags: the scene to load next, a gold value, offline and
 * session-expiry flags, and a god flag that starts true.
 */
using UnityEngine;
using pritanex.game;
using gameRes;

public class Global
{
    public static string nextSceneName = "mainScene";
    public static double goldSyncServer;

    public static bool offLine = false;
    public static bool sessionExpire = false;
    public static bool isGod = true;
}
