/*
 * Walks a spider back and forth between the walls in walk and idle cycles. After it lands on the
 * floor or a blue coin, a random delay starts it climbing upward, and it is counted in
 * totalFlyingCount. A strong device shake while it climbs kills it, adding score and spawning
 * effects. Climbing above y 10 or falling below y -100 removes it and lowers Field.spider.
 */
using UnityEngine;

public class Spider : MonoBehaviour {
	public Transform hakka;
	public Transform deadSpider;
	public Transform rightWall;
	public Transform leftWall;
	public Transform heaven;
	public Transform plane1;
	public Transform plane3;

	bool isOnGround = false;
	bool isClimbing = false;
	bool isDead = false;
	public static int totalFlyingCount = 0;	
	bool isAddedFlyingCount = false;

	Vector3 feedbackPosition = new Vector3(0.66f, 0.05f, -3.5f);

	int direction = 1;

	static float IDLE_INTERVAL = 4;
	static float IDLING_TIME = 4;
	float idling = 0;
	float timeToIdle = IDLE_INTERVAL;
	/// <summary>
	/// The high starting value keeps the spider from climbing until a floor or coin collision sets
	/// a real delay.
	/// </summary>
	float climbTimer = 1000;

	void Awake(){
		// When Field.hana is 11, the spider and its dead body are both doubled in size.
		if (Field.hana == 11) {
			transform.localScale *= 2;
		}
	}
	
	void Start () {
		if (!isDead) {
			// The first heading follows the sign of sin(Time.time), so spiders created at
			// different moments face different walls.
			if (Mathf.Sin(Time.time) > 0) {
				direction = 1;
				rigidbody.rotation = Quaternion.LookRotation(rightWall.position - transform.position);
			} else {
				direction = -1;
				rigidbody.rotation = Quaternion.LookRotation(leftWall.position - transform.position);
			}
		}
	}
	
	void Update () {
		if (transform.position.y < -100) {
			--Field.spider;
			Destroy(transform.gameObject);
			return;
		}
		if (isDead || GameKeeper.localTimeScale == 0) {
			return;
		}

		if (climbTimer < 0 && isOnGround && !isClimbing) {
			// This flag makes the climb start only once, so totalFlyingCount rises at most once
			// per spider to match the single decrease on kill or escape.
			if (!isAddedFlyingCount) {
				isClimbing = true;
				rigidbody.isKinematic = true;
				isAddedFlyingCount = true;
				++totalFlyingCount;
			}
		} else {
			climbTimer -= Time.deltaTime;
		}

		if (isClimbing) {
			// A squared acceleration of 3 or more, about 1.73 g, counts as a shake.
			if (3 <= Input.acceleration.sqrMagnitude) {
				if (GameKeeper.vibFlag) {
					Handheld.Vibrate();
				}
				Audio.PlaySE(Audio.SE_KILL);
				var position = transform.position;
				var rotation = transform.rotation;
				var newDeadSpider = Instantiate(deadSpider, position, rotation) as Transform;
				if (Field.hana == 11) {
					newDeadSpider.localScale *= 2;
				}
				// When Field.hana is 4, the reward is tripled and plane3 is shown instead of
				// plane1.
				ScoreKeeper.score += Field.hana == 4 ? 3 : 1;
				if (Field.hana == 4) {
					Instantiate(plane3,feedbackPosition,plane3.rotation);
				} else {
					Instantiate(plane1,feedbackPosition,plane1.rotation);
				}
				Instantiate(hakka, position, rotation);
				--Field.spider;
				--totalFlyingCount;
				Destroy(transform.gameObject);
			} else {
				if (transform.position.y > 10) {
					--Field.spider;
					--totalFlyingCount;
					Destroy(transform.gameObject);
				} else {
					animation.Play("web doing");
					rigidbody.rotation = Quaternion.LookRotation(heaven.position - transform.position);
					// The spider rises 0.05 per frame, so from y 0 it reaches the escape height of
					// 10 after 200 frames.
					rigidbody.MovePosition(rigidbody.position + new Vector3(0, 0.05f, 0));
				}
			}
		} else {
			// The spider walks for IDLE_INTERVAL seconds, then idles for IDLING_TIME seconds.
			// While idling, the early return skips turning and moving.
			if (timeToIdle > 0) {
				timeToIdle -= Time.deltaTime;
				idling = IDLING_TIME;
				animation.Play("walk");
			} else if (idling > 0){
				idling -= Time.deltaTime;
				animation.Play("idle");
				return;
			}

		    if (idling <= 0) {
				timeToIdle = IDLE_INTERVAL;
			}
			if (timeToIdle <= 0) {
				idling = IDLING_TIME;
			}

			if (direction == 1) {
				rigidbody.rotation = Quaternion.LookRotation(rightWall.position - transform.position);
			} else {
				rigidbody.rotation = Quaternion.LookRotation(leftWall.position - transform.position);
			}
			
			// Past plus or minus 1.6 in x the direction flips, and the new facing is applied on
			// the next frame.
			if (transform.position.x > 1.6f) {
				direction = -1;
			} else if (transform.position.x < -1.6f) {
				direction = 1;
			}

			// The step is |sin(time)|/100, so the speed varies between 0 and 0.01 per frame.
			float r = Mathf.Sin(Time.time);
			if (direction > 0) {
				rigidbody.MovePosition(rigidbody.position + new Vector3(Mathf.Abs(r) / 100, 0, 0));
			} else {
				rigidbody.MovePosition(rigidbody.position - new Vector3(Mathf.Abs(r) / 100, 0, 0));
			}
		}
	}

	void OnCollisionEnter(Collision other) {
		if (!animation.isPlaying) {
			animation.Play("walk");
		}

		if (other.gameObject.tag == "Floor" || other.gameObject.tag == "BlueCoin") {
			isOnGround = true;
			// Every such contact, repeats included, redraws the climb delay as a whole number from
			// 5 to 20 seconds.
			climbTimer = Random.Range(5, 21);
		}
	}
}
