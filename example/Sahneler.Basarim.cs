using UnityEngine;
using UnityEngine.UI;

/// <summary>The achievements panel and its manager (jobs H1-H2).</summary>
public static partial class Sahneler
{
	static void KurBasarimlar()
	{
		Arayuz.AddComponent<AchievementsManager>();
	}
}
