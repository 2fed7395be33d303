/*
 * Drives one butterfly. It waits a random 3 to 20 seconds, then climbs kinematically until a
 * strong shake kills it for points or it passes y 10. Every removal decrements Field.butterfly,
 * and removals after take-off also decrement the shared totalFlyingCount. Field.hana 10 doubles
 * its size and its dead copy's size.
 */
using UnityEngine;

public class Butterfly : MonoBehaviour
{
	/// <summary>
	/// Shared by all butterflies; Field zeroes it when no spiders or butterflies remain.
	/// </summary>
	public static int totalFlyingCount = 0;
	public Transform hakka;
	public Transform deadButterfly;
	public Transform plane1;
	public Transform plane3;
	bool isFlying = false;
	bool isDead = false;
	/// <summary>
	/// Makes the take-off block run once, so each butterfly adds to totalFlyingCount only one time.
	/// </summary>
	bool isAddedFlyingCount = false;
	float flyTimer = 1000f;
	Vector3 feedbackPosition = new Vector3(0.66f, 0.05f, -3.5f);

	void Awake ()
	{
		// This is the integer overload, which excludes the maximum, so the delay is a whole number
		// from 3 to 20.
		flyTimer = Random.Range(3, 21);
		if(Field.hana == 10){
			transform.localScale *= 2f;
		}
	}

	void Start ()
	{
		animation.Play("Fly Fast");
	}
	
	void Update ()
	{
		// This check comes before the pause check, so a fallen butterfly is removed even while the
		// game is paused.
		if(rigidbody.position.y < -100f){
			Destroy(transform.gameObject);
			Field.butterfly--;
			return;
		}

		if(isDead || GameKeeper.localTimeScale == 0) return;

		if(flyTimer < 0){
			if(!isAddedFlyingCount){
				isFlying = true;
				// Turning on kinematic mode stops physics from pulling the butterfly down, so only
				// MovePosition moves it from here on.
				rigidbody.isKinematic = true;
				totalFlyingCount++;
				isAddedFlyingCount = true;
			}
		} else {
			flyTimer -= Time.deltaTime;
		}

		if(isFlying){
			// A squared magnitude of 3 means about 1.73 g, so a device resting under gravity alone
			// (about 1 g) does not trigger a kill.
			if(Input.acceleration.sqrMagnitude >= 3){
				if(GameKeeper.vibFlag) Handheld.Vibrate();
				Audio.PlaySE(Audio.SE_KILL);
				Vector3 deadPosition = transform.position;
				Quaternion deadRotation = transform.rotation;
				Transform newDeadButterfly = Instantiate(deadButterfly, deadPosition, deadRotation) as Transform;
				if(Field.hana == 10){
					newDeadButterfly.localScale *= 2f;
				}
				// Field.hana 2 raises the kill reward from 1 point to 3.
				if(Field.hana == 2){
					ScoreKeeper.score += 3;
					Instantiate(plane3, feedbackPosition, plane3.rotation);
				} else {
					ScoreKeeper.score ++;
					Instantiate(plane1, feedbackPosition, plane1.rotation);
				}
				Instantiate(hakka, deadPosition, deadRotation);
				Field.butterfly--;
				totalFlyingCount--;
				Destroy(transform.gameObject);
			} else if (transform.position.y > 10){
				Field.butterfly --;
				totalFlyingCount--;
				Destroy(transform.gameObject);
			} else {
				animation.Play("Fly Medium");
				// The climb is 0.02 units per frame, so its speed depends on frame rate: at 120
				// fps it is 2.4 units per second.
				rigidbody.MovePosition(rigidbody.position + new Vector3(0, 0.02f, 0));
			}
		}
	}

	void OnCollisionEnter(){
		animation.Play("Wings Down and Idle");
	}
}
