/*
 * Moves a mob with a NavMeshAgent while HasarVer and Saldir report it alive, not attacking and not
 * returning. Each frame it finds the parent's spawner and a DolanmaBilgileri with patrol points.
 * With points, it walks them in a loop and sometimes pauses for an idle animation. With no points,
 * it runs back to its spawn position and turns to face a random direction. Progress is kept
 * between frames in istikametSirasi and the idle flags.
 */
using UnityEngine;

public class dolan : MonoBehaviour
{
	public Animation anim;
	public float dolanmaNoktasinaMinimumUzaklik = 3;
	public bool dolanmaMenziliniAstiMi;
	public float dolanmaHizi = 2.5f;
	public float yurumeAnimasyonuHizi = 1.0f;
	public bool idleOynasinMi;
	public bool idleOynuyorMu;
	public bool randomSecildiMi;
	public float idleSayaci;
	public string yurumeAnimasyonu;
	public string idleAnimasyonu;
	public int mobIndexi = -1;
	public Vector3 istikamet;
	private bool rastgeleBirYereDonsunMu;
	//hareket
	
	public int istikametSirasi;
	public int yardimciRandomInt;
	Quaternion hedefRotasyon;
	
	private Vector3 hedefNokta = Vector3.zero;
	private HasarVer hasarVer;
	private Saldir saldir;
	private UnityEngine.NavMeshAgent navMeshAgent;
	private Spawner spawner;
	private BuyuluKuleSpawner buyuluKuleSpawner;
	private DolanmaBilgileri dolanmaBilgileri;

	
	
	void Start()
	{
		anim = GetComponent<Animation>();
		hasarVer = GetComponent<HasarVer>();
		saldir = GetComponent<Saldir>();
		navMeshAgent = GetComponent<NavMeshAgent>();
	}
	
	void Update()
	{
		if (Application.loadedLevel != 4)
		{
			spawner = transform.parent.GetComponent<Spawner>();
		}
		else
		{
			buyuluKuleSpawner = transform.parent.GetComponent<BuyuluKuleSpawner>();
		}
		
		
		if (hasarVer.skirmishModdaMi)
		{
			// Skirmish mode takes child (bolum - 1) * 5 + mobIndexi of the parent; for example,
			// bolum 2 and mobIndexi 3 give child 8. This reads buyuluKuleSpawner, which is only
			// fetched when the loaded level is 4.
			dolanmaBilgileri = transform.parent.GetChild((buyuluKuleSpawner.bolum - 1) * 5 + mobIndexi).GetComponent<DolanmaBilgileri>();
		}
		else
		{
			dolanmaBilgileri = spawner.SpawnerKonumu[hasarVer.dizidekiSirasi].GetComponent<DolanmaBilgileri>();
		}	
		
		if (hasarVer.olduMu == false && saldir.geriDonsunMu == false && saldir.saldirsinMi == false)
		{
			if (dolanmaBilgileri.dolanmaNoktalari.Length != 0)
			{
				hedefNokta = dolanmaBilgileri.dolanmaNoktalari[istikametSirasi];
				
				if (istikametSirasi < dolanmaBilgileri.dolanmaNoktalari.Length)
				{
					// The point's height is replaced by the mob's own, so only horizontal distance
					// is compared against dolanmaNoktasinaMinimumUzaklik.
					if (Vector3.Distance(gameObject.transform.position, new Vector3(hedefNokta.x, transform.position.y, hedefNokta.z)) > dolanmaNoktasinaMinimumUzaklik)
					{
						navMeshAgent.destination = dolanmaBilgileri.dolanmaNoktalari[istikametSirasi];
					}
					else
					{
						navMeshAgent.destination = gameObject.transform.position;
						
						if (randomSecildiMi == false)
						{
							// Integer Random.Range excludes the upper bound and gives 1 to 4.
							// Values 2 to 4 start an idle pause and lock the roll until the pause
							// ends, while 1 leaves the roll open for the next arrival.
							yardimciRandomInt = Random.Range(1, 5);
						}
						
						if (yardimciRandomInt > 1)
						{
							idleOynasinMi = true;
							randomSecildiMi = true;
						}
						else if (yardimciRandomInt == 1)
						{
							idleOynasinMi = false;
						}
						
						// On the arrival frame idleOynuyorMu is still false, so the index moves to
						// the next point, wrapping from the last point to 0, even when an idle was
						// just chosen.
						if (idleOynuyorMu == false)
						{
							if (istikametSirasi == dolanmaBilgileri.dolanmaNoktalari.Length - 1)
							{
								istikametSirasi = 0;
							}
							else
							{
								istikametSirasi++;
							}
						}
						
					}
				}
				
				if (idleOynasinMi) // dolaniyor menzile girince
				{
					navMeshAgent.speed = 0;
					
					idleOynuyorMu = true;
					idleSayaci += Time.deltaTime;
					anim.CrossFade(idleAnimasyonu);
					
					// After 5 seconds all idle flags clear, and the else branch resumes walking
					// toward the point that was already advanced.
					if (idleSayaci > 5)
					{
						idleOynasinMi = false;
						idleOynuyorMu = false;
						idleSayaci = 0;
						randomSecildiMi = false;
					}
				}
				else
				{
					navMeshAgent.destination = dolanmaBilgileri.dolanmaNoktalari[istikametSirasi];
					navMeshAgent.speed = dolanmaHizi;
					
					if (saldir.geriDonsunMu == false)
					{
						anim.CrossFade(yurumeAnimasyonu);
						anim[yurumeAnimasyonu].speed = yurumeAnimasyonuHizi;
					}
				}
			}
			else
			{
				hedefNokta = spawner.SpawnerKonumu[hasarVer.dizidekiSirasi].transform.position;
				
				if (Vector3.Distance(gameObject.transform.position, new Vector3(hedefNokta.x, transform.position.y, hedefNokta.z)) > dolanmaNoktasinaMinimumUzaklik)
				{
					navMeshAgent.destination = new Vector3(hedefNokta.x, transform.position.y, hedefNokta.z);
					anim.CrossFade(saldir.kosmaAnimasyonu);
				}
				else
				{
					if (navMeshAgent.destination != gameObject.transform.position)
					{
						navMeshAgent.destination = gameObject.transform.position;
					}
					
					// Stopping the animation makes this run once per arrival. It picks one random
					// look point within ±100 on x and z, at the mob's own height.
					if (anim.isPlaying)
					{
						hedefNokta = new Vector3(transform.position.x + Random.Range(-100f, 100f), transform.position.y, transform.position.z + Random.Range(-100f, 100f));
						rastgeleBirYereDonsunMu = true;
						anim.Stop();
					}
					
					if (rastgeleBirYereDonsunMu)
					{
						// Each frame turns deltaTime * 5 of the way toward the look point, and
						// turning stops once the mob is within 2.5 degrees of it.
						if (Vector3.Angle(transform.forward, hedefNokta - transform.position) > 2.5f)
						{
							hedefRotasyon = Quaternion.LookRotation(hedefNokta - transform.position);
							transform.rotation = Quaternion.Slerp(transform.rotation, hedefRotasyon, Time.deltaTime * 5);
						}
						else
						{
							rastgeleBirYereDonsunMu = false;
						}
					}
				}
			}
		}
	}
}
