/*
 * Drives an enemy while playerswordcollision5.enemy5death is false. Each frame it holds a fixed
 * height, turns toward mainplayer and sends its NavMeshAgent after the object named ArcherPlayer.
 * The distance to that object then selects idling, walking or a timed attack cycle on
 * adventurerobber's animations. Start must run first to set up the animation layers and the timer.
 */
using UnityEngine;

public class  adventurernavmesh1 : MonoBehaviour {
	public Transform adventurerobber;
	public Transform player;
	public GameObject enemy;
	public GameObject mainplayer;
    [System.NonSerialized]
    public static NavMeshAgent My_NMA;  
    private  Vector3 PlayerPosition;       
    private  Vector3 PlayerDirection;      
    [System.NonSerialized]
  	public static float PlayerDistance;             
    public GameObject Player;
    private Transform MyTransform;         
    public bool rotate;
	public AnimationClip  adventurewalk;
	public AnimationClip adventureattack1;
	public AnimationClip adventureattack2;
	public AnimationClip adventureidle;
    [System.NonSerialized]
  	public static float myTimer;
  string textTime = null;
        int minutes = 0;
        int seconds = 0;
        int fraction = 0;

// Use this for initialization
	void Start () {
        minutes = 0;
        seconds = 0;
        fraction = 0;
	
        myTimer = 10;
        // Each of the four clips must exist in adventurerobber's Animation component, or indexing
        // by its name fails.
        adventurerobber.animation[adventurewalk.name].layer = 1;
        adventurerobber.animation[adventureattack1.name].layer = 2;
        adventurerobber.animation[adventureattack2.name].layer = 3;
        adventurerobber.animation[adventureidle.name].layer = 4;
        adventurerobber.animation[adventureattack1.name].speed = 0.7f;
        adventurerobber.animation[adventureattack2.name].speed = 0.7f;
    }

	// Update is called once per frame
	void Update () {
	Vector3 newPosition1 = transform.position;
	// Overwrites Y every frame, whatever moved the object.
	newPosition1.y = 0.1499058f;

	transform.position = newPosition1;
		if (playerswordcollision5.enemy5death == false) 
				{
						// At 60 fps each step covers about 0.15 of the remaining turn. The next
						// line removes pitch and roll, so only the yaw changes.
						transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (mainplayer.transform.position - transform.position), Time.deltaTime * 9);
						transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
						My_NMA = (NavMeshAgent) GetComponent (typeof(NavMeshAgent)) ;
						MyTransform = transform;
						// Found by name every frame, and the next line throws if no such object
						// exists. Pathing follows this object, while the turning above follows
						// mainplayer.
						Player = GameObject.Find ("ArcherPlayer");

						PlayerPosition = Player.transform.position;
						PlayerDirection = PlayerPosition - MyTransform.position;

						//Calculate Distance
						PlayerDistance = Vector3.Distance (PlayerPosition, MyTransform.position);
						//Set Destination

						My_NMA.SetDestination (PlayerPosition);
						My_NMA.updatePosition = true;
						My_NMA.updateRotation = true;
						// Past 22.959694 the enemy idles and stops, and between 2.010434 and that
						// distance it walks. At 2.010434 or closer it halts and attacks.
						if (PlayerDistance <= 22.959694f) {
								if (PlayerDistance <= 22.959694f && PlayerDistance > 2.010434f && playerswordcollision5.enemy5death == false) {
								adventurerobber.animation.Play (adventurewalk.name, PlayMode.StopAll);
								} else if (PlayerDistance <= 2.010434f) {
										My_NMA.Stop ();
										if (playerswordcollision5.HEALTH >= 0 && !animation.IsPlaying ("die 2") && playerswordcollision5.enemy5death == false) {
												   {
														myTimer -= Time.deltaTime;
												

														// Tracing myTimer down from 10: above 5 gives
														// attack2, 5 to 4 idle, and 4 to 1 attack1. Between
														// 1 and 0 nothing new starts, and below 0 attack2 is
														// crossfaded every frame.
														if (myTimer < 10 && myTimer > 5) {
												 
																adventurerobber.animation.CrossFade (adventureattack2.name, 1.5f, PlayMode.StopAll);
														
															
														} else if (myTimer < 5 && myTimer > 4) {
													   
															adventurerobber.animation.CrossFade (adventureidle.name, 1.5f, PlayMode.StopAll);

														} else if (myTimer < 4 && myTimer > 1) {
												   
															adventurerobber.animation.CrossFade (adventureattack1.name, 1.5f, PlayMode.StopAll);

														}else if (myTimer < 0) {
															adventurerobber.animation.CrossFade (adventureattack2.name, 1.5f, PlayMode.StopAll);
														}
												}
										}
								}
						} else {
								adventurerobber.animation.Play (adventureidle.name, PlayMode.StopAll);
								My_NMA.Stop ();
							
						}
				} 
	}
}
