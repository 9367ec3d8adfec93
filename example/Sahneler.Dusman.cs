using UnityEngine;
using UnityEngine.UI;

/// <summary>Enemy spawners, enemies, friendly NPCs and the skirmish tower (jobs E1-E5).</summary>
public static partial class Sahneler
{
	static void KurDusmanlar()
	{

	}
}
