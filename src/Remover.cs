/*
 * Destroys any object that enters this trigger, with no score or counter changes.
 */
using UnityEngine;

public class Remover : MonoBehaviour
{
	void OnTriggerEnter(Collider other){
		Destroy(other.gameObject);
	}
}
