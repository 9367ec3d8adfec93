using UnityEngine;

/// <summary>
/// Skirmish kulesi: cocuklari dogma noktalaridir, her bolum icin bes tane.
/// </summary>
public class BuyuluKuleSpawner : MonoBehaviour {

	public int bolum;
	public GameObject Altin;

	public void KontrolEtMobOlum () {
	}
}
