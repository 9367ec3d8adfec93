using UnityEngine;

/// <summary>
/// Bir dogma noktasinin dolasma noktalari: dolan ve NpcDolan bu noktalar arasinda yurur.
/// </summary>
public class DolanmaBilgileri : MonoBehaviour {

	public Vector3[] dolanmaNoktalari;
}
