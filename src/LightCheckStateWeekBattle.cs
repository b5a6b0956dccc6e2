/*
 * Drives a status light for the weekly battle: twice a second it reads the battle status from the
 * weekly battle proxy and turns the light on only when the status matches this component's type.
 * Type 1 tracks OPEN, type 2 tracks OVER, and any other type keeps the light off.
 */
using pritanex;
using pritanex.game;
using UnityEngine;

public class LightCheckStateWeekBattle : MonoBehaviour
{
    public GameObject light;
    public int type = 1;

    private float _count = 0;
    private WeekBattleProxy _wbProxy;

    // Use this for initialization
    void Start () {
        this._wbProxy = NetManager.getProxyByName("weekBattleProxy") as WeekBattleProxy;
    }
	
	// Update is called once per frame
	void Update () {
        this._count += Time.deltaTime;
        if (this._count >= 0.5f)
        {
            // Subtracting rather than zeroing keeps the half-second cadence; after a 1.2 second
            // frame, 0.7 remains, so the next frame checks again.
            this._count -= 0.5f;
            bool isShow = false;
            if (this.type == 1)
            {
                if (this._wbProxy.status == BattleStatus.OPEN)
                {
                    isShow = true;
                }
            }
            else if (this.type == 2)
            {
                if (this._wbProxy.status == BattleStatus.OVER)
                {
                    isShow = true;
                }
            }
            // The light is written on every check, so it switches off as soon as the status leaves
            // the watched state.
            this.light.SetActive(isShow);
        }
    }
}
