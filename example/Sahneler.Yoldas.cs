using UnityEngine;
using UnityEngine.UI;

/// <summary>The companions (job I1).</summary>
public static partial class Sahneler
{
	static void KurYoldaslar()
	{

	}
}
