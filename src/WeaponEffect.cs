/*
 * Moves an effect marker around a loop of icon positions, one step every 0.2 seconds. Start builds
 * the loop from weaponIcons in a fixed order, and startEffect launches the effectUpdate coroutine,
 * which runs until OnDestroy sets isBreak.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WeaponEffect : MonoBehaviour
{
    public RectTransform effectRT;
    public List<RectTransform> weaponIcons;
    private List<RectTransform> circleIcons;
    private int index;
    private float time;
    private float addTime;
    private bool isBreak;
    private bool isAdd = true;

    private void Awake()
    {
        circleIcons = new List<RectTransform>();
    }

    void OnDestroy()
    {
        isBreak = true;
        StopCoroutine("effectUpdate");
    }

    void Start()
    {
        // The loop order is icons 0 to 10, then 21, then 32 down to 22, then 11, so weaponIcons
        // needs at least 22 entries for the fixed indices; entries outside these ranges are
        // skipped.
        for (int i = 0; i < weaponIcons.Count; i++)
        {
            if (i >= 0 && i <= 10)
            {
                circleIcons.Add(weaponIcons[i]);
            }
        }
        circleIcons.Add(weaponIcons[21]);
        for (int i = weaponIcons.Count - 1; i > 0; i--)
        {
            if (i >= 22 && i <= 32)
            {
                circleIcons.Add(weaponIcons[i]);
            }
        }
        circleIcons.Add(weaponIcons[11]);
        startEffect();
    }

    private void startEffect()
    {
        index = 0;
        time = 0.2f;
        addTime = 0;
        isAdd = false;
        StartCoroutine("effectUpdate");
    }

    /// <summary>
    /// 特效走动的效果设计
    /// </summary>
    private IEnumerator effectUpdate()
    {
        while (true)
        {
            if (isBreak)
                break;
            yield return new WaitForSeconds(time);
            index++;
            // Wraps to the first icon after the last, so the marker keeps circling.
            if (index == circleIcons.Count)
            {
                index = 0;
            }
            effectRT.anchoredPosition = circleIcons[index].anchoredPosition;
            if (isAdd)
            {
                addTime += 0.05f;
            }
            else
            {
                addTime -= 0.05f;
            }
        }
    }

}
