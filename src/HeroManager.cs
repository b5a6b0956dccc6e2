/*
 * Keeps the scene's hero roster. For each unlocked hero id it holds one spawned GameObject in data
 * and one HeroDataInfo in heroDataInfos, and it tracks a weapon count per hero id. init rebuilds
 * the roster from the logged-in player's hero levels, and a login reset tears it down and rebuilds
 * it. Events from GameControl flow into the matching HeroDataInfo and into the summed DPS.
 * UpgradeHero and UnlockHero spend player gold, then report progress to the everyday task,
 * activity and trophy systems.
 */
using UnityEngine;
using System.Collections.Generic;
using pritanex.game;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; the instance property falls back to finding the "heroManager" object when this
	/// is still null.
	/// </summary>
	public static HeroManager sharedInstance;	
	// Hero game objects by hero id
	public Dictionary<int, GameObject> data = new Dictionary<int, GameObject> ();
	/// <summary>
	/// Gets an entry only when the spawned prefab carries a MeleeHero or ProjectileHero component,
	/// so it can hold fewer ids than data.
	/// </summary>
	public Dictionary<int, HeroDataInfo> heroDataInfos = new Dictionary<int, HeroDataInfo>();
	// 武器包
	private Dictionary<int, int> _heroWeapons = new Dictionary<int, int>();
	// Check current all Hero's dps
	public ObscuredDouble currentAllHeroDPS { get; private set; }
	/// <summary>
	/// Set by refreshWeaponSetBonus to the lowest weapon count across hero ids 1001 to 1033, times
	/// 10.
	/// </summary>
	public ObscuredDouble currentFullWeaponSetBonus { get; private set; }
	public Dictionary<int, ObscuredDouble> currentHeroDamage { get; private set; }
	public ObscuredInt currentUnclaimedWeaponCount { get; private set;}
	/// <summary>
	/// Invoked near the end of init, after every hero is spawned and sorted but before the DPS
	/// total is recomputed.
	/// </summary>
	public System.Action readServerDataDelegae;
	
	//抽奖使用
	private int nextHeroId = 1001;
	//角色最小id
	private int minHeroId = 1001;
	//角色最大id
	private int maxHeroId = 1033;
	
	private float count = 0f;
	/// <summary>
	/// Set by UnlockHero just before addHero, so only a purchase spawns the buy effect; addHero
	/// clears it after use.
	/// </summary>
	private bool _buyHero = false;
	//新解锁的角色（用于抽奖界面直接滚动并高亮显示）
	private int lastUnlockHeroId= 0;
	//解锁角色的index（从上倒下）
	public int lastUnlockHeroIndex = -1;

	//飞行英雄数据，这个不要记在文件中，是写死的
	public List <int> flyHeroIds = new List<int>();
	
	/// <summary>
	/// Scratch object reused by getShowNewImage to price the next hero without allocating each
	/// call.
	/// </summary>
	private HeroDataInfo nextHero = new HeroDataInfo();
	
	// Init
	void Awake()
	{
		sharedInstance = this;	
		
		// UpdateHeroAttackSpeedDelegate reuses UpdateAllDamageHandler, so an attack-speed change
		// also recomputes every hero's stats.
		GameControl.UpdateAllDamageDelegate += UpdateAllDamageHandler;
		GameControl.HeroStatsUpdatedDelegate += HeroStatsUpdatedHandler;
		GameControl.SkillStateChangedDelegate += SkillStateChangedHandler;
		GameControl.HeroDeathDelegate += HeroDeathHandler;
		GameControl.HeroRespawnDelegate += HeroRespawnHandler;
		GameControl.resetLoginDelegate += resetLoginDelegateHandler;
		GameControl.UpdateHeroAttackSpeedDelegate += UpdateAllDamageHandler;
		// Clearing first keeps the list at exactly these six ids if Awake runs again.
		flyHeroIds.Clear();
		flyHeroIds.Add(1002);
		flyHeroIds.Add(1008); 
		flyHeroIds.Add(1017);
		flyHeroIds.Add(1022);
		flyHeroIds.Add(1026);
		flyHeroIds.Add(1028);
	}
	
	/// <summary>
	/// Removes each of the seven handlers added in Awake, since the static delegates would
	/// otherwise keep calling into a destroyed component.
	/// </summary>
	void OnDestroy()
	{
		GameControl.resetLoginDelegate -= resetLoginDelegateHandler;
		GameControl.UpdateAllDamageDelegate -= UpdateAllDamageHandler;
		GameControl.HeroStatsUpdatedDelegate -= HeroStatsUpdatedHandler;
		GameControl.SkillStateChangedDelegate -= SkillStateChangedHandler;
		GameControl.HeroDeathDelegate -= HeroDeathHandler;
		GameControl.HeroRespawnDelegate -= HeroRespawnHandler;
		GameControl.UpdateHeroAttackSpeedDelegate -= UpdateAllDamageHandler;
	}
	
	void Start()
	{
		init ();
	}
	
	void Update()
	{
		count += Time.deltaTime;
		if (count >= 1)
		{
			count = 0;
		}
	}
	
	/// <summary>
	/// reset must run before init: addHero returns the existing object for a known id, so without
	/// the teardown init would keep the stale heroes.
	/// </summary>
	void resetLoginDelegateHandler(){
		SkillManager.instance.clearAllSkillBuff();
		reset();
		init();
	}
	
	public void init()
	{
		Debug.Log("heroManager.init");
		LoginProxy proxy = NetManager.getProxyByName("loginProxy") as LoginProxy;
		// With no logged-in player, the roster stays as it is and no DPS update or server-data
		// callback happens.
		if(proxy.currentPlayer == null){
			return;
		}
		pritanex.game.Player player = proxy.currentPlayer;
		
		for(int i = 0; i < player.heroLevels.Count; ++i){
			HeroLevel heroLevel = player.heroLevels[i];
			// Weapon counts are stored for every entry, including heroes still locked at level 0,
			// before the skip below.
			addWeapon(heroLevel.heroId, (int)heroLevel.amount);
			//heroLevel如果为0则是没有解锁
			if(heroLevel.level == 0) continue;
			
			HeroDataInfo hdi = new HeroDataInfo();
			hdi.info = GameConfig.getModel<gameRes.HeroInfo>(heroLevel.heroId);
			hdi.updateInfo();
			hdi.heroLevel = heroLevel.level;
			// A positive respawnTime means the hero is still dead, so it is marked dead before
			// being spawned and counted.
			if(heroLevel.respawnTime > 0){
				hdi.KillHero(GameControl.ConvertIntDateTime(heroLevel.respawnTime));				
			}
			
			addHero (hdi);
			hdi.UpdateHeroStats (true);
			hdi.UpdateNextToBeBoughtSkill ();
			// Ends as one past the last unlocked entry in list order; for example, unlocked 1001
			// to 1003 gives 1004.
			nextHeroId = hdi.id + 1;
		}
		
		sortDepthByY();
		
		if(readServerDataDelegae != null){
			readServerDataDelegae();
		}
		
		UpdateAllDPS ();
	}
	
	public int getCurrentHeroCount()
	{
		if(data == null){return 0;}
		return data.Count;
	}
	
	/// <summary>
	/// Compares reward amounts with the stored counts without changing them. For example, stored 3
	/// and amount 5 gives weaponNum 2, while equal or lower amounts add no entry. Call it before
	/// refreshHeroWeapon on the same list, since that overwrites the counts read here.
	/// </summary>
	public List<RewardIconEffectData> getWeaponByReward(List<HeroLevel> list)
	{
		List<RewardIconEffectData> heroWeapons = new List<RewardIconEffectData>();
		HeroLevel heroLevel;
		int weaponAdd = 0;
		for(int i = 0; i < list.Count; ++i){
			heroLevel = list[i];
			weaponAdd = getWeapon(heroLevel.heroId);
			weaponAdd = (int)heroLevel.amount - weaponAdd;
			if(weaponAdd > 0){
				RewardIconEffectData d = new RewardIconEffectData();
				d.iconType = rewardIconType.heroWeapon;
				d.heroId = heroLevel.heroId;
				d.weaponNum = weaponAdd;
				d.meanShowNum = 1;
				heroWeapons.Add(d);
			}
		}
		return heroWeapons;
	}
	
	/// <summary>
	/// Treats each amount as the new absolute count and sums the differences, negatives included.
	/// For example, 3 becoming 5 and 4 staying 4 returns 2, and that total is also reported to
	/// ActiveManager.
	/// </summary>
	public int refreshHeroWeapon(List<HeroLevel> list)
	{
		HeroLevel heroLevel;
		int weaponAdd = 0;
		int weapon = 0;
		for(int i = 0; i < list.Count; ++i){
			heroLevel = list[i];
			weapon = getWeapon(heroLevel.heroId);
			weaponAdd += ((int)heroLevel.amount - weapon);
			addWeapon(heroLevel.heroId, (int)heroLevel.amount);
		}
		ActiveManager.instance.addProgress(ActiveType.getWeaponNum, weaponAdd);
		return weaponAdd;
	}
	
	// Handle Skill State Change
	void SkillStateChangedHandler(SkillDataInfo iSkillInfo)
	{
		// Get Owner
		if (heroDataInfos.ContainsKey(iSkillInfo.ownerID))
		{
			heroDataInfos[iSkillInfo.ownerID].HandleSkillStateChanged(iSkillInfo);
		}
	}
	
	// Handle Hero's Death
	void HeroDeathHandler(HeroDataInfo iHeroInfo)
	{
		// Death and respawn events are ignored until the game has finished loading.
		if (GameControl.isGameLoaded)
		{
			if (heroDataInfos.ContainsKey(iHeroInfo.id))
			{
				heroDataInfos[iHeroInfo.id].HandleHeroDeath(false);
			}
		}
	}
	void HeroRespawnHandler(HeroDataInfo iHeroInfo)
	{
		if (GameControl.isGameLoaded)
		{
			if (heroDataInfos.ContainsKey(iHeroInfo.id))
			{
				heroDataInfos[iHeroInfo.id].HandleHeroDeath(true);
			}
		}
	}
	
	// Handle Hero Stats Changed
	void HeroStatsUpdatedHandler(HeroDataInfo iHeroInfo)
	{
		if (GameControl.isGameLoaded)
		{
			UpdateAllDPS();
		}
	}
	
	// Reset Hero List
	public void reset()
	{
		// The GameObjects are copied into a list and destroyed before data is cleared.
		heroDataInfos.Clear();
		GameObject go;
		List<GameObject> listGo = new List<GameObject>(data.Values);
		while(listGo.Count > 0){
			go = listGo[0];
			listGo.Remove(go);
			Destroy(go);
		}
		data.Clear ();
		// With both dictionaries empty, this sets the DPS total to zero and notifies the UI.
		UpdateAllDPS();
		nextHeroId = 1001;
		// Restarts the high-water gold mark that getListHeroDataInfo uses to decide which locked
		// heroes to list.
		_gold = 0;
	}
	
	// Add Hero Game Object To Hero Data Info
	public GameObject addHero(HeroDataInfo hdi)
	{
		// Fires on every call, even when the hero already exists and nothing is spawned.
		if(ActionManager.addHeroEvent != null){
			ActionManager.addHeroEvent();
		}
		
		// For a known id the existing object is returned and hdi is not bound to it.
		if(data.ContainsKey(hdi.id))return data[hdi.id];
		GameObject go = ResLoader.loadAndInstantiate("ani/hero/"+hdi.id);
		data.Add(hdi.id, go);
		MeleeHero h = go.GetComponent<MeleeHero>();
		if(h != null)
		{
			h.currentDataInfo = hdi;
			heroDataInfos.Add(hdi.id, h.currentDataInfo);
		}
		else
		{
			ProjectileHero ph = go.GetComponent<ProjectileHero>();
			if(ph != null)
			{
				ph.currentDataInfo = hdi;
				heroDataInfos.Add(hdi.id, ph.currentDataInfo);
			}
		}
		
		// The purchase effect is placed at the hero's local position under the same parent, then
		// the flag is cleared so later spawns show no effect.
		if(_buyHero){
			GameObject buyEffect = ResLoader.loadAndInstantiate("ani/effect/sceneEffect/buyHeroEffect");
			buyEffect.transform.SetParent(go.transform.parent);
			Vector3 pos = go.transform.localPosition;
			buyEffect.transform.localPosition = pos;
			
			_buyHero = false;
		}
		
		return go;
	}
	
	// Depth By Y
	public void sortDepthByY()
	{
		//根据角色y轴排序层级关系
		HeroSprite hs;
		Hero h;
		foreach(GameObject go in data.Values){
			hs = go.GetComponent<HeroSprite>();
			h = go.GetComponent<Hero>();
			if(hs != null){
				// The order is the distance of the local y from half of GameConst.height; for
				// example, y 600 with a half height of 640 gives 40.
				hs.sortingOrder = Mathf.Abs((int)go.transform.localPosition.y - GameConst.height/2);
				if(h != null){
					h.setSortingOrder ();
				}
			}
		}
		//角色测试屏幕对象
		if(PlayerManager.instance.currentSprite != null){
			PlayerManager.instance.currentSprite.sortingOrder = Mathf.Abs((int)PlayerManager.instance.currentSprite.transform.localPosition.y - GameConst.height/2);
		}
		//角色测试屏幕对象
		if(EnemyManager.instance.currentEnemySprite != null){
			EnemyManager.instance.currentEnemySprite.sortingOrder = Mathf.Abs((int)EnemyManager.instance.currentEnemySprite.transform.localPosition.y - GameConst.height/2);
		}
	}
	
	// Update All Hero's DPS
	public void UpdateAllDPS()
	{
		// Sums currentDPS over living heroes only. Player stats are refreshed only when the total
		// changed, but the UI delegate fires every time.
		double newDPS = 0;
		double currentDPS = (double)currentAllHeroDPS;
		foreach(HeroDataInfo h in heroDataInfos.Values)
		{
			if(!h.isDead)
			{
				newDPS += h.currentDPS;
			}
		}
		
		currentAllHeroDPS = newDPS;
		
		// Update player DPS if it changed
		if(currentDPS != (double)currentAllHeroDPS)
		{
			PlayerManager.instance.currentDataInfo.updatePlayerStats();
		}
		
		// Update UI
		if(GameControl.AllHeroesDPSUpdatedDelegate != null)
		{
			GameControl.AllHeroesDPSUpdatedDelegate();
		}
	}
	
	
	/// <summary>
	/// This and the following per-id helpers silently ignore ids with no spawned object.
	/// </summary>
	public void HandleSkillUnlock(int id, SkillDataInfo skill){
		if (!data.ContainsKey (id))
						return;
		
		Hero h = data [id].GetComponent<Hero> ();		
		h.HandleUnlockSkill (skill);
	}
	
	public void HandleRemoveSkill(int id, SkillDataInfo skill){
		if (!data.ContainsKey (id))
						return;
		
		
		Hero h = data [id].GetComponent<Hero> ();		
		h.HandleRemoveSkill (skill);
	}
	
	public void resetHero(int id)
	{
		if (!data.ContainsKey (id))
						return;
		
		Hero h = data [id].GetComponent<Hero> ();
		h.ResetHero ();
	}
	
	/// <summary>
	/// Recomputes every hero's stats. The stats-updated event then recomputes the DPS total.
	/// </summary>
	void UpdateAllDamageHandler(){
		foreach(HeroDataInfo hero in heroDataInfos.Values){
			hero.UpdateHeroStats();
		}
	}
	
	public void HandleHeroUpgrade(int id){
		if (!data.ContainsKey (id))
						return;
		
		Hero h = data [id].GetComponent<Hero> ();		
		h.HandleLevelUp ();
	}
	
	public void respawnHero(int id){
		if (!data.ContainsKey (id))
				return;
		
		Hero h = data [id].GetComponent<Hero> ();
		h.RespawnHero();
	}
	
	/// <summary>
	/// The level count is capped in order: levels affordable with current gold, or 1 when a single
	/// level is requested and gold covers it; then the requested count; then the levels left before
	/// evolving. For example, 7 affordable with 10 requested and 5 left before evolving gives 5.
	/// </summary>
	public void UpgradeHero(int id, int iLevels = 1)
	{
		if (!data.ContainsKey (id))
			return;
		
		GameObject go = data[id];
		HeroDataInfo hdi = heroDataInfos [id];
		
		int allowedLevels = hdi.GetNumLevelsToUnlockByGivenGoldAmount((int)hdi.heroLevel, PlayerManager.instance.currentDataInfo.gold);
		
		if(iLevels == 1 && PlayerManager.instance.currentDataInfo.gold >= hdi.GetUpgradeCostByLevel((int)hdi.heroLevel))
		{
			allowedLevels = 1;
		}
		
		// Check only requested allowed levels
		if(allowedLevels > iLevels)
		{
			allowedLevels = iLevels;
		}
		
		// Need to level up to evolve HP
		int maxLvBeforeEvolve = hdi.GetLevelsToEvolve();
		if(maxLvBeforeEvolve > 0 && allowedLevels > maxLvBeforeEvolve)
		{
			allowedLevels = maxLvBeforeEvolve;
		}
		
		// At zero or below, nothing is spent or reported.
		if(allowedLevels <= 0)return; // Do not allow upgrade at all
		
		double totalcost = hdi.GetUpgradeCostByMultiLevels(allowedLevels);
		
		// Upgrade it
		hdi.UpgradeHero(allowedLevels);
		
		PlayerManager.instance.currentDataInfo.SpendGold(totalcost);
		
		EverydayTaskProxy everydayTask=NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
		everydayTask.addProgress(EverydayTaskType.heroLvUp,allowedLevels);
		ActiveManager.instance.addProgress(ActiveType.heroLvUpNum, allowedLevels);
		TrophyManager.instance.AddToTrophy (TrophyType.HeroLevelUp, allowedLevels);
		
		// Handle other mechanism
		HandleHeroUpgrade(hdi.id);
		Hero hero = go.GetComponent<Hero>();
		// The level-up effect is played once however many levels were gained.
		hero.lvUpEffect(1);
	}
	
	// Unlock or Purchase the hero
	public void UnlockHero(HeroDataInfo hdi)
	{
		// An already-spawned id is a no-op and costs no gold.
		if(data.ContainsKey(hdi.id)) return;
		
		if(PlayerManager.instance.currentDataInfo.gold >= hdi.nextUpgradeCost)
		{
			PlayerManager.instance.currentDataInfo.SpendGold(hdi.nextUpgradeCost);
			if(hdi.UnlockHero())
			{
				// Remembered so getListHeroDataInfo can record where this hero lands in the list.
				lastUnlockHeroId = hdi.id;
				_buyHero = true;
				addHero(hdi);
				HandleHeroUnlock(hdi.id, true);
				sortDepthByY();
				
				TrophyManager.instance.AddToTrophy (TrophyType.HeroLevelUp, 1);
				
				EverydayTaskProxy everydayTask=NetManager.getProxyByName("everydayTaskProxy") as EverydayTaskProxy;
				everydayTask.addProgress(EverydayTaskType.heroLvUp,1);
				ActiveManager.instance.addProgress(ActiveType.heroLvUpNum, 1);
				ActiveManager.instance.addProgress(ActiveType.buyHeroNum, 1);
				
				if(menuUI.refreshListHandler!=null){
					menuUI.refreshListHandler();
				}
			}
		}
	}
	
	/// <summary>
	/// Only advances nextHeroId, which getShowNewImage prices against current gold.
	/// </summary>
	public void HandleHeroUnlock(int id, bool isFirstTime = false)
	{
		nextHeroId ++;
	}
	
	public bool getShowNewImage(){
		// Once every hero up to maxHeroId has been reached, there is never a new-hero hint.
		if(nextHeroId > maxHeroId){
			return false;
		}
		
		nextHero.info = GameConfig.getModel<gameRes.HeroInfo>(nextHeroId);
		nextHero.updateInfo(false);
		if(PlayerManager.instance.currentDataInfo.gold >= nextHero.nextUpgradeCost){
			return true;
		}
		
		return false;
	}
	
	//最大花费金币数
	private double _gold;
	/// <summary>
	/// Appends to the caller's list. It adds owned heroes as their live infos, and unowned ones
	/// only if their level-zero cost is within _gold, the highest gold seen since reset. This keeps
	/// a hero listed after gold drops. It then adds a preview of the id after the last entry and a
	/// blank trailing HeroDataInfo.
	/// </summary>
	public void getListHeroDataInfo(List<HeroDataInfo> list){
		if(_gold < PlayerManager.instance.currentDataInfo.gold){
			_gold = PlayerManager.instance.currentDataInfo.gold;
		}
		
		Dictionary<int, gameRes.HeroInfo> dictionary = GameConfig.getDatas<gameRes.HeroInfo>();
		HeroDataInfo hdi;
		foreach(gameRes.HeroInfo info in dictionary.Values){
			if(info.id == 1000) continue;
			// Recorded before the add, so it is the index the entry is about to take.
			if(lastUnlockHeroId != 0 && info.id == lastUnlockHeroId){
				//新解锁英雄在排序后的List角标
				lastUnlockHeroIndex = list.Count;
			}
			if(heroDataInfos.ContainsKey(info.id)){
				list.Add(heroDataInfos[info.id]);
			}else{
				hdi = new HeroDataInfo();
				hdi.info = info;
				if(hdi.getHeroCostByLvZero() <= _gold){
					hdi.updateInfo();
					list.Add(hdi);
				}
			}
		}
		// For example, if the last listed hero is 1005, the preview is 1006; with an empty list
		// the preview is 1001.
		int nextId = 1001;
		if(list.Count > 0){
			hdi = list[list.Count-1];
			nextId = hdi.id;
			nextId ++;
		}
		if(nextId <= maxHeroId){
			hdi = new HeroDataInfo();
			hdi.info = dictionary[nextId];
			hdi.updateInfo();
			list.Add(hdi);
		}
		
		HeroDataInfo nextHDI= new HeroDataInfo();
		list.Add(nextHDI);
	}
	
	//取出当前武器套装属性加成
	public void refreshWeaponSetBonus(){
		int minNum = int.MaxValue;
		int num = 0;
		for(int heroId = minHeroId; heroId <= maxHeroId; ++heroId){
			num = getWeapon(heroId);
			if(num < minNum){
				minNum = num;
			}
			if(minNum <= 0){
				break;
			}
		}
		currentFullWeaponSetBonus = minNum * 10d;
	}
	
	//取出当前武器数量
	public int getCurrentWeaponPro(int weaponLv = 0){
		int result = 0;
		int num = 0;
		foreach(int item in _heroWeapons.Values){
			num = item;
			if(num > weaponLv){
				result ++;
			}
		}
		return result;
	}
	
	public int getTotalWeaponNum(){
		int result = 0;
		foreach(int item in _heroWeapons.Values){
			result += item;
		}
		return result;
	}
	
	//取出当前武器等级
	public int getWeaponLv(){
		int minNum = int.MaxValue;
		int num = 0;
		for(int heroId = minHeroId; heroId <= maxHeroId; ++heroId){
			num = getWeapon(heroId);
			if(num < minNum){
				minNum = num;
			}
			if(minNum <= 0){
				break;
			}
		}
		return minNum;
	}

	public HeroDataInfo getHeroDataInfo(int id){
		if(heroDataInfos.ContainsKey(id)){
			return heroDataInfos[id];
		}
		return null;
	}
	/// <summary>
	/// Hides every spawned hero; stopTapBattle shows them again.
	/// </summary>
	public void startTapBattle()
	{
		foreach(GameObject h in data.Values)
		{
			h.SetActive(false);
		}
	}
	
	public void stopTapBattle()
	{
		foreach(GameObject h in data.Values)
		{
			h.SetActive(true);
		}
	}
	
	//增加武器数量
	public void addWeaponOnce(int heroId){
		if(_heroWeapons.ContainsKey(heroId)){
			_heroWeapons[heroId] ++;
		}else{
			_heroWeapons.Add(heroId, 1);
		}
		ActiveManager.instance.addProgress(ActiveType.getWeaponNum, 1);
	}
	
	//设置武器数量
	public void addWeapon(int heroId, int weaponNum){
		if(_heroWeapons.ContainsKey(heroId)){
			_heroWeapons[heroId] = weaponNum;
		}else{
			_heroWeapons.Add(heroId, weaponNum);
		}
	}
	
	//取出武器数量
	public int getWeapon(int heroId){
		if(_heroWeapons.ContainsKey(heroId)){
			return _heroWeapons[heroId];
		}
		return 0;
	}
	
	public void stopAllHeroAttak(){
		GameObject hero;
		Hero heroCtrl;
		foreach (KeyValuePair<int, GameObject> item in data){
			hero = item.Value;
			heroCtrl = hero.GetComponent<Hero>();
			if(heroCtrl != null){
				heroCtrl.isStopAttatk = true;
			}
		}
	}
	
	//取出当前英雄总等级
	public int getHerosTotalLevel(){
		int result = 0;
		foreach(HeroDataInfo item in heroDataInfos.Values){
			if(item.IsUnlocked()){
				result += (int)item.heroLevel;
			}
		}
		
		return result;
	}
	
	/// <summary>
	/// Lazily finds the "heroManager" object, and returns null if the scene has none.
	/// </summary>
	public static HeroManager instance {
		get {
			if (sharedInstance == null) {
				GameObject go = GameObject.Find ("heroManager");
				if (go != null) {
					sharedInstance = go.GetComponent<HeroManager> ();
				}
			}
			return sharedInstance;
		}
	}
}
