/*
 * Serializable holder for settings and session state. clear resets the session and progress fields
 * but keeps versionCode and both volume levels.
 */
using System.Collections.Generic;
using System;

using UnityEngine;


[System.Serializable]
public class GameSetData
{
	public string versionCode;//版本号//1.0.0
	public string sessionKey;
	public long playerId = 0;

	public float volume;
	public float volume1;

	public int subStage = 0;
	public double goldSyncServer = 0;
	public int exitTime = 0;
	public int artifact_newHelp = 0;
    public List<string> iosOrderIds=new List<string>();
	public List<int> buySafeTimeList=new List<int>();
	public int angerTime_lastSaveTime = 0;

	public GameSetData()
	{
	}

	public void clear()
	{
        sessionKey = string.Empty;
        playerId = 0;
        subStage = 0;
		goldSyncServer = 0;
		exitTime = 0;
		artifact_newHelp = 0;
        iosOrderIds.Clear();
		angerTime_lastSaveTime = 0;
        // The list keeps its length and only its entries are set to zero, while iosOrderIds is
        // emptied completely.
        for (int i = 0; i < buySafeTimeList.Count; i++)
        {
            buySafeTimeList[i] = 0;
        }
    }
}
