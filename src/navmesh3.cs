using UnityEngine;

/// <summary>
/// Enemy controller tied to playerswordcollision4. It has the shortest attack reach of these,
/// 2.165, and a walk range of 22.96.
/// </summary>
[System.Serializable]
public class navmesh3 : MonoBehaviour {
	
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

		// This is the start of the 10 second attack countdown, which is consumed only while the
		// hero is within reach.
		myTimer = 10;
		
		// One layer per clip, so StopSameLayer leaves the others alone. The attack layers are
		// higher than walk, so they take priority.
		robber.animation[enemywalk.name].layer = 1;
		robber.animation[enemyattack1.name].layer = 2;
		robber.animation[enemyattack2.name].layer = 3;
		robber.animation[enemyattack3.name].layer = 5;
		robber.animation[enemyattack4.name].layer = 6;
		robber.animation[enemyidle.name].layer = 4;
		// attack1 and attack2 run at 70% speed.
		robber.animation[enemyattack1.name].speed = 0.7f;
		robber.animation[enemyattack2.name].speed = 0.7f;
		robber.animation[sowrdstance.name].layer = 7;
	}
	
	public void  Update (){
		
		//y position
		transform.position = new Vector3(transform.position.x, 
		                                 0.09460711f,
		                                 transform.position.z);
		
		// Everything below is skipped once enemy4death is set; the height pin above still runs.
		if(playerswordcollision4.enemy4death==false){
			
			//rotation
			transform.rotation = Quaternion.Slerp(transform.rotation,
			                                      Quaternion.LookRotation(mainplayer.transform.position-transform.position), 
			                                      Time.deltaTime*9);
			// Zeroing x and z keeps the enemy level however far the hero is above or below it.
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
			// Idle and stop beyond 22.96, walk between 2.165 and 22.96, and attack at 2.165 or
			// closer. The walk and attack thresholds must match, or a band of distances gets
			// neither state.
			if(PlayerDistance>22.959694f)	{	// if the player is too far away 		
				robber.animation.Play(enemyidle.name,PlayMode.StopSameLayer);				
				My_NMA.Stop();
			} 
			else if(PlayerDistance<=22.959694f && PlayerDistance>2.165407f && playerswordcollision4.enemy4death==false){ //if the player is within range, walk       
				
				robber.animation.Play(enemywalk.name,PlayMode.StopSameLayer);		
			} 
			else if(PlayerDistance<=2.165407f){
				print ("navmesh stop");
				My_NMA.Stop();
				// No attack is crossfaded while health is below zero or "Dead" is playing, so the
				// death clip is left to finish.
				if(playerswordcollision4.HEALTH>=0 && !animation.IsPlaying("Dead") && playerswordcollision4.enemy4death==false){
					myTimer -= Time.deltaTime;
					
					// The order is attack1 from 10 to 7 s, attack2 from 7 to 5, sword stance from
					// 5 to 2, attack3 from 2 to 0, then attack4 once the timer is below 0.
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
