/*
 * Checks how the billing callbacks change the shop state. Each test calls a Unibiller delegate
 * directly, captures the console lines that the alert and analytics calls print, and compares the
 * Statics flags and saved prefs before and after. The handlers are on the delegates once the
 * GameManager's Awake has run in SceneTests.
 */
using UnityEngine;
using Xunit;

public class ShopTests : SceneTests
{
	[Fact]
	public void ReadyBillingOpensTheShopAndACriticalErrorClosesIt()
	{
		Statics.billerOk = false;
		// Initialise reports SUCCESS to onBillerReady, so billerOk turns true only through the
		// handler.
		Unibiller.Initialise();
		Assert.True(Statics.billerOk);
		string output = Output(() => Unibiller.onBillerReady(UnibillState.CRITICAL_ERROR));
		Assert.False(Statics.billerOk);
		Assert.Contains("Alert: Info: The shop is closed.", output);
		Assert.Contains("Event: No Shop", output);
	}

	/// <summary>
	/// Product ids with and without dots must both lead to the same product name in the logged
	/// event.
	/// </summary>
	[Theory]
	[InlineData("com.brararel.aasb.double", "Double")]
	[InlineData("combrararelaasbnoads", "NoAds")]
	[InlineData("com.brararel.aasb.1500", "1500")]
	[InlineData("combrararelaasb5000", "5000")]
	public void CompletedPurchaseAlertsLogsSavesAndFlagsDirty(string id, string product)
	{
		Statics.doubleCoins = false;
		Statics.hasAds = true;
		Statics.isDirty = false;
		string output = Output(() => Unibiller.onPurchaseComplete(new PurchasableItem(id)));
		Assert.Contains("Alert: Purchase complete", output);
		Assert.Contains("Event: Purchase " + product + " Ok", output);
		Assert.True(Statics.isDirty);
		// Only the Double product sets doubleCoins and only NoAds clears hasAds; the ads flag must
		// also be saved under the "ads" key.
		Assert.Equal(product == "Double", Statics.doubleCoins);
		Assert.Equal(product != "NoAds", Statics.hasAds);
		Assert.Equal(Statics.hasAds ? 1 : 0, PlayerPrefs.GetInt("ads"));
	}

	[Theory]
	[InlineData(false, "Failed")]
	[InlineData(true, "Cancelled")]
	public void FailedAndCancelledPurchasesAlertAndLog(bool cancelled, string result)
	{
		Statics.purchaseFailed = false;
		string output = Output(() => (cancelled ? Unibiller.onPurchaseCancelled : Unibiller.onPurchaseFailed)(new PurchasableItem("x")));
		Assert.True(Statics.purchaseFailed);
		Assert.Contains("Alert: Error: Purchase failed.", output);
		Assert.Contains("Event: Purchase " + result, output);
	}

	[Fact]
	public void RestoreRerunsThePurchaseOfEachOwnedNonConsumable()
	{
		Statics.doubleCoins = false;
		Statics.hasAds = true;
		// Marks the Double item as owned for the restore and clears it right after, so later tests
		// see nothing owned; hasAds stays true because NoAds is not owned.
		Unibiller.owned["com.brararel.aasb.double"] = 1;
		Unibiller.onTransactionsRestored(true);
		Unibiller.owned.Clear();
		Assert.True(Statics.doubleCoins);
		Assert.True(Statics.hasAds);
	}
}
