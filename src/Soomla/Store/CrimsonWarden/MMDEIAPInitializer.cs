/*
 * MonoBehaviour whose Start method is empty and does nothing.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

namespace Soomla.Store.CrimsonWarden
{
	public class MMDEIAPInitializer : MonoBehaviour
	{
		void Start () {
		}
	}
}
