// Stands in for the phone plugin's in-app purchases: there is no store here, so nothing is ever
// bought and no purchase callback comes back.
using UnityEngine;

public static class IAPPlugin
{
	public static void QueryInventory() => Debug.Log("IAPPlugin.QueryInventory: no store here");
	public static void BuyProduct(string skuId) => Debug.Log("IAPPlugin.BuyProduct " + skuId + ": not bought, no store here");
	public static void RestorePurchases() => Debug.Log("IAPPlugin.RestorePurchases: nothing to restore");
	public static void setDebuggingEnabled(bool isEnabled) => Debug.Log("IAPPlugin.setDebuggingEnabled " + isEnabled);
}
