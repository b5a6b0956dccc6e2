/*
 * Shares mutable static layout values across the game: a reference resolution, an off-screen
 * parking point, scene layer references, the map id range, and screen positions for floating text.
 * It also holds two frame delay presets, one of which Main copies into frameDelayTime at startup.
 */
using UnityEngine;

public class GameConst
{
    public static int width = 1920;
    public static int height = 1080;

    public static Vector3 scale = Vector3.one;

    public static Vector3 sceneOffPoint = new Vector3(1000, 1000, 1000);

    public static Vector3 leftPoint = new Vector3( - 100, 100, 0);

    /// <summary>
    /// Computed once from Screen.width when the class is first used, so it does not follow later
    /// resolution changes.
    /// </summary>
    public static Vector3 rightPoint = new Vector3(Screen.width/2 - 100, 100, 0);

    public static GameObjectLayer gameObjectLayer;
    public static Transform mapLayer;


    /// <summary>
    /// Bounds of the map id range.
    /// </summary>
    public static int mapStartId = 1001;
    public static int mapEndId = 1009;


    //界面飘字的位置坐标
    public static Vector3 coinPoint;
    public static Vector3 coinSpawnPoint;

    public static Vector3 diamondPoint;

    public static Vector3 artifactPoint;
    public static Vector3 activeTaskBtnPoint;
    public static Vector3 artifactSpawnPoint;
    public static Vector3 payBtnPoint;
    public static Vector3 rankBtnPoint;
    public static Vector3 tapBtnPoint;
    public static Vector3 trophyBtnPoint;
    public static Vector3 weekBattleBtnPoint;
    public static Vector3 heroBtnPoint;
    public static Vector3 skillShopBtnPoint;
    public static Vector3 diamondBtnPoint;
    public static Vector3 goldBtnPoint;
    public static Vector3 reliceBtnPoint;

    /// <summary>
    /// Starts equal to frameDelayTime_2 and is overwritten in Main.Awake with frameDelayTime_1 or
    /// frameDelayTime_2 depending on the device.
    /// </summary>
    public static float frameDelayTime = 0.033f;
    public static float frameDelayTime_1 = 0.022f;
    public static float frameDelayTime_2 = 0.033f;

    public static float promptPostionY = 0f;
}
