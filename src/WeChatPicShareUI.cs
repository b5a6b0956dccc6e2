/*
 * Swaps the text sprite and number labels of a share picture when GameControl raises its
 * refreshWeChatPic event. The handler is subscribed in Awake and removed in OnDestroy, so only
 * live instances react. Each call unloads the old sprite, hides all three number labels, then
 * picks a sprite key by system type and rank and loads it from images/ui.
 */
using UnityEngine;
using UnityEngine.UI;

public class WeChatPicShareUI : MonoBehaviour
{
	public Image image;
	public Image textImage;
	public Text rankText;
	public Text weekText;
	public Text tapText;

	void Awake()
	{
		GameControl.refreshWeChatPic += refreshWeChatPic;
	}

	void OnDestroy()
	{
		GameControl.refreshWeChatPic -= refreshWeChatPic;
	}

	void Start () {
	
	}

	void refreshWeChatPic(int sysType, int rank)
	{
		// The previous sprite is released before a new one is loaded, so repeated refreshes do not
		// keep old sprites.
		ResLoader.unload(textImage.sprite);
		Sprite sp;
		string key = string.Empty; 
		rankText.gameObject.SetActive(false);
		weekText.gameObject.SetActive(false);
		tapText.gameObject.SetActive(false);
		if (sysType == 1)
		{
			// Ranks 10 and under get a sprite with the number shown beside it: sysType 1 with rank
			// 3 loads rankText and shows 3. Rank 15 loads rankTenText with no number.
			if (rank <= 10)
			{
                key = "rankText";
				rankText.gameObject.SetActive(true);
				rankText.text = rank.ToString();
			}
			else
			{
				key = "rankTenText";
			}
		}
        else if (sysType == 2)
		{
            key = "activeTaskText";
		}
        else if (sysType == 3)
		{
			if (rank <= 10)
			{
                key = "weekBattleText";
				weekText.gameObject.SetActive(true);
				weekText.text = rank.ToString();
			}
			else
			{
                key = "weekBattleTenText";
			}
		}
        else if (sysType == 4)
        {
            // For type 4 the rank number is always shown, with no cutoff at 10.
            key = "tapBattleText";
            tapText.gameObject.SetActive(true);
            tapText.text = rank.ToString();
        }

        sp = ResLoader.load<Sprite>("images/ui/" + key);
		textImage.sprite = sp;
	}
}
