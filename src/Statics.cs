/*
 * Holds game-wide static state and wraps saving and in-app purchases. Gold is the "Coins" currency
 * balance in Unibiller. Owned vehicles and terrains, ammo, audio volumes, the last-run time and
 * purchase flags go through PlayerPrefs in Save and Read. eventSetter attaches the billing
 * handlers before initialising Unibiller. Purchase outcomes set doubleCoins, hasAds,
 * purchaseFailed and isDirty, show an alert and log an event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Statics
{
	public static int ammo = 0;
	
	public static float currentTime = 0;
	public static float currentFuel = 1;
	
	public static int terrainType = 0;
	public static int vehicleType = 0;
	
	public static bool billerOk = false;
	public static bool hasAds = true;
	public static bool doubleCoins = false;
	/// <summary>
	/// Set true by every purchase success, failure and cancel handler; nothing in this class resets
	/// it.
	/// </summary>
	public static bool isDirty = false;
	public static bool isContinue = false;
	
	public static RevMob revmob = null;
	
	public static TimeSpan lastRun;
	
	public static decimal Gold
	{
		get
		{
			return Unibiller.GetCurrencyBalance("Coins");
		}
	}
	
	public static void AddGold(decimal amount)
	{
		Unibiller.CreditBalance("Coins", amount);
	}
	
	public static void SpendGold(decimal amount)
	{
		Unibiller.DebitBalance("Coins", amount);
	}
	
	public static bool CanAfford(decimal amount)
	{
		// Reads the live Coins balance on each call, e.g. balance 100 and amount 120 gives false.
		return Gold >= amount? true: false;
	}
	
	public static bool HasVehicle(int vehicle)
	{
		// Vehicle 3 reads key "v3"; any value but 1, including the default 0 for an unset key,
		// means not owned.
		return PlayerPrefs.GetInt("v" + vehicle.ToString(), 0) == 1? true: false;
	}
	
	public static void SetHasVehicle(int vehicle)
	{
		PlayerPrefs.SetInt("v" + vehicle.ToString(), 1);
	}
	
	public static bool HasTerrain(int terrain)
	{
		return PlayerPrefs.GetInt("t" + terrain.ToString(), 0) == 1? true: false;
	}
	
	public static void SetHasTerrain(int terrain)
	{
		PlayerPrefs.SetInt("t" + terrain.ToString(), 1);
	}
	
	public static void Save()
	{
		PlayerPrefs.SetInt("ammo", ammo);
		// Stores the current tick count as text, which Read turns back into lastRun.
		PlayerPrefs.SetString("last", DateTime.Now.Ticks.ToString());
		PlayerPrefs.SetFloat("music", AudioController.GetCategoryVolume("Music"));
		PlayerPrefs.SetFloat("sfx", AudioController.GetCategoryVolume("SFX"));
		PlayerPrefs.SetInt("double", doubleCoins? 1: 0);
		PlayerPrefs.SetInt("ads", hasAds? 1: 0);
				
		PlayerPrefs.Save();
	}
	
	public static void Read()
	{
		// First-run defaults are 5 ammo, music 0.5, sfx 0.75, ads on and double coins off.
		ammo = PlayerPrefs.GetInt("ammo", 5);
		
		// A legacy integer "gold" value is moved into the Coins balance and zeroed, so a later
		// Read does not credit it again.
		int oldGold = PlayerPrefs.GetInt("gold", 0);
		if (oldGold != 0)
		{
			AddGold(oldGold);
			PlayerPrefs.SetInt("gold", 0);
		}
		
		AudioController.SetCategoryVolume("Music", PlayerPrefs.GetFloat("music", 0.5f));
		AudioController.SetCategoryVolume("SFX", PlayerPrefs.GetFloat("sfx", 0.75f));
		
		// A missing key falls back to the current ticks, and long.Parse throws if the stored text
		// is not a number.
		lastRun = TimeSpan.FromTicks(long.Parse(PlayerPrefs.GetString("last", DateTime.Now.Ticks.ToString())));
		doubleCoins = PlayerPrefs.GetInt("double", 0) == 0? false: true;
		hasAds = PlayerPrefs.GetInt("ads", 1) == 0? false: true;
	}

	
	private static Dictionary<string, int>bb;
	private static UnityRandom urand = new UnityRandom( UnityEngine.Random.Range( 15468, Int32.MaxValue ) );
	
	public static bool purchaseFailed = false;
	
	public static float fallbackDelay = 3f;
	
	
	/// <summary>
	/// Handlers are attached before Initialise so the ready event is received; each further call
	/// attaches them again.
	/// </summary>
	public static void eventSetter()
	{
		Unibiller.onBillerReady += HandleUnibilleronBillerReady;
		Unibiller.onTransactionsRestored += HandleUnibilleronTransactionsRestored;
		Unibiller.onPurchaseCancelled += HandleUnibilleronPurchaseCancelled;
		Unibiller.onPurchaseFailed += HandleUnibilleronPurchaseFailed;
		Unibiller.onPurchaseComplete += HandleUnibilleronPurchaseComplete;
		
		// Start Unibiller
		Unibiller.Initialise();
	}
	
	/// <summary>
	/// Each product id is matched in dotted and dot-less form. For the coin-pack ids this method
	/// only shows an alert and logs. An unknown id still reaches Save and sets isDirty.
	/// </summary>
	static void HandlePurchase(string id)
	{
		string title = Localization.Get("pok");
		string button = "OK";
		
		switch (id)
		{
		case "com.brararel.aasb.double":
		case "combrararelaasbdouble":
			doubleCoins = true;
			EtceteraAndroid.showAlert(title, Localization.Get("dok"), button);
			FlurryAndroid.logEvent("Purchase Double Ok", false);
			break;
		
		case "com.brararel.aasb.noads":
		case "combrararelaasbnoads":
			hasAds = false;
			EtceteraAndroid.showAlert(title, Localization.Get("noadok"), button);
			FlurryAndroid.logEvent("Purchase NoAds Ok", false);
			break;
			
		case "com.brararel.aasb.1500":
		case "combrararelaasb1500":
			EtceteraAndroid.showAlert(title, Localization.Get("ok1500"), button);
			FlurryAndroid.logEvent("Purchase 1500 Ok", false);
			break;
			
		case "com.brararel.aasb.5000":
		case "combrararelaasb5000":
			EtceteraAndroid.showAlert(title, Localization.Get("ok5000"), button);
			FlurryAndroid.logEvent("Purchase 5000 Ok", false);
			break;
		}
		
		// Save to disk
		Save();
		// Flag the value to be called
		isDirty = true;
	}

	static void HandleUnibilleronPurchaseComplete (PurchasableItem obj)
	{
		purchaseFailed = false;
		HandlePurchase(obj.Id);
	}
	
	/// <summary>
	/// Failure and cancellation are handled alike and differ only in the logged event name.
	/// </summary>
	static void HandleUnibilleronPurchaseFailed (PurchasableItem obj)
	{
		purchaseFailed = true;
		isDirty = true;
		EtceteraAndroid.showAlert(Localization.Get("error"), Localization.Get("pnok"), "ok");
		FlurryAndroid.logEvent("Purchase Failed", false);
	}

	static void HandleUnibilleronPurchaseCancelled (PurchasableItem obj)
	{
		purchaseFailed = true;
		isDirty = true;
		EtceteraAndroid.showAlert(Localization.Get("error"), Localization.Get("pnok"), "ok");
		FlurryAndroid.logEvent("Purchase Cancelled", false);
	}

	/// <summary>
	/// Restores only the double-coins and no-ads ids, running HandlePurchase again so their flags
	/// are set and saved.
	/// </summary>
	static void HandleUnibilleronTransactionsRestored (bool obj)
	{
		if (Unibiller.GetPurchaseCount("com.brararel.aasb.double") > 0)
		{
			HandlePurchase("com.brararel.aasb.double");
		}
		
		if (Unibiller.GetPurchaseCount("com.brararel.aasb.noads") > 0)
		{
			HandlePurchase("com.brararel.aasb.noads");
		}
	}
	static void HandleUnibilleronBillerReady (UnibillState obj)
	{
		// Any state other than CRITICAL_ERROR counts as a working shop.
		if (obj != UnibillState.CRITICAL_ERROR)
		{
			billerOk = true;
		}
		else {
			billerOk = false;
			EtceteraAndroid.showAlert("Info", Localization.Get("noshop"), "ok");
			FlurryAndroid.logEvent("No Shop", false);
		}
	}
}
