/// <summary>
/// Speed of the scrolling ground; props move toward the player at this pace.
/// </summary>
public class GroundScroller
{
	public static float GroundSpeed = 0.5f;
}
