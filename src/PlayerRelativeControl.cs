/*
 * Moves a CharacterController-driven player each frame from either the keyboard axes (Windows
 * standalone build) or an on-screen move joystick, and picks run, walk, strafe and jump clips for
 * the "ArcherPlayer" model and, when mounted, the "horseSaddle" model. Start gives every clip a
 * fixed layer on ArcherPlayer's Animation component, looking each one up by name, and records the
 * main camera's pose. Update then reads static flags on FireButton and enemyhitsplayer to set
 * weapon visibility and mounting, decide whether movement runs, and choose which helper method
 * crossfades the clips. A static countdown, myTimer, is shared with OnGUI: holding forward,
 * backward or full diagonal input counts it down from 10 seconds and switches walking to running,
 * and centring the stick resets it. OnGUI draws the quit dialog, turns that countdown into clock
 * digits, and cycles an attack button between two flags that Update plays until an Invoke clears
 * them.
 */
using System;
using UnityEngine;
[System.Serializable]
[RequireComponent(typeof (CharacterController))]

public class PlayerRelativeControl : MonoBehaviour{
	
	/// <summary>
	/// Read for x/z movement on every platform except the Windows standalone player, and disabled
	/// by OnEndGame.
	/// </summary>
	public Joystick moveJoystick;
	public Joystick rotateJoystick;
	/// <summary>
	/// Its local x/z is smoothed toward the per-frame camera offset in Update, and it is pitched by
	/// the rotate joystick's y.
	/// </summary>
	public Transform cameraPivot;
	
	/// <summary>
	/// Multiplies the normalized move direction: 1x while the countdown is still running (walking)
	/// and 1.5x once it reaches zero (running), both forward and diagonally.
	/// </summary>
	public float forwardSpeed = 1;
	public float backwardSpeed = 1;
	/// <summary>
	/// Strafe speed is also scaled by the stick's absolute x, so half deflection gives half of this
	/// value.
	/// </summary>
	public float sidestepSpeed = 1;
	/// <summary>
	/// Only sets how far the camera pivot drops back while airborne: the target z is
	/// -jumpSpeed*0.25, which is -2 with the default of 8.
	/// </summary>
	public float jumpSpeed = 8;
	
	/// <summary>
	/// Scales horizontal x/z movement while not grounded; 0.25 leaves a quarter of the ground
	/// speed.
	/// </summary>
	public float inAirMultiplier = 0.25f; 
	/// <summary>
	/// Degrees per second at full stick deflection, x for body yaw and y for camera pitch.
	/// </summary>
	public Vector2 rotationSpeed = new Vector2(50, 25);
	
	/// <summary>
	/// Absolute stick or axis values; the comparisons between x and y decide the diagonal,
	/// forward/back or strafe branch, and the jump clip choice.
	/// </summary>
	public Vector2 absJoyPos;
	
	
	private Transform thisTransform;
    private CharacterController character;

	
	/// <summary>
	/// SmoothDamp keeps its per-axis speed here, so it has to persist across frames.
	/// </summary>
	private Vector3 cameraVelocity;
	/// <summary>
	/// Collects gravity while airborne and is zeroed after any Move that ends grounded.
	/// </summary>
	private Vector3 velocity;

 	public AnimationClip runPlayerWithoutWeaponForwAnim;//Forward without sword and bow
	public AnimationClip runPlayerWithSwordForwAnim;//Forward with sword
	public AnimationClip runPlayerWithBowForwAnim;//Forward with bow

	public AnimationClip runPlayerWithoutWeaponBackAnim;//Backward without sword and bow
	public AnimationClip runPlayerWithSwordBackAnim;//Backward with sword
	public AnimationClip runPlayerWithBowBackAnim;//Backward with bow

	public AnimationClip attackPlayerWithoutWeaponAnim1;//atten1 without weapon
	public AnimationClip attackPlayerWithoutWeaponAnim2;//atten2 without weapon
	public AnimationClip attackPlayerWithSwordAnim1;//atten1 with sword
	public AnimationClip attackPlayerWithSwordAnim2;//atten2 with sword
	public AnimationClip attackPlayerWithBowAnim;   //atten3 with bow

