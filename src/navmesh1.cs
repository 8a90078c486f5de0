using UnityEngine;

/// <summary>
/// Enemy controller: pins the enemy to a fixed height, turns it toward the hero and chases it with
/// a NavMeshAgent. It idles when far, walks when in range and plays a timed attack series when
/// close, until playerswordcollision2.enemy2death is set.
/// </summary>
[System.Serializable]
public class navmesh1 : MonoBehaviour {
	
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

		// The attack series counts down from 10 seconds, and only while the hero is within attack
		// range, so time spent walking does not use it up.
		myTimer = 10;

		// Each clip gets its own layer, so PlayMode.StopSameLayer in Update stops only that clip's
		// own layer. In the legacy Animation system a higher layer takes priority over lower ones,
		// so the attacks (2-7) win over walking (1).
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemyattack1.name].layer = 2;
		robber.animation[enemyattack2.name].layer = 3;
		robber.animation[enemyattack3.name].layer = 5;
		robber.animation[enemyattack4.name].layer = 6;
		robber.animation[enemyidle.name].layer = 4;
		// 0.7 plays these two attacks at 70% speed, so a 1 second clip lasts about 1.43 seconds.
		robber.animation[enemyattack1.name].speed = 0.7f;
		robber.animation[enemyattack2.name].speed = 0.7f;
		robber.animation[sowrdstance.name].layer = 7;
	}
	
	public void  Update (){
		
		//y position
		transform.position = new Vector3(transform.position.x, 
		                                 0.09460711f,
		                                 transform.position.z);
		
		if(playerswordcollision2.enemy2death==false){
			
			//rotation
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(mainplayer.transform.position-transform.position), 
			                                      Time.deltaTime*9);
			// Only the yaw is kept, so the enemy turns but never tilts when the hero stands higher
			// or lower than it.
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
			// There are three bands: beyond 19.96 it idles and stops, between 2.31 and 19.96 it
			// walks, and at 2.31 or closer it attacks.
			if(PlayerDistance>19.959694f)	{	// if the player is too far away 		
				robber.animation.Play(enemyidle.name,PlayMode.StopSameLayer);				
				My_NMA.Stop();
			} 
			else if(PlayerDistance<=19.959694f && PlayerDistance>2.310434f && playerswordcollision2.enemy2death==false){ //if the player is within range, walk       
				
				robber.animation.Play(enemywalk.name,PlayMode.StopSameLayer);		
			} 
			else if(PlayerDistance<=2.310434f){
				My_NMA.Stop();
				// The timer selects the attack: 10 to 7 s attack2, 7 to 5 attack1, 5 to 2 attack4,
				// 2 to 0 sword stance, and below 0 attack3 on every frame after that. Each clip
				// crossfades in over 1.5 s.
				myTimer -= Time.deltaTime;
				
				if(myTimer<10 && myTimer>7){
					robber.animation.CrossFade(enemyattack2.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<7 && myTimer>5){
					robber.animation.CrossFade(enemyattack1.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<5 && myTimer>2){
					robber.animation.CrossFade(enemyattack4.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<2 && myTimer>0){
					robber.animation.CrossFade(sowrdstance.name,1.5f,PlayMode.StopSameLayer);
				}
				else if(myTimer<0){
					robber.animation.CrossFade(enemyattack3.name,1.5f,PlayMode.StopSameLayer);
				}
				
			}
		}
		
	}
}
