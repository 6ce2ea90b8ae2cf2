// Stand-in for the Google Play billing plug-in: no store is here, so every purchase is refused, unpaid.
using UnityEngine;

public class GoogleIAB
{
	public static void purchaseProduct(string sku)
	{
		Debug.Log("purchase of " + sku + " refused: unpaid");
	}
}
