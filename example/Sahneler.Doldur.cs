using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Sahneler
{
	/// <summary>The managers a scene holds once, that the inspector links wherever a script has a field of that type.</summary>
	static readonly Type[] tekilTurler = {
		typeof(OyuncuUI), typeof(OyuncuHareket), typeof(OyuncuMekanikleriUI), typeof(OyuncuGorevKontrol), typeof(AchievementsManager),
		typeof(GenelMenuManager), typeof(EquipmentKontrol), typeof(StatEkraniKontrol), typeof(SkillSecmeEkraniKontrol),
		typeof(BuyuluMarketKontrol), typeof(InterfaceRealm), typeof(HaritaKontrol), typeof(LootManager), typeof(SELDENOAdMediationManager),
		typeof(GorevGunlukEkraniKontrol), typeof(SkillBuyuEfektiKontrol), typeof(OyuncuBuffKontrol), typeof(TiklamaDenetleyici) };

	static GameObject yerTutucuKoku;

	/// <summary>Scene objects that scripts link by their field's name (Oyuncu, Kamera, GamePanel ...); filled by a scene's builder.</summary>
	public static readonly Dictionary<string, GameObject> Baglar = new Dictionary<string, GameObject>();

	/// <summary>Names of fields that are runtime state, not inspector links: Doldur leaves them empty in every script.</summary>
	public static readonly HashSet<string> BosKalanlar = new HashSet<string>();

	/// <summary>
	/// Fills a script's inspector fields the way a scene file holds them: strings empty and arrays and lists empty
	/// rather than null, texts, images, clips and the like as plain objects of their own, manager links to the
	/// scene's single instance, and other object fields (GameObject, Transform, components) as plain named objects,
	/// except the fields named in <paramref name="bosKalsin"/> (runtime state that starts empty).
	/// Call it after the explicit wiring, at the end of a builder.
	/// </summary>
	public static void Doldur(Component c, params string[] bosKalsin)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (f.DeclaringType.Assembly == typeof(GameObject).Assembly || f.IsInitOnly) continue;
			object v = f.GetValue(c);
			if (v is UnityEngine.Object o ? o : v != null) continue;
			Type t = f.FieldType;
			if (t == typeof(string)) f.SetValue(c, "");
			else if (t.IsArray) f.SetValue(c, t.GetElementType() == typeof(AudioClip)
				? Enumerable.Range(0, 12).Select(i => Ses(f.Name + i)).ToArray() : Array.CreateInstance(t.GetElementType(), 0));
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(t));
			else if (bosKalsin.Contains(f.Name) || BosKalanlar.Contains(f.Name) || f.IsDefined(typeof(HideInInspector))) continue;
			else if (Baglar.TryGetValue(f.Name, out GameObject bag) && bag != null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)))
				f.SetValue(c, t == typeof(GameObject) ? bag : (object)bag.GetComponent(t));
			else if (tekilTurler.Contains(t)) f.SetValue(c, UnityEngine.Object.FindObjectsOfType(t).FirstOrDefault() ?? Tum(t).FirstOrDefault());
			else if (typeof(UnityEngine.Object).IsAssignableFrom(t) && !typeof(MonoBehaviour).IsAssignableFrom(t)) f.SetValue(c, YerTutucu(t, f.Name));
		}
	}

	/// <summary>All live components of a type, inactive objects included.</summary>
	static IEnumerable<Component> Tum(Type t)
	{
		return UnityEngine.Object.FindObjectsOfType(typeof(Transform)).Cast<Transform>().Select(x => x.root).Distinct()
			.SelectMany(r => r.GetComponentsInChildren<Component>(true)).Where(t.IsInstanceOfType);
	}

	/// <summary>A plain object for an inspector slot: an asset, or a UI-ready object under a parked holder.</summary>
	static UnityEngine.Object YerTutucu(Type t, string ad)
	{
		if (t == typeof(AudioClip)) return Ses(ad);
		if (t == typeof(Sprite) || t == typeof(Texture) || t == typeof(Texture2D) || t == typeof(Material) || t == typeof(Font) || t == typeof(Mesh))
			return (UnityEngine.Object)Activator.CreateInstance(t == typeof(Texture) ? typeof(Texture2D) : t);
		if (yerTutucuKoku == null)
		{
			yerTutucuKoku = Panel("YerTutucular", null);
		}
		var g = Nesne(ad, yerTutucuKoku, typeof(RectTransform));
		if (t == typeof(GameObject)) return g;
		if (t == typeof(Transform) || t == typeof(RectTransform)) return g.transform;
		if (t == typeof(Collider)) return g.AddComponent<BoxCollider>();
		if (t == typeof(Renderer)) return g.AddComponent<MeshRenderer>();
		return g.AddComponent(t);
	}
}
