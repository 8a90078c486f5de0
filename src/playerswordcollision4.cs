/*
 * Holds a static HEALTH for one enemy rig and removes 250 per collision with an object tagged
 * "enemy4". At zero or below, Update plays the death clip, and stop silences the agent through
 * navmesh3.My_NMA and deactivates enemy4 three seconds after.
 */
using UnityEngine;

[System.Serializable]
public class playerswordcollision4 : MonoBehaviour
{

	int INITIAL_HEALTH = 500;
	public Texture clockBG;
	public Texture clockFG;
	private float clockFGMaxWidth;

	[System.NonSerialized]
	public static int  HEALTH = 500;	
	[System.NonSerialized]
	public static bool stopdeath = true;

	private float currentHealth;

	public GameObject enemy4,sword;

	public Transform kickrobber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;

	public GameObject bloodeffect;
	
	public AudioClip hitsound,diesound;

	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	private float SW, SH;

	[System.NonSerialized]
	public static bool enemy4death;


	void Start()
	{
		clockFGMaxWidth = clockFG.width;
		SW = Screen.width;
		SH = Screen.height;
		// HEALTH, stopdeath and enemy4death are static and shared by every instance, so Start puts
		// them back to their opening values.
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;

		// At SH = 1080: width (int)358.56 = 358, height (int)46.44 = 46, X (int)1227.42 = 1227, Y
		// (int)32.4 = 32.
		btnHealthWidth = (int) (SH * 0.332f);
		btnHealthHeight = (int) (SH * 0.043f);
		btnHealthX = (int) (SH * 1.1365f);
		btnHealthY = (int) (SH * 0.03f);

		// The death clip's higher layer lets it override the hit clip when both are active.
		kickrobber.animation[hitanim.name].layer = 8;
		kickrobber.animation[deathanim.name].layer = 9;
		
		stopdeath = true;
		
		Time.timeScale =1;
		enemy4death = false;
		
	}
	
	
	void Update()
	{
		if(HEALTH <= 0 && stopdeath == true)
		{
			kickrobber.animation.Play(deathanim.name, PlayMode.StopAll);

			enemy4death = true;
			
			// Repeats each frame while stopdeath stays true; stop is what clears it.
			Invoke("stop", 0);
			
		}
	
		
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		if(collision.gameObject.tag == "enemy4")
		{
			print("enter");
			
			if(enemy4death == false)
			{
				
				kickrobber.animation.Play(hitanim.name, PlayMode.StopAll);
				Instantiate(bloodeffect, transform.position, transform.rotation);
				audio.PlayOneShot(hitsound);
			}
			
			// 500 − 250 − 250 = 0, so the second hit meets Update's HEALTH <= 0 test.
			HEALTH -=250;
		
		}
		
	}
	
	
	
	
	void stop()
	{
		stopdeath = false;
		
		
		audio.PlayOneShot(diesound);
		navmesh3.My_NMA.Stop();
		Invoke("activefalse", 3);
	}
	
	
	
	void activefalse()
	{
		enemy4.SetActive(false);
	}
	
	
}
