using UnityEngine;

/// <summary>
/// Giyilebilir bir esyanin bilgileri: turu ve sirasi, silahsa hasari, karaktere takilirken konumu, ve
/// ayri kemiklere takilan es parcalari (ikinci eldiven, ikinci cizme gibi).
/// </summary>
public class EquipmentBilgileri : MonoBehaviour {

	public int ItemIndexi;
	public int ItemTuru;
	public float hasar;
	public Vector3 MeshRendererPosition;
	public Vector3 MeshRendererRotation;
	public Vector3 MeshRendererScale = Vector3.one;
	public GameObject[] EsiPrefab;
	public GameObject[] Esi;
	public int esRootBoneBaslangicIndexi;
}
