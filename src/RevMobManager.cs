/*
 * Keeps one persistent object that starts RevMob with per-platform app ids and reports ad loading
 * results to AdsManager. Awake stores the instance and keeps it across scene loads. Start passes
 * the id table and this object's name to RevMob.Start. Of the listener callbacks, AdDidReceive
 * sets AdsRevmobOK to true and AdDidFail sets it to false; the rest do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class RevMobManager : MonoBehaviour, IRevMobListener
{
	static readonly Dictionary<string, string> revMobAppIds = new Dictionary<string, string>() {
		{ "Android", "YOUR_ANDROID_APP_ID" },
		{ "IOS", "YOUR_IOS_APP_ID" },
		{ "Amazon", "YOUR_AMAZON_APP_ID" },
	};
	#region Properties	
	public static RevMob revmob;		
	#endregion
	public static RevMobBanner rmBanner = null;
	
	//Manager
	private static RevMobManager me;	
	
	#region Unity Methods
	void Awake() 
	{
		me = this;
		// Keeping the object across scene loads keeps the listener and the static revmob session
		// alive.
		DontDestroyOnLoad(me);
	}
	// Use this for initialization
	void Start () 
	{
		revmob = RevMob.Start(revMobAppIds, me.gameObject.name);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	#endregion

	#region IRevMobListener implementation		
	public void AdDidReceive (string revMobAdType)
	{
		AdsManager.AdsRevmobOK = true;
	}	
	public void AdDidFail (string revMobAdType)
	{
		AdsManager.AdsRevmobOK = false;
	}	
	public void AdDisplayed (string revMobAdType)
	{
		
	}	
	public void UserClickedInTheAd (string revMobAdType)
	{
		
	}	
	public void UserClosedTheAd (string revMobAdType)
	{
		
	}	
	public void InstallDidReceive (string message)
	{
		
	}	
	public void InstallDidFail (string message)
	{
		
	}	
	public void SessionIsStarted ()
	{
		
	}	
	public void SessionNotStarted (string message)
	{
		
	}
	#endregion		
}
