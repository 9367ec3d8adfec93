using UnityEngine;

/// <summary>
/// Kirilabilir kutu: CollectableSpawnerGorevsiz'in dizisindeki sirasi ve kirilmak uzere olup olmadigi.
/// </summary>
public class KirilabilirKutu : MonoBehaviour {

	public int dizidekiSirasi;
	public bool kutuKirilmakUzereMi;
}
