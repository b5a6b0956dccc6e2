/*
 * Maps fixed shop item keys to shopIconSpriteList entries and returns the sprite for a key, or
 * null when the key is unknown.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopIcon : MonoBehaviour
{
    public Sprite[] shopIconSpriteList;

    private Dictionary<string, Sprite> spriteList;

    void Awake()
    {
        spriteList = new Dictionary<string, Sprite>();
        // Two pairs of keys share a sprite (indexes 1 and 6), and the array needs at least eight
        // entries, or Awake throws.
        spriteList.Add("BOMBOM", shopIconSpriteList[0]);
        spriteList.Add("BonusCash", shopIconSpriteList[1]);
        spriteList.Add("ClearSixSkillsCoolDownTime", shopIconSpriteList[2]);
        spriteList.Add("GuardianShield", shopIconSpriteList[3]);
        spriteList.Add("GuardianShieldForBig", shopIconSpriteList[4]);
        spriteList.Add("HalfMonsterHP", shopIconSpriteList[5]);
        spriteList.Add("PowerOfHolding", shopIconSpriteList[6]);
        spriteList.Add("HoldButtonDamage", shopIconSpriteList[6]);
        spriteList.Add("CritChance", shopIconSpriteList[1]);
        spriteList.Add("7", shopIconSpriteList[7]);
    }

    /// <summary>
    /// After destroy, every lookup returns null.
    /// </summary>
    void OnDestroy()
    {
        shopIconSpriteList = null;
        spriteList.Clear();
    }

    public Sprite getSpriteByKey(string key)
    {
        Sprite result = null;
        spriteList.TryGetValue(key, out result);
        return result;
    }
}
