/*
 * Maps six skill IDs, 902 to 907, in order to the first six skillIcon sprites and returns the
 * sprite for an ID.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerSkillIcon : MonoBehaviour
{
    public Sprite[] skillIcon;

    private Dictionary<int, Sprite> spriteList;

    void Awake()
    {
        spriteList = new Dictionary<int, Sprite>();
        // skillIcon needs at least six entries, or Awake throws.
        spriteList.Add(902, skillIcon[0]);
        spriteList.Add(903, skillIcon[1]);
        spriteList.Add(904, skillIcon[2]);
        spriteList.Add(905, skillIcon[3]);
        spriteList.Add(906, skillIcon[4]);
        spriteList.Add(907, skillIcon[5]);
    }

    /// <summary>
    /// Unknown IDs return null.
    /// </summary>
    public Sprite getSpriteById(int id)
    {
        Sprite result = null;
        spriteList.TryGetValue(id, out result);
        return result;
    }
}
