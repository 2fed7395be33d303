/*
 * Destroys the girl and decrements Field.girl once all its children are gone or it falls below y
 * -100. Hana 12 doubles its size.
 */
using UnityEngine;

public class Girl : MonoBehaviour
{
	void Awake ()
	{
		if(Field.hana == 12){
			transform.localScale *= 2f;
		}
	}

	void Update ()
	{
		if(transform.childCount == 0 || transform.position.y < -100f){
			Destroy(transform.gameObject);
			Field.girl --;
		}
	}
}
