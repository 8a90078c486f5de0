using UnityEngine;

/// <summary>
/// Enemy behaviour with a 22.96-unit chase range and a 2.41-unit stop range. Within stop range it
/// runs a timed five-step attack sequence.
/// </summary>
public class navmesh9: MonoBehaviour
{
	public Transform robber;
	
	public Transform player;
	
	public GameObject enemy;
	
	public GameObject mainplayer;
	
	/// <summary>
	/// Static, so every navmesh9 instance writes the same field.
	/// </summary>
	public static  NavMeshAgent My_NMA;
	
	private  Vector3 PlayerPosition;
	
	private  Vector3 PlayerDirection;
	
	/// <summary>
	/// Static and overwritten each frame by every navmesh9 instance.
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
	/// Static, so all navmesh9 enemies share one attack countdown.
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
		// Bands below start just under 10, so the first attack plays on the first close-range
		// frame.
		myTimer = 10; //starting value of the attack countdown

		// Higher layers take precedence when clips overlap in legacy Animation.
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
		// Overrides the height every frame, keeping the enemy at a fixed ground level.
		Vector3 position = transform.position;
		position.y = 0.09460711f;
		transform.position = position;
		
		
		if(playerswordcollision10.enemy10death == false)
		{		
			// Turns 9 * deltaTime of the remaining angle per frame, about 0.15 at 60 fps.
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9);
			// Keeps only the yaw, so the enemy stays upright.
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
			
			if (PlayerDistance <= 22.959694f) //if the player is within range then the enemy will move towards the player
			{		
				
				if (PlayerDistance <= 22.959694f && PlayerDistance > 2.410434f)
				{
					// Logs on every walking frame.
					print("walk");
					robber.animation.Play(enemywalk.name, PlayMode.StopAll); //play run animation while moving towards the player
				}
			
				else if (PlayerDistance <= 2.410434f)
				{
				
					My_NMA.Stop();
				
					// The countdown only advances while this guard holds. Leaving range pauses it
					// rather than resetting it.
					if(playerswordcollision10.HEALTH >= 0 && GetComponent<Animation>().IsPlaying("Dead") == false && playerswordcollision10.enemy10death == false) //enemy can only attack if not dead
					{
						
						myTimer -= Time.deltaTime; //counts down, the attack played depends on the time left
						// Strict comparisons mean a frame exactly on 7, 5, 2 or 0 starts no new
						// clip. Below 0 the last attack repeats every frame.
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
		
		   else if(PlayerDistance > 22.959694f) //if the player is out of range then the enemy will just stand still
		   {
				
				robber.animation.Play(enemyidle.name, PlayMode.StopAll);
				My_NMA.Stop();
				
			}
			
		}	
		
	}
}
