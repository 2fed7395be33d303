/*
 * A score label that appears at a random x, rises 0.001 units per frame, and destroys itself after
 * 1.5 seconds.
 */
using UnityEngine;

public class Feedback : MonoBehaviour
{
	float stayingTime = 1.5f;

	void Awake ()
	{
		transform.position = new Vector3(Random.Range(0.32f, 0.9f), 0.05f, -3.5f);
	}

	void Update ()
	{
		stayingTime -= Time.deltaTime;
		if(stayingTime < 0){
			Destroy(gameObject);
		} else {
			transform.position += new Vector3(0f, 0.001f, 0f);
		}
	}
}
