/*
 * Slides the rigidbody 0.7 units either side of its start along X, one cycle about every 6.28
 * seconds.
 */
using UnityEngine;

public class Box : MonoBehaviour
{
	Vector3 origin;
	
	void Awake ()
	{
		origin = rigidbody.position;
	}
	
	void Update ()
	{
		rigidbody.MovePosition(origin + new Vector3(Mathf.Sin(Time.time)*0.7f, 0, 0));
	}
	
}
