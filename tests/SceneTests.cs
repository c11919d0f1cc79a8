using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Builds once what a scene holds: the GameManager with a prefab a prop kind, its labels, the player.
public abstract class SceneTests
{
	protected static readonly PropClass[] kinds = { PropClass.Damage, PropClass.Fuel, PropClass.Ammo, PropClass.Gold, PropClass.GoldBig };
	protected static readonly GameManager manager = new GameObject().AddComponent<GameManager>();
	protected static readonly Collider player = new GameObject().AddComponent<Collider>();

	static SceneTests()
	{
		manager.ammoLabel = new GameObject().AddComponent<UILabel>();
		manager.goldLabel = new GameObject().AddComponent<UILabel>();
		manager.props = new PropsMover[kinds.Length];
		for (int i = 0; i < kinds.Length; i++)
		{
			GameObject prefab = new GameObject();
			prefab.SetActive(false);
			manager.props[i] = prefab.AddComponent<PropsMover>();
			manager.props[i].propClass = kinds[i];
			manager.props[i].myBoomEffect = new GameObject("Boom");
		}
		manager.gameObject.SendMessage("Awake");
		player.transform.parent = new GameObject() { tag = "Player" }.transform;
	}

	protected static void Frames(Component target, string message, int count)
	{
		Time.deltaTime = 0.02f;
		for (int i = 0; i < count; i++)
			target.gameObject.SendMessage(message);
	}

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Console.SetOut(console);
		return output.ToString();
	}
}
