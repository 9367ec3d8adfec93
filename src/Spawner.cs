/*
 * Spawns and despawns mobs around this object depending on how far the player is. Each frame it
 * measures the distance to Oyuncu and sets olusturulsunMu and yokEdilsinMi. Then olusturulduMu and
 * yokEdildiMi swap so that the destroy step and the spawn-all step each run once per range
 * crossing. A last loop counts down slots whose olusturulabilirMi is false and refills them after
 * olusmaAraligi seconds. The arrays SpawnerKonumu, olusturulabilirMi, olusturmaSayaclari and
 * moblar are indexed in parallel by slot.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	
	public GameObject Oyuncu;
	public GameObject Mob;
	public GameObject Altin;
	public float spawnerOlusmaMesafesi=200;
	public bool goreveHasSpawnerMi;
	public float mobCani=150;
	public float mobHasari=20;
	
	public int mobAltinDegeri=50;
	public int mobTecrubeDegeri=20;
	public int aitOlduguGorevID;
	public int[] dusebilecekItemler;
	public int[] dusebilecekItemIhtimalleri;
	public string mobTipi =string.Empty;
	public string mobAdi=string.Empty;
	
	public float mobBuyuklukKatsayisi=1;
	
	public GameObject[] SpawnerKonumu; 
	public GameObject[] moblar;
	public bool[] olusturulabilirMi;
	public float[] olusturmaSayaclari;
	public float olusmaAraligi;
	
	private GameObject olusturulanMob;
	public bool olusturulsunMu=true;
	public bool yokEdilsinMi;
	public  bool yokEdildiMi=true;
	public bool olusturulduMu;
	public int miktar;
	private int j;
	private GameObject yardimciObje;
	
	void Update () {
	
	
	if(Oyuncu==null)
		Oyuncu=GameObject.FindGameObjectWithTag("Player");
	
	// When the distance equals spawnerOlusmaMesafesi exactly, neither branch runs and both flags
	// keep last frame's values.
	if(Vector3.Distance(this.transform.position,Oyuncu.transform.position)<spawnerOlusmaMesafesi )
	{
	olusturulsunMu=true;
	yokEdilsinMi=false;
	
	}
	
	else if(Vector3.Distance(this.transform.position,Oyuncu.transform.position)>spawnerOlusmaMesafesi)
	{
	
	yokEdilsinMi=true;
	olusturulsunMu=false;
	
	}
	
	
	
	// Children tagged "DefeatableSlot" survive the teardown; every other child is destroyed.
	if(olusturulduMu && yokEdilsinMi)
		{
			foreach(Transform child in transform){
				if(child.tag!="DefeatableSlot")
					Destroy(child.gameObject);
				}			
			yokEdildiMi=true;
			olusturulduMu=false;
		}
			
	// yokEdildiMi starts true, so the first frame in range spawns at every enabled slot.
	if(yokEdildiMi && olusturulsunMu)
		{
			for(int i=0;i<SpawnerKonumu.Length;i++)
				{
					if(olusturulabilirMi[i])
						{
							// The yaw is random between -180 and 180 degrees; pitch and roll stay
							// zero.
							olusturulanMob= Instantiate(Mob,SpawnerKonumu[i].transform.position,Quaternion.Euler(new Vector3(0,Random.Range(-180f,180f),0))) as GameObject;
							olusturulanMob.GetComponent<HasarVer>().Skor=mobAltinDegeri;
							olusturulanMob.GetComponent<HasarVer>().TecrubeDegeri=mobTecrubeDegeri;
							olusturulanMob.GetComponent<HasarVer>().azamiCan=mobCani;
							olusturulanMob.GetComponent<HasarVer>().Can=mobCani;
							olusturulanMob.GetComponent<OyuncuHasarAl>().dusmanHasari=mobHasari;
							// The prefab's own scale is multiplied, so a factor of 2 on a prefab
							// scaled 1.5 gives 3.
							olusturulanMob.transform.localScale*=mobBuyuklukKatsayisi;
							moblar[i]=olusturulanMob;
							olusturulanMob.transform.SetParent(this.transform);
							// The slot index stored on the mob matches its entry in moblar.
							olusturulanMob.GetComponent<HasarVer>().dizidekiSirasi=i;
			}
		}
			
				olusturulduMu=true;
				yokEdildiMi=false;
	}
	
	// The bound is olusturulabilirMi.Length, so the other three slot arrays need at least that
	// many entries.
	for(int i=0;i<olusturulabilirMi.Length;i++)	
		{
			if(!olusturulabilirMi[i])
				{
					olusturmaSayaclari[i]+=Time.deltaTime;
						// At 60 fps with olusmaAraligi 10, a slot refills after about 600 frames.
						if(olusturmaSayaclari[i]>olusmaAraligi){
						
							// Out of range, the slot is still re-enabled, so the next spawn-all
							// fills it.
							olusturulabilirMi[i]=true;
								if(olusturulsunMu)
									{
										
										olusturulanMob= Instantiate(Mob,SpawnerKonumu[i].transform.position,Quaternion.Euler(new Vector3(0,Random.Range(-180f,180f),0))) as GameObject;
										olusturulanMob.GetComponent<HasarVer>().Skor=mobAltinDegeri;
										olusturulanMob.GetComponent<HasarVer>().TecrubeDegeri=mobTecrubeDegeri;
										olusturulanMob.GetComponent<HasarVer>().azamiCan=mobCani;
										olusturulanMob.GetComponent<HasarVer>().Can=mobCani;
										olusturulanMob.GetComponent<OyuncuHasarAl>().dusmanHasari=mobHasari;	
										olusturulanMob.transform.localScale*=mobBuyuklukKatsayisi;
										moblar[i]=olusturulanMob;
										olusturulanMob.transform.SetParent(this.transform);
										olusturulanMob.GetComponent<HasarVer>().dizidekiSirasi=i;
								}
								olusturmaSayaclari[i]=0;}
				
				}
		}
	
	
	}
}
