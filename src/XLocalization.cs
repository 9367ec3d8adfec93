using UnityEngine;

/// <summary>
/// XLocalize'in okudugu metinler: KALocalization ile ayni tablo, onun tuttugu dilde.
/// </summary>
public static class XLocalization
{
	public static string Get(GameObject go, string key)
	{
		return KALocalization.Get(key);
	}
}
