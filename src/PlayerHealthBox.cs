using UnityEngine;

public class PlayerHealthBox : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter ( Collision collision) {

        float add = 499.99f;
        if (collision.gameObject.tag == "Player"){
			gameObject.SetActive(false);
			// Sets health to 499, since the cast truncates 499.99. Because the box deactivates, it
			// works only once.
			enemyhitsplayer.MAX_HEALTH = (int)add;
		}
	}
}
