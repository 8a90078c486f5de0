/*
 * Tracks health for the enemy held in enemy4, which is damaged by collisions tagged "enemy14".
 * Start restores the static HEALTH and flags, which every instance of this class shares. Each
 * matching contact prints "enter" and removes 250, and it also plays the hit clip, blood and sound
 * while enemy4death is false. Update starts the death at zero health. stop stops navmesh3.My_NMA,
 * plays the death sound and deactivates enemy4 three seconds later.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision14 : MonoBehaviour
{
	public GameObject enemy4;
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
    [NonSerialized] public static bool enemy4death;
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
		
        // Putting the death clip on layer 9, above layer 8, lets it override an active hit clip.
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy4death=false;
	}
	
	public void Update()
	{
		// Once stop clears stopdeath, a HEALTH at or below zero no longer restarts the death.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy4death=true;
           Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
		if(collision.gameObject.tag=="enemy14"){
		    print ("enter");
				  if(!enemy4death)
                {
                    kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    	Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
				 // With 500 to start, two contacts reach exactly 0.
				 HEALTH -= 250;     
	    }
	}
	
	
	public void stop ()
	{
	    stopdeath=false;
		navmesh3.My_NMA.Stop();
		   audio.PlayOneShot(diesound);
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy4.SetActive(false);
	}
	

	
}
