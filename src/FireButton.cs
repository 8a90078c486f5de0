using UnityEngine;

/// <summary>
/// The hero's on-screen buttons: weapon choice, horse, jump and fire. PlayerRelativeControl reads
/// the static flags; each timed flag is cleared by Invoke once its clip has had its time.
/// </summary>
public class FireButton : MonoBehaviour {

	public static bool noWeaponSelected;
	public static bool swordSelected;
	public static bool bowSelected;

	public static bool enableHorse;
	public static bool getOn;
	public static bool getOff;

	public static bool jump;
	public static bool fireSelected;

	// Statics outlive scene loads, so each start resets them.
	void Start () {
		noWeaponSelected = true;
		swordSelected = false;
		bowSelected = false;
		enableHorse = false;
		getOn = false;
		getOff = false;
		jump = false;
		fireSelected = false;
	}

	void OnGUI () {
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.2f, Screen.width*0.08f, Screen.height*0.07f), "No Weapon"))
		{
			noWeaponSelected = true;
			swordSelected = false;
			bowSelected = false;
		}
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.28f, Screen.width*0.08f, Screen.height*0.07f), "Sword"))
		{
			noWeaponSelected = false;
			swordSelected = true;
			bowSelected = false;
		}
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.36f, Screen.width*0.08f, Screen.height*0.07f), "Bow"))
		{
			noWeaponSelected = false;
			swordSelected = false;
			bowSelected = true;
		}
		// One button mounts when on foot and dismounts when mounted.
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.44f, Screen.width*0.08f, Screen.height*0.07f), "Horse"))
		{
			if (!enableHorse)
			{
				enableHorse = true;
				getOn = true;
				Invoke("getonfalse", 1.5f);
			}
			else
			{
				enableHorse = false;
				getOff = true;
				Invoke("getofffalse", 1.5f);
			}
		}
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.52f, Screen.width*0.08f, Screen.height*0.07f), "Jump"))
		{
			jump = true;
			Invoke("jumpfalse", 1f);
		}
		// Firing needs the bow.
		if (GUI.Button(new Rect(Screen.width*0.02f, Screen.height*0.6f, Screen.width*0.08f, Screen.height*0.07f), "Fire") && bowSelected)
		{
			fireSelected = true;
			Invoke("firefalse", 1f);
		}
	}

	void getonfalse () { getOn = false; }
	void getofffalse () { getOff = false; }
	void jumpfalse () { jump = false; }
	void firefalse () { fireSelected = false; }
}
