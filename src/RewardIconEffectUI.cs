/*
 * Reward burst screen. setData clones one RewardIcon per unit of each reward. startEffect lays the
 * clones out in a centered grid of up to eleven columns, flies them from the template spot into
 * place, holds, then sends each to its button. closeEffect then runs a source-specific check and
 * removes the screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class RewardIconEffectUI : MonoBehaviour {
    public RewardIcon rewardIcon;

    List<RewardIcon> childs;

    private string _sourceType;

    void Awake()
    {
        transform.SetParent(UIManager.EffectUI.transform,false);
        // Collects every clone made by setData; created only here, so repeated setData calls add
        // to the same list.
        childs = new List<RewardIcon>();

        rewardIcon.gameObject.SetActive(false);


       
    }

    void hidePanel()
    {
    }

    void showPanel()
    {
    }

    public void setData(List<RewardIconEffectData> list,string sourceType)
    {
        this._sourceType = sourceType;

        hidePanel();

        // Clones copy the template's active state, so the template is shown while cloning and
        // hidden afterwards.
        rewardIcon.gameObject.SetActive(true);
        for (int i = 0; i < list.Count; i++)
        {
            // getNum gives the icon count for this reward; zero or less adds none.
            int num = list[i].getNum();

            for (; num >0 ; num--)
            {
                

                GameObject go = GameObject.Instantiate(rewardIcon.gameObject);
                go.transform.SetParent(rewardIcon.gameObject.transform.parent, false);

                RewardIcon ri = go.GetComponent<RewardIcon>();

                ri.setData(list[i]);

                childs.Add(ri);
            }

           
        }

        rewardIcon.gameObject.SetActive(false);

        StartCoroutine("startEffect");
       
    }

    IEnumerator startEffect()
    {
        // The wait lets layout settle before sizes are read. An empty list skips straight to
        // removing the screen.
        yield return new WaitForEndOfFrame();

        if (childs.Count == 0)
        {
            closeEffect();
            yield break;
        }
       
        
        RectTransform parentRT = (RectTransform)transform;

        RectTransform weaponRT = (RectTransform)childs[0].transform;
        int hNum = 11;

        float width = 0;
        float height = 0;

        // Width covers a full row once there are 11 or more icons, and the row count rounds up.
        // For example, 25 icons leave 3 over, so 3 rows.
        if (childs.Count >= hNum)
        {
            width = weaponRT.sizeDelta.x * hNum;

            int col = childs.Count % hNum;

            if (col > 0)
            {
                height = weaponRT.sizeDelta.y * (childs.Count / hNum + 1);
            }
            else
            {
                height = weaponRT.sizeDelta.y * (childs.Count / hNum);
            }
        }
        else
        {
            width = weaponRT.sizeDelta.x * childs.Count;
            height = weaponRT.sizeDelta.y;
        }

        // x centers the grid horizontally. y is the top row's offset: the centered block plus its
        // height, minus one cell.
        float x = (parentRT.rect.size.x - width) / 2;
        float y = (parentRT.rect.size.y - height) / 2 + height - weaponRT.sizeDelta.y;


        float flyTime = 0.2f;
     
        RectTransform defaultRT = (RectTransform)rewardIcon.transform;

        Vector3 v3 = new Vector3();

        for (int i = 0; i < childs.Count; i++)
        {
            Vector2 v = new Vector2();
            v.x = x + ((i % hNum) * weaponRT.sizeDelta.x);
            // Column is i % hNum and row is i / hNum, with negative y moving down. With 25 icons,
            // icon 12 sits in column 1 of row 1.
            v.y = -(y - ((i / hNum)) * weaponRT.sizeDelta.y);

            RewardIcon wi = childs[i];

            RectTransform rt = (RectTransform)wi.transform;
            rt.anchoredPosition = v;

            // Each clone is placed at its grid cell only to read the world position, then returned
            // to the template's anchor, so iTween flies it from there into the grid.
            v3 = rt.transform.position;
            rt.anchoredPosition = defaultRT.anchoredPosition;
            
            wi.effect1(v3, flyTime);
        }

        // Waits out the 0.2-second flight, then holds for one second.
        yield return new WaitForSeconds(flyTime);

        yield return new WaitForSeconds(1.0f);

        float flyTime2 = 0.5f;
        float maxTime = 0;

        for (int i = 0; i < childs.Count; i++)
        {
            
            RewardIcon wi = childs[i];

            // Every icon gets the same 0.5-second delay, so maxTime is 0.5. The wait covers that
            // delay plus the 0.3-second move home, 0.8 seconds in total.
            maxTime = flyTime2;
          
            wi.effect2(flyTime2);

           
        }

        yield return new WaitForSeconds(maxTime + 0.3f);

        closeEffect();
    }

    void closeEffect()
    {
        showPanel();


        // Only the "totalPaymentReward" source, passed by PayBagUI, checks whether every tier has
        // been claimed.
        if (_sourceType == "totalPaymentReward")
        {
            checkTotalPaymentRewardComplete();
        }

        UIManager.removeUI("ui/payBagUI/rewardIconEffectUI");
    }

    /// <summary>
    /// 检查总充值礼包领取是否满了
    /// </summary>
    private void checkTotalPaymentRewardComplete()
    {
        int tips = GameControl.gameConfig.totalPaymentRewards.Count;

        // Once the stored claimed list matches the number of configured tiers, shows a message and
        // closes the pay bag screen.
        if (ShopManager.totalPaymentRewardList.Count == tips)
        {
            UIManager.showMessageBox("提示信息","恭喜您已领取所有档位的充值礼包！",null,null,false,true);
            UIManager.removeUI("ui/payBagUI/payBagUI");
        }
    }
}
