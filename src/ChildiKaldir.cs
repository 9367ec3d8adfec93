/*
 * Deactivates the direct child named OyuncuCanvas every frame; if no such child exists, it does
 * nothing.
 */
using UnityEngine;

public class ChildiKaldir : MonoBehaviour
{
    private Transform oyuncuCanvas;

    void Start()
    {
        oyuncuCanvas = transform.FindChild("OyuncuCanvas");
    }

    void Update()
    {
        if (oyuncuCanvas != null)
        {
            oyuncuCanvas.gameObject.SetActive(false);
        }
    }
}
