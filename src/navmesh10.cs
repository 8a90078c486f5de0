using UnityEngine;

/// <summary>
/// Enemy controller tied to playerswordcollision19. Its walk range is 28.96, and the attack series
/// only runs while that enemy still has health and is not playing "Dead".
/// </summary>
[System.Serializable]
public class navmesh10 : MonoBehaviour {
	
	public Transform robber;
	public Transform player;

	public GameObject enemy;
	public GameObject mainplayer;
	
	 public static NavMeshAgent My_NMA; //get my NavMeshAgent component  
	
	private Vector3 PlayerPosition; //this var will be used to store the player's location. This cached vector decreases required processing power  
	private Vector3 PlayerDirection; //same as above  

	public static float PlayerDistance; //distance from this object to the player  

	public GameObject Player; //the game object named ArcherPlayer

	private Transform MyTransform; //this var will replace the need to use transform. This cached vector decreases required processing power. You can use MyTransform.position instead of transform.position  

	public bool rotate;

	public AnimationClip enemywalk;
	public AnimationClip enemyattack1;
	public AnimationClip enemyattack2;
	public AnimationClip enemyattack3;
	public AnimationClip enemyattack4;
	public AnimationClip enemyidle;
	public AnimationClip sowrdstance;

	public static float myTimer;
	
	private string textTime;
	
	private int minutes = 0;
	private int seconds = 0;
	private int fraction = 0;
	
	public void  Start (){

		// The countdown starts at 10 seconds and only decreases while the hero is within attack
		// range.
		myTimer = 10;

		// Separate layers keep StopSameLayer from cutting the other clips; the higher-numbered
		// attack layers override walk on layer 1.
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemyattack1.name].layer = 2;
		robber.animation[enemyattack2.name].layer = 3;
		robber.animation[enemyattack3.name].layer = 5;
		robber.animation[enemyattack4.name].layer = 6;
		robber.animation[enemyidle.name].layer = 4;
		robber.animation[enemyattack1.name].speed = 0.7f;
		robber.animation[enemyattack2.name].speed = 0.7f;
		robber.animation[sowrdstance.name].layer = 7;
	}
	
	public void  Update (){
		
		//y position
		transform.position = new Vector3(transform.position.x, 
		                                 0.09460711f,
		                                 transform.position.z);
		
		// Every step below is skipped once this enemy is flagged dead. Only the height pin above
		// keeps running.
		if(playerswordcollision19.enemy19death==false){
			
			//rotation
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(mainplayer.transform.position-transform.position), 
			                                      Time.deltaTime*9);
			// Pitch and roll are dropped, so the enemy stays upright while it faces the hero.
			transform.eulerAngles= new Vector3(0,transform.eulerAngles.y,0);
			
			My_NMA = (NavMeshAgent)GetComponent(typeof(NavMeshAgent));
			MyTransform = transform; //set a value to my transform so that this script uses less processing power  
			
			Player = GameObject.Find("ArcherPlayer"); //find a game object named ArcherPlayer  
			PlayerPosition = Player.transform.position;
			PlayerDirection = PlayerPosition - MyTransform.position;
			PlayerDistance = Vector3.Distance(PlayerPosition, MyTransform.position); // calculate distance from Robot to player  
			
			My_NMA.SetDestination(PlayerPosition);
			My_NMA.updatePosition = true;
			My_NMA.updateRotation = true;
			// Idle and stop beyond 28.96, walk between 2.31 and 28.96, and attack at 2.31 or
			// closer.
			if(PlayerDistance>28.959694f)	{	// if the player is too far away 		
				robber.animation.Play(enemyidle.name,PlayMode.StopSameLayer);				
				My_NMA.Stop();
			} 
			else if(PlayerDistance<=28.959694f && PlayerDistance>2.310434f && playerswordcollision19.enemy19death==false){ //if the player is within range, walk       
				
				robber.animation.Play(enemywalk.name,PlayMode.StopSameLayer);		
			} 
			else if(PlayerDistance<=2.310434f){
				My_NMA.Stop();
				// Checking health and the "Dead" clip here stops an attack crossfade from
				// replacing the death animation.
				if(playerswordcollision19.HEALTH>=0 && !animation.IsPlaying("Dead") && playerswordcollision19.enemy19death==false){
					myTimer -= Time.deltaTime;
					
					// The order is attack1 from 10 to 7 s, attack2 from 7 to 5, sword stance from
					// 5 to 2, attack3 from 2 to 0, then attack4 repeatedly once the timer is below
					// 0.
					if(myTimer<10 && myTimer>7){
						robber.animation.CrossFade(enemyattack1.name,1.5f,PlayMode.StopSameLayer);
					}
					else if(myTimer<7 && myTimer>5){
						robber.animation.CrossFade(enemyattack2.name,1.5f,PlayMode.StopSameLayer);
					}
					else if(myTimer<5 && myTimer>2){
						robber.animation.CrossFade(sowrdstance.name,1.5f,PlayMode.StopSameLayer);
					}
					else if(myTimer<2 && myTimer>0){
						robber.animation.CrossFade(enemyattack3.name,1.5f,PlayMode.StopSameLayer);
					}
					else if(myTimer<0){
						robber.animation.CrossFade(enemyattack4.name,1.5f,PlayMode.StopSameLayer);
					}
				}
			}
		}
		
	}
}
