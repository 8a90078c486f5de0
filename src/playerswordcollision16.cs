/*
 * Holds the shared health of an enemy hit by collisions tagged "enemy16" and runs its death
 * sequence. Start resets the static HEALTH to 500 and clears enemy16death and stopdeath for every
 * instance. OnCollisionEnter removes 250 per contact and plays the hit clip, blood and sound only
 * while enemy16death is false. Update starts the death when health is at or below zero. stop then
 * stops navmesh4.My_NMA and deactivates enemy16 after three seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision16 : MonoBehaviour
{
	public GameObject enemy16;
	public GameObject sword;
	public Transform kickrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
    public GameObject bloodeffect;
    public AudioClip hitsound;
    public AudioClip diesound;
	private int INITIAL_HEALTH = 500;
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
    [NonSerialized] public static bool enemy16death;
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
		
        // Layer 9 for death over layer 8 for hits gives the death clip precedence.
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy16death=false;
	}
	
	public void Update()
	{
		// Two hits take 500 to 0; stop then clears stopdeath so this runs no more.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy16death=true;
           Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	    if(collision.gameObject.tag=="enemy16")
        {
            if(!enemy16death)
            {
                kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                 	Instantiate(bloodeffect, transform.position, transform.rotation);
	            audio.PlayOneShot (hitsound);
	             }
				HEALTH -= 250;     
	            
	        }
	}
	
	public void stop()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
	    navmesh4.My_NMA.Stop();
	    // The three-second delay leaves time for the death clip and sound before enemy16 is
	    // switched off.
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy16.SetActive(false);
	}
	

}
