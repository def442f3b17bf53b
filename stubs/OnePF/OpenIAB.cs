// Stands in for the OpenIAB billing plug-in (OnePF) so the scripts run here. Written from the
// scripts' calls, not the maker's code. There is no store behind it: every purchase fails (unpaid).
// Only a test's own call, OpenIAB.PayFromTest, reports a purchase as paid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
	public class Purchase
	{
		public string Sku;
		public string DeveloperPayload;
	}

	/// <summary>The purchase results the game listens to.</summary>
	public static class OpenIABEventManager
	{
		public static event Action<Purchase> purchaseSucceededEvent;
		/// <summary>Error code and message.</summary>
		public static event Action<int, string> purchaseFailedEvent;

		internal static void Succeeded(Purchase purchase)
		{
			if (purchaseSucceededEvent != null)
				foreach (Action<Purchase> handler in purchaseSucceededEvent.GetInvocationList())
					if (Live(handler))
						handler(purchase);
		}

		internal static void Failed(int code, string message)
		{
			if (purchaseFailedEvent != null)
				foreach (Action<int, string> handler in purchaseFailedEvent.GetInvocationList())
					if (Live(handler))
						handler(code, message);
		}

		// Handlers of components destroyed without unsubscribing (the host's reset) are skipped.
		static bool Live(Delegate handler)
		{
			UnityEngine.Object target = handler.Target as UnityEngine.Object;
			return ReferenceEquals(target, null) || target != null;
		}
	}

	public static class OpenIAB
	{
		/// <summary>Every sku asked for by purchaseProduct, in order.</summary>
		public static List<string> requested = new List<string>();

		/// <summary>Asks to buy a sku; unpaid, so it always reports the purchase failed.</summary>
		public static void purchaseProduct(string sku, string developerPayload = "")
		{
			requested.Add(sku);
			Debug.Log("OpenIAB: purchase of " + sku + " not paid");
			OpenIABEventManager.Failed(-1, "Purchase of " + sku + " not paid");
		}

		/// <summary>For tests only: reports a paid purchase of the sku, as the store would.</summary>
		public static void PayFromTest(string sku)
		{
			OpenIABEventManager.Succeeded(new Purchase { Sku = sku, DeveloperPayload = string.Empty });
		}
	}
}
