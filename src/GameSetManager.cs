/*
 * Persists game settings, session data, pending iOS purchase records and anger-system state in
 * Unity PlayerPrefs, and loads them back into static fields of GameControl, Global, AngerManager
 * and this class. saveValue and getValue form a pair over the same SaveKey entries. Purchase
 * records use numbered slots whose highest index lives in iosOrderIndex, and getValue restores
 * that index. Each save method ends with PlayerPrefs.Save so writes reach disk at once. clearAll
 * resets values, clears anger and order data, then deletes every key.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using pritanex.game;

public class GameSetManager {

    /// <summary>
    /// Highest slot number handed out by saveIosOrderId. Slots are keys orderId_1, orderId_2 and so
    /// on, and every scan runs from 0 up to and including this value. Its value is persisted under
    /// SaveKey.orderId.
    /// </summary>
    private static int iosOrderIndex = 0;

    public static int killInWave = 0;

    public static int artifact_newHelp = 0;

    /// <summary>
    /// Member names, turned into strings with ToString, are the PlayerPrefs keys. Renaming or
    /// respelling a member, openAdVieo included, makes data saved under the old name unreachable.
    /// </summary>
    public enum SaveKey
    {
        version,
        playerServerId,
        soundVolume,
        killInWave,
        orderId,
        goldSyncServer,
        sessionKey,
        exitTime,
        soundVolume1,
        artifact_newHelp,
        resVersion,
        firstShowMessageByBossTime,
        doubleFairyTime,
        openAdVieo,
        localResVersion
    }

    /// <summary>
    /// Read-only view of the slot counter for callers outside this class.
    /// </summary>
    public static int orderCount
    {
        get { return iosOrderIndex; }
    }

    public static void saveDoubleFairyTime(int time)
    {
        PlayerPrefs.SetInt(SaveKey.doubleFairyTime.ToString(), time);
        PlayerPrefs.Save();
    }

    public static int getDoubleFairyTime()
    {
        // Returns 0 when nothing has been saved yet.
        if (PlayerPrefs.HasKey(SaveKey.doubleFairyTime.ToString()))
        {
            return PlayerPrefs.GetInt(SaveKey.doubleFairyTime.ToString());
        }
        return 0;
    }

    public static void saveValue()
    {
        PlayerPrefs.SetString(SaveKey.sessionKey.ToString(), GameControl.sessionKey);
        // PlayerPrefs has no bool setter, so the flag is stored as 1 or 0; getValue reads any
        // value above 0 as true.
        PlayerPrefs.SetInt(SaveKey.openAdVieo.ToString(), GameControl.openAdVideo ? 1 : 0);
        // The id is a long, which SetInt cannot hold, so it is stored as a string and parsed with
        // Convert.ToInt64 in getValue.
        PlayerPrefs.SetString(SaveKey.playerServerId.ToString(), GameControl.playerServerId.ToString());
        PlayerPrefs.SetFloat(SaveKey.soundVolume.ToString(), GameControl.volume);
        PlayerPrefs.SetFloat(SaveKey.soundVolume1.ToString(), GameControl.volume1);
        PlayerPrefs.SetInt(SaveKey.killInWave.ToString(), killInWave);
        PlayerPrefs.SetInt(SaveKey.exitTime.ToString(), GameControl.exitTime);
        PlayerPrefs.SetInt(SaveKey.artifact_newHelp.ToString(), artifact_newHelp);
        PlayerPrefs.SetInt(SaveKey.resVersion.ToString(), GameControl.resVersion);
        PlayerPrefs.SetInt(SaveKey.firstShowMessageByBossTime.ToString(), GameControl.showMsgByBossTime);
        PlayerPrefs.SetString(SaveKey.localResVersion.ToString(), GameControl.localResVersion);
        PlayerPrefs.Save();
    }

    public static void saveGoldSyncServer()
    {
        PlayerPrefs.SetString(SaveKey.goldSyncServer.ToString(), Global.goldSyncServer.ToString());
        PlayerPrefs.Save();
    }

    private static void getSetData()
    {
    }

    public static void getValue()
    {

        getSetData();
		
		// Each block below copies a value only when its key exists, so on first launch the static
		// fields keep their initial values.
		if(PlayerPrefs.HasKey(SaveKey.playerServerId.ToString()))
		{
			string playerServerIdStr = PlayerPrefs.GetString(SaveKey.playerServerId.ToString());
			// Convert.ToInt64 throws on an empty string, so an empty saved id is treated as 0.
			if(playerServerIdStr == string.Empty)
			{
				playerServerIdStr = "0";
			}			
			GameControl.playerServerId = System.Convert.ToInt64(playerServerIdStr);
		}
		
        if (PlayerPrefs.HasKey(SaveKey.soundVolume.ToString()))
        {
            GameControl.volume = PlayerPrefs.GetFloat(SaveKey.soundVolume.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.soundVolume1.ToString()))
        {
            GameControl.volume1 = PlayerPrefs.GetFloat(SaveKey.soundVolume1.ToString());
        }
		
		if(PlayerPrefs.HasKey(SaveKey.killInWave.ToString()))
		{
			killInWave = PlayerPrefs.GetInt(SaveKey.killInWave.ToString());
		}

        if (PlayerPrefs.HasKey(SaveKey.orderId.ToString()))
        {
            // Restores the slot counter so getOrders, removeIosOrderId and removeAllOrder scan
            // every slot written in earlier sessions.
            iosOrderIndex = PlayerPrefs.GetInt(SaveKey.orderId.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.goldSyncServer.ToString()))
        {
            Global.goldSyncServer = Convert.ToDouble(PlayerPrefs.GetString(SaveKey.goldSyncServer.ToString()));
        }

        if (PlayerPrefs.HasKey(SaveKey.sessionKey.ToString()))
        {
            GameControl.sessionKey = PlayerPrefs.GetString(SaveKey.sessionKey.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.exitTime.ToString()))
        {
            GameControl.exitTime = PlayerPrefs.GetInt(SaveKey.exitTime.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.artifact_newHelp.ToString()))
        {
            artifact_newHelp = PlayerPrefs.GetInt(SaveKey.artifact_newHelp.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.resVersion.ToString()))
        {
            GameControl.resVersion = PlayerPrefs.GetInt(SaveKey.resVersion.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.firstShowMessageByBossTime.ToString()))
        {
            GameControl.showMsgByBossTime = PlayerPrefs.GetInt(SaveKey.firstShowMessageByBossTime.ToString());
        }

        if (PlayerPrefs.HasKey(SaveKey.openAdVieo.ToString()))
        {
            int value = PlayerPrefs.GetInt(SaveKey.openAdVieo.ToString());
            GameControl.openAdVideo = value > 0 ? true : false;
        }

        if (PlayerPrefs.HasKey(SaveKey.localResVersion.ToString()))
        {
            GameControl.localResVersion = PlayerPrefs.GetString(SaveKey.localResVersion.ToString());
        }
    }

    public static void saveIosOrderId(string orderId, string product, string receipt)
    {
        // The record format is id#product#receipt, stored under the order id itself as its key.
        // Example: a first order A1 with product p and receipt r gives counter 1, key A1 holding
        // A1#p#r, and key orderId_1 holding A1.
        string str = string.Format("{0}#{1}#{2}", orderId, product, receipt);
        // The counter is incremented before use, so the first slot written is 1; the loops also
        // scan slot 0, but this method never writes it.
        iosOrderIndex++;
        PlayerPrefs.SetString(orderId, str);
        PlayerPrefs.SetInt(SaveKey.orderId.ToString(), iosOrderIndex);
        PlayerPrefs.SetString("orderId_" + iosOrderIndex, orderId);
        PlayerPrefs.Save();
    }

    public static void removeAllOrder()
    {
        string tempKey = string.Empty;
        string orderId = string.Empty;
        // For each existing slot, deletes the record keyed by the stored id, then deletes the slot
        // itself when that id is non-empty. Afterwards the counter and its saved copy go back to
        // 0.
        for (int i = 0; i <= iosOrderIndex; i++)
        {
            tempKey = string.Format("{0}{1}", "orderId_", i);
            if (PlayerPrefs.HasKey(tempKey))
            {
                orderId = PlayerPrefs.GetString(tempKey);
                PlayerPrefs.DeleteKey(orderId);
                if (orderId != string.Empty)
                {
                    PlayerPrefs.DeleteKey(tempKey);
                }
            }
        }
        iosOrderIndex = 0;
        PlayerPrefs.SetInt(SaveKey.orderId.ToString(), iosOrderIndex);
        PlayerPrefs.Save();
    }

    public static void removeIosOrderId(string orderId)
    {
        string tempKey = string.Empty;
        string currentKey = string.Empty;
        // Deletes every slot whose value equals orderId, so duplicate entries of the same id are
        // all removed.
        for (int i = 0; i <= iosOrderIndex; i++)
        {
            currentKey = string.Format("{0}{1}", "orderId_", i);
            if (PlayerPrefs.HasKey(currentKey))
            {
                if ((tempKey = PlayerPrefs.GetString(currentKey)) == orderId)
                {
                    PlayerPrefs.DeleteKey(currentKey);
                }
            }
        }
        // The counter drops by one on each call whatever the loop found, and the record keyed by
        // orderId is deleted afterwards.
        iosOrderIndex--;

        PlayerPrefs.DeleteKey(orderId);
        PlayerPrefs.SetInt(SaveKey.orderId.ToString(), iosOrderIndex);
        PlayerPrefs.Save();
    }

    public static List<string> getOrders()
    {
        List<string> result = new List<string>();

        string tempKey = string.Empty;
        string orderId = string.Empty;
        string tempValue = string.Empty;
        // Returns the full id#product#receipt strings in slot order, skipping missing slots and
        // slots holding an empty id. GetString returns an empty string for an absent record key,
        // so such an entry is added as empty.
        for (int i = 0; i <= iosOrderIndex; i++)
        {
            tempKey = string.Format("{0}{1}", "orderId_", i);
            if (PlayerPrefs.HasKey(tempKey))
            {
                orderId = PlayerPrefs.GetString(tempKey);
                if (orderId != string.Empty)
                {
                    tempValue = PlayerPrefs.GetString(orderId);
                    result.Add(tempValue);
                }
            }
        }

        return result;
    }

    public static void saveAngerTime()
    {
        // Needs AngerManager.instance to be set. The save time is the current UTC time converted
        // by GameControl.ConvertDateTimeInt and narrowed to int.
        PlayerPrefs.SetInt("angerBuySaveTime", AngerManager.instance.buySafeTime);
        PlayerPrefs.SetInt("angerLv", AngerManager.instance.currentLevel);
        int timeInt = Convert.ToInt32(GameControl.ConvertDateTimeInt(GameControl.GetCurrentUTCTime()));
        PlayerPrefs.SetInt("angerTime_lastSaveTime", timeInt);
        PlayerPrefs.Save();
    }

    public static void getAngerTime()
    {
        // Keys that were never saved read as 0, the GetInt default.
        AngerManager.instance.lastSaveTime = PlayerPrefs.GetInt("angerTime_lastSaveTime");
        AngerManager.instance.buySafeTime = PlayerPrefs.GetInt("angerBuySaveTime");
        AngerManager.instance.currentLevel = PlayerPrefs.GetInt("angerLv");
    }

    public static void clearAngerTime()
    {
        // With no anger manager, the stored anger values are left untouched.
        if (AngerManager.instance == null)
        {
            return;
        }

        PlayerPrefs.SetInt("angerBuySaveTime", 0);
        PlayerPrefs.SetInt("angerLv", 0);
        PlayerPrefs.SetInt("angerTime_lastSaveTime", 0);
        PlayerPrefs.Save();
    }

    public static void clearAll()
    {
        PlayerPrefs.SetString(SaveKey.playerServerId.ToString(), "0");
        PlayerPrefs.SetFloat(SaveKey.soundVolume.ToString(), GameControl.volume);
        PlayerPrefs.SetFloat(SaveKey.soundVolume1.ToString(), GameControl.volume1);
        PlayerPrefs.SetInt(SaveKey.killInWave.ToString(), 0);
        PlayerPrefs.SetString(SaveKey.goldSyncServer.ToString(), "0");
        PlayerPrefs.SetString(SaveKey.sessionKey.ToString(), string.Empty);
        PlayerPrefs.SetInt(SaveKey.exitTime.ToString(), 0);
        PlayerPrefs.SetInt(SaveKey.artifact_newHelp.ToString(), 0);
        PlayerPrefs.SetInt(SaveKey.firstShowMessageByBossTime.ToString(), 0);
        // Resets the in-memory help value; removeAllOrder below resets iosOrderIndex.
        artifact_newHelp = 0;

        // clearAngerTime and removeAllOrder run first, and then DeleteAll removes every key in
        // PlayerPrefs.
        clearAngerTime();
        removeAllOrder();

        PlayerPrefs.DeleteAll();
    }
}
