/*
 * Shows the battle background by swapping the sky layer's sprite, taking map ids from a shuffled
 * list built from GameConfig.mapData. Awake picks a random starting map and loads its sky image.
 * Each switch applies the preloaded _nextSky at the end of the frame, then preloads the image for
 * the id at the end of _mapIds, which changeMap takes next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class MapManager : MonoBehaviour {
	public static MapManager sharedInstance;
	
	public SpriteRenderer skyLayer;
	public SpriteRenderer centerLayer;
	public SpriteRenderer roadLayer;
	
	private int currentIndex = 1002;
	private int lastIndex = 1002;
	
	private string currentMapName;
	
	private Sprite _nextSky = null;
	private Sprite _nextCenter = null;
	private Sprite _nextRoad = null;
	
	private List<int> _mapIds = new List<int>();
	
	public string mapName{get{return currentMapName;}}
	
	// Init
	void Awake(){
		GameConst.mapLayer = transform;
			
		List<MapData> list = GameConfig.mapData.maplist;
		// This yields ids from 1001 up to 1000 plus the number of maps.
		currentIndex = Random.Range(1001, 1001 + list.Count);
		// Assumes map id 10xx sits at list index xx - 1. Random.Range with ints excludes the upper
		// bound, so this picks an id within the list.
		currentMapName = list[currentIndex%1000-1].name;
		int index = currentIndex;
		_nextSky = ResLoader.loadGameRes<Sprite>("images/map/"+index);
		
		changeMapImageTexture();
	}
	
	void OnDestroy(){
		sharedInstance = null;
	}
	
	public void startTapBattle()
	{
	}
	
	public void stopTapBattle()
	{
	}
	
	private void randomMapIds(){
		List<MapData> list = GameConfig.mapData.maplist;
		_mapIds.Clear();
		for(int i = 0; i < list.Count; ++i){
			_mapIds.Add(list[i].id);
		}
		// The comparer returns a random sign, which mixes the id order.
		_mapIds.Sort((int a, int b)=>{
			return Random.value > 0.5f?1:-1;
		});
	}
	public void changeMap(){
		lastIndex = currentIndex;
		if(_mapIds.Count == 0){
			randomMapIds();
		}
		// Takes the last id and removes it; an empty list is refilled and reshuffled first.
		int lastPos = _mapIds.Count - 1;
		currentIndex = _mapIds[lastPos];
		currentMapName = GameConfig.mapData.maplist[currentIndex%1000-1].name;
		_mapIds.RemoveAt(lastPos);
		changeMapImageTexture();
		UIManager.showUI("ui/MapUI/changeMapUI");
		GameObject go = UIManager.getUI("ui/MapUI/changeMapUI");
		ChangeMapUI ctrl = go.GetComponent<ChangeMapUI>();
	}
	
	
	private void loadNextMapImage(){
		if(_mapIds.Count == 0){
			randomMapIds();
		}
		StartCoroutine("loadImage");
	}
	
	IEnumerator loadImage(){
		// The id is only read, not removed, so the preloaded sprite matches the id the next
		// changeMap call will take.
		int index = _mapIds[_mapIds.Count - 1];
		yield return new WaitForEndOfFrame();
		_nextSky = ResLoader.loadGameRes<Sprite>("images/map/"+index);
	}
	
	private void changeMapImageTexture(){
		StartCoroutine("changeMapImage");
	}
	
	/// <summary>
	/// Applies the preloaded sprite after the frame ends, then starts preloading the next one.
	/// </summary>
	IEnumerator changeMapImage(){
		yield return new WaitForEndOfFrame();
		skyLayer.sprite = _nextSky;
		loadNextMapImage();
	}
	
	public void showOrHideMap(bool b){
		skyLayer.gameObject.SetActive(b);
		centerLayer.gameObject.SetActive(b);
		roadLayer.gameObject.SetActive(b);
	}
	
	/// <summary>
	/// Unlike HeroManager, this creates a "mapManager" object when none exists, so it never returns
	/// null.
	/// </summary>
	public static MapManager instance {
		get{
			if(sharedInstance == null){
				GameObject go = GameObject.Find("mapManager");
				if(go != null){
					sharedInstance = go.GetComponent<MapManager>();
				}else{
					go = new GameObject("mapManager");
					sharedInstance = go.AddComponent<MapManager>();
				}
			}
			return sharedInstance;
		}
	}
}