	public AnimationClip runPlayerWithoutWeaponRightAnim;//Right  without sword and bow
	public AnimationClip runPlayerWithSwordRightAnim;//Right with sword 
	public AnimationClip runPlayerWithBowRightAnim;//Right with bow 

	public AnimationClip runPlayerWithoutWeaponLeftAnim;//Left  without sword and bow
	public AnimationClip runPlayerWithSwordLeftAnim;//Left with sword 
	public AnimationClip runPlayerWithBowLeftAnim;//Left with bow 

    public AnimationClip idlePlayerWithoutWeaponAnim;//Idle without sword and bow
	public AnimationClip idlePlayerWithSwordAnim;//Idle with sword
	public AnimationClip idlePlayerWithBowAnim;//Idle with bow
   
    public AnimationClip jumpPlayerWithoutWeaponAnim;//Jump without sword and bow

	public AnimationClip playerwalkAnim;//walk with player

 	public AnimationClip HorseGetOnAnim;
	public AnimationClip HorseGetOffAnim;
	public AnimationClip HorseIdleAnim;
	public AnimationClip HorseRunAnim;
	public AnimationClip HorseJumpAnim;
	public AnimationClip HorseLeftTurnAnim;
	public AnimationClip HorseRightTurnAnim;
	public AnimationClip HorseAttackWithBowAnim;

	public AnimationClip horsewalkAnim;//walk with horse
	public AnimationClip Horsetwolegjump;//two leg jump with player & horse

	public AnimationClip PlayerGetOnAnim;
	public AnimationClip PlayerGetOffAnim;
	public AnimationClip PlayerIdleAnim;
	public AnimationClip PlayerRunAnim;
	public AnimationClip PlayerRunSwordAnim;
	public AnimationClip PlayerRunBowAnim;
	public AnimationClip PlayerJumpAnim;
	public AnimationClip PlayerLeftTurnAnim;
	public AnimationClip PlayerRightTurnAnim;
	public AnimationClip PlayerAttackWithBowAnim;

	public AnimationClip playertwoleghorseAnim;//two leg jump with horse

	public AnimationClip runPlayerBackAnim;
	public AnimationClip runPlayerForwAnim;
	
	public AnimationClip runPlayerAimForwAnim;//Forward with bow aim
	public AnimationClip runPlayerAimBackAnim;//Backward with bow aim
	public AnimationClip runPlayerAimRightAnim;//Right with bow aim
	public AnimationClip runPlayerAimLeftAnim;//Left with bow aim

    public AnimationClip idlePlayerAnim;
    public AnimationClip shootFrontPlayerAnim;//Shoot with bow

	public AnimationClip deathAnim;//Dying


	public AnimationClip playerstance;

	public AudioClip FireSound;
	public bool startFireSound=true;
     
	private Transform cameraHorsePosition;
	private Quaternion cameraHorseRotation;
	
	private Vector3 cameraArcherPosition;
	private Quaternion cameraArcherRotation;
	
	public GameObject bow;
	public GameObject quiver;
	public Transform horse;
	public Transform cameraPivotParent;
	public Transform archer;

    private bool isEnabled = false;


    public bool moving = false;

	public bool isQuit = false;
	public Texture texBG;
	public Texture texQuit;

	public GameObject collide;
	public GameObject player;

	public GameObject frontrightfoot;
	public GameObject frontleftfoot;
	public GameObject head;
	
	
	public Vector3 acceleration = Vector3.zero;
    
	public GUISkin skin;

	/// <summary>
	/// Click counter for the attack button: 1 arms attack 1, 2 arms attack 2, and the third click
	/// only resets it to 0.
	/// </summary>
	public int touchcount1=0;
	


	/// <summary>
	/// Set by OnGUI and replayed by Update every frame until the delayed clear methods reset them.
	/// </summary>
	public bool button1attck1=false;
	public bool button1attck2=false;

	public AnimationClip archerattck1;
	public AnimationClip archerattck2;
	public AnimationClip archerstanceanim;

