/*
 * Holds lifetime counters for each kind of object pushed off the front and for each of twelve hana
 * draws; FrontRemover increments them and GameKeeper saves and loads them.
 */
using UnityEngine;

public class Achievement : MonoBehaviour
{
	public static int blueCoin = 8;
	public static int yellowCoin = 8;
	public static int redCoin = 8;
	public static int girl;
	public static int spider;
	public static int butterfly;
	public static int sphere;
	public static int hana1;
	public static int hana2;
	public static int hana3;
	public static int hana4;
	public static int hana5;
	public static int hana6;
	public static int hana7;
	public static int hana8;
	public static int hana9;
	public static int hana10;
	public static int hana11;
	public static int hana12;
}
