/*
 * Declares an axis choice (X, Y, Z) and two patrol states.
 */
using UnityEngine;

 
public enum ConstraintAxis {
	X = 0,
	Y = 1,
	Z = 2,
}

public enum PatrolBehaviorState1 {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1,
}
