/*
 * Keeps static live counts of objects on the board and the active hana number, which other scripts
 * read to change scores and sizes.
 */
using UnityEngine;

public class Field : MonoBehaviour
{
	public static int blueCoin = 8;
	public static int yellowCoin = 8;
	public static int redCoin = 8;
	public static int girl;
	public static int spider;
	public static int butterfly;
	public static int sphere;
	public static int hana;

	void Update ()
	{
		// Once no spiders or butterflies remain, leftover flying counts are zeroed so they cannot
		// stay positive.
		if(spider + butterfly == 0){
			if(Spider.totalFlyingCount + Butterfly.totalFlyingCount > 0){
				Spider.totalFlyingCount = 0;
				Butterfly.totalFlyingCount = 0;
			}
		}
	}
}
