/*
 * Turns short taps from the IT_Gesture event into flags that other code can read. A ray is cast
 * from the main camera through the tapped screen point, and the name of the first collider it hits
 * picks which flag to set. The villager and elder flags are cleared in every Update, so each stays
 * true only until this object's next frame. The five herb flags stay set once tapped. The handler
 * is subscribed in OnEnable and removed in OnDisable, so a disabled object receives no taps.
 */
using UnityEngine;

public class TapController : MonoBehaviour {

    public Transform[] tiklanilabilirSeyler;
    public bool koyluyeTiklandiMi;
    public bool eldereTiklandiMi;
    public bool[] sifaliBitkiyeTiklandiMi;

	// Use this for initialization
	void Start () {
        // Writes indices 0 to 4, so the array assigned in the inspector must have at least five
        // entries or Start throws.
        for (int i = 0; i < 5; i++)
        {
            sifaliBitkiyeTiklandiMi[i] = false;
        }
	}

    void OnEnable() {
        IT_Gesture.onShortTapE += OnShortTap;

	}
	
	void OnDisable() {
        IT_Gesture.onShortTapE -= OnShortTap;
	}

    void Update() {
        koyluyeTiklandiMi = false;
        eldereTiklandiMi = false;
    }


    void OnShortTap(Vector2 pos)
    {
        Ray ray = Camera.main.ScreenPointToRay(pos);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {

            // Matching uses the exact transform name. A hit on any other name, or no hit at all,
            // changes nothing.
            switch (hit.collider.transform.name)
            {
                case "koylu":
                    koylu_tap();
                    break;
                case "elder":
                    elder_tap();
                    break;
                case "SifaliBitki_1":
                    sifaliBitki_1Tap();
                    break;
                case "SifaliBitki_2":
                    sifaliBitki_2Tap();
                    break;
                case "SifaliBitki_3":
                    sifaliBitki_3Tap();
                    break;
                case "SifaliBitki_4":
                    sifaliBitki_4Tap();
                    break;
                case "SifaliBitki_5":
                    sifaliBitki_5Tap();
                    break;
                case "x":
                    x_tap();
                    break;


            }

        }

    
    }


    void koylu_tap()
    {
        koyluyeTiklandiMi = true;
    }

    void elder_tap()
    {
        eldereTiklandiMi = true;
    }

    void sifaliBitki_1Tap() {
        sifaliBitkiyeTiklandiMi[0] = true;
    }

    void sifaliBitki_2Tap()
    {
        sifaliBitkiyeTiklandiMi[1] = true;
    }

    void sifaliBitki_3Tap()
    {
        sifaliBitkiyeTiklandiMi[2] = true;
    }

    void sifaliBitki_4Tap()
    {
        sifaliBitkiyeTiklandiMi[3] = true;
    }

    void sifaliBitki_5Tap()
    {
        sifaliBitkiyeTiklandiMi[4] = true;
    }

    void x_tap() {
        
    }





}
