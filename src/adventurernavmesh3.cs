/*
 * Steers one robber at ArcherPlayer each frame, and only while playerswordcollision11.enemy11death
 * is false. Each Update pins the height, turns to face mainplayer in yaw only, and sends the
 * NavMeshAgent toward the hero. The distance then picks idle and stop, walk, or stop and attack.
 * The attack clip is picked by the static myTimer, which only counts down while the robber is in
 * attack range.
 */
using UnityEngine;

/// <summary>
/// A robber chases ArcherPlayer on the navmesh, as adventurernavmesh1 and 2 do. It walks within
/// 22.96 units and stops to attack within 2.51 units, until playerswordcollision11.enemy11death is set.
/// </summary>
public class adventurernavmesh3 : MonoBehaviour {
	public Transform adventurerobber;
	public GameObject mainplayer;
    /// <summary>
    /// This field is static, so every instance writes its own agent here and the last Update to run
    /// wins.
    /// </summary>
    [System.NonSerialized]
    public static NavMeshAgent My_NMA;
	public AnimationClip adventurewalk;
	public AnimationClip adventureattack1;
	public AnimationClip adventureattack2;
	public AnimationClip adventureidle;
    [System.NonSerialized]
  	public static float myTimer;

	void Start () {
        myTimer = 10;
        // Clips are looked up by their wired names, so adventurerobber's Animation must already
        // hold clips with these names.
        adventurerobber.animation[adventurewalk.name].layer = 1;
        adventurerobber.animation[adventureattack1.name].layer = 2;
        adventurerobber.animation[adventureattack2.name].layer = 3;
        adventurerobber.animation[adventureidle.name].layer = 4;
        adventurerobber.animation[adventureattack1.name].speed = 0.7f;
        adventurerobber.animation[adventureattack2.name].speed = 0.7f;
    }

	void Update () {
	Vector3 newPosition1 = transform.position;
	// The height is forced each frame before any steering, overriding whatever the agent set.
	newPosition1.y = 0.1499058f;
	transform.position = newPosition1;
		if (playerswordcollision11.enemy11death == false) {
			// The turn is eased at 9 times deltaTime; at 60 fps about 0.15 of the remaining turn
			// happens each frame. The next line then removes pitch and roll.
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (mainplayer.transform.position - transform.position), Time.deltaTime * 9);
			transform.eulerAngles = new Vector3 (0, transform.eulerAngles.y, 0);
			My_NMA = (NavMeshAgent) GetComponent (typeof(NavMeshAgent));
			Vector3 PlayerPosition = GameObject.Find ("ArcherPlayer").transform.position;
			float PlayerDistance = Vector3.Distance (PlayerPosition, transform.position);
			My_NMA.SetDestination (PlayerPosition);
			My_NMA.updatePosition = true;
			My_NMA.updateRotation = true;
			// At distance 30 the robber idles and stops, at 10 it walks, and at 2 it stops and
			// attacks.
			if (PlayerDistance > 22.959694f) {
				adventurerobber.animation.Play (adventureidle.name, PlayMode.StopAll);
				My_NMA.Stop ();
			} else if (PlayerDistance > 2.510434f) {
				adventurerobber.animation.Play (adventurewalk.name, PlayMode.StopAll);
			} else {
				My_NMA.Stop ();
				// HEALTH is the static value on playerswordcollision11. The "die 2" check is on
				// this object's own Animation.
				if (playerswordcollision11.HEALTH >= 0 && !animation.IsPlaying ("die 2")) {
					// Timeline: 10 to 5 attack 1, 5 to 4 idle, 4 to 1 attack 2, below 0 attack 1.
					myTimer -= Time.deltaTime;
					// The strict comparisons mean no clip is faded at exactly 5, 4 or 1, or
					// between 1 and 0. Once below 0 the timer never resets outside Start, so
					// attack 1 repeats.
					if (myTimer < 10 && myTimer > 5) {
						adventurerobber.animation.CrossFade (adventureattack1.name, 1.5f, PlayMode.StopAll);
					} else if (myTimer < 5 && myTimer > 4) {
						adventurerobber.animation.CrossFade (adventureidle.name, 1.5f, PlayMode.StopAll);
					} else if (myTimer < 4 && myTimer > 1) {
						adventurerobber.animation.CrossFade (adventureattack2.name, 1.5f, PlayMode.StopAll);
					} else if (myTimer < 0) {
						adventurerobber.animation.CrossFade (adventureattack1.name, 1.5f, PlayMode.StopAll);
					}
				}
			}
		}
	}
}
