// Plays the engine's part: builds a scene's objects, runs frames, sends the physics trigger and the
// ad SDK's callback. Every effect comes from src/.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// The snapshot holds only active objects, and the second check skips any that an earlier
	/// target's handler turned off during this loop.
	/// </summary>
	static void Send(string message)
	{
		foreach (GameObject target in UnityEngine.Object.FindObjectsOfType<GameObject>())
			if (target.activeSelf)
				target.SendMessage(message);
	}

	static void Main()
	{
		UISprite fader = new GameObject("Fader").AddComponent<UISprite>();
		fader.gameObject.AddComponent<NGUIFading>().fadingSprite = fader;
		// One selector lists the running platform and one lists only Android; the last lines print
		// which of them stays active.
		PlatformSelector here = new GameObject("Here").AddComponent<PlatformSelector>();
		here.platforms = new[] { Application.platform };
		PlatformSelector android = new GameObject("Android").AddComponent<PlatformSelector>();
		android.platforms = new[] { RuntimePlatform.Android };
		GameObject ads = new GameObject("RevMob");
		ads.AddComponent<RevMobManager>();

		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		manager.ammoLabel = new GameObject("Ammo").AddComponent<UILabel>();
		manager.goldLabel = new GameObject("Gold").AddComponent<UILabel>();
		// Each prefab is made inactive so that Send and the scan for props skip it; only the
		// copies that GameManager takes into play move and collide.
		manager.props = new[] { PropClass.Damage, PropClass.Fuel, PropClass.Ammo, PropClass.Gold, PropClass.GoldBig }.Select(kind =>
		{
			GameObject prefab = new GameObject(kind.ToString());
			prefab.SetActive(false);
			PropsMover prop = prefab.AddComponent<PropsMover>();
			prop.propClass = kind;
			prop.myBoomEffect = new GameObject("Boom");
			return prop;
		}).ToArray();
		// The trigger is sent with the child collider, whose root carries the Player tag.
		GameObject player = new GameObject("Player") { tag = "Player" };
		Collider body = new GameObject("Body").AddComponent<Collider>();
		body.transform.parent = player.transform;

		// Every object gets Awake before any gets Start, so GameManager has read the saved state
		// before Start writes the labels.
		Send("Awake");
		Send("Start");
		Console.WriteLine($"At start: ammo {Statics.ammo}, coins {Statics.Gold}");
		// 1500 frames of 0.02 s run 30 seconds; the fade-out starts 2 seconds in, at frame 100.
		Time.deltaTime = 0.02f;
		for (int frame = 1; frame <= 1500; frame++)
		{
			if (frame == 50)
				ads.SendMessage("AdDidReceive", "Banner");
			if (frame == 100)
			{
				Console.WriteLine($"Fader alpha after the fade-in: {fader.color.a}");
				NGUIFading.Instance.FadeOut();
			}
			Send("Update");
			// Each prop's z is kept from before FixedUpdate so a crossing of z 0 can be seen after
			// the move.
			var props = UnityEngine.Object.FindObjectsOfType<PropsMover>().ToDictionary(prop => prop, prop => prop.transform.position.z);
			Send("FixedUpdate");
			// A contact is sent only for a prop still active that went from z above 0 to 0 or
			// below in this step, in the player's lane, which is x 0.
			foreach (var (prop, z) in props)
				if (prop.gameObject.activeSelf && z > 0 && prop.transform.position.z <= 0 && prop.transform.position.x == player.transform.position.x)
					prop.gameObject.SendMessage("OnTriggerEnter", body);
		}
		Console.WriteLine($"Fader alpha after the fade-out: {fader.color.a}");
		Console.WriteLine($"Selector for {Application.platform} active: {here.gameObject.activeSelf}; for Android: {android.gameObject.activeSelf}");
		Console.WriteLine($"At the end: ammo label {manager.ammoLabel.text}, gold label {manager.goldLabel.text}, fuel {Statics.currentFuel:0.##}");
		Console.WriteLine($"billerOk {Statics.billerOk}, AdsRevmobOK {AdsManager.AdsRevmobOK}");
	}
}
