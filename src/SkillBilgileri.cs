using UnityEngine;

/// <summary>
/// Data for one skill entry; cost and power are held as display text, with separate index fields
/// for ordering and lookup.
/// </summary>
public class SkillBilgileri : MonoBehaviour {

	public string Title;
	public string Description;

	public string ManaCost;
	public string SkillPower;
	public int SkillLevel;
	public int ManaCostSirasi;
	public int SkillEkranindakiIndexi;
	public float SkillPowerSirasi;

	public int SkillSirasi;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
