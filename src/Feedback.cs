using UnityEngine;

public class Feedback : MonoBehaviour
{
	float stayingTIme = 1.5f;

	void Awake ()
	{
		// A random x spreads out overlapping popups. Each one lives 1.5 seconds.
		transform.position = new Vector3(Random.Range(0.32f, 0.9f), 0.05f, -3.5f);
	}

	void Update ()
	{
		stayingTIme -= Time.deltaTime;
		if(stayingTIme < 0){
			Destroy(gameObject);
		} else {
			transform.position += new Vector3(0f, 0.001f, 0f);
		}
	}
}
