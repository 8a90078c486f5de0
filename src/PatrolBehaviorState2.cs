/*
 * Names two patrol states: moving to a point, or waiting.
 */
using UnityEngine;

 
public enum PatrolBehaviorState2 
{
 
        MovingToNextPatrolPoint,
        WaitingForNextMove,
    

}
