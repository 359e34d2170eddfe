// Stand-in for the Google Play billing plug-in: every purchase is answered unpaid on the next frame.
using System;
using UnityEngine;

public static class GoogleIAB
{
	/// <summary>Only a test's own call may set it; no start, setting or command can.</summary>
	internal static bool answerPaid;

	/// <summary>Raised with the product id of a paid purchase.</summary>
	public static event Action<string> purchaseSucceededEvent;
	/// <summary>Raised with the product id and the reason of a purchase that was not paid.</summary>
	public static event Action<string, string> purchaseFailedEvent;

	public static void purchaseProduct(string sku)
	{
		Engine.Later(() =>
		{
			if (answerPaid) purchaseSucceededEvent?.Invoke(sku);
			else purchaseFailedEvent?.Invoke(sku, "unpaid");
		});
	}
}
