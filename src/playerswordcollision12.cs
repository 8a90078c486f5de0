/*
 * Counts hits on one enemy from collisions tagged "enemy12" and carries out its death sequence.
 * Start resets the shared static HEALTH to 500 and clears the death flags. OnCollisionEnter plays
 * the hit clip and spawns blood while enemy12death is false, and removes 250 on every matching
 * contact. Update plays the death clip together with the hit sound once health is at or below
 * zero. It then queues stop, which disables the branch, plays the death sound, stops
 * navmesh7.My_NMA and deactivates enemy12 after three seconds.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision12 : MonoBehaviour
{
	public GameObject enemy12;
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
    [NonSerialized] public static bool enemy12death;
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
		
        // The death clip on layer 9 takes priority over the hit clip on layer 8 when both are
        // playing.
        kickrobber.animation[hitanim.name].layer = 8;
        kickrobber.animation[deathanim.name].layer = 9;
        stopdeath=true;
        Time.timeScale = 1;
        enemy12death=false;
	}
	
	public void Update()
	{
		// Two contacts take 500 to 0; stop clearing stopdeath is what prevents this block from
		// running again afterwards.
		if ( HEALTH <= 0&& stopdeath==true)
		{
           kickrobber.animation.Play (deathanim.name,PlayMode.StopAll);
           // In this class the hit sound plays here at death, while the collision handler plays no
           // sound.
           audio.PlayOneShot (hitsound);
           enemy12death=true;
           Invoke ("stop", 0);
	     }
	}
	
	
	public void OnCollisionEnter (Collision collision)

	{
	                  if(collision.gameObject.tag=="enemy12")
                    {
                     if(!enemy12death)
                {
                    kickrobber.animation.Play (hitanim.name,PlayMode.StopAll);
                    	Instantiate(bloodeffect, transform.position, transform.rotation);
	           
	            }
	        
	            HEALTH -= 250;     
	        }
	}
	
	
	public void stop ()
	{
	    stopdeath=false;
	    audio.PlayOneShot(diesound);
		navmesh7.My_NMA.Stop();
	    Invoke ("activefalse", 3);
	}
	
	public void activefalse()
	{
		enemy12.SetActive(false);
	}
	

	
}
