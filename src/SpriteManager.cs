using UnityEngine;

/// <summary>
/// Maps ids to sprites by fixed offsets into the icon lists; an id outside a list's range throws.
/// </summary>
public class SpriteManager : MonoBehaviour {
	
	//####################################################################
	//#### NOTES #########################################################
	
	//The Sprite Manager is used to assign sprites based on key values that are specific to certain assets
	//For example: use getArtifactSpriteByKey with the inventoryArtifactID from an ArtifactDataInfo to get the correct icon in the HUD and HeroManager
	
	
	//####################################################################
	//#### Properties ####################################################
	
	private static SpriteManager sharedInstance;
	public HeroIconSpriteList hisl;
	public ArtifactIcon ai;
	public ShopIcon si;
	public PlayerSkillIcon psi;

	public Sprite diamondSprite;
	public Sprite goldSprite;
	public Sprite relicsSprite;

	public Sprite weaponSprite;
	public everydayTaskIcon taskIcon;


	
	//####################################################################
	//#### Core ##########################################################
	
	void Awake() {
		sharedInstance = this;
	}

	
	
	public Sprite getTaskIcon(int id) {
	
		// Task ids start at 1, so id 1 is index 0.
		return taskIcon.iconList [id - 1];
	}


	public Sprite getHeroSpriteByKey(int id) {
		// Hero ids start at 1000, so hero 1000 is index 0.
		return hisl.heroIcon[id - 1000];
	}


	public Sprite getHeroSkillSpriteByKey(int id) {

		return hisl.heroSkillIcon [id - 1];

	}

	public Sprite getHeroWeaponSpriteByKey(int id) {
		// Weapon ids start at 1001, one above the hero id base.
		return hisl.heroWeaponIcon [id - 1001];

	}
	public Sprite getArtifactSpriteByKey(int id){
		
		return ai.artifactIconSpriteList [id - 1];
	}
	
	public Sprite getShopSpriteByKey(string key) {

		return si.getSpriteByKey (key);

	}

	public Sprite getPlayerSkillSprite(int id) {

		return psi.getSpriteById (id);

	}
	
	
	//####################################################################
	//#### Accessors #####################################################
	
	public static SpriteManager instance {
		get {
			// Falls back to finding the "spriteManager" object when Awake has not run yet; it
			// still returns null if that object is missing.
			if (sharedInstance == null) {
				var go = GameObject.Find ("spriteManager");
				if (go != null) {
					sharedInstance = go.GetComponent<SpriteManager> ();
				}
			}
			return sharedInstance;
		}
	}

}
