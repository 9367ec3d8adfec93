/*
 * Static access point that forwards Sars calls to CameraFX when one is assigned.
 */
using UnityEngine;

public static class KameraEfekti{public static SELDENOKamera CameraFX;public static void Sars(Vector3 power){if(CameraFX!=null){CameraFX.Sars(power);}}}
