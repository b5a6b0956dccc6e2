/*
 * Serializable records for maps and enemies, held in a ScriptableObject asset with a version and
 * resource names; field initializers only give defaults for new instances, which serialized asset
 * values then replace.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class  EnemyData
{
    public int id;
    public string name;
    public Vector2 skillOffset = new Vector2(-310,550);
    public List<int> color = new List<int>();
}

[System.Serializable]
public class MapData
{
    public int id ;
    public string name ;
}

public class MapDataObject : ScriptableObject{
    public int version;
    public List<string> resList = new List<string>();
    
    public int mapStartId = 1001;
    public int mapEndId = 1008;
    public List<MapData> maplist = new List<MapData>();

    public int enemyStartId = 1001;
    public int enemyEndId = 1009;
    public List<EnemyData> enemylist = new List<EnemyData>();
}
