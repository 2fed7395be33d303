/*
 * Fits this camera's viewport to the screen rectangle between two world markers, as seen by the
 * source camera, and sets its orthographic size from the rectangle's height. It also runs in edit
 * mode.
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
		
		if(sourceCamera == null)
			sourceCamera = Camera.main;
	}

	void LateUpdate () 
	{
		if(topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);

			// Screen points divided by screen size give 0–1 viewport values, and the rect starts
			// at bottom-right's y because screen y grows upward. For example, tl (100,500) and br
			// (300,200) on a 400x800 screen give x 0.25, y 0.25, width 0.5, height 0.375.
			Rect rect = new Rect(tl.x/Screen.width, br.y/Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			float size = fullSize * rect.height;

			// Assigning only on change avoids resetting camera properties every frame.
			if (rect != mCam.rect)
				mCam.rect = rect;

			if (mCam.orthographicSize != size)
				mCam.orthographicSize = size;
		}
	}
}
