using UnityEngine;

public class PlayerHealthBox : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter ( Collision collision) {

        if (collision.gameObject.tag == "Player"){
			gameObject.SetActive(false);
			// Because the box deactivates, it works only once.
			enemyhitsplayer.HEALTH = 499;
		}
	}
}
