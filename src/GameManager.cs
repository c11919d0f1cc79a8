using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Keeps a pool per prop prefab, takes a prop into play at each interval and holds the ammo and gold
/// labels. Loads the saved state and starts the shop when the scene starts.
/// </summary>
public class GameManager : MonoBehaviour
{
	public PropsMover[] props;
	public float spawnInterval = 1f;
	
	public UILabel ammoLabel;
	public UILabel goldLabel;
	
	private static GameManager me;
	private List<PropsMover>[] pools;
	private float count = 0;
	
	public static void ImOut(int pool, PropsMover prop)
	{
		prop.gameObject.SetActive(false);
		me.pools[pool].Add(prop);
	}
	
	public static void UpdateAmmo()
	{
		me.ammoLabel.text = Statics.ammo.ToString();
	}
	
	public static void UpdateGold()
	{
		me.goldLabel.text = Statics.Gold.ToString();
	}
	
	void Awake()
	{
		me = this;
		pools = new List<PropsMover>[props.Length];
		for (int i = 0; i < props.Length; i++)
		{
			pools[i] = new List<PropsMover>();
		}
		
		Statics.Read();
		Statics.eventSetter();
	}
	
	void Start()
	{
		UpdateAmmo();
		UpdateGold();
	}
	
	void Update()
	{
		count += Time.deltaTime;
		if (count < spawnInterval)
			return;
		
		count = 0;
		int i = Random.Range(0, props.Length);
		if (pools[i].Count > 0)
		{
			PropsMover prop = pools[i][0];
			pools[i].RemoveAt(0);
			prop.gameObject.SetActive(true);
		}
		else
		{
			Instantiate(props[i], Vector3.zero, Quaternion.identity).myPool = i;
		}
	}
}
