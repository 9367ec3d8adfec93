/*
 * Drives an orthographic camera from touch input: one finger pans, and two fingers pan, twist and
 * pinch-zoom at once. oldTouchPositions keeps the previous frame's touches. A null entry marks a
 * gesture that is just starting, so on that frame positions are only recorded and the camera does
 * not jump.
 */
using UnityEngine;

public class TouchCamera:MonoBehaviour 
{
	private Vector2 oldTouchVector;
	private float oldTouchDistance;
    private Vector2?[] oldTouchPositions = new Vector2?[2];
	
	void Update() 
	{
		if ( Input.touchCount == 0  ) {
	        oldTouchPositions[ 0 ] = null;
	        oldTouchPositions[ 1 ] = null;
	    }
		else if( Input.touchCount == 1)
		{
			// A new one-finger gesture, or one left over from a two-finger gesture, is started
			// fresh instead of moved.
			if ( oldTouchPositions[ 0 ] == null || oldTouchPositions[ 1 ] != null ) {
				oldTouchPositions[0] = Input.GetTouch(0).position;
				oldTouchPositions[1] = null;
			} else {
				Vector2 newTouchPosition = Input.GetTouch(0).position;
				// Orthographic size is half the view height in world units, so size / pixelHeight
				// * 2 converts pixels to world units. The old-minus-new order makes the scene
				// follow the finger.
				transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] - newTouchPosition) * camera.orthographicSize / camera.pixelHeight * 2f));
				oldTouchPositions[0] = newTouchPosition;
			}
		}
		else 
		{
			if ( oldTouchPositions[ 1 ] == null ) {
				oldTouchPositions[ 0 ] = Input.GetTouch(0).position;
				oldTouchPositions[ 1 ] = Input.GetTouch(1).position;
				oldTouchVector = (Vector2)(oldTouchPositions[0] - oldTouchPositions[1]);
				oldTouchDistance = oldTouchVector.magnitude;
			} else {
				Vector2 screen = new Vector2( camera.pixelWidth, camera.pixelHeight );
				Vector2[] newTouchPositions = {
					Input.GetTouch(0).position,
					Input.GetTouch(1).position
				};
				Vector2 newTouchVector = newTouchPositions[0] - newTouchPositions[1];
				float newTouchDistance = newTouchVector.magnitude;
				transform.position += transform.TransformDirection((Vector3)((oldTouchPositions[0] + oldTouchPositions[1] - screen) * camera.orthographicSize / screen.y));
				// The 2D cross product divided by both lengths is the sine of the angle between
				// the old and new finger vectors. Asin gives radians, and dividing by Deg2Rad
				// gives degrees.
				transform.localRotation *= Quaternion.Euler(new Vector3(0,0,Mathf.Asin(Mathf.Clamp((oldTouchVector.y * newTouchVector.x - oldTouchVector.x * newTouchVector.y) / oldTouchDistance / newTouchDistance, -1f, 1f)) / Mathf.Deg2Rad));
				// Spreading the fingers from 100 to 200 pixels halves the size and zooms in.
				// Shifting by the old midpoint before and the new midpoint after keeps the point
				// under the fingers in place.
				camera.orthographicSize *= oldTouchDistance / newTouchDistance;
				transform.position -= transform.TransformDirection((Vector3)((newTouchPositions[0] + newTouchPositions[1] - screen) * camera.orthographicSize / screen.y));
				oldTouchPositions[0] = newTouchPositions[0];
				oldTouchPositions[1] = newTouchPositions[1];
				oldTouchVector = newTouchVector;
				oldTouchDistance = newTouchDistance;
			}
		}
	}
}
