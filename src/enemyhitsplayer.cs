/*
 * Tracks the player's shared health, plays hit and death reactions, draws a health bar and
 * portrait, and ends the game. Sword collisions lower the static HEALTH and trigger a hit
 * animation, and Update notices when HEALTH reaches zero. It then starts a timed chain of Invoke
 * calls: stop after one second, activefalse three seconds later, which shows the game-over UI and
 * ads. Start must run first so that HEALTH, the flags and the bar sizes are reset.
 */
using UnityEngine;
 
public class enemyhitsplayer : MonoBehaviour
{
    public GameObject myplayer;
    public Transform fighter;
	public AnimationClip hitanim;
	public AnimationClip deathanim;
	public AnimationClip archerstanceanim;
     int INITIAL_HEALTH=500;
	 public static int HEALTH =500;
     public  Texture clockBG;
     public  Texture clockFG;
	public Texture playerface;
     private float  clockFGMaxWidth;
     private float  currentHealth;
     private int btnHealthX;
    private int  btnHealthY;
    private int btnHealthWidth;
    private int  btnHealthHeight;
	public static bool hit;
	public static	bool death;
	public static bool playerdeathstop=true;
	
/// <summary>
/// Read once, when the component is created, so later resolution changes don't resize the bar.
/// </summary>
float SW = Screen.width;
float SH = Screen.height;
	public static	bool playerdeath;
	public static bool playerhit;
	
	public GameObject gameover;
	public GameObject gameovermenubtn;
	public GameObject gameoverreplaybtn;
	public GameObject pausebtn;
	
		public AudioClip hitsound;
		  public AudioClip diesound;
		public GameObject bloodeffect;
		public GameObject sword;
	
    public void  Start()
    {   
	pausebtn.SetActive(true);
	gameover.SetActive(false);
	gameovermenubtn.SetActive(false);
	gameoverreplaybtn.SetActive(false);
	
	
	
	myplayer.AddComponent<Rigidbody>();
	rigidbody.mass = 1000;
	rigidbody.useGravity =false;
	rigidbody.freezeRotation = true;
	rigidbody.constraints =RigidbodyConstraints.FreezeAll;
	myplayer.collider.enabled = true;
	clockFGMaxWidth = clockFG.width;
	
	 // HEALTH is static and survives a scene reload, so it is restored here; otherwise a replay
	 // would begin already dead.
	 HEALTH = INITIAL_HEALTH;
	currentHealth = 102;
	
   
    // All four bar sizes scale with screen height only; on a 1080-pixel screen the bar is about
    // 358 by 46 pixels.
    btnHealthWidth = (int) (SH * 0.332f);
    btnHealthHeight = (int) (SH * 0.043f);
    btnHealthX = (int) (SH * 1.1365f);
    btnHealthY = (int) (SH * 0.03f);
   
	
	// In the legacy Animation system higher layers take priority, so stance (10) overrides death
	// (9), which overrides hit (8).
	fighter.animation[hitanim.name].layer = 8;
	fighter.animation[deathanim.name].layer = 9;
	fighter.animation[archerstanceanim.name].layer = 10;
	fighter.animation[deathanim.name].speed = 0.7f;
	
	playerdeathstop =true;
	playerdeath = false;
	}
	
	
	
	
	public void  Update()
    {
       	// Clearing playerdeathstop at the end of this block lets the death sequence start only
       	// once, even though HEALTH stays at or below zero.
       	if(HEALTH <= 0 && playerdeathstop){
		print("death");
        fighter.animation.Play(deathanim.name, PlayMode.StopAll);
		sword.collider.enabled = false;
		playerdeath = true;
		playerhit = false;
        myplayer.collider.enabled = false;
		// stop is called one second after the death animation starts.
		Invoke("stop",1);
		playerdeathstop = false;
		
		 }
	     
	
	}//UPdate
	
	
	void OnCollisionEnter(Collision collision)
    {
	
		 if(collision.gameObject.tag == "sword")
        {

            
	   if (!playerdeath)
        {
              


            fighter.animation.CrossFade(hitanim.name, 0.5f, PlayMode.StopAll);
            Instantiate(bloodeffect, transform.position, transform.rotation);
			audio.PlayOneShot(hitsound);
            // Returns to the stance pose 0.7 seconds after the hit.
            Invoke("stance", 0.7f);
        }
        // HEALTH is static, so every instance shares it; each sword contact takes 10, including
        // after death.
        HEALTH -= 10;
        }
	
	
	}
	
	public void stance()
    {
  
        fighter.animation.CrossFade(archerstanceanim.name, 0.5f, PlayMode.StopAll);

    }
	
	
	public void stop()
    {		
				audio.PlayOneShot(diesound);
        playerdeathstop = false;
		// Because Invoke uses scaled time, this three-second delay still runs before
		// gameoverdialgoue sets timeScale to zero.
		Invoke("activefalse",3);
        
    }
	
	public void activefalse()
    {
        myplayer.SetActive(false);
		gameoverdialgoue();
		 AdsManager.ShowChartboostInterstitial();
	
		
				   AdsManager.ShowBanner();
		
    }
	
	public void  OnGUI()
    {
	float  GUIHealth;
        // Until the first hit the bar is drawn from currentHealth; afterwards from HEALTH out
        // of 500, e.g. 250 health on a 0.332*SH-wide bar gives half that width divided by 1.23.
        if (HEALTH == INITIAL_HEALTH)
        {
            // With currentHealth at 102, the bar is 1.02 × width / 1.23, about 0.83 of the
            // background width.
            GUIHealth = (currentHealth / 100) * btnHealthWidth /1.23f;
        }
        else 
        {
            currentHealth = HEALTH;
            GUIHealth = (currentHealth / INITIAL_HEALTH) * btnHealthWidth /1.23f;
        }
            if(HEALTH > 0){
			   GUI.DrawTexture(new Rect(Screen.width * 0.1f, Screen.height *0.0752f, GUIHealth  , btnHealthHeight -btnHealthHeight *1.6f), clockFG);
			   }
            
       
        GUI.DrawTexture(new Rect(Screen.width *0.076f , Screen.height *0.045f , btnHealthWidth, btnHealthHeight), clockBG);		
		
		
		GUI.DrawTexture(new Rect(Screen.width *0.005f ,  Screen.height *0.01f, Screen.width *0.1f, Screen.width * 0.1f), playerface);
    }
	
	
	public void  gameoverdialgoue()
    {
	// Freezing time stops scaled-time gameplay and any Invoke calls still pending, and
	// AudioListener.volume = 0 mutes all sound.
	Time.timeScale=0;
	AudioListener.volume=0;
	pausebtn.SetActive(false);
	gameover.SetActive(true);
	gameovermenubtn.SetActive(true);
	gameoverreplaybtn.SetActive(true);
	
	}
	
	
}//class
