// Stand-in for the Unibill billing plug-in: real balances kept in PlayerPrefs; it answers unpaid
// and makes no purchase. Only a test raises a purchase result or marks an item owned.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public enum UnibillState { SUCCESS, CRITICAL_ERROR }

public class PurchasableItem
{
	public string Id;

	public PurchasableItem(string id) { Id = id; }
}

public static class Unibiller
{
	public static Action<UnibillState> onBillerReady;
	public static Action<bool> onTransactionsRestored;
	public static Action<PurchasableItem> onPurchaseCancelled;
	public static Action<PurchasableItem> onPurchaseFailed;
	public static Action<PurchasableItem> onPurchaseComplete;

	internal static readonly Dictionary<string, int> owned = new Dictionary<string, int>();

	public static void Initialise() { onBillerReady?.Invoke(UnibillState.SUCCESS); }

	public static int GetPurchaseCount(string id) { return owned.GetValueOrDefault(id, 0); }

	public static decimal GetCurrencyBalance(string currency)
	{
		return decimal.Parse(PlayerPrefs.GetString("currency." + currency, "0"), CultureInfo.InvariantCulture);
	}

	public static void CreditBalance(string currency, decimal amount)
	{
		PlayerPrefs.SetString("currency." + currency, (GetCurrencyBalance(currency) + amount).ToString(CultureInfo.InvariantCulture));
		PlayerPrefs.Save();
	}

	public static void DebitBalance(string currency, decimal amount) { CreditBalance(currency, -amount); }
}
