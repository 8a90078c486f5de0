using UnityEngine;

/// <summary>
/// Enemy behaviour with a 22.96-unit chase range and a 2.21-unit stop range. Close-range attacks
/// are a punch, pause and kick cycle.
/// </summary>
public class navmesh7: MonoBehaviour
{
	public Transform robber;
	
	public Transform player;
	
	public GameObject enemy;
	
	public GameObject mainplayer;
	
	/// <summary>
	/// Static, so every navmesh7 instance writes the same field.
	/// </summary>
	public static  NavMeshAgent My_NMA;
	
	private  Vector3 PlayerPosition;
	
	private  Vector3 PlayerDirection;
	
	public static  float PlayerDistance;
	
	public GameObject Player;
	
	private Transform MyTransform;
	
	public bool rotate = false;	
	
	public AnimationClip enemywalk = null;
	
	public AnimationClip enemykick = null;
	
	public AnimationClip enemypunch = null;
	
	public AnimationClip enemyidle = null;
	
	/// <summary>
	/// Static, so all navmesh7 enemies share one attack countdown.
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
		// Bands below start just under 10, so the punch plays on the first close-range frame.
		myTimer = 10; //starting value of the attack countdown

		// Higher layers take precedence when clips overlap in legacy Animation.
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemykick.name].layer = 2;
		robber.animation[enemypunch.name].layer = 3;
		

		robber.animation[enemyidle.name].layer = 4;
		// Kick and punch play at 70% speed.
		robber.animation[enemykick.name].speed = 0.7f;
		robber.animation[enemypunch.name].speed = 0.7f;
	}

	public void Update()
	{
		// Overrides the height every frame, keeping the enemy at a fixed ground level.
		Vector3 position = transform.position;
		position.y = 0.09460711f;
		transform.position = position;
		
		
		if(playerswordcollision12.enemy12death == false)
		{		
			// Turns 9 * deltaTime of the remaining angle per frame, then strips pitch and roll.
			transform.rotation = Quaternion.Slerp(transform.rotation,Quaternion.LookRotation(mainplayer.transform.position - transform.position), Time.deltaTime * 9);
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
				
				if (PlayerDistance <= 22.959694f && PlayerDistance > 2.210434f)
				{
					robber.animation.Play(enemywalk.name, PlayMode.StopAll); //play run animation while moving towards the player
				}
			
				else if (PlayerDistance <= 2.210434f)
				{
				
					My_NMA.Stop();
				
					// The countdown only advances while this holds, so leaving range pauses it
					// without resetting.
					if(playerswordcollision12.HEALTH >= 0 && GetComponent<Animation>().IsPlaying("Dead") == false && playerswordcollision12.enemy12death == false) //enemy can only attack if not dead
					{
						
						myTimer -= Time.deltaTime; //counts down, the attack played depends on the time left
						// With strict comparisons, nothing new starts between 1 and 0 or exactly
						// at 5, 4 or 1. Below 0 the punch repeats every frame.
						if (myTimer < 10 && myTimer > 5 )
						{			
						
							robber.animation.CrossFade(enemypunch.name, 1.5f, PlayMode.StopAll);
				
					
						}
						else if(myTimer < 5 && myTimer > 4 )
						{						
							robber.animation.CrossFade(enemyidle.name, 1.5f, PlayMode.StopAll);	
							
						}
						
						else if(myTimer < 4 && myTimer > 1 )
						{						
							robber.animation.CrossFade(enemykick.name, 1.5f, PlayMode.StopAll);	
							
						}
						
						else if(myTimer < 0)
						{						
							robber.animation.CrossFade(enemypunch.name, 1.5f, PlayMode.StopAll);	
						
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
