/*
 * Enums naming player attack sounds, element and skill enchantments, and block shields.
 */
using UnityEngine;

public class OyunSabitleri : MonoBehaviour {

	public enum OyuncuSesleri {HafifSaldiri, OrtaSaldiri, AgirSaldiri}
	public enum ElementEnchantlari {Ates, Buz, Elektrik}
	public enum SkillEnchantlari {YeriDelen, Buz, Elektrik}
	public enum BlokKalkanlari {AtesKilic, BuzKilic, ElektrikKalkan}
}
