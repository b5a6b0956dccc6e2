/*
 * Shows a fire particle effect whose colours follow the current anger level. Start builds five
 * parallel start/end colour lists and hides the effect. Update then polls AngerManager every tenth
 * frame: level 0 hides the fire, and a higher level recolours it and turns it back on.
 */
using UnityEngine;
using gameRes;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

//怒气火焰
public class AngerFire : MonoBehaviour
{
    public Image cirtBg;
    public CCParticleSystem firePS;

    /// <summary>
    /// Frame counter that throttles the level check; Update resets it at 10.
    /// </summary>
    private int count;

    List<Color> startColors;
    List<Color> endColors;


    void Start()
    {
        firePS.gameObject.SetActive(false);

        // Index i of both lists serves anger level i + 1, so levels 1 to 5 each have a start/end
        // colour pair.
        startColors = new List<Color>();
        endColors = new List<Color>();

        startColors.Add(new Color(244f / 255f, 52f / 255f, 52f / 255f, 153f/ 255f));
        endColors.Add(new Color(252f / 255f, 195f / 255f, 24f / 255f, 1));

        startColors.Add(new Color(146f / 255f, 245f / 255f, 4f / 255f, 153f / 255f));
        endColors.Add(new Color(83f / 255f, 196f / 255f, 39f / 255f, 1));

        startColors.Add(new Color(0f / 255f, 245f / 255f, 245f / 255f, 153f / 255f));
        endColors.Add(new Color(38f / 255f, 186f / 255f, 208f / 255f, 1));

        startColors.Add(new Color(51f / 255f, 102f / 255f, 255f / 255f, 153f / 255f));
        endColors.Add(new Color(43f / 255f, 55f / 255f, 208f / 255f, 1));

        startColors.Add(new Color(31f / 255f, 0f / 255f, 163f / 255f, 1));
        endColors.Add(new Color(98f / 255f, 20f / 255f, 95f / 255f, 1));
    }

    void Update()
    {
        count++;

        if (count == 10)
        {
            count = 0;
            // The lists are indexed below by currentLevel - 1, so currentLevel must stay within 0
            // to 5.
            if (AngerManager.instance.currentLevel == 0)
            {
                if (firePS.gameObject.activeSelf)
                {
                    firePS.gameObject.SetActive(false);
                }
            }
            else
            {
                // For example, level 3 reads index 2, the third pair added in Start.
                firePS.StartColor = startColors[AngerManager.instance.currentLevel - 1];
                firePS.EndColor = endColors[AngerManager.instance.currentLevel - 1];

                // The activeSelf checks call SetActive only when the state actually changes.
                if (!firePS.gameObject.activeSelf)
                {
                    firePS.gameObject.SetActive(true);
                }
            }
        }
    }
}
