/*
 * Damages one enemy by 250 for each collision tagged "enemy15" and removes it once health reaches
 * zero. Start resets the shared static HEALTH and the stopdeath and enemy15death flags. While the
 * enemy is alive, each hit plays the hit clip, spawns blood and plays the hit sound. Update plays
 * the death clip, sets enemy15death and queues stop. stop stops adventurernavmesh4.My_NMA and
 * deactivates enemy15 four seconds later.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision15 : MonoBehaviour
{
	public GameObject enemy15;
	public GameObject sword;
	public Transform adventurerrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
	public GameObject bloodeffect;
	private int INITIAL_HEALTH = 500;
	public Texture clockBG;
	public Texture clockFG;
	private float clockFGMaxWidth;
	private float currentHealth;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	public AudioClip hitsound;
	public AudioClip diesound;
	
	private float SW = Screen.width;
	private float SH = Screen.height;
    [NonSerialized] public static bool enemy15death;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
	
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		// Scaled from screen height alone; at 800 pixels the results are 265, 34, 909 and 24.
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        adventurerrobber.animation[hitanim.name].layer = 8;
        adventurerrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy15death=false;
	}
	
	public void Update()
	{
		// Clearing stopdeath in stop is what keeps this death start from firing again on later
		// frames.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           adventurerrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy15death=true;
           Invoke ("stop", 0);
	     }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	                  if(collision.gameObject.tag=="enemy15"){
                 if(!enemy15death)
                {
                    adventurerrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    	Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
    	            // Contacts keep subtracting after death, so HEALTH can fall below zero.
    	            HEALTH -= 250;     
	            }
	}
	
	
	public void stop ()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
		adventurernavmesh4.My_NMA.Stop();
	    // The four-second wait lets the death clip and sound finish before the object is hidden.
	    Invoke ("activefalse", 4);
	}
	
	public void activefalse()
	{
		enemy15.SetActive(false);
	}
	

	
}
