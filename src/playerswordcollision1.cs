/*
 * Tracks one enemy's health against sword collisions and plays that enemy's hit and death
 * reactions. Start resets the shared static health and flags. OnCollisionEnter takes 250 off for
 * each contact tagged "enemy1", and Update watches for health at or below zero. On death, Update
 * plays the death clip and queues stop. stop clears deathstop, plays the death sound, calls Stop
 * on navmesh.My_NMA and schedules activefalse to hide the enemy three seconds later. The static
 * fields are shared by every instance of this class.
 */
using System;
using UnityEngine;


[System.Serializable]
public class playerswordcollision1 : MonoBehaviour
{
	public GameObject enemy1;
	public GameObject sword;
	public Transform robber;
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
	
	/// <summary>
	/// Screen.width and Screen.height are read when the component is created, so a later resolution
	/// change does not alter these values.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;
	
    /// <summary>
    /// Start sets this back to 500, and each matching collision removes 250, so the second hit
    /// brings it to exactly 0.
    /// </summary>
    [NonSerialized] public static int HEALTH = 500;
    [NonSerialized] public static bool deathstop = true;
    [NonSerialized] public static bool hit;
    [NonSerialized] public static bool death;
    [NonSerialized] public static bool enemydeath;
    public AudioClip hitsound;
    public AudioClip diesound;

	
	public void Start( )
	{
		         sword.AddComponent<Rigidbody>();
                rigidbody.mass = 1000;
                rigidbody.useGravity=false;
                rigidbody.freezeRotation=true;
                // A mass of 1000, no gravity and every position and rotation axis frozen keep this
                // body from being pushed or falling while it still raises OnCollisionEnter.
                rigidbody.constraints= RigidbodyConstraints.FreezeRotationX|RigidbodyConstraints.FreezeRotationY|RigidbodyConstraints.FreezeRotationZ|RigidbodyConstraints.FreezePositionZ|RigidbodyConstraints.FreezePositionY|RigidbodyConstraints.FreezePositionX; 
                sword.collider.enabled=true;
		clockFGMaxWidth = clockFG.width;
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;
		
		// Every box value scales from screen height alone; on a 600-pixel-high screen this gives
		// width 199, height 25, x 681 and y 18 after truncation.
		btnHealthWidth    = (int)(SH * 0.332f);
		btnHealthHeight   = (int)(SH * 0.043f);
		btnHealthX        = (int)(SH * 1.1365f);
		btnHealthY        = (int)(SH * 0.030f);
		
        robber.animation[hitanim.name].layer = 8;
        // The death clip is on layer 9, above the hit clip's layer 8, so in legacy animation
        // blending the death pose wins over a hit.
        robber.animation[deathanim.name].layer = 9;
        deathstop=true;
        enemydeath=false;
        Time.timeScale = 1;
	}
	
	public void Update()
	{
		if ( HEALTH <= 0 && deathstop==true )
		{
          robber.animation.Play (deathanim.name,PlayMode.StopAll);
          enemydeath=true;
          Invoke ("stop", 0);
	    }
	}
	
	
		public void OnCollisionEnter (Collision collision)
	{
	                  if(collision.gameObject.tag=="enemy1")
                    {
                    
                if(!enemydeath)
                {
                    robber.animation.Play (hitanim.name,PlayMode.StopAll);
                    Instantiate(bloodeffect, transform.position, transform.rotation);
	                audio.PlayOneShot (hitsound);
	            }
	                // This runs outside the enemydeath check, so the count keeps falling below
	                // zero on later contacts.
	                HEALTH -= 250;     
	        }
	}

	
	public void stop ()
	{
        deathstop=false;
        audio.PlayOneShot(diesound);
		navmesh.My_NMA.Stop();
	    Invoke ("activefalse", 3);	
    }
	
	public void activefalse()
	{
		enemy1.SetActive(false);
	}
	
	

		
}
