/*
 * Each LateUpdate fits this camera's viewport to the screen area between topLeft and bottomRight
 * as seen by sourceCamera. It also scales orthographicSize by that area's height fraction.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 screenTopLeft = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 screenBottomRight = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Viewport rects start at the bottom-left, so y comes from bottomRight. With screen
			// height 1000, topLeft at y 800 and bottomRight at y 300, y is 0.3 and height is 0.5,
			// giving size 0.5 when fullSize is 1.
			Rect viewRect = new Rect(
				screenTopLeft.x / Screen.width,
				screenBottomRight.y / Screen.height,
				(screenBottomRight.x - screenTopLeft.x) / Screen.width,
				(screenTopLeft.y - screenBottomRight.y) / Screen.height);

			float size = fullSize * viewRect.height;

			if (viewRect != mCam.rect) mCam.rect = viewRect;
			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
		}
	}
}
