/*
 * Checks the saved player state: coins held in the billing balance, ownership keys, and the round
 * trip of Save and Read. Some tests clear every pref first so keys from earlier tests do not
 * count.
 */
using UnityEngine;
using Xunit;

public class StaticsTests : SceneTests
{
	[Fact]
	public void CoinsAreKeptInTheBillingBalance()
	{
		decimal before = Statics.Gold;
		// After adding 100, exactly the old balance plus 100 is affordable and one more is not;
		// spending 40 leaves plus 60 in the "Coins" balance.
		Statics.AddGold(100);
		Assert.True(Statics.CanAfford(before + 100));
		Assert.False(Statics.CanAfford(before + 101));
		Statics.SpendGold(40);
		Assert.Equal(before + 60, Unibiller.GetCurrencyBalance("Coins"));
	}

	[Fact]
	public void OwnershipIsKeptUnderVAndTKeys()
	{
		PlayerPrefs.DeleteAll();
		Statics.SetHasVehicle(3);
		Statics.SetHasTerrain(2);
		Assert.True(Statics.HasVehicle(3) && Statics.HasTerrain(2));
		Assert.False(Statics.HasVehicle(2) || Statics.HasTerrain(3));
		Assert.Equal(2, PlayerPrefs.GetInt("v3") + PlayerPrefs.GetInt("t2"));
	}

	[Fact]
	public void SaveWritesTheStateThatReadBringsBack()
	{
		Statics.ammo = 12;
		Statics.doubleCoins = true;
		AudioController.SetCategoryVolume("Music", 0.25f);
		Statics.Save();
		Statics.ammo = 0;
		Statics.doubleCoins = false;
		AudioController.SetCategoryVolume("Music", 1f);
		Statics.Read();
		Assert.Equal(12, Statics.ammo);
		Assert.True(Statics.doubleCoins);
		Assert.Equal(0.25f, AudioController.GetCategoryVolume("Music"));
	}

	[Fact]
	public void FirstReadTakesTheDefaultsAndMovesOldGoldOnce()
	{
		// Clearing the prefs also clears the coin balance, so after two reads 250 coins rather
		// than 500 shows the old gold moved once; ammo 5, SFX 0.75 and hasAds are the defaults.
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("gold", 250);
		Statics.Read();
		Statics.Read();
		Assert.Equal(5, Statics.ammo);
		Assert.Equal(0.75f, AudioController.GetCategoryVolume("SFX"));
		Assert.True(Statics.hasAds);
		Assert.Equal(250, Statics.Gold);
	}
}
