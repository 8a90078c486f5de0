using UnityEngine;

/// <summary>
/// Empty behaviour, so attaching it has no effect on the object.
/// </summary>
public class camreeaaa : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
