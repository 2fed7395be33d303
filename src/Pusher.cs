/*
 * Moves the rigidbody 1.5 units either way along Z around its start, and holds it still while
 * localTimeScale is not 1.
 */
using UnityEngine;

public class Pusher : MonoBehaviour
{
	Vector3 origin;
	
	void Awake ()
	{
		origin = rigidbody.position;
	}
	
	void Update ()
	{
		if(GameKeeper.localTimeScale == 1){
			rigidbody.MovePosition(origin + new Vector3(0, 0, Mathf.Sin(Time.time)*1.5f));
		}
	}
}
