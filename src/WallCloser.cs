/*
 * While isWallClosing is set, both walls slide toward lower z by 0.02 per frame, until z 0.95, for
 * up to TIME_LIMIT seconds, and then the flag clears. Otherwise the timer resets and the walls
 * slide back out toward z 5.56.
 */
using UnityEngine;

public class WallCloser : MonoBehaviour {

	public static float TIME_LIMIT = 3f;

	public Transform leftWall;
	public Transform rightWall;
	Vector3 speed = new Vector3(0, 0, 0.02f);
	public static float wallTimer = TIME_LIMIT;
	public static bool isWallClosing = false;

	void Update () {
		if (isWallClosing && wallTimer >= 0) {
			wallTimer -= Time.deltaTime;
			if (leftWall.position.z > 0.95f) {
				leftWall.position -= speed;
				rightWall.position -= speed;
			}
		} else {
			wallTimer = TIME_LIMIT;
			if (leftWall.position.z < 5.56f) {
				leftWall.position += speed;
				rightWall.position += speed;
			}
		}

		if (wallTimer < 0) {
			isWallClosing = false;
		}
	}
}
