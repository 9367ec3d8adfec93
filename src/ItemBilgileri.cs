/*
 * Stores one item index on a GameObject, -1 until something assigns it.
 */
using UnityEngine;

public class ItemBilgileri : MonoBehaviour {
	
	public int itemIndexi = -1;
	
}
