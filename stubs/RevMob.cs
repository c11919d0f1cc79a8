// Stand-in for the RevMob ad SDK: a session that remembers the object its native side calls back.
using System.Collections.Generic;

public class RevMob
{
	public string gameObjectName;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		return new RevMob { gameObjectName = gameObjectName };
	}
}

public class RevMobBanner { }

public interface IRevMobListener
{
	void AdDidReceive(string revMobAdType);
	void AdDidFail(string revMobAdType);
	void AdDisplayed(string revMobAdType);
	void UserClickedInTheAd(string revMobAdType);
	void UserClosedTheAd(string revMobAdType);
	void InstallDidReceive(string message);
	void InstallDidFail(string message);
	void SessionIsStarted();
	void SessionNotStarted(string message);
}
