/*
 * While any spider or butterfly is counted as flying, ShakeSprite pulses. Its alpha rises 0.1 per
 * frame to full, holds, then falls to zero and repeats. Otherwise the sprite is hidden.
 */
using UnityEngine;

public class Shake : MonoBehaviour {
	UISprite shakeSprite;

	bool isDecreasingAlpha = false;
	float interval = 2f;

	// Use this for initialization
	void Start () {
		shakeSprite = GameObject.Find("ShakeSprite").GetComponent<UISprite>();
		shakeSprite.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (0 < Spider.totalFlyingCount + Butterfly.totalFlyingCount) {
			shakeSprite.enabled = true;

			if (isDecreasingAlpha) {
				if (0 < shakeSprite.alpha)  {
					shakeSprite.alpha -= 0.1f;
				} else {
					isDecreasingAlpha = false;
				}
			} else {
				if (shakeSprite.alpha < 1f)  {
					shakeSprite.alpha  += 0.1f;
				} else {
					// The first hold at full alpha lasts 2 seconds and later ones 1 second,
					// because interval is reset to 1 when fading starts.
					if (0 < interval) {
						interval -= Time.deltaTime;
					} else {
						interval = 1f;
						isDecreasingAlpha = true;
					}
				}
			}
		} else {
			shakeSprite.enabled = false;
		}
	}
}
