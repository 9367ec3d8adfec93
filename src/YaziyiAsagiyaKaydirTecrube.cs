using UnityEngine;
using UnityEngine.UI;

public class YaziyiAsagiyaKaydirTecrube : MonoBehaviour
{
    public int tecrubeMiktari = 50;
    private Vector3 yardimciVektor = Vector3.zero;
    private Color yardimciColor;

    void Update()
    {

       
        // Rebuilt every frame so amount or language changes show, but assigned only when
        // different.
        if (GetComponent<Text>().text != tecrubeMiktari.ToString() + " " + KALocalization.Get("TecrubeKazanildi"))
        {
            GetComponent<Text>().text = tecrubeMiktari.ToString() + " " + KALocalization.Get("TecrubeKazanildi");
        }


        // Drifts 30 units per second downward; alpha falls 0.2 per second, clear after 5 seconds.
        yardimciVektor = transform.localPosition;
        yardimciVektor.y -= Time.deltaTime * 30f;
        transform.localPosition = yardimciVektor;

        yardimciColor = GetComponent<Text>().color;
        yardimciColor.a -= Time.deltaTime * 0.2f;
        GetComponent<Text>().color = yardimciColor;
    }
}
