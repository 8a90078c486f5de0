using UnityEngine;

/// <summary>
/// Enemy behaviour: pins the enemy to a fixed height, turns it toward the player and chases on the
/// navmesh within 17.96 units. Within 2.31 units it stops and runs a timed attack sequence.
/// </summary>
public class navmesh5: MonoBehaviour
{
	public Transform robber;
	
	public Transform player;
	
	public GameObject enemy;

	public GameObject mainplayer;
	
	/// <summary>
	/// Static, so every navmesh5 instance writes the same field. It holds whichever enemy's agent
	/// updated last.
	/// </summary>
	public static  NavMeshAgent My_NMA;
	
	private  Vector3 PlayerPosition;
	
	private  Vector3 PlayerDirection;
	
	/// <summary>
	/// Static and overwritten each frame by every navmesh5 instance.
	/// </summary>
	public static  float PlayerDistance;
	
	public GameObject Player;
	
	private Transform MyTransform;
	
	public bool rotate = false;	
	
	public AnimationClip enemywalk = null;
	
	public AnimationClip enemyattack1 = null;
	
	public AnimationClip enemyattack2 = null;
	
	public AnimationClip enemyattack3 = null;
	
	public AnimationClip enemyattack4 = null;
	
	public AnimationClip enemyidle = null;
	
	public AnimationClip sowrdstance;
	
	/// <summary>
	/// Static, so all navmesh5 enemies share one attack countdown. Time spent in range by any of
	/// them advances it for all.
	/// </summary>
	public static float myTimer = 0; //creating float for my time
	
	private string textTime;
	
	private int minutes = 0; //creating variables to count a second
	
	private int seconds = 0;
	
	private int fraction = 0;

	public void Start()
	{
		minutes = 0; //starting variables of minute
		seconds = 0; //starting variables of second
		fraction = 0;
		// The attack bands below start just under 10, so the sequence begins on the first
		// close-range frame.
		myTimer = 10; //starting value of the attack countdown

		// In Unity's legacy Animation, a higher layer takes precedence when clips overlap.
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemyattack1.name].layer = 2;
		robber.animation[enemyattack2.name].layer = 3;
		robber.animation[enemyattack3.name].layer = 5;
		robber.animation[enemyattack4.name].layer = 6;

		robber.animation[enemyidle.name].layer = 4;
		// 0.7 plays these two attacks at 70% speed, so a 1 s clip takes about 1.43 s.
		robber.animation[enemyattack1.name].speed = 0.7f;
		robber.animation[enemyattack2.name].speed = 0.7f;
		
		robber.animation[sowrdstance.name].layer = 7;
	}

	public void Update()
	{
		// Forces the height to a fixed value every frame, whatever the agent computed.
		Vector3 position = transform.position;
		position.y = 0.09460711f;
		transform.position = position;
		
		
		if(playerswordcollision17.enemy17death == false)
		{		
			// Blends 9 * deltaTime of the remaining turn per frame. At 60 fps that is about 0.15.
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9);
			// Keeps only the yaw, so the enemy never tilts toward a player above or below it.
			transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
		
			My_NMA = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
			
			MyTransform = transform;
			
			Player = GameObject.Find("ArcherPlayer"); //will look through the heirarchy to find the player name 
			
			PlayerPosition = Player.transform.position; //store the player position 
			
			PlayerDirection = PlayerPosition - MyTransform.position;//direction from the enemy to the player
			
			PlayerDistance = Vector3.Distance (PlayerPosition, MyTransform.position); //calculating the distance between the player and the enemy
			
			My_NMA.SetDestination(PlayerPosition);//navmesh will move towards player position
			
			My_NMA.updatePosition = true;
			
			My_NMA.updateRotation = true;
			
			if (PlayerDistance <= 17.959694f) //if the player is within range then the enemy will move towards the player
			{		
				
				if (PlayerDistance <= 17.959694f && PlayerDistance > 2.310434f && playerswordcollision17.enemy17death == false)
				{
					robber.animation.Play(enemywalk.name, PlayMode.StopAll); //play run animation while moving towards the player
				}
			
				else if (PlayerDistance <= 2.310434f)
				{
				
					My_NMA.Stop();
				
					// The countdown only advances while this guard holds. Leaving range pauses it
					// rather than resetting it.
					if(playerswordcollision17.HEALTH >= 0 && GetComponent<Animation>().IsPlaying("Dead") == false && playerswordcollision17.enemy17death == false) //enemy can only attack if not dead
					{
						
						myTimer -= Time.deltaTime; //counts down, the attack played depends on the time left
						// Bands use strict comparisons, so a frame landing exactly on 7, 5, 2 or 0
						// starts no new clip. Below 0 the last attack repeats every frame.
						if (myTimer < 10 && myTimer > 7 )
						{			
						
							robber.animation.CrossFade(enemyattack1.name, 1.5f, PlayMode.StopAll);
				
					
						}
						else if(myTimer < 7 && myTimer > 5 )
						{						
							robber.animation.CrossFade(enemyattack2.name, 1.5f, PlayMode.StopAll);	
							
						}
						
						else if(myTimer < 5 && myTimer > 2 )
						{						
							robber.animation.CrossFade(sowrdstance.name, 1.5f, PlayMode.StopAll);	
							
						}
						
						else if(myTimer < 2 && myTimer > 0 )
						{						
							robber.animation.CrossFade(enemyattack3.name, 1.5f, PlayMode.StopAll);	
						
						}
						
						else if(myTimer < 0 )
						{						
							robber.animation.CrossFade(enemyattack4.name, 1.5f, PlayMode.StopAll);	
						}												
					}			
				}
			
			}
		
		   else if(PlayerDistance > 17.959694f) //if the player is out of range then the enemy will just stand still
		   {
				
				robber.animation.Play(enemyidle.name, PlayMode.StopAll);
				My_NMA.Stop();
				
			}
			
		}	
		
	}
}
