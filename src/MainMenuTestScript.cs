/*
 * Component whose Update method is empty, so it has no effect.
 */
using UnityEngine;

public class MainMenuTestScript : MonoBehaviour
{
	private void Update()
	{
	}
}
