using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A damage number that rises from the hit point on the effect layer and fades out.
/// </summary>
public class DamageTextEffect : MonoBehaviour
{
    const float LIFE_TIME = 0.8f;

    private Text _text;
    private float _timer;

    /// <summary>
    /// size scales the number (0 keeps 1); nothing shows before the effect layer exists.
    /// </summary>
    public static void ShowDamage(double damage, Vector3 pos, float size = 0)
    {
        if (UIManager.EffectUI == null)
        {
            return;
        }
        GameObject go = new GameObject("damageText");
        go.transform.SetParent(UIManager.EffectUI.transform, false);
        go.transform.position = pos;
        if (size > 0)
        {
            go.transform.localScale = new Vector3(size, size, 1);
        }
        DamageTextEffect dte = go.AddComponent<DamageTextEffect>();
        dte._text = go.AddComponent<Text>();
        dte._text.text = StringUtil.ShowDoubleInShortString(damage);
    }

    void Update()
    {
        _timer += Time.deltaTime;
        transform.position += Vector3.up * 200 * Time.deltaTime;
        Color c = _text.color;
        c.a = 1 - _timer / LIFE_TIME;
        _text.color = c;
        if (_timer >= LIFE_TIME)
        {
            Destroy(gameObject);
        }
    }
}
