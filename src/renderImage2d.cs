using System.IO;
using UnityEngine;
 
/// <summary>
/// Saves the image in the camera's target texture as a PNG when A is pressed.
/// </summary>
public class renderImage2d : MonoBehaviour
{
  public Camera _cameraWithRendTexture;  // And this is our camera with our target texture as input.
  public int _heightInPixelsOfCertificate = 1448;
 public int boyut = 6200; 
  void Update()
  {
    if (Input.GetKeyDown(KeyCode.A))
    {
        SaveCertificate();
    }
  }
 
  /// <summary>
  /// This function saves certificate to .png.
  /// </summary>
  public void SaveCertificate()
  {
  // ReadPixels reads from the active RenderTexture, so this must be set first. The camera needs a
  // targetTexture, or this fails.
  RenderTexture.active = _cameraWithRendTexture.targetTexture;
  Texture2D texture2D = new Texture2D(_cameraWithRendTexture.targetTexture.width, _cameraWithRendTexture.targetTexture.height, TextureFormat.RGB24, false);
  // Copies the whole texture starting at the origin. RGB24 drops alpha.
  texture2D.ReadPixels(new Rect(0.0f, 0.0f, _cameraWithRendTexture.targetTexture.width, _cameraWithRendTexture.targetTexture.height), 0, 0, false);
  texture2D.Apply();
  byte[] bytes = texture2D.EncodeToPNG();
  Destroy(texture2D);
    File.WriteAllBytes(Application.persistentDataPath + "/render.png", bytes);
  }
 
  /// <summary>
  /// Replaces only pixels exactly equal to Color.clear, in place, and returns the same texture.
  /// Call Apply afterwards to upload the change.
  /// </summary>
  public Texture2D FillInClear(Texture2D tex2D, Color whatToFillWith){  // This function is good for fixing problems with texture2d.
   
  for (int x = 0;x < tex2D.width; x++)
  {
          for (int y = 0; y < tex2D.height; y++)
          {
              if (tex2D.GetPixel(x,y) == Color.clear)
          {
                 tex2D.SetPixel(x,y,whatToFillWith);
          }
                }
  }
 
  return tex2D;
  }
}
