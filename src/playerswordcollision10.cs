/*
 * Keeps one enemy's health against collisions tagged "enemy10" and drives its hit and death
 * reactions. Start resets the static HEALTH, stopdeath and enemy10death, which every instance of
 * this class shares. OnCollisionEnter plays the hit clip, blood and sound while the enemy is alive
 * and always removes 250 health. Update starts the death once health reaches zero. stop then ends
 * the death branch, stops navmesh9.My_NMA and deactivates enemy10 after three seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision10 : MonoBehaviour
{
	public GameObject enemy10;
	public GameObject sword;
	public Transform kickrobber;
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

	public AnimationClip hitanim;
	public AnimationClip deathanim;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
    [NonSerialized] public static bool enemy10death;
    public AudioClip hitsound;
    public AudioClip diesound;
	
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        // Layer 9 outranks layer 8, so the death clip overrides a hit clip that is still playing.
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy10death=false;
	}
	
	public void Update()
	{
		// stop clears stopdeath, so once it has run this branch stays off even though HEALTH
		// remains at or below zero.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy10death=true;
           Invoke ("stop", 0);
	     }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	    if(collision.gameObject.tag=="enemy10")
        {
            if(!enemy10death)
            {
                kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                Instantiate(bloodeffect, transform.position, transform.rotation);
	            audio.PlayOneShot (hitsound);
	        }
	        
	            // From 500, two contacts give 250 and then 0, and the next Update starts the
	            // death.
	            HEALTH -= 250;     
	    }
	}
	
	public void stop()
	{
	    stopdeath=false;
	    audio.PlayOneShot (diesound);
		navmesh9.My_NMA.Stop();
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy10.SetActive(false);
	}
	
	

	
}
