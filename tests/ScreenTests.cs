/*
 * Checks the fader sprite's fade-in and fade-out, the platform selector and the RevMob callbacks.
 * Each test builds its own objects and sends Awake, Start and Update by hand, then reads the state
 * those messages leave.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTests
{
	/// <summary>
	/// Awake is sent by hand; right after it the sprite must be fully covered, alpha 1.
	/// </summary>
	static UISprite Fader()
	{
		UISprite sprite = new GameObject().AddComponent<UISprite>();
		sprite.gameObject.AddComponent<NGUIFading>().fadingSprite = sprite;
		sprite.gameObject.SendMessage("Awake");
		return sprite;
	}

	[Fact]
	public void FadeInUncoversTheScreenOverFadingTime()
	{
		UISprite sprite = Fader();
		Assert.Equal(1f, sprite.color.a);
		// 37 frames of 0.02 s leave alpha between 0.5 and 0.52; 39 more bring it to exactly 0.
		Frames(sprite, "Update", 37);
		Assert.InRange(sprite.color.a, 0.5f, 0.52f);
		Frames(sprite, "Update", 39);
		Assert.Equal(0f, sprite.color.a);
	}

	[Fact]
	public void FadeOutDuringTheFadeInCoversTheScreenWithinFadingTime()
	{
		UISprite sprite = Fader();
		Frames(sprite, "Update", 20);
		// The fade-out starts 20 frames into the fade-in; 76 frames later alpha must be back at 1.
		NGUIFading.Instance.FadeOut();
		Frames(sprite, "Update", 76);
		Assert.Equal(1f, sprite.color.a);
	}

	/// <summary>
	/// Returns whether the object is still active after its selector's Awake has seen the listed
	/// platforms.
	/// </summary>
	static bool Selected(params RuntimePlatform[] platforms)
	{
		PlatformSelector selector = new GameObject().AddComponent<PlatformSelector>();
		selector.platforms = platforms;
		selector.gameObject.SendMessage("Awake");
		return selector.gameObject.activeSelf;
	}

	[Fact]
	public void PlatformSelectorKeepsItsObjectOnlyOnAListedPlatform()
	{
		Assert.True(Selected(RuntimePlatform.Android, Application.platform));
		Assert.False(Selected(RuntimePlatform.Android));
	}

	[Fact]
	public void RevMobManagerStartsTheSessionAndItsCallbacksSetAdsRevmobOK()
	{
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<RevMobManager>();
		ads.SendMessage("Awake");
		ads.SendMessage("Start");
		Assert.Equal("Ads", RevMobManager.revmob.gameObjectName);
		ads.SendMessage("AdDidReceive", "Banner");
		Assert.True(AdsManager.AdsRevmobOK);
		ads.SendMessage("AdDidFail", "Banner");
		Assert.False(AdsManager.AdsRevmobOK);
	}
}
