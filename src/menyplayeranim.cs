/*
 * Runs a timed sword-animation sequence on one character. Start puts each clip on its own layer
 * and sets a 30-second countdown. Each Update then lowers the countdown by the frame time and
 * cross-fades to the clip assigned to the window the countdown is in.
 */
using UnityEngine;

public class menyplayeranim : MonoBehaviour {

	public Transform player;
	
	public AnimationClip strike1;
	public AnimationClip strike2;
	public AnimationClip strike3;
	public AnimationClip sowrdcrouch;
	public AnimationClip stance;
	
 	/// <summary>
 	/// Static, so all instances share one countdown, and each instance's Update subtracts from it.
 	/// </summary>
 	public static float myTimer;
	string textTime;

	int minutes ;
	int seconds ;
	int fraction ;
	
 

	// Use this for initialization
	void Start () {
		minutes = 0;
		seconds = 0;
		fraction = 0;
 		
//counter
		myTimer = 30;
		
		
		player.animation[strike1.name].layer = 15;
		player.animation[strike2.name].layer = 16;
		player.animation[strike3.name].layer = 17;
		player.animation[sowrdcrouch.name].layer = 18;
		player.animation[stance.name].layer = 19;	
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		myTimer =myTimer- Time.deltaTime ;
		// Bounds are strict, so a timer of exactly 26, 23, 19, 15, 9, 7, 4 or 0 matches no window
		// and starts nothing that frame. For example, 24.8 plays strike2. The timer is never
		// reset, so once it drops below zero, stance plays for good.
		if(myTimer<30 && myTimer>26)
			player.animation.CrossFade(strike1.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<26 && myTimer>23)
			player.animation.CrossFade(strike2.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<23 && myTimer>19)
			player.animation.CrossFade(strike3.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<19 && myTimer>15)
			player.animation.CrossFade(stance.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<15 && myTimer>09)
			player.animation.CrossFade(sowrdcrouch.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<09 && myTimer>07)
			player.animation.CrossFade(stance.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<07 && myTimer>04)
			player.animation.CrossFade(strike2.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<04 && myTimer>0)
			player.animation.CrossFade(strike3.name,1.5f,PlayMode.StopAll);
		
		else if(myTimer<0)
			player.animation.CrossFade(stance.name,1.5f,PlayMode.StopAll);
	}
}
