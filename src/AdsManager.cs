/// <summary>
/// Ad state; RevMobManager's callbacks set whether the last RevMob ad arrived.
/// </summary>
public class AdsManager
{
	public static bool AdsRevmobOK = false;
}