	/// <summary>
	/// Countdown in seconds, starting at 10; because it is static, every instance of this component
	/// shares it.
	/// </summary>
	[System.NonSerialized]
	public static float myTimer;
	
	public void  Start (){

		// Restarts the clock digits and the walk-to-run countdown before any input is read.
		minutes=0;
		seconds=0;
		fraction=0;

	    myTimer = 10f;
		startFireSound=true;
		
		// The death clip is set to loop so it keeps playing instead of stopping on its last frame.
		deathAnim.wrapMode = WrapMode.Loop;
		// RequireComponent guarantees the CharacterController that GetComponent fetches here.
		thisTransform = GetComponent(typeof(Transform)) as Transform;
		character = GetComponent(typeof(CharacterController)) as CharacterController;
		
		// The player is moved to an object named PlayerSpawn if one exists; otherwise it keeps its
		// scene position.
		GameObject spawn = GameObject.Find( "PlayerSpawn" );
		if( spawn ) {
			thisTransform.position = spawn.transform.position;
		}
		

		// Each clip gets its own layer on ArcherPlayer: 21–41 on foot, 50–59 mounted, 60 walk. A
		// clip must be present on that object's Animation component under the same name for the
		// indexer to find it.
		GameObject.Find("ArcherPlayer").animation[runPlayerWithoutWeaponForwAnim.name].layer = 21;//Forward without sword and bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithSwordForwAnim.name].layer = 22;//Forward with sword
		GameObject.Find("ArcherPlayer").animation[runPlayerWithBowForwAnim.name].layer = 23;//Forward with bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithoutWeaponBackAnim.name].layer = 24;//Backward without sword and bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithSwordBackAnim.name].layer = 25;//Backward with sword
		GameObject.Find("ArcherPlayer").animation[runPlayerWithBowBackAnim.name].layer = 26;//Backward with bow
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithoutWeaponAnim1.name].layer = 27;//atten1 without weapon
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithoutWeaponAnim2.name].layer = 28;//atten2 without weapon
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithSwordAnim1.name].layer = 29;//atten1 with sword
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithSwordAnim2.name].layer = 30;//atten2 with sword
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithBowAnim.name].layer = 31;//atten3 with bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithoutWeaponRightAnim.name].layer = 32;//Right  without sword and bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithSwordRightAnim.name].layer = 33;//Right with sword 
		GameObject.Find("ArcherPlayer").animation[runPlayerWithBowRightAnim.name].layer = 34;//Right with bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithoutWeaponLeftAnim.name].layer = 35;//Left  without sword and bow
		GameObject.Find("ArcherPlayer").animation[runPlayerWithSwordLeftAnim.name].layer = 36;//Left with sword 
		GameObject.Find("ArcherPlayer").animation[runPlayerWithBowLeftAnim.name].layer = 37;//Left with bow 
		GameObject.Find("ArcherPlayer").animation[idlePlayerWithoutWeaponAnim.name].layer = 38;//Idle without sword and bow
		GameObject.Find("ArcherPlayer").animation[idlePlayerWithSwordAnim.name].layer = 39;//Idle with sword
		GameObject.Find("ArcherPlayer").animation[idlePlayerWithBowAnim.name].layer = 40;//Idle with bow
        GameObject.Find("ArcherPlayer").animation[jumpPlayerWithoutWeaponAnim.name].layer = 41;//Jump without sword and bow
		GameObject.Find("ArcherPlayer").animation[playerwalkAnim.name].layer=60;
		GameObject.Find("ArcherPlayer").animation[PlayerGetOnAnim.name].layer=50;
		GameObject.Find("ArcherPlayer").animation[PlayerGetOffAnim.name].layer=51;
		GameObject.Find("ArcherPlayer").animation[PlayerIdleAnim.name].layer=52;
		GameObject.Find("ArcherPlayer").animation[PlayerRunAnim.name].layer=53;
		GameObject.Find("ArcherPlayer").animation[PlayerRunSwordAnim.name].layer=54;
		GameObject.Find("ArcherPlayer").animation[PlayerRunBowAnim.name].layer=55;
		GameObject.Find("ArcherPlayer").animation[PlayerLeftTurnAnim.name].layer=56;
		GameObject.Find("ArcherPlayer").animation[PlayerRightTurnAnim.name].layer=57;
		GameObject.Find("ArcherPlayer").animation[PlayerJumpAnim.name].layer=58;
		GameObject.Find("ArcherPlayer").animation[PlayerAttackWithBowAnim.name].layer=59;
		
		// Stores the starting pose of the camera tagged MainCamera.
		cameraArcherPosition=Camera.main.transform.position;
		cameraArcherRotation=Camera.main.transform.rotation;
		cameraHorseRotation.eulerAngles=new Vector3(0,0,0);
		
		
		// The attack and stance clips sit above every movement layer (100–102), and stance loops
		// so it holds after stance() plays it.
		GameObject.Find("ArcherPlayer").animation[archerattck1.name].layer = 100;
		GameObject.Find("ArcherPlayer").animation[archerattck2.name].layer = 101;
		GameObject.Find("ArcherPlayer").animation[archerstanceanim.name].layer = 102;
		GameObject.Find("ArcherPlayer").animation[archerstanceanim.name].wrapMode = WrapMode.Loop;
		
	}

	/// <summary>
	/// Stops both joysticks and disables this component, which halts both Update and OnGUI.
	/// </summary>
	public virtual 	void OnEndGame (){
		
		moveJoystick.Disable();
		rotateJoystick.Disable();
		enabled = false; 
		
	}
	
	/// <summary>
	/// Called on each frame the move input is centred, so the next held input starts walking again
	/// from a full 10 seconds.
	/// </summary>
	public virtual 	void resettimer (){
		
		minutes=0;
		seconds=0;
		fraction=0;

		myTimer = 10f;
		
	}
	
	public virtual 	void Update (){
		// Escape toggles the quit dialog drawn in OnGUI; on every other frame the time scale is
		// forced back to 1.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isQuit=!isQuit;
		}
		else
		{
			Time.timeScale=1f;
		}

		// Movement, camera and jump handling run only while HEALTH is positive; the attack-flag
		// handling at the end of Update runs regardless.
		if(enemyhitsplayer.HEALTH > 0)
		{

		// These checks run in order, so bowSelected decides visibility whenever it is set along
		// with another flag.
		if(FireButton.noWeaponSelected)
		{
			bow.gameObject.SetActive(false);
			quiver.gameObject.SetActive(false);
		}
		if(FireButton.swordSelected)
		{
			bow.gameObject.SetActive(false);
			quiver.gameObject.SetActive(false);
		}
		if(FireButton.bowSelected)
		{
			bow.gameObject.SetActive(true);
			quiver.gameObject.SetActive(true);
		}

		// While mounted, the archer is reparented to the horse's spine bone every frame; getOn
		// additionally crossfades the mount clips on both models.
		if(FireButton.enableHorse)
	   	{
			if(FireButton.getOn)
			{
				GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerGetOnAnim.name, 0.5f, PlayMode.StopAll);
				GameObject.Find("horseSaddle").animation.CrossFade(HorseGetOnAnim.name, 0.5f, PlayMode.StopAll);
			}
	
			horse.Find("horseSaddle").renderer.enabled=true;
			// The bone path must match the horse's hierarchy exactly, because Transform.Find
			// returns null when no child has that path.
			archer.parent=horse.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1");
		  
		}
		else
		{
			if(FireButton.getOff)
			{
				GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerGetOffAnim.name, 0.5f, PlayMode.StopAll);
				GameObject.Find("horseSaddle").animation.CrossFade(HorseGetOffAnim.name, 0.5f, PlayMode.StopAll);
			}
			// Dismounted, the archer goes back under cameraPivotParent; getOff plays the dismount
			// clips first.
			archer.parent=cameraPivotParent;
		}    


		// Because this return leaves Update entirely, it also skips the attack-flag handling
		// below.
		if(FireButton.fireSelected)
			{
                return;
			}

			Vector3 direction;


			// Only the Windows standalone player uses the Input axes; the editor and every other
			// platform read the on-screen joystick.
			if(Application.platform==RuntimePlatform.WindowsPlayer)
			{
				direction = thisTransform.TransformDirection(new Vector3(
				Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical")));

			}
			else
			{
				direction = thisTransform.TransformDirection(new Vector3(
				moveJoystick.position.x, 0, moveJoystick.position.y));
			}
			// The direction is flattened and normalized so the speed multipliers alone set its
			// length. For example, input (0.3, 0.4) becomes (0.6, 0.8), so partial deflection
			// moves at full speed.
			direction.y = 0;
			direction.Normalize();

			Vector3 cameraDirection = Vector3.zero;

			
			if(Application.platform==RuntimePlatform.WindowsPlayer)
			{
				absJoyPos=new Vector2(Mathf.Abs(Input.GetAxis("Horizontal")),Mathf.Abs(Input.GetAxis("Vertical")));
			}
			else
			{
				absJoyPos=new Vector2(Mathf.Abs(moveJoystick.position.x),Mathf.Abs(moveJoystick.position.y));
			}
			
			if(absJoyPos.x==0 && absJoyPos.y==0)
			{
			 resettimer();
			}

			// Only exact full deflection on both axes counts as diagonal. Input (0.9, 1) goes to
			// the forward/back branch instead, because y is larger than x.
			if(absJoyPos.x==1 && absJoyPos.y==1)
			{

				myTimer-=Time.deltaTime;
				// After the countdown reaches zero, the speed is 1.5x with run clips; before that
				// it is 1x with walk clips. During a jump the diagonal clip is skipped so it does
				// not override the jump clip.
				if(myTimer <= 0)
				{
					direction = direction * forwardSpeed *1.5f;
					if(!FireButton.jump)
					{
						//Diagonal to player position on screen
						if(!FireButton.enableHorse)
						{
							PlayerRunDiagonal();
						}
						
						else
						{
							HorseRunDiagonal();
						}
					}
				}
				else if(myTimer>0)
				{
					direction = direction * forwardSpeed *1;
					if(!FireButton.jump)
					{
						//Diagonal to player position on screen
						if(!FireButton.enableHorse)
						{
							PlayerwalkDiagonal();
						}						
						else
						{
							HorsewalkDiagonal();
						}
					}
				}
			}

			else if(absJoyPos.y>absJoyPos.x)
			{
				// The sign is taken from the joystick or the Vertical axis, whichever is positive.
				if(moveJoystick.position.y>0 || (Input.GetAxis("Vertical")>0))
				{
     				// Forward scaling and clips apply only while Joystick.start is true; otherwise
     				// the unit direction is moved unscaled and no clip changes.
     				if(Joystick.start)
					{
						myTimer-=Time.deltaTime;
						if(myTimer <= 0)
						{
							direction = direction *forwardSpeed*1.5f;
							if(!FireButton.enableHorse)
							{
								RunForward();
							}
							else
							{
								RunForwardWithHorse();
							}
						}
						//For walking
						else if(myTimer>0)
						{
							direction = direction *forwardSpeed*1;
							if(!FireButton.enableHorse)
							{
								//Player walk forward
								playerwalkforward();
							}
							
							else
							{
								//Horse walk forward
								horsewalkforward();
							}		
						}
					}
				}
				
				else 
				{
					// Backward counts the same countdown but needs no Joystick.start and uses
					// backwardSpeed.
					myTimer-=Time.deltaTime;
					if(myTimer <= 0)
					{
						direction = direction * backwardSpeed *1.5f;
						if(!FireButton.enableHorse) 
						{
							RunBackward();
						}
						
						else
						{
							RunBackwardWithHorse();
						}
					}
						else  if(myTimer>0)
						{
							direction = direction *backwardSpeed*1;
							if(!FireButton.enableHorse)
							{
								//Player walk backward
								playerwalkbackward();
							}
							
							else
							{

								//Horse walk backward
								horsewalkbackward();
							}
						}
				}	
				}

			else if(absJoyPos.x>absJoyPos.y)
			{
				// Strafing has no countdown and picks the right or left clip from the sign of the
				// input.
				if(moveJoystick.position.x>0 || (Input.GetAxis("Horizontal")>0))
				{
					if(!FireButton.enableHorse)
					{
						RunRight();
					}
					else
					{
						RunRightWithHorse();
					}
				}
				else
				{
					if(!FireButton.enableHorse)
					{
						RunLeft();

					print(transform.position);
				
					}
						
					else
					{
						RunLeftWithHorse();
					}
				}
				// For example, x = 0.5 with sidestepSpeed 1 gives half-speed sidestepping.
				direction = direction * sidestepSpeed*absJoyPos.x;

				// The camera pivot is offset against the strafe direction: the full negated axis
				// on keyboard, or half the negated joystick x. For example, a joystick x of 0.8
				// gives a target of -0.4.
				cameraDirection.x = (Input.GetAxis("Horizontal")==0?-moveJoystick.position.x *0.5f:-Input.GetAxis("Horizontal"));
			}

			else  if(!enemyhitsplayer.playerdeath)
			{
				GameObject.Find("ArcherPlayer").animation.CrossFade(idlePlayerAnim.name, 0.5f, PlayMode.StopAll);
			}

			if(character.isGrounded)
			{
		    }
			else
			{
				// While airborne, gravity accumulates in velocity, horizontal movement is cut by
				// inAirMultiplier, and the camera target is pulled back.
				velocity.y += Physics.gravity.y * Time.deltaTime;
    
				cameraDirection.z = (-jumpSpeed*0.25f);
				direction.x = direction.x *inAirMultiplier;
				direction.z = direction.z*inAirMultiplier;
			}
		    // Gravity is added on top of the accumulated velocity every frame, and the sum is
		    // turned into a displacement. For example, standing still with gravity -9.81 and a
		    // frame time of 0.02 gives -0.196, which presses the controller into the ground.
		    direction +=  velocity;
			direction += Physics.gravity;
			direction *= Time.deltaTime;

			character.Move(direction);
		  
			// Zeroing here stops the fall speed carrying into the next airborne phase.
			if(character.isGrounded)
				velocity = Vector3.zero;

			
			Vector3 localPos = cameraPivot.localPosition;
			// x settles in about 0.30 s and z in about 0.50 s, using the speeds stored in
			// cameraVelocity.
			localPos.x = Mathf.SmoothDamp(localPos.x, cameraDirection.x, ref cameraVelocity.x, 0.30f);
			localPos.z = Mathf.SmoothDamp(localPos.z, cameraDirection.z, ref cameraVelocity.z, 0.50f);
			cameraPivot.localPosition = localPos;
 
			Vector2 relativeRotation;

			// Looking around works only on the ground: yaw turns the body and pitch turns the
			// pivot. For example, a full stick x at 50 with a frame time of 0.02 turns 1 degree.
			if(character.isGrounded)
			{
				//Right stick Code
				relativeRotation = rotateJoystick.position;
				relativeRotation.x = relativeRotation.x * rotationSpeed.x;
				relativeRotation.y = relativeRotation.y * rotationSpeed.y;
				relativeRotation = relativeRotation * Time.deltaTime;

				thisTransform.Rotate(0, relativeRotation.x, 0, Space.Self);
				cameraPivot.Rotate(-relativeRotation.y, 0, 0);
			}
			
			// On foot there is a single jump clip. Mounted, the foot objects are enabled and the
			// head object disabled; any input picks the running jump and centred input picks the
			// two-leg jump clips.
			if(FireButton.jump)
			{
				if(!FireButton.enableHorse)
				{
					GameObject.Find("ArcherPlayer").animation.CrossFade(jumpPlayerWithoutWeaponAnim.name, 0.5f, PlayMode.StopAll);
				}
				//Horse running jumping 
				else
				{
					frontrightfoot.SetActive(true);
					frontleftfoot.SetActive(true);
					head.SetActive(false);
					if(absJoyPos.x > 0 || absJoyPos.y >0 )
					{
						GameObject.Find("horseSaddle").animation.CrossFade(HorseJumpAnim.name,0.5f,PlayMode.StopAll);
						GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerJumpAnim.name,0.5f,PlayMode.StopAll);
					}

					if(absJoyPos.x == 0 && absJoyPos.y ==0)
					{
						GameObject.Find("horseSaddle").animation.CrossFade(Horsetwolegjump.name,0.5f,PlayMode.StopAll);
						GameObject.Find("ArcherPlayer").animation.CrossFade(playertwoleghorseAnim.name,0.5f,PlayMode.StopAll);
					}
				}
			}
			
			else
			{
				// Outside a jump the head object is back on and both foot objects are off.
				head.SetActive(true);
				frontrightfoot.SetActive(false);
				frontleftfoot.SetActive(false);
			}
		}


		else
		GameObject.Find("ArcherPlayer").animation.CrossFade("idle", 0.5f, PlayMode.StopAll);


