/*
 * Keeps a static HEALTH for a robber rig. Each collision tagged "enemy8" takes 200, not 250. Once
 * HEALTH drops to zero or below, Update plays the death clip, and stop stops navmeshcovered.My_NMA
 * and deactivates enemy8 three seconds later.
 */
using UnityEngine;

[System.Serializable]
public class playerswordcollisioncoveredarmor : MonoBehaviour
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

	public GameObject enemy8,sword;

	public Transform robber;
	public AnimationClip hitanim;
	public AnimationClip deathanim;

	[System.NonSerialized]
	public static bool hit,death,enemy8death;

	public GameObject bloodeffect;

	public AudioClip hitsound,diesound;

	private int btnHealthX;
	private int btnHealthY;
	private int btnHealthWidth;
	private int btnHealthHeight;
	private float SW, SH;


	void Start()
	{
		clockFGMaxWidth = clockFG.width;
		SW = Screen.width;
		SH = Screen.height;
		// HEALTH, stopdeath and enemy8death are shared statics, so Start restores them before
		// play.
		HEALTH = INITIAL_HEALTH;
		currentHealth = 102;

		btnHealthWidth = (int) (SH * 0.332f);
		btnHealthHeight = (int) (SH * 0.043f);
		btnHealthX = (int) (SH * 1.1365f);
		// This script uses 0.05, so SH = 1080 gives Y 54.
		btnHealthY = (int) (SH * 0.05f);

		robber.animation[hitanim.name].layer = 8;
		robber.animation[deathanim.name].layer = 9;
		
		stopdeath = true;
		
		Time.timeScale =1;
		enemy8death = false;
		
	}
	
	
	void Update()
	{
		if(HEALTH <= 0 && stopdeath == true)
		{
			robber.animation.Play(deathanim.name, PlayMode.StopAll);

			enemy8death = true;
			
			// Each frame repeats this while stopdeath is true, until stop clears it.
			Invoke("stop", 0);
			
		}
	
		
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
		
		if(collision.gameObject.tag == "enemy8")
		{
			
			if(enemy8death == false)
			{
				
				robber.animation.Play(hitanim.name, PlayMode.StopAll);
				Instantiate(bloodeffect, transform.position, transform.rotation);
				audio.PlayOneShot(hitsound);
			}
			
			// At 200 per hit, 500 goes to 300, then 100, then −100, so three hits are needed
			// before death.
			HEALTH -=200;
		
		}
		
	}
	
	
	void stop()
	{
		stopdeath = false;
		
		
		audio.PlayOneShot(diesound);
		navmeshcovered.My_NMA.Stop();
		Invoke("activefalse", 3);
	}
	
	
	
	void activefalse()
	{
		enemy8.SetActive(false);
	}
}
