/*
 * Welfare entry button. A click opens the welfare screen. Every 0.7 seconds a particle effect is
 * switched to match WelfareHelper.checkAllStats().
 */
using UnityEngine;
using UnityEngine.UI;

public class WelfareBtn : MonoBehaviour
{
	public Button btn;
	public CCParticleSystem ps;
	// Use this for initialization
	void Start ()
	{
		this.btn.onClick.AddListener(clickFun);
	    this.btn.gameObject.SetActive(true);
	}

	void clickFun()
	{
		UIManager.showUI("ui/welfareUI/welfareUI");
	}

    float delay = 0;
	void Update()
	{
        // The timer resets to zero, dropping any time beyond 0.7 seconds.
        this.delay += Time.deltaTime;
        if (this.delay >= 0.7f)
        {
            this.delay = 0;

            bool b = WelfareHelper.checkAllStats();
            // The particle object is touched only when its state differs from the check result.
            if(this.ps.gameObject.activeSelf != b)
                this.ps.gameObject.SetActive(b);
        }

	}
}
