/*
 * Fades a UI sprite from opaque to transparent once the component wakes, and back to opaque when
 * FadeOut is called. Awake publishes the instance statically and paints the sprite fully opaque;
 * Update then moves alpha by frame time and clamps it at 0 or 1, where it clears the running flag.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Fading")]
public class NGUIFading : MonoBehaviour 
{
	public static NGUIFading Instance;
	
	public UISprite fadingSprite;
	
	public float fadingTime = 1.5f;
	
	private float count = 0;
	private bool fadingIn = true;
	private bool fadingOut = false;
	
	private Color color = new Color(1f, 1f, 1f, 1f);
	
	//==================================================
	// Public Methods
	public void FadeOut()
	{
		fadingIn = false;
		fadingOut = true;
	}
	
	
	//==================================================
	// Unity Methods
	void Awake()
	{
		Instance = this;
		
		fadingSprite.color = color;
	}
	
	void Update()
	{
		if (fadingIn)
		{
			// With fadingTime 1.5 and deltaTime near 0.0167, alpha drops about 0.011 per frame and
			// reaches 0 after roughly 90 frames.
			color.a -= Time.deltaTime / fadingTime;
			
			if (color.a <= 0)
			{
				color.a = 0;
				fadingIn = false;
			}

			fadingSprite.color = color;
		}
		// FadeOut stops a running fade-in, so the fade-out starts from the alpha reached so far.
		if (fadingOut)
		{
			color.a += Time.deltaTime / fadingTime;
			
			if (color.a >= 1)
			{
				color.a = 1;
				fadingOut = false;
			}
			
			fadingSprite.color = color;
		}
	}
}
