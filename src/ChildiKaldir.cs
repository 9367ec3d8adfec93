using UnityEngine;

public class ChildiKaldir : MonoBehaviour
{
    private Transform aChild;

    void Start()
    {
        aChild = transform.FindChild("OyuncuCanvas");
    }

    void Update()
    {
        // The child is hidden again every frame, so anything that re-activates it is undone on the
        // next frame.
        if (aChild != null)
        {
            aChild.gameObject.SetActive(false);
        }
    }
}
