/*
 * Keeps this object active only when the running platform is listed in platforms; an empty list
 * deactivates it.
 */
using UnityEngine;

public class PlatformSelector : MonoBehaviour 
{
	public RuntimePlatform[] platforms;
	
	void Awake()
	{
		bool isPlatform = false;
		for (int i = 0; i < platforms.Length; i++)
		{
			if (Application.platform == platforms[i])
			{
				isPlatform = true;
			}
		}
		
		gameObject.SetActive(isPlatform);
	}
}
