using UnityEngine;

/// <summary>
/// The hero's walk between fights: while enabled it walks toward patrolPoints[patrolPointIndex],
/// facing it; on arrival it moves the index on and turns itself off until enemys turns it on again
/// at the next checkpoint. Past the last point it does nothing.
/// </summary>
public class playerautostart : MonoBehaviour {

	public Transform[] patrolPoints;
	public float speed = 4;

	/// <summary>
	/// Static, so camerzooming can read it; Awake resets it on each level load, even while disabled.
	/// </summary>
	public static int patrolPointIndex;

	void Awake () {
		patrolPointIndex = 0;
	}

	void Update () {
		if (patrolPointIndex >= patrolPoints.Length)
			return;
		Transform point = patrolPoints[patrolPointIndex];
		transform.LookAt(point);
		transform.position = Vector3.MoveTowards(transform.position, point.position, speed * Time.deltaTime);
		if (transform.position == point.position)
		{
			patrolPointIndex++;
			enabled = false;
		}
	}
}
