/*
 * Raises the object from y -0.5 by 0.05 per frame until it passes 0.49. It then holds for half a
 * second, halves its scale every frame for 0.07 seconds, spawns hanaHakka at a fixed point, and
 * destroys itself.
 */
using UnityEngine;

public class FeedbackHana : MonoBehaviour
{
	Vector3 SPEED = new Vector3(0f, 0.05f, 0f);
	const float HEIGHT_THRESHOLD = 0.49f;
	float stopDuration = 0.5f;
	float destroyDuration = 0.07f;
	public Transform hanaHakka;


	void Awake ()
	{
		transform.position = new Vector3(0.5f, -0.5f, -3.5f);
	}
	
	void Update ()
	{
		if (transform.position.y > HEIGHT_THRESHOLD) {
			if (stopDuration > 0) {
				stopDuration -= Time.deltaTime;
			} else if (destroyDuration > 0) {
				destroyDuration -= Time.deltaTime;
				// At 60 fps this runs about five frames, shrinking the object to roughly 1/32 of
				// its size.
				transform.localScale *= 0.5f;
			} else {
				Instantiate(hanaHakka, new Vector3(0.243f, 3.37f, -0.6f), transform.rotation);
				Destroy(gameObject);
			}
		} else {
			transform.position += SPEED;
		}
	}
}
