/*
 * Turns taps on an on-screen area into a two-step attack for the player. A tap is flagged in
 * Update and consumed in OnGUI, where alternating taps pick the first or second attack. Update
 * plays the chosen clip on ArcherPlayer, and a delayed call clears the flag and returns to the
 * stance clip.
 */
using UnityEngine;

public class attackenemy : MonoBehaviour {
public Transform player;
public int touchcount1;
public GameObject warrior;
public AnimationClip playerattck1;
public AnimationClip playerattck2;
public AnimationClip archerstanceanim;
public bool button1attck1;
public bool button1attck2;
public bool labelcheck;
public Texture attackbutton;
public Texture attackpressed;

private Rect rectattck1;
public bool rectone = true;
	void Start () {
rectone = true;
// Touch positions use a bottom-left origin, while the GUI rects drawn in OnGUI measure from the
// top-left.
rectattck1 = new Rect(Screen.width*0.8f , Screen.height*0.08f  ,Screen.width*0.15f , Screen.width*0.15f);
player.animation[playerattck1.name].layer = 2;
player.animation[playerattck2.name].layer = 3;
player.animation[archerstanceanim.name].layer = 4;
	Time.timeScale=1;

}

public GUISkin guiSkin ;

	void Update () {

		// Taps count only while enemyhitsplayer.HEALTH is positive and the player is playing
		// neither die2 nor walkSword.
		if (enemyhitsplayer.HEALTH > 0 && !player.animation.IsPlaying("die2") && !player.animation.IsPlaying("walkSword")){
		for ( int i=0; i<Input.touchCount; i++)
		if (rectattck1.Contains(Input.GetTouch(i).position)&& Input.GetTouch(i).phase == TouchPhase.Began)
		rectone = false;	
		}


if (button1attck1){

				GameObject.Find("ArcherPlayer").animation.CrossFade(playerattck1.name, 0.5f , PlayMode.StopAll);
				// Three seconds after the attack starts, the flag is cleared and stance plays.
				// IsInvoking keeps a single call pending.
				if (!IsInvoking("attck1boolfalse")) Invoke("attck1boolfalse",3);
				}

		if (button1attck2){
 
				GameObject.Find("ArcherPlayer").animation.CrossFade(playerattck2.name, 0.5f , PlayMode.StopAll);
				if (!IsInvoking("attck2boolfalse")) Invoke("attck2boolfalse",3);
				}
		

}
public void attck1boolfalse(){

button1attck1 = false;
Invoke("stance",0);
}
public void attck2boolfalse(){

button1attck2 = false;
Invoke("stance",0);
}

public void stance(){

		GameObject.Find("ArcherPlayer").animation.Play(archerstanceanim.name, PlayMode.StopAll);
			
			
}

void OnGUI (){

		if (enemyhitsplayer.HEALTH > 0 && !player.animation.IsPlaying("die2") && !player.animation.IsPlaying("walkSword")){
		if(!rectone){
		rectone = true;
					// touchcount1 goes 0 to 1 to 2 with tap one and tap two. A third tap only
					// resets it to 0, so the fourth tap picks attack1 again.
					if (touchcount1 < 2){
					touchcount1 ++;
						if(touchcount1 == 1){
						GUI.DrawTexture(new Rect(Screen.width*0.83f , Screen.height*0.75f  ,Screen.width*0.2f , Screen.width*0.2f), attackpressed);
						button1attck1 = true;
						button1attck2 = false;
						}
						else if(touchcount1 == 2){
						GUI.DrawTexture(new Rect(Screen.width*0.83f , Screen.height*0.75f  ,Screen.width*0.2f , Screen.width*0.2f), attackpressed);
						button1attck2 = true;
						button1attck1 = false;
						}
				
				}
				else
				touchcount1 = 0;

		}
		else
		if (GUI.Button (new Rect (Screen.width*0.83f , Screen.height*0.75f  ,Screen.width*0.15f , Screen.width*0.15f), attackbutton ,guiSkin.customStyles[0] )) {
		}
		}

}




}
