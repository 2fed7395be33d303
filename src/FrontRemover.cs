/*
 * Handles each object that falls off the front edge. By tag, it awards score, updates the
 * Achievement and Field counters, shows a score plane, plays a sound, and asks the spawner for the
 * next object in a chain. Red coins extend the wall timer and spawn a sphere; yellow coins spawn a
 * spider or a butterfly; blue coins sometimes spawn a yellow coin; spheres spawn a yellow coin;
 * butterflies spawn a girl; spiders spawn a red coin; girls draw a random hana. Certain Field.hana
 * values boost one of these outcomes.
 */
using UnityEngine;

public class FrontRemover : MonoBehaviour
{
	public Spawner spawner;
	public Transform plane1;
	public Transform plane3;
	public Transform plane5;
	public Transform plane10;
	public Transform plane20;
	public Transform hana1;
	public Transform hana2;
	public Transform hana3;
	public Transform hana4;
	public Transform hana5;
	public Transform hana6;
	public Transform hana7;
	public Transform hana8;
	public Transform hana9;
	public Transform hana10;
	public Transform hana11;
	public Transform hana12;

	void OnTriggerEnter(Collider other){
		switch (other.tag) {
		case "RedCoin":
			ScoreKeeper.score ++;
			Achievement.redCoin++;
			Field.redCoin --;
			Instantiate(plane1);
			Audio.PlaySE(Audio.SE_DROPPED);
			WallCloser.isWallClosing = true;
			// Each red coin adds one TIME_LIMIT, and hana 7 adds two more, for three in total.
			WallCloser.wallTimer += WallCloser.TIME_LIMIT;
			if(Field.hana == 7){
				WallCloser.wallTimer += WallCloser.TIME_LIMIT * 2f;
			}
			// SendMessage finds the method by name at runtime, so renaming a Spawner method breaks
			// this only when it runs.
			spawner.SendMessage("SpawnSphere");
			break;
		case "YellowCoin":
			ScoreKeeper.score ++;
			Achievement.yellowCoin++;
			Field.yellowCoin --;
			Instantiate(plane1);
			Audio.PlaySE(Audio.SE_DROPPED);
			// The roll is 1 to 100, and a roll above 70 (30%) spawns a butterfly. Hana 8 lowers
			// the bar to 65 (35%), and hana 9 raises it to 75 (25%).
			int threshold = 70;
			if(Field.hana == 8){
				threshold -= 5;
			} else if (Field.hana == 9){
				threshold += 5;
			}
			if(Random.Range(1, 101) > threshold){
				spawner.SendMessage("SpawnButterfly");
			} else {
				spawner.SendMessage("SpawnSpider");
			}
			break;
		case "BlueCoin":
			ScoreKeeper.score ++;
			Achievement.blueCoin++;
			Instantiate(plane1);
			Audio.PlaySE(Audio.SE_DROPPED);
			// Rolls from 90 to 100 pass, an 11% chance.
			if(Random.Range(1, 101) >= 90){
				spawner.SendMessage("SpawnYellowCoin");
			}
			break;
		case "Girl":
			Achievement.girl++;
			Field.girl --;
			// Hana 6 doubles the girl bonus from 10 points to 20.
			if(Field.hana == 6){
				ScoreKeeper.score+=20;
				Instantiate(plane20);
			} else {
				ScoreKeeper.score+=10;
				Instantiate(plane10);
			}
			Audio.PlaySE(Audio.SE_DROPPED);
			DrawHana();
			break;
		case "Sphere":
			Achievement.sphere++;
			Field.sphere --;
			if(Field.hana == 5){
				ScoreKeeper.score+=10;
				Instantiate(plane10);
			} else {
				ScoreKeeper.score+=5;
				Instantiate(plane5);
			}
			Audio.PlaySE(Audio.SE_DROPPED);
			spawner.SendMessage("SpawnYellowCoin");
			break;
		case "Butterfly":
			Achievement.butterfly++;
			Field.butterfly --;
			if(Field.hana == 1){
				ScoreKeeper.score+=5;
				Instantiate(plane5);
			} else {
				ScoreKeeper.score+=3;
				Instantiate(plane3);
			}
			Audio.PlaySE(Audio.SE_DROPPED);
			spawner.SendMessage("SpawnGirl");
			break;
		case "Spider":
			Achievement.spider++;
			Field.spider --;
			if(Field.hana == 3){
				ScoreKeeper.score+=5;
				Instantiate(plane5);
			} else {
				ScoreKeeper.score+=3;
				Instantiate(plane3);
			}
			Audio.PlaySE(Audio.SE_DROPPED);
			spawner.SendMessage("SpawnRedCoin");
			break;
		default:
			break;
		}
		// This runs after the switch, so objects with any other tag are destroyed too, with no
		// score.
		Destroy(other.gameObject);
	}

	void DrawHana(){
		// The integer Range excludes 13, so each of 1 to 12 is equally likely and the default case
		// is never reached.
		int fortune = Random.Range(1, 13);
		switch (fortune) {
		case 1: Achievement.hana1++;
			Instantiate(hana1);
			break;
		case 2: Achievement.hana2++;
			Instantiate(hana2);
			break;
		case 3: Achievement.hana3++;
			Instantiate(hana3);
			break;
		case 4: Achievement.hana4++;
			Instantiate(hana4);
			break;
		case 5: Achievement.hana5++;
			Instantiate(hana5);
			break;
		case 6: Achievement.hana6++;
			Instantiate(hana6);
			break;
		case 7: Achievement.hana7++;
			Instantiate(hana7);
			break;
		case 8: Achievement.hana8++;
			Instantiate(hana8);
			break;
		case 9: Achievement.hana9++;
			Instantiate(hana9);
			break;
		case 10: Achievement.hana10++;
			Instantiate(hana10);
			break;
		case 11: Achievement.hana11++;
			Instantiate(hana11);
			break;
		case 12: Achievement.hana12++;
			Instantiate(hana12);
			break;
		default:
			break;
		}
		Audio.PlaySE(Audio.SE_HANA);
	}

	
}
