using UnityEngine;

/// <summary>
/// Diamonds won: they fly from where they were shown to the diamond button and are added to the
/// player when they arrive.
/// </summary>
public class DiamondEffect : MonoBehaviour
{
    public int num;

    private float _speed = 1500f;

    public static void ShowDiamond(int num, Vector3 pos)
    {
        GameObject go = new GameObject("diamond");
        if (UIManager.EffectUI != null)
        {
            go.transform.SetParent(UIManager.EffectUI.transform, false);
        }
        go.transform.position = pos;
        go.AddComponent<DiamondEffect>().num = num;
    }

    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, GameConst.diamondBtnPoint, _speed * Time.deltaTime);
        if (transform.position == GameConst.diamondBtnPoint)
        {
            PlayerManager.instance.currentDataInfo.AddDiamond(num);
            Destroy(gameObject);
        }
    }
}
