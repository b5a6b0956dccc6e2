/*
 * One tier card of the cumulative-payment rewards. PayBagUI hands it sprites and then calls
 * setData, which shows the tier's price and reward counts and picks one of three states from the
 * server totals. Pressing get sends the tier id to PayProxy to claim it.
 */
using UnityEngine;
using UnityEngine.UI;

public class PayBagInfoUI : MonoBehaviour {

    public Text titleText;
    public Text weaponNumText;
    public Text diamondNumText;
    public Text relicsNumText;


    public Image getImage;
    public Button getBtn;

    public Image TitleImage;
    public Image bgImage;

    public Image weaponImage;

    /// <summary>
    /// These sprites are only assigned here; setData reads them, so setBgSprite and setSprite must
    /// be called before setData.
    /// </summary>
    private Sprite bgSprite1;
    private Sprite bgSprite2;

    private Sprite _sprite1;
    private Sprite _sprite2;
    private Sprite _sprite3;

    private gameRes.TotalPaymentReward _data;

    void OnDestroy()
    {
        _data = null;
    }

    void Start()
    {
        getBtn.onClick.AddListener(getRewardFun);
    }

    void getRewardFun()
    {
        PayProxy proxy = NetManager.getProxyByName("payProxy") as PayProxy;

        // Uses the tier stored by the last setData.
        proxy.sendReciveTotalPaymentReward(_data.id);
    }

    public void setBgSprite(Sprite sprite1, Sprite sprite2)
    {
        this.bgSprite1 = sprite1;
        this.bgSprite2 = sprite2;
    }

    public void setSprite(Sprite sprite1, Sprite sprite2, Sprite sprite3)
    {
        _sprite1 = sprite1;
        _sprite2 = sprite2;
        _sprite3 = sprite3;
    }

    public void setData(gameRes.TotalPaymentReward tpr,pritanex.game.SCShowTotalPayment sc)
    {
        this._data = tpr;

        titleText.text =string.Format("{0}{1}",tpr.rmb,"元礼包");
        weaponNumText.text = string.Format("{0}{1}", "×", tpr.weapon);
        diamondNumText.text = string.Format("{0}{1}", "×", tpr.diamond);
        relicsNumText.text =  string.Format("{0}{1}", "×", tpr.relices);

        // The weapon icon and its count are hidden for tiers that grant no weapon.
        if (tpr.weapon<=0)
        {
            weaponImage.gameObject.SetActive(false);
            weaponNumText.gameObject.SetActive(false);
        }

        // A tier is claimable when the cumulative total has reached its price and its id is not
        // yet in sc.ids. If the id is present, the tier is shown as claimed. Below the price, the
        // button is shown but disabled, with the third title sprite. For example, a total of 100
        // makes a 50 tier either claimable or claimed.
        if (sc.rmb >= tpr.rmb)
        {
            if (sc.ids.IndexOf(tpr.id)==-1)
            {
                //未领取
                getBtn.interactable = true;
                getBtn.gameObject.SetActive(true);
                getImage.gameObject.SetActive(false);

                TitleImage.sprite = _sprite2;
                bgImage.sprite = bgSprite1;

                
            }
            else
            {
                //已领取
                getImage.gameObject.SetActive(true);
                getBtn.gameObject.SetActive(false);

                TitleImage.sprite = _sprite1;
                bgImage.sprite = bgSprite2;
            }
        }
        else
        {
            //暂时无法领取
            getBtn.interactable = false;
            getBtn.gameObject.SetActive(true);
            getImage.gameObject.SetActive(false);

            TitleImage.sprite = _sprite3;
            bgImage.sprite = bgSprite2;
        }
    }
   
	
	
}
