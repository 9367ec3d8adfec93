using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Devam eden defeat gorevlerinin listesi; CollectablesSpawnerController'daki collect listesi gibi
/// onbellekler guncellenirken yeniden okunur.
/// </summary>
public class DefeatableSpawnerController : MonoBehaviour
{
    public List<DTOGorev> yardimciListInProgressDefeatGorevler;

    private void Start()
    {
        yardimciListInProgressDefeatGorevler = EntityGorev.OkuInProgressDefeatGorevler();
    }

    private void Update()
    {
        if (GetComponent<OyuncuGorevKontrol>().cachelerGuncellensinMi)
        {
            yardimciListInProgressDefeatGorevler = EntityGorev.OkuInProgressDefeatGorevler();
        }
    }
}
