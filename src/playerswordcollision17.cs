/*
 * Applies 250 damage for each collision tagged "enemy17" and plays that enemy's hit and death
 * reactions. Start resets the static health and flags, which all instances of this class share.
 * Each matching contact prints "enter", and the hit clip, blood and sound play only while
 * enemy17death is false. Update plays the death clip once health is at or below zero and queues
 * stop. stop stops navmesh5.My_NMA and deactivates enemy17 after three seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision17 : MonoBehaviour
{
	public GameObject enemy17;
	public GameObject sword;
	public Transform kickrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
    public GameObject bloodeffect;
	private int INITIAL_HEALTH = 500;
	public Texture clockBG;
    public AudioClip hitsound;
    public AudioClip diesound;
	public Texture clockFG;
	private float clockFGMaxWidth;
	private float currentHealth;
	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	
	private float SW = Screen.width;
	private float SH = Screen.height;
    [NonSerialized] public static bool enemy17death;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
		
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		// From screen height only; at 900 pixels they are 298, 38, 1022 and 27.
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy17death=false;
	}
	
	public void Update()
	{
		// stop clears stopdeath, so this block runs only until stop has executed.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy17death=true;
           Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	               if(collision.gameObject.tag=="enemy17"){
	                   print("enter");
                if(!enemy17death)
                {
                    kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
	            
	            // From 500, the first hit leaves 250 and the second leaves 0; later hits go
	            // negative.
	            HEALTH -= 250;     
	            }
	}
	public void stop ()
	{
	     stopdeath=false;
	    audio.PlayOneShot(diesound);
		navmesh5.My_NMA.Stop();
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy17.SetActive(false);
	}
	
}
