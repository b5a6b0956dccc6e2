using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A dropped coin: it scatters from where it was spawned, lies a moment, then flies to the coin
/// counter (GameConst.coinPoint) and adds its gold when it gets there.
/// </summary>
public class CoinItem : MonoBehaviour
{
    static List<CoinItem> _coins = new List<CoinItem>();

    public double value;

    private Vector3 _target;
    private float _timer;
    private float _speed = 1500f;

    public static void ShowCoin(double value, Vector3 pos)
    {
        GameObject go = new GameObject("coin");
        go.transform.position = pos;
        CoinItem coin = go.AddComponent<CoinItem>();
        coin.value = value;
        coin._target = pos + new Vector3(Random.Range(-150f, 150f), Random.Range(-60f, 20f), 0);
        _coins.Add(coin);
    }

    /// <summary>
    /// Coins still on the way are dropped without paying their gold (a new game starts).
    /// </summary>
    public static void DestroyAllStageCoins()
    {
        foreach (CoinItem coin in _coins)
        {
            Destroy(coin.gameObject);
        }
        _coins.Clear();
    }

    void Update()
    {
        _timer += Time.deltaTime;
        // 0.8 s on the ground after the scatter, then the flight to the counter.
        if (_timer > 0.8f)
        {
            _target = GameConst.coinPoint;
        }
        transform.position = Vector3.MoveTowards(transform.position, _target, _speed * Time.deltaTime);
        if (_timer > 0.8f && transform.position == _target)
        {
            _coins.Remove(this);
            PlayerManager.instance.currentDataInfo.AddGold(value);
            Destroy(gameObject);
        }
    }
}
