/*
 * Moves a pooled obstacle or pickup toward the player in one of five lanes and applies its effect
 * when touched. OnEnable puts it in a random lane 20 units ahead. FixedUpdate scrolls it with the
 * ground speed and hands it back to GameManager once it passes z -30. A player trigger changes
 * fuel, ammo or gold according to propClass, and GoOut then spawns the effect, saves and returns
 * the object to its pool.
 */
using UnityEngine;

public class PropsMover : MonoBehaviour
{
	public float fuelDamagePercent = 0.1f;
	public float speed = 2;
	
	public PropClass propClass;
	
	public GameObject myBoomEffect;
	
	/// <summary>
	/// Passed back to GameManager.ImOut so the object returns to the pool it came from.
	/// </summary>
	[HideInInspector]
	public int myPool;
	
	private Transform t;
	private Vector3 v3;
	
	/// <summary>
	/// Lane x positions, 2 units apart and centred on 0.
	/// </summary>
	private float[] lanes = new float[5] { -4,-2,0,2,4 };
	
    void OnEnable()
    {
        t = transform;
        t.position = new Vector3(lanes[Random.Range(0, lanes.Length)], 0, 20);
    }

    void GoOut()
    {
        if (myBoomEffect)
            Instantiate(myBoomEffect, t.position + Vector3.up, Quaternion.identity);

        Statics.Save();
        GameManager.ImOut(myPool, this);
    }

    /// <summary>
    /// Damage props add a quarter of fuelDamagePercent to fuel, fuel props subtract it, and ammo
    /// props take 2 with a floor of 0. Gold is granted as on a touch, and the method then leaves
    /// through GoOut.
    /// </summary>
    void GoOutHit()
    {
		switch (propClass)
		{
		case PropClass.Damage:
		case PropClass.DoubleDamage:
		case PropClass.TripleDamage:
				Statics.currentFuel += fuelDamagePercent * 0.25f;
				break;
		
		case PropClass.Fuel:
		case PropClass.DoubleFuel:
			Statics.currentFuel -= fuelDamagePercent;
			break;
			
		case PropClass.Ammo:
			Statics.ammo -= 2;
			if (Statics.ammo < 0)
				Statics.ammo = 0;
			
			GameManager.UpdateAmmo();
			break;
			
		case PropClass.Gold:
			if (!Statics.doubleCoins)
				Statics.AddGold(30);
			else
				Statics.AddGold(60);
			
			GameManager.UpdateGold();
			break;
			
		case PropClass.GoldBig:
			if (!Statics.doubleCoins)
				Statics.AddGold(60);
			else
				Statics.AddGold(120);

			GameManager.UpdateGold();
			break;
			
		default:
			break;
		}
		
        GoOut();
    }
    
    void OnTriggerEnter(Collider c)
    {
        // Checks the root's tag, so a hit on any child collider of the player counts.
        if (c.transform.root.gameObject.CompareTag("Player"))
        {
        	switch (propClass)
			{
			case PropClass.Damage:
			case PropClass.DoubleDamage:
			case PropClass.TripleDamage:
					Statics.currentFuel -= fuelDamagePercent;
					break;
			
			case PropClass.Fuel:
			case PropClass.DoubleFuel:
				Statics.currentFuel += fuelDamagePercent;
				break;
				
			case PropClass.Ammo:
				Statics.ammo += 5;
				GameManager.UpdateAmmo();
				break;
				
			case PropClass.Gold:
				if (!Statics.doubleCoins)
					Statics.AddGold(30);
				else
					Statics.AddGold(60);
				
				GameManager.UpdateGold();
				break;
				
			case PropClass.GoldBig:
				if (!Statics.doubleCoins)
					Statics.AddGold(60);
				else
					Statics.AddGold(120);
				
				GameManager.UpdateGold();
				break;
				
			default:
				break;
			}
			
            GoOut();
        }
    }

    void FixedUpdate()
    {
        v3 = t.position;
        // With GroundSpeed 0.5 and a 0.02 step, z falls by 0.5 × 0.02 × 40 = 0.4 per physics step.
        v3.z -= GroundScroller.GroundSpeed * Time.deltaTime * 40;

		t.position = v3;
        if (v3.z < -30)
        {
            // Returns to the pool without the effect or Save that GoOut performs.
            GameManager.ImOut(myPool, this);
        }
    }
}
