/*
 * Shows a sphere whose material is picked once at start from a saved element choice. Each frame it
 * fades two shader strengths up while the player's OyuncuMekanikleriUI reports the sphere active,
 * fades them down once it is not, and hides the renderer after the fade-out.
 */
using UnityEngine;

public class ZirhKuresiKontrol : MonoBehaviour
{
	public GameObject Player;
	public Material[] listZirhKuresiTuru;
	
	public OyunSabitleri.ElementEnchantlari secilenZirhKuresi;
	private byte secilenZirhKuresiSirasi;
	private float zirhKuresiTintDegeri;
	private float zirhKuresiCoreDegeri;
		
	private OyuncuMekanikleriUI oyuncuMekanikleriUI;
	
	void Start()
	{
		// With no stored value, 0 is stored first, so the selection is the enum member whose value
		// is 0.
		if (!PlayerPrefs.HasKey("secilenZirhKuresi"))
			PlayerPrefs.SetInt("secilenZirhKuresi", 0);
		secilenZirhKuresi = (OyunSabitleri.ElementEnchantlari)PlayerPrefs.GetInt("secilenZirhKuresi");
		// Ates, Buz and Elektrik map to material slots 0, 1 and 2, and any other stored value
		// falls back to slot 1, so listZirhKuresiTuru needs at least three entries.
		switch (secilenZirhKuresi)
		{
			case OyunSabitleri.ElementEnchantlari.Ates:
			secilenZirhKuresiSirasi = 0;
			break;
			
			case OyunSabitleri.ElementEnchantlari.Buz:
			secilenZirhKuresiSirasi = 1;
			break;
			
			case OyunSabitleri.ElementEnchantlari.Elektrik:
			secilenZirhKuresiSirasi = 2;
			break;
			
			default:
			secilenZirhKuresiSirasi = 1;
			break;
		}
		renderer.material = listZirhKuresiTuru[(int)secilenZirhKuresiSirasi];
		
		oyuncuMekanikleriUI = Player.GetComponent<OyuncuMekanikleriUI>();
	}
	
	
	void Update()
	{
		if (oyuncuMekanikleriUI.zirhKuresiAktifMi)
		{
			renderer.enabled = true;
			// The two counters start at 0 and rise by one per second, so the fade-in takes about
			// 2.5 seconds and stops once either value reaches 2.5; the last frame can overshoot
			// slightly.
			if (renderer.material.GetFloat("_TintStrength") < 2.5f && renderer.material.GetFloat("_CoreStrength") < 2.5f)
			{
				zirhKuresiTintDegeri += Time.deltaTime;
				zirhKuresiCoreDegeri += Time.deltaTime;
				renderer.material.SetFloat("_TintStrength", zirhKuresiTintDegeri);
				renderer.material.SetFloat("_CoreStrength", zirhKuresiCoreDegeri);
			}
		}
		else if (renderer.material.GetFloat("_TintStrength") >= 0 && renderer.material.GetFloat("_CoreStrength") >= 0)
		{
			// Once a fade-out frame takes either value below 0, the next frame falls through to
			// the branch that disables the renderer.
			zirhKuresiTintDegeri -= Time.deltaTime;
			zirhKuresiCoreDegeri -= Time.deltaTime;
			renderer.material.SetFloat("_TintStrength", zirhKuresiTintDegeri);
			renderer.material.SetFloat("_CoreStrength", zirhKuresiCoreDegeri);
		}
		else
		{
			renderer.enabled = false;
		}
		
	}
}
