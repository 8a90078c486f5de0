/*
 * Handles an enemy that loses 250 health for each collision tagged "enemy11" and is removed once
 * the total reaches zero. Start restores the static health and flags shared across instances and
 * raises the death clip's layer above the hit clip's. While enemy11death is false, each contact
 * plays the hit clip, spawns blood and plays the hit sound. Update then plays the death clip and
 * queues stop. stop stops adventurernavmesh3.My_NMA and hides enemy11 four seconds later.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision11 : MonoBehaviour
{
	public GameObject enemy11;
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
    [NonSerialized] public static bool enemy11death;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
	
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		// All four values scale from screen height; at 720 pixels they are 239, 30, 818 and 21.
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        adventurerrobber.animation[hitanim.name].layer = 8;
        adventurerrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy11death=false;
	}
	
	public void Update()
	{
		// The stopdeath check keeps the death start from repeating after stop has cleared the
		// flag.
		if ( HEALTH <= 0 && stopdeath==true)
		{
           adventurerrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           enemy11death=true;
           Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{

                    if(collision.gameObject.tag=="enemy11"){
                if(!enemy11death)
                {
                    adventurerrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    	Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
    	            // The subtraction is outside the alive check, so contacts after death keep
    	            // lowering HEALTH below zero.
    	            HEALTH -= 250;     
	        }
				
	}
	
	public void stop ()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
		adventurernavmesh3.My_NMA.Stop();
	    // The four-second delay gives the death animation and sound time to play before the object
	    // is deactivated.
	    Invoke ("activefalse", 4);	
	}
	
	public void activefalse()
	{
		enemy11.SetActive(false);
	}
	
}
