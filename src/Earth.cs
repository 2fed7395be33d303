/*
 * Turns the object by a small fixed angle about its local Y axis each frame, so the spin rate
 * follows the frame rate.
 */
using UnityEngine;

public class Earth : MonoBehaviour
{
	void Update ()
	{
		transform.RotateAroundLocal(new Vector3(0f, 1f, 0f), -0.0005f);
	}
}
