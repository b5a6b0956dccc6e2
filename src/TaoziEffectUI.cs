/*
 * Reparents itself under the main UI on Awake while keeping its local layout.
 */
using UnityEngine;

public class TaoziEffectUI : MonoBehaviour
{
    public TaoziEffectUI()
    {
    }

    // Use this for initialization
    void Awake()
    {
        gameObject.transform.SetParent(UIManager.MainUI.transform, false);
    }
}
