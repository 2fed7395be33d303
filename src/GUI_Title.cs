/*
 * Title screen that pauses game time until Fire1 loads the Main scene.
 */
using UnityEngine;

public class GUI_Title : MonoBehaviour {
		public Texture2D background;
	
		void Start(){
		Time.timeScale=0.0f;
		}
		void OnGUI() {
		GUI.Box (new Rect (0,0,Screen.width,Screen.height)," ");//なぜかないと正常に描画されない
		// Full-width 3:2 image, vertically centred: a 900x800 screen gives a 900x600 image at
		// y=100.
		GUI.DrawTexture(new Rect(0,(Screen.height-Screen.width*2/3)/2,Screen.width,Screen.width*2/3),background);
		if(Input.GetButtonDown("Fire1")){
			Application.LoadLevel("Main");
			Time.timeScale=1.0f;
		}
	}
	}
