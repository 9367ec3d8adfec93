/*
 * Calls KameraEfekti.Sars once on start, passing the inspector-set Power vector.
 */
using UnityEngine;

public class SELDENOKameraSars : MonoBehaviour
{
	private void Start()
	{
		KameraEfekti.Sars(this.Power);
	}

	public Vector3 Power = Vector3.up;
}
