using UnityEngine;

/// <summary>
/// Giysiyi karaktere diker: giysinin bir kopyasini karaktere takar, kemiklerini karakterin ayni adli
/// kemiklerine baglar ve kopyayi dondurur.
/// </summary>
public class Stitcher {

	public GameObject Stitch (GameObject clothing, GameObject avatar) {
		return null;
	}
}
