/*
 * Checks the prop pool and what each prop kind does on contact. Spawn drives the GameManager's
 * Update with a full interval so each call takes exactly one prop into play, and the tests then
 * step that prop's FixedUpdate or send it a contact message. All tests share one GameManager,
 * player and prefab set from SceneTests, so counts are read before each action and compared after.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PropsTests : SceneTests
{
	/// <summary>
	/// One Update with deltaTime equal to spawnInterval reaches the interval at once. The prop is
	/// found as the one active PropsMover that was not active before, so a prop reused from a pool
	/// counts as well as a new copy.
	/// </summary>
	static PropsMover Spawn()
	{
		PropsMover[] before = Object.FindObjectsOfType<PropsMover>();
		Time.deltaTime = manager.spawnInterval;
		manager.gameObject.SendMessage("Update");
		return Object.FindObjectsOfType<PropsMover>().Except(before).Single();
	}

	/// <summary>
	/// Counts active transforms at height 1; the tests read this as the number of boom effects
	/// shown.
	/// </summary>
	static int Booms()
	{
		return Object.FindObjectsOfType<Transform>().Count(t => t.position.y == 1);
	}

	[Fact]
	public void PropScrollsFromALaneAndReturnsToItsPoolPastMinus30()
	{
		PropsMover prop = Spawn();
		Assert.Contains(prop.transform.position.x, new float[] { -4, -2, 0, 2, 4 });
		Assert.Equal(20f, prop.transform.position.z);
		// 125 steps of 0.02 s carry the prop from z 20 to -30, 0.4 a step; the next step takes it
		// out of play.
		Frames(prop, "FixedUpdate", 125);
		Assert.Equal(-30f, prop.transform.position.z, 3);
		Frames(prop, "FixedUpdate", 1);
		Assert.False(prop.gameObject.activeSelf);
		// Spawns up to 500 times until the pool hands back this same prop, which must come back
		// active and reset to z 20.
		for (int i = 0; i < 500 && Spawn() != prop; i++) { }
		Assert.True(prop.gameObject.activeSelf);
		Assert.Equal(20f, prop.transform.position.z);
	}

	/// <summary>
	/// Rows give the starting ammo and the expected changes, for example an Ammo pickup takes ammo
	/// from 3 to 8, GoOutHit on Ammo from 3 to 1 and from 1 to 0, and GoldBig with doubleCoins adds
	/// 120.
	/// </summary>
	[Theory]
	[InlineData("OnTriggerEnter", PropClass.Damage, false, 3, -0.1f, 3, 0)]
	[InlineData("OnTriggerEnter", PropClass.Fuel, false, 3, 0.1f, 3, 0)]
	[InlineData("OnTriggerEnter", PropClass.Ammo, false, 3, 0f, 8, 0)]
	[InlineData("OnTriggerEnter", PropClass.Gold, false, 3, 0f, 3, 30)]
	[InlineData("OnTriggerEnter", PropClass.GoldBig, true, 3, 0f, 3, 120)]
	[InlineData("GoOutHit", PropClass.Damage, false, 3, 0.025f, 3, 0)]
	[InlineData("GoOutHit", PropClass.Fuel, false, 3, -0.1f, 3, 0)]
	[InlineData("GoOutHit", PropClass.Ammo, false, 3, 0f, 1, 0)]
	[InlineData("GoOutHit", PropClass.Ammo, false, 1, 0f, 0, 0)]
	[InlineData("GoOutHit", PropClass.Gold, true, 3, 0f, 3, 60)]
	public void PropAppliesItsEffectAndLeaves(string message, PropClass kind, bool doubleCoins, int ammo, float fuelChange, int ammoAfter, int goldChange)
	{
		Statics.doubleCoins = doubleCoins;
		Statics.ammo = ammo;
		float fuel = Statics.currentFuel;
		decimal gold = Statics.Gold;
		int booms = Booms();
		int pool = System.Array.IndexOf(kinds, kind);
		// The prefab is copied directly, not through Spawn, so the row picks the kind; myPool is
		// set by hand so the prop returns to its own pool.
		PropsMover prop = Object.Instantiate(manager.props[pool], Vector3.zero, Quaternion.identity);
		prop.myPool = pool;
		prop.gameObject.SendMessage(message, player);

		Assert.Equal(fuelChange, Statics.currentFuel - fuel, 4);
		Assert.Equal(ammoAfter, Statics.ammo);
		Assert.Equal(gold + goldChange, Statics.Gold);
		if (kind == PropClass.Ammo)
			Assert.Equal(ammoAfter.ToString(), manager.ammoLabel.text);
		if (goldChange != 0)
			Assert.Equal(Statics.Gold.ToString(), manager.goldLabel.text);
		Assert.Equal(booms + 1, Booms());
		Assert.Equal(ammoAfter, PlayerPrefs.GetInt("ammo"));
		Assert.False(prop.gameObject.activeSelf);
	}

	[Fact]
	public void ContactWithAnotherColliderDoesNothing()
	{
		decimal gold = Statics.Gold;
		// Index 3 is the Gold prefab; the collider belongs to an untagged object with no parent,
		// so gold and the prop's state must stay as they were.
		PropsMover prop = Object.Instantiate(manager.props[3], Vector3.zero, Quaternion.identity);
		prop.gameObject.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
		Assert.Equal(gold, Statics.Gold);
		Assert.True(prop.gameObject.activeSelf);
	}
}
