using UnityEngine;

/// <summary>
/// Enemy controller that uses the punch and kick clips instead of the numbered attacks. It is tied
/// to playerswordcollision3, and its walk range is 29.96.
/// </summary>
[System.Serializable]
public class navmesh2 : MonoBehaviour {
	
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
	

	// NEW arcade combat system animations
	public AnimationClip enemykick;
	public AnimationClip enemypunch;
	public bool rotate;

	public AnimationClip enemywalk;
	public AnimationClip enemyidle;

	public static float myTimer;
	
	private string textTime;
	
	private int minutes = 0;
	private int seconds = 0;
	private int fraction = 0;
	
	public void  Start (){
		
		myTimer = 10;

		// Walk, kick, punch and idle sit on layers 1 to 4. StopSameLayer therefore stops only the
		// clip on the layer being played.
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemykick.name].layer = 2;
		robber.animation[enemypunch.name].layer = 3;
		robber.animation[enemyidle.name].layer = 4;
		// Kick and punch play at 0.7 speed, so they last about 1.43 times their clip length.
		robber.animation[enemykick.name].speed = 0.7f;
		robber.animation[enemypunch.name].speed = 0.7f;
	}
	
	public void  Update (){
		
		//y position
		transform.position = new Vector3(transform.position.x, 
		                                 0.09460711f,
		                                 transform.position.z);

		// While this enemy is flagged dead, nothing below runs, but the fixed height above still
		// applies.
		if(playerswordcollision3.enemy3death==false){

			//rotation
			transform.rotation = Quaternion.Slerp(transform.rotation,
		                                      Quaternion.LookRotation(mainplayer.transform.position-transform.position), 
		                                      Time.deltaTime*9);
			// Only the yaw is kept, so the enemy never leans toward a hero standing at another
			// height.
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
			// Idle and stop beyond 29.96, walk between 2.31 and 29.96, and attack at 2.31 or
			// closer.
			if(PlayerDistance>29.959694f)	{	// if the player is too far away 		
				robber.animation.Play(enemyidle.name,PlayMode.StopSameLayer);				
				My_NMA.Stop();
			} 
			else if(PlayerDistance<=29.959694f && PlayerDistance>2.310434f && playerswordcollision3.enemy3death==false){ //if the player is within range, walk       
				
				robber.animation.Play(enemywalk.name,PlayMode.StopSameLayer);		
			} 
			else if(PlayerDistance<=2.310434f){
				My_NMA.Stop();
				myTimer -= Time.deltaTime;
				
				// The series is punch from 10 to 5 s, idle from 5 to 4, kick from 4 to 1, and
				// punch again below 0. The timer only advances while the hero is close.
				if(myTimer<10 && myTimer>5){
					robber.animation.CrossFade(enemypunch.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<5 && myTimer>4){
					robber.animation.CrossFade(enemyidle.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<4 && myTimer>1){
					robber.animation.CrossFade(enemykick.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<0){
					robber.animation.CrossFade(enemypunch.name,1.5f,PlayMode.StopSameLayer);
				}
			}
		}
	}
}
