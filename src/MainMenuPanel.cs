/*
 * Polls the touch buttons every frame and quits the application when the quit button is pressed.
 */
using TouchControlsKit;
using UnityEngine;

public class MainMenuPanel : MonoBehaviour
{
    private void Awake()
    {
    }

    private void Update()
    {
        if (InputManager.GetButtonDown("ChooseRealmButton"))
        {
        }
        if (InputManager.GetButtonDown("QuitApplicationButton"))
        {
            Application.Quit();
        }
    }
}