// Each flag stays true until its 3 s Invoke clears it, so the attack clip is re-issued every frame
// until then; only one clear is queued at a time.
if(button1attck1)
		{
		GameObject.Find("ArcherPlayer").animation.CrossFade(archerattck1.name, 0.5f, PlayMode.StopAll);
			if(!IsInvoking("attck1boolfalse")) Invoke("attck1boolfalse",3f);
			
		}

     if(button1attck2)
		{
		GameObject.Find("ArcherPlayer").animation.CrossFade(archerattck2.name, 0.5f, PlayMode.StopAll);
			if(!IsInvoking("attck2boolfalse")) Invoke("attck2boolfalse",3f);
			
		}
	}

	/// <summary>
	/// Clears the first attack flag, then runs stance through the invoke queue with no delay
	/// instead of calling it directly.
	/// </summary>
	public virtual 	void attck1boolfalse (){
		button1attck1=false;
		Invoke("stance",0);
	}

	/// <summary>
	/// Same as attck1boolfalse for the second attack flag.
	/// </summary>
	public virtual 	void attck2boolfalse (){
		button1attck2=false;
		Invoke("stance",0);
	}

	/// <summary>
	/// StopAll halts every other clip on ArcherPlayer, and the looping stance set in Start takes
	/// over.
	/// </summary>
	public virtual 	void stance (){
		GameObject.Find("ArcherPlayer").animation.Play(archerstanceanim.name, PlayMode.StopAll);
	}


	
	/// <summary>
	/// The first set weapon flag wins, checked in the order sword, bow, none; if none is set, the
	/// current clip keeps playing.
	/// </summary>
	public virtual 	void RunForward (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowForwAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponForwAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	/// <summary>
	/// The saddle always runs HorseRunAnim, and only the rider clip follows the selected weapon.
	/// </summary>
	public virtual 	void RunForwardWithHorse (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunSwordAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopAll);
		}
		
	}
	
	public virtual	void RunBackward (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordBackAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowBackAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponBackAnim.name, 0.5f, PlayMode.StopAll);
		}
	}

	/// <summary>
	/// Uses the same clips as forward riding; the reversed direction comes only from the movement
	/// vector.
	/// </summary>
	public virtual 	void RunBackwardWithHorse (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunSwordAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopAll);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopAll);
		}
		
	}

	public virtual	void RunRight (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordRightAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowRightAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponRightAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	/// <summary>
	/// The turn clips do not depend on the selected weapon.
	/// </summary>
	public virtual 	void RunRightWithHorse (){
		GameObject.Find("horseSaddle").animation.CrossFade(HorseRightTurnAnim.name, 0.5f, PlayMode.StopAll);
		GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRightTurnAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	public virtual 	void RunLeft (){
		if(FireButton.swordSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordLeftAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.bowSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowLeftAnim.name, 0.5f, PlayMode.StopAll);
		}
		else if(FireButton.noWeaponSelected)
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponLeftAnim.name, 0.5f, PlayMode.StopAll);
		}
	}
	
	public virtual 	void RunLeftWithHorse (){
		GameObject.Find("horseSaddle").animation.CrossFade(HorseLeftTurnAnim.name, 0.5f, PlayMode.StopAll);
		GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerLeftTurnAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	/// <summary>
	/// Walking ignores the weapon, and forward and backward share one clip; the horse walk helpers
	/// change only the saddle and leave the rider clip as it is.
	/// </summary>
	public virtual 	void playerwalkforward (){
		GameObject.Find("ArcherPlayer").animation.CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	public virtual	void horsewalkforward(){
		GameObject.Find("horseSaddle").animation.CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	public virtual 	void playerwalkbackward (){
		GameObject.Find("ArcherPlayer").animation.CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	public virtual 	void horsewalkbackward (){
		GameObject.Find("horseSaddle").animation.CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopAll);
	}
	
	
	/// <summary>
	/// The diagonal helpers use Play rather than CrossFade, so they switch clips at once with no
	/// blend. HorsewalkDiagonal pairs the horse walk with the rider's run clip.
	/// </summary>
	public virtual 	void PlayerRunDiagonal (){
		GameObject.Find("ArcherPlayer").animation.Play(runPlayerWithoutWeaponForwAnim.name, PlayMode.StopAll);
	}
	
	public virtual 	void HorseRunDiagonal (){
		GameObject.Find("horseSaddle").animation.Play(HorseRunAnim.name, PlayMode.StopAll);
		GameObject.Find("ArcherPlayer").animation.Play(PlayerRunAnim.name, PlayMode.StopAll);
	}
	
	public virtual 	void PlayerwalkDiagonal (){
		GameObject.Find("ArcherPlayer").animation.Play(playerwalkAnim.name, PlayMode.StopAll);
	}
	
	public virtual 	void HorsewalkDiagonal (){
		GameObject.Find("horseSaddle").animation.Play(horsewalkAnim.name, PlayMode.StopAll);
		GameObject.Find("ArcherPlayer").animation.Play(PlayerRunAnim.name, PlayMode.StopAll);
	}
	
	
	/// <summary>
	/// Clock digits filled in from myTimer by OnGUI.
	/// </summary>
	int minutes;
	int seconds;
	int fraction;
	
	string textTime;
	
	public virtual 	void OnGUI (){

		// Dialog sizes are fractions of the screen; both buttons take their width and height from
		// the screen height and use the skin's first custom style. The left button quits and the
		// right one closes the dialog.
		if(isQuit)
		{
			GUI.DrawTexture (new Rect(Screen.width*0.25f,Screen.height*0.3f,
			                          Screen.width*0.5f,Screen.height*0.421f), texQuit);

			if(GUI.Button (new Rect (Screen.width*0.26f, 
			                         (Screen.height*0.3f+(Screen.height*0.28f)),
			                         Screen.height*0.25f,Screen.height*0.13f),"",skin.customStyles[0]))
			{
				Application.Quit();
			}

			if(GUI.Button (new Rect (((Screen.width*0.26f)+(Screen.width*0.335f)),
			                         (Screen.height*0.3f+(Screen.height*0.28f)),
			                         Screen.height*0.25f,Screen.height*0.13f),"",skin.customStyles[0]))
			{
				isQuit=false;
			}
		}
		// The digits update only while the countdown is positive, so they keep their last values
		// once it reaches zero. For example, 7.256 gives 0 minutes, 7 seconds and 25 hundredths.
		if(myTimer > 0)
		{
			minutes = (int)myTimer / 60;
			seconds = (int)myTimer % 60;
			fraction = (int)(myTimer * 100) % 100;
		}
		
		
		// Each part is padded to two digits, so the example above reads "00:07:25".
		textTime = String.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
		
		// Clicks cycle 1 → attack 1, 2 → attack 2, 3 → reset with neither flag set, 4 → attack 1
		// again. A flag set here is cleared 3 seconds later by the Invoke in Update.
		if (GUI.Button (new Rect (Screen.width*0.8f, Screen.height*0.8f, Screen.width*0.08f, Screen.height*0.08f), "Attck1" )) 
		{
			if(touchcount1<2)
				{
					touchcount1++;
					if(touchcount1==1)
					{
						button1attck1=true;
						button1attck2=false;
					}
					else if(touchcount1==2)
					{
						button1attck2=true;
						button1attck1=false;
					}
				}
			else
				touchcount1=0;
		} 	
	}

}
