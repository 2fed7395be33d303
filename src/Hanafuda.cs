/*
 * Drives one of twelve card buttons named hana1 to hana12, each tied to its own Achievement
 * counter. Once that counter is positive, Update reapplies the hana atlas to the button's sliced
 * sprite every frame, which reveals the card. Set shows an unlocked card in the shared selected
 * sprite, writes its effect to the shared description label and records its number in Field.hana.
 * The two shared UI references are static and are filled by whichever instance starts first.
 */
using UnityEngine;

public class Hanafuda : MonoBehaviour {
		/// <summary>
		/// Acts only on unlocked cards. It applies the hana atlas to the selected sprite and sets a
		/// description in which the NGUI tag [FFFF00] colours the bonus value yellow. It then
		/// stores the card's number, 1–12, in Field.hana. A locked card changes nothing.
		/// </summary>
		private void Set(){
			switch(gameObject.name){
			case "hana1":
			if(Achievement.hana1>0){
			selected.atlas=hana;
			description.text="蝶の点数 [FFFF00]+2";
			Field.hana=1;
			}
				break;
			case "hana2":
			if(Achievement.hana2>0){
			selected.atlas=hana;
			description.text="蝶殺しの点数 [FFFF00]+2";
			Field.hana=2;
			}
				break;
			case "hana3":
			if(Achievement.hana3>0){
			selected.atlas=hana;
			description.text="蜘蛛の点数 [FFFF00]+2";
			Field.hana=3;
			}
				break;
			case "hana4":
			if(Achievement.hana4>0){
			selected.atlas=hana;
			description.text="蜘蛛殺しの点数 [FFFF00]+2";
			Field.hana=4;
			}
				break;
			case "hana5":
			if(Achievement.hana5>0){
			selected.atlas=hana;
			description.text="球の点数 [FFFF00]+5";
			Field.hana=5;
			}
				break;
			case "hana6":
			if(Achievement.hana6>0){
			selected.atlas=hana;
			description.text="少女の点数 [FFFF00]+10";
			Field.hana=6;
			}
				break;
			case "hana7":
			if(Achievement.hana7>0){
			selected.atlas=hana;
			description.text="壁の時間 [FFFF00]2倍";
			Field.hana=7;
			}
				break;
			case "hana8":
			if(Achievement.hana8>0){
			selected.atlas=hana;
			description.text="蝶の出現率 [FFFF00]+5 ％";
			Field.hana=8;
			}
				break;
			case "hana9":
			if(Achievement.hana9>0){
			selected.atlas=hana;
			description.text="蜘蛛の出現率 [FFFF00]+5 ％";
			Field.hana=9;
			}
				break;
			case "hana10":
			if(Achievement.hana10>0){
			selected.atlas=hana;
			description.text="蝶巨大化";
			Field.hana=10;
			}
				break;
			case "hana11":
			if(Achievement.hana11>0){
			selected.atlas=hana;
			description.text="蜘蛛巨大化";
			Field.hana=11;
			}
				break;
			case "hana12":
			if(Achievement.hana12>0){
			selected.atlas=hana;
			description.text="少女巨大化";
			Field.hana=12;
			}
				break;
			// Any other object name leaves the selection untouched.
			default:
				break;
			}
		}
		/// <summary>
		/// Static so every card shares one selected sprite and one label; both are filled in Start.
		/// </summary>
		private static UISprite selected=null;
		private static UILabel description=null;//ここには解説文が表示
		void Start(){
			// Only the first card to start runs the lookup; after a scene reload, the destroyed
			// old objects compare equal to null in Unity, so the lookup runs again.
			if(selected==null){
			// Throws if no object named HanaSelected exists or if it has no UISprite.
			selected=GameObject.Find("HanaSelected").GetComponent<UISprite>();
			}
			if(description==null){
			description=GameObject.Find("Description").GetComponent<UILabel>();//Canvasの子供　Description
			}
			switch(gameObject.name){
			case "hana1":
			if(Achievement.hana1>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana2":
			if(Achievement.hana2>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana3":
			if(Achievement.hana3>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana4":
			if(Achievement.hana4>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana5":
			if(Achievement.hana5>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana6":
			if(Achievement.hana6>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana7":
			if(Achievement.hana7>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana8":
			if(Achievement.hana8>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana9":
			if(Achievement.hana9>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana10":
			if(Achievement.hana10>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana11":
			if(Achievement.hana11>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			case "hana12":
			if(Achievement.hana12>0){
			UIAtlas ui=GetComponent<UIAtlas>();
			ui=hana;
			}
				break;
			default:
				break;
			}
		}
		/// <summary>
		/// Polling each frame lets a card unlocked during the scene reveal itself without a reload.
		/// </summary>
		void Update(){
			update_withachievement();
		
		}
		/// <summary>
		/// Atlas holding the revealed card art; never assigned to this field here, so it must be
		/// set from outside.
		/// </summary>
		public UIAtlas hana;
		private void update_withachievement(){
			// Only the counter matching this object's name matters: an object named hana5 gets the
			// hana atlas when Achievement.hana5 is 1, and keeps whatever atlas it already had when
			// it is 0.
			switch(gameObject.name){
			case "hana1":
			if(Achievement.hana1>0){
			// If this object has no UISlicedSprite, the next line throws every frame once the card
			// is unlocked.
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();//アチーブメントを達成した時だけ更新or変更
			ui.atlas=hana;
			}
				break;
			case "hana2":
			if(Achievement.hana2>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana3":
			if(Achievement.hana3>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana4":
			if(Achievement.hana4>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana5":
			if(Achievement.hana5>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana6":
			if(Achievement.hana6>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana7":
			if(Achievement.hana7>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana8":
			if(Achievement.hana8>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana9":
			if(Achievement.hana9>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana10":
			if(Achievement.hana10>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana11":
			if(Achievement.hana11>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			case "hana12":
			if(Achievement.hana12>0){
			UISlicedSprite ui=gameObject.GetComponent<UISlicedSprite>();
			ui.atlas=hana;
			}
				break;
			default:
				break;
			}
		}
}
