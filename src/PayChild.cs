/*
 * Fills a fixed set of PayInfoCell slots with the pay list in ascending sortId order and hides
 * slots beyond the list's length.
 */
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;

public class PayChild : MonoBehaviour {
    public List<PayInfoCell> childList;

    // Use this for initialization
    void Start() {
        var tmpList = ShopManager.getPayList();
        // Sorts the list returned by ShopManager in place.
        tmpList.Sort(delegate(gameRes.PayInfo a, gameRes.PayInfo b) {
            if (a.sortId < b.sortId) {
                return -1;
            }
            else if (a.sortId > b.sortId) {
                return 1;
            }
            return 1;
        });

        PayInfoCell child;
        for (int i = 0; i < childList.Count; i++) {
            child = childList[i];
            // Example: with 6 cells and 4 pay items, cells 4 and 5 are hidden.
            if (i < tmpList.Count) {
                child.gameObject.SetActive(true);
                child.setData(tmpList[i]);
            }
            else {
                child.gameObject.SetActive(false);
            }
        }
    }
}
