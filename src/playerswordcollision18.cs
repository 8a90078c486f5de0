/*
 * Tracks one enemy's health against collisions tagged "enemy18" and drives its hit and death
 * reactions. Start resets HEALTH, stopdeath and enemy18death, which are static and shared across
 * instances. While the enemy is alive, each contact plays the hit clip, spawns blood and plays the
 * hit sound, and every contact removes 250. Update plays the death clip and queues stop once
 * health reaches zero. stop stops adventurernavmesh5.My_NMA and hides enemy18 after four seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision18 : MonoBehaviour
{
	public GameObject enemy18;
	public GameObject sword;
	public Transform adventurerrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
	public GameObject bloodeffect;
	private int INITIAL_HEALTH = 500;
	public AudioClip hitsound;
	public AudioClip diesound;
	public Texture clockBG;
	public Texture clockFG;
	private float clockFGMaxWidth;
	private float currentHealth;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	private float SW = Screen.width;
	private float SH = Screen.height;
    [NonSerialized] public static bool enemy18death;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
	
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        // The death clip on layer 9 outranks the hit clip on layer 8, so it plays over a hit.
        adventurerrobber.animation[hitanim.name].layer = 8;
        adventurerrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy18death=false;
	}
	
	public void Update()
	{
		// stop sets stopdeath to false, so after it runs this branch no longer repeats at zero
		// health.
		if ( HEALTH <= 0 && stopdeath==true)
		{
           adventurerrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy18death=true;
           Invoke ("stop", 0);
	     }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	    if(collision.gameObject.tag=="enemy18")
     {
                if(!enemy18death)
                {
                   
                    adventurerrobber.animation.Play (hitanim.name,PlayMode.StopAll);
            	    Instantiate(bloodeffect, transform.position, transform.rotation);
                    audio.PlayOneShot (hitsound);
    	        }
    	            // Two contacts take 500 to 0, and Update starts the death on the next frame.
    	            HEALTH -= 250;     
	            
	        }
	}
	
	public void stop ()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
		adventurernavmesh5.My_NMA.Stop();
	    // Four seconds gives the death clip and sound time to finish before the object is
	    // deactivated.
	    Invoke ("activefalse", 4);
	}
	
	public void activefalse()
	{
		enemy18.SetActive(false);
	}
	

	
}
