using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Metinleri Resources/KALocalization tablosundan (anahtar, ingilizce, turkce) okur. Turkce disindaki
/// diller ingilizceye duser; tabloda olmayan anahtar oldugu gibi doner.
/// </summary>
public static class KALocalization
{
	private static Dictionary<string, string[]> tablo;
	private static string dil;

	public static string language
	{
		get { return dil ?? (dil = PlayerPrefs.GetString("DilSecenegi", "ENGLISH")); }
		set { dil = value; }
	}

	public static string Get(string key)
	{
		if (tablo == null)
		{
			tablo = new Dictionary<string, string[]>();
			foreach (string satir in Resources.Load<TextAsset>("KALocalization").text.Split('\n'))
			{
				string[] sutunlar = satir.TrimEnd('\r').Split('\t');
				if (sutunlar.Length == 3)
					tablo[sutunlar[0]] = new string[] { sutunlar[1], sutunlar[2] };
			}
		}
		string[] metinler;
		if (key == null || !tablo.TryGetValue(key, out metinler))
			return key;
		return language == "TURKISH" ? metinler[1] : metinler[0];
	}
}
