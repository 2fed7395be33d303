/*
 * A click drops a blue coin above the clicked x and costs one point of ScoreKeeper.score. It needs
 * at least one of three cooldown slots at zero, and each coin arms the first free slot for 2.5
 * seconds. The free-slot count is shown as dots. The Spawn methods place prefabs at sine-varied
 * offsets from defaultPosition and increase the matching Field counter.
 */
using UnityEngine;

public class Spawner : MonoBehaviour {
	float coolDown1 = 0;
	float coolDown2 = 0;
	float coolDown3 = 0;

	float COOLDOWN_INTERVAL = 2.5f;
	Vector3 defaultPosition = new Vector3(0, 5, 1);
	public Transform blueCoin;
	public Transform yellowCoin;
	public Transform redCoin;
	public Transform girl;
	public Transform butterfly;
	public Transform spider;
	public Transform sphere;

	UILabel spawnableCounterLabel;
	
	void Start () {
		spawnableCounterLabel = GameObject.Find ("SpawnableCounterLabel").GetComponent<UILabel>();
	}
	
	void Update () {
		CountDownCD();
		SetSpawnableCount();

		// Clicks count only when both the local and global time scales are 1, so slowing or
		// pausing either blocks spawning.
		if (GameKeeper.localTimeScale == 1 && Input.GetButtonDown("Fire1") && Time.timeScale == 1) {
			Vector3 mousePos = Input.mousePosition;
			// z = 10 is the distance in front of the camera at which the screen point is turned
			// into a world point.
			mousePos.z = 10;
			Vector3 worldPos = camera.ScreenToWorldPoint(mousePos);
			// Clicks where both x is at least 2.5 and y is at least 7.1 are ignored.
			if (worldPos.x < 2.5f || worldPos.y < 7.1f) {
				// The product is zero when any slot is exactly zero, which CountDownCD ensures by
				// clamping; for example, slots 1.2, 0 and 2.0 allow a spawn.
				if (0 < ScoreKeeper.score && coolDown1 * coolDown2 * coolDown3 == 0) {
					// The coin's x is clamped to the range -1.8 to 1.8; its y and z come from the
					// spawner's own position.
					float right = 1.8f;
					if (right < worldPos.x) {
						worldPos.x = right;
					} else if (worldPos.x < -1f * right) {
						worldPos.x = -1f * right;
					}

					Instantiate(blueCoin, new Vector3(worldPos.x, transform.position.y, transform.position.z), Quaternion.identity);
					--ScoreKeeper.score;
					Audio.PlaySE(Audio.SE_SPAWN_COIN);

					UpdateCD();
				}
			}
		}
	}

	/// <summary>
	/// Arms the first idle slot in the order 1, 2, 3; with all three busy it changes nothing.
	/// </summary>
	void UpdateCD() {
		if (coolDown1 > 0) {
			if (coolDown2 > 0) {
				if (coolDown3 <= 0) {
					coolDown3 = COOLDOWN_INTERVAL;
				}
			} else {
				coolDown2 = COOLDOWN_INTERVAL;
			}
		} else {
			coolDown1 = COOLDOWN_INTERVAL;
		}
	}

	/// <summary>
	/// Clamping to exactly 0 is what lets the == 0 tests in Update and SetSpawnableCount find a
	/// free slot.
	/// </summary>
	void CountDownCD() {
		float dt = Time.deltaTime;
		coolDown1 -= dt;
		coolDown2 -= dt;
		coolDown3 -= dt;

		if (coolDown1 < 0) {
			coolDown1 = 0;
		}
		if (coolDown2 < 0) {
			coolDown2 = 0;
		}
		if (coolDown3 < 0) {
			coolDown3 = 0;
		}
	}

	public void SetSpawnableCount() {
		int count = 0;
		if (coolDown1 == 0) {
			++count;
		}
		if (coolDown2 == 0) {
			++count;
		}
		if (coolDown3 == 0) {
			++count;
		}

		// count can only be 0 to 3, so the default branch is never reached.
		switch(count) {
		case 0:
			spawnableCounterLabel.text = string.Empty;
			break;
		case 1:
			spawnableCounterLabel.text = "●";
			break;
		case 2:
			spawnableCounterLabel.text = "●●";
			break;
		case 3:
			spawnableCounterLabel.text = "●●●";
			break;
		default:
			spawnableCounterLabel.text = "●●●";
			break;
		}
	}

	void SpawnBlueCoin() {
		// Sines at two speeds vary the spot. Added to defaultPosition, x falls between -1 and 1, y
		// is 15 and z falls between -2 and 0.
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 10, Mathf.Sin(Time.time * 7) - 2);
		Instantiate (blueCoin, defaultPosition + vector, Quaternion.identity);
		++Field.blueCoin;
	}

	void SpawnYellowCoin() {
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 10, Mathf.Sin(Time.time * 7) - 2);
		Instantiate (yellowCoin, defaultPosition + vector, Quaternion.identity);
		++Field.yellowCoin;
	}

	void SpawnRedCoin() {
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 10, Mathf.Sin(Time.time * 7) - 2);
		Instantiate (redCoin, defaultPosition + vector, Quaternion.identity);
		++Field.redCoin;
	}

	void SpawnSphere() {
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 3, Mathf.Sin(Time.time * 7) - 1);
		Instantiate(sphere, defaultPosition + vector, Quaternion.identity);
		++Field.sphere;
	}

	void SpawnGirl() {
		// Only one girl is placed while Field.girl is positive; later calls spawn a sphere
		// instead.
		if (Field.girl > 0) {
			SpawnSphere();
		} else {
			var vector = new Vector3(Mathf.Sin(Time.time * 10), 5, Mathf.Sin(Time.time * 7));
			Instantiate(girl, defaultPosition + vector, Quaternion.identity);
			++Field.girl;
		}
	}
	
	void SpawnButterfly() {
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 3, Mathf.Sin(Time.time * 7) - 1);
		Instantiate(butterfly, defaultPosition + vector, Quaternion.identity);
		++Field.butterfly;
	}
	
	void SpawnSpider() {
		var vector = new Vector3(Mathf.Sin(Time.time * 10), 3, Mathf.Sin(Time.time * 7) - 1);
		Instantiate(spider, defaultPosition + vector, Quaternion.identity);
		++Field.spider;
	}
}
