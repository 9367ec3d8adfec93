/*
 * Shows the current enemy's health bar. The CurrentEnemyHealthUI object sits at local y 500, with
 * the slider set to the enemy's Can, while the player has a target, and at y 600 otherwise.
 */
using UnityEngine;

public class CurrentEnemyHealth : MonoBehaviour {

    public GameObject Oyuncu;
    public Vector3 GeciciVektor;
    
    void Start()
    {
        GeciciVektor = GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition;
        GeciciVektor.y = 600;
        GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition = GeciciVektor;
    }

    void Update () 
    {
        if (Oyuncu.GetComponent<OyuncuMekanikleriUI>().suAnkiDusman != null)
        {
            // Only y is changed; x and z are kept. The object is looked up by name on every frame.
            GeciciVektor = GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition;
            GeciciVektor.y = 500;
            GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition = GeciciVektor;
            // Slider clamps the value to its min and max, so that range must cover the enemy's
            // Can.
            GetComponent<UnityEngine.UI.Slider>().value = Oyuncu.GetComponent<OyuncuMekanikleriUI>().suAnkiDusman.GetComponent<HasarVer>().Can;
        }
        else
        {
            GeciciVektor = GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition;
            GeciciVektor.y = 600;
            GameObject.Find("CurrentEnemyHealthUI").GetComponent<RectTransform>().localPosition = GeciciVektor;
        }
	}
}
