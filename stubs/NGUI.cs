// Stand-in for the NGUI plug-in: the sprite's colour, the label's text and the localized strings.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public Color color;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public static class Localization
{
	// One key and its text a line, in the game's Resources/Localization.txt.
	static readonly Dictionary<string, string> texts = File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "Localization.txt"))
		.Select(l => l.Split('=', 2)).ToDictionary(p => p[0].Trim(), p => p[1].Trim());

	public static string Get(string key) { return texts.GetValueOrDefault(key, key); }
}
