using UnityEngine;

/// <summary>
/// Giysiyi karaktere diker: giysinin bir kopyasini karaktere takar, kemiklerini karakterin ayni adli
/// kemiklerine baglar ve kopyayi dondurur.
/// </summary>
public class Stitcher {

	public GameObject Stitch (GameObject clothing, GameObject avatar) {
		GameObject dikilen = Object.Instantiate (clothing) as GameObject;
		dikilen.name = clothing.name;

		// Kemikler karakterde adlariyla aranir; kopya karaktere ancak bundan sonra takilir ki kendi
		// kemikleri bulunmasin.
		SkinnedMeshRenderer dikilenRenderer = dikilen.GetComponent<SkinnedMeshRenderer> ();
		Transform[] giysiKemikleri = dikilenRenderer.bones;
		Transform[] karakterKemikleri = new Transform[giysiKemikleri.Length];
		for (int i = 0; i < giysiKemikleri.Length; i++) {
			karakterKemikleri [i] = BulKemik (avatar.transform, giysiKemikleri [i].name);
		}
		dikilenRenderer.bones = karakterKemikleri;
		if (dikilenRenderer.rootBone != null) {
			dikilenRenderer.rootBone = BulKemik (avatar.transform, dikilenRenderer.rootBone.name);
		}

		// Giysinin kendi iskeleti artik kullanilmaz.
		foreach (Transform cocuk in dikilen.transform) {
			for (int i = 0; i < giysiKemikleri.Length; i++) {
				if (giysiKemikleri [i].IsChildOf (cocuk)) {
					cocuk.SetParent (null);
					Object.Destroy (cocuk.gameObject);
					break;
				}
			}
		}

		dikilen.transform.SetParent (avatar.transform, false);
		return dikilen;
	}

	Transform BulKemik (Transform kok, string kemikAdi) {
		if (kok.name == kemikAdi)
			return kok;
		foreach (Transform cocuk in kok) {
			Transform bulunan = BulKemik (cocuk, kemikAdi);
			if (bulunan != null)
				return bulunan;
		}
		return null;
	}
}
