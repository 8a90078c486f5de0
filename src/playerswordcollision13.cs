/*
 * Applies sword-collision damage to one enemy tagged "enemy13" and plays its hit and death
 * reactions. Start resets HEALTH, stopdeath and enemy13death, all static and shared by every
 * instance of this class. Each matching contact prints "enter", shows the hit reaction while the
 * enemy is alive and removes 250. Update starts the death when health is at or below zero. stop
 * plays the death sound, stops navmeshcovered1.My_NMA and hides enemy13 after three seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision13 : MonoBehaviour
{
	public GameObject enemy13;
	public GameObject sword;
	public Transform kickrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
	public AudioClip hitsound;
    public AudioClip diesound;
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
	
	private float SW = Screen.width;
	private float SH = Screen.height;
    [NonSerialized] public static bool enemy13death;
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool stopdeath = true;
	
	public void Start( )
	{
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		// Sizes come from screen height only; at 1080 pixels width is 358, height 46, x 1227 and y
		// 32.
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy13death=false;
	}
	
	public void Update()
	{
		// stop sets stopdeath to false, so this block only repeats until stop has run.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
          enemy13death=true;
           Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	 if(collision.gameObject.tag=="enemy13"){
	     print("enter");
                 if(!enemy13death)
                {
                    kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    	Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
	        
	            // From 500, the first contact leaves 250 and the second leaves 0, which Update
	            // picks up.
	            HEALTH -= 250;     
	            
	        }
	}
	
	public void stop ()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
		navmeshcovered1.My_NMA.Stop();
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy13.SetActive(false);
	}
	

}
