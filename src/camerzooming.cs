/*
 * Eases Camera.main's field of view toward a value picked by playerautostart.patrolPointIndex,
 * which is read again every frame. Indices 0 to 21 each name a goal, and any other index leaves
 * the field of view as it is. Each step moves 1.5 times deltaTime of the remaining gap, so the
 * goal is approached but never exactly reached.
 */
using UnityEngine;

public class camerzooming : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// At 60 fps each frame covers 2.5% of the gap, so easing from 60 toward 50 gives 59.75 after
	// one frame. At most one of these branches can match per frame, since the index holds one
	// value.
	if(playerautostart.patrolPointIndex == 0){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 1 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
	
	// Every even index, from 0 through 20, widens the field of view back to 60.
	if(playerautostart.patrolPointIndex == 2){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 3 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
	
	if(playerautostart.patrolPointIndex == 4){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 5 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
	
	// Index 7 and index 9 zoom the furthest, to 40.
	if(playerautostart.patrolPointIndex == 6){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 7 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 40 , Time.deltaTime*1.5f);
	}
	
	if(playerautostart.patrolPointIndex == 8){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 9 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 40, Time.deltaTime*1.5f);
	}
	
	if(playerautostart.patrolPointIndex == 10){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 11 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
	
	if(playerautostart.patrolPointIndex == 12){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 13 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
	
	// Indices 15, 17 and 19 aim for 55.
	if(playerautostart.patrolPointIndex == 14){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 15 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 55 , Time.deltaTime*1.5f);
	}
	
	if(playerautostart.patrolPointIndex == 16){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 17 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 55 , Time.deltaTime*1.5f);
	}
	
	
	if(playerautostart.patrolPointIndex == 18){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 19 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 55 , Time.deltaTime*1.5f);
	}
	
	// Index 21 aims for 50, like indices 1, 3, 5, 11 and 13. Any index above 21 keeps whatever
	// field of view the camera last had.
	if(playerautostart.patrolPointIndex == 20){
	Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 60 , Time.deltaTime*1.5f);
	}
	else if(playerautostart.patrolPointIndex == 21 ){
		Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView , 50 , Time.deltaTime*1.5f);
	}
}
}
