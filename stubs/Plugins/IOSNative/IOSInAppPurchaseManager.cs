// Stand-in for the iOS native plugin's StoreKit manager. There is no App Store: loadStore loads
// the added product ids and reports success; every purchase ends Failed, unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum InAppPurchaseState
{
    Purchased,
    Restored,
    Deferred,
    Failed
}

public class IOSStoreKitResponse : ISN_Result
{
    public InAppPurchaseState state;
    public string productIdentifier;
    public string transactionIdentifier = string.Empty;
    public string receipt = string.Empty;

    public IOSStoreKitResponse(InAppPurchaseState state, string productIdentifier, ISN_Error error) : base(state == InAppPurchaseState.Purchased, error)
    {
        this.state = state;
        this.productIdentifier = productIdentifier;
    }
}

public class IOSStoreKitRestoreResponce : ISN_Result
{
    public IOSStoreKitRestoreResponce(bool succeeded, ISN_Error error) : base(succeeded, error)
    {
    }
}

public class IOSInAppPurchaseManager : ISN_Singleton<IOSInAppPurchaseManager>
{
    public event Action<ISN_Result> OnStoreKitInitComplete;
    public event Action<IOSStoreKitResponse> OnTransactionComplete;
    public event Action<IOSStoreKitRestoreResponce> OnRestoreComplete;

    private readonly List<string> productIds = new List<string>();

    public void addProductId(string productId)
    {
        if (!productIds.Contains(productId))
        {
            productIds.Add(productId);
        }
    }

    /// <summary>
    /// Here loadStore and buyProduct raise their events at once, before they return; the plugin's
    /// results come back from StoreKit in a later frame.
    /// </summary>
    public void loadStore()
    {
        Debug.Log("StoreKit products loaded: " + string.Join(",", productIds.ToArray()));
        if (OnStoreKitInitComplete != null)
        {
            OnStoreKitInitComplete(new ISN_Result(true, null));
        }
    }

    public void buyProduct(string productId)
    {
        Debug.Log("StoreKit purchase of " + productId + " not paid");
        if (OnTransactionComplete != null)
        {
            OnTransactionComplete(new IOSStoreKitResponse(InAppPurchaseState.Failed, productId, new ISN_Error(-1, "no App Store, not paid")));
        }
    }
}
