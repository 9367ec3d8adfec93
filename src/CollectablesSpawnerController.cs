/*
 * Instantiates quest collectable spawners for the current scene from the in-progress collect
 * quests, reading each spawner's index and position from GorevParametresi1. The quest list is
 * loaded at Start and reloaded whenever the OyuncuGorevKontrol on the same object flags its caches
 * for update. Each spawner index is created at most once per scene array.
 */
using UnityEngine;
using System.Collections.Generic;

public class CollectablesSpawnerController : MonoBehaviour
{
    public GameObject[] CollectablesSpawners;
    public bool[] spawnerOlustuMu;

    public GameObject[] CollectablesSpawners_2;
    public bool[] spawnerOlustuMu_2;

    private string[] splitString;
    private int i;

    public List<DTOGorev> yardimciListInProgressCollectGorevler;
    private string sahneAdi = string.Empty;

    private void Start()
    {
        yardimciListInProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
        sahneAdi = Application.loadedLevelName;        
    }

    private void Update()
    {
        if (GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
        {
            yardimciListInProgressCollectGorevler = EntityGorev.OkuInProgressCollectGorevler();
        }

        if (yardimciListInProgressCollectGorevler.Count > 0)
        {
            i = 0;
            foreach (var dtoGorev in yardimciListInProgressCollectGorevler)
            {
                // Fields are split on '|': field 0 is the spawner index into the scene's array,
                // fields 2 to 4 are integer x, y and z, and field 1 is not read here.
                // "3|7|10|0|-25" creates spawner 3 at (10, 0, -25). int.Parse throws on any
                // non-integer field.
                splitString = dtoGorev.GorevParametresi1.Split('|');
                var spawnerID = int.Parse(splitString[0]);

                // Only Realm1 and Realm2 have spawner arrays; in any other scene nothing is
                // created.
                if (sahneAdi == "Realm1")
                {
                    // The created flags are never cleared here, so reloading the list does not
                    // duplicate a spawner.
                    if (!spawnerOlustuMu[spawnerID])
                    {
                        var instantiatePosition = new Vector3(int.Parse(splitString[2]), int.Parse(splitString[3]), int.Parse(splitString[4]));
                        Instantiate(CollectablesSpawners[spawnerID], instantiatePosition, Quaternion.identity);
                        spawnerOlustuMu[spawnerID] = true;
                    }
                }
                else if (sahneAdi == "Realm2")
                {
                    if (!spawnerOlustuMu_2[spawnerID])
                    {
                        var instantiatePosition = new Vector3(int.Parse(splitString[2]), int.Parse(splitString[3]), int.Parse(splitString[4]));
                        Instantiate(CollectablesSpawners_2[spawnerID], instantiatePosition, Quaternion.identity);
                        spawnerOlustuMu_2[spawnerID] = true;
                    }
                }
                i++;
            }            
        }
    }
}
