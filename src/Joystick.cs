using UnityEngine;

/// <summary>
/// A touch stick. position reads the touch that lies in touchZone (touch coordinates): its offset
/// from the zone's centre over half the zone's size, each axis clamped to -1..1, so a push into a
/// corner reads 1 on both axes. With no touch on it the stick reads (0, 0).
/// </summary>
public class Joystick : MonoBehaviour {

	public Rect touchZone;
	public Vector2 position;

	/// <summary>
	/// Static, so it is set once a touch lands on any stick; Start resets it for each scene load.
	/// </summary>
	public static bool start;

	private bool disabled;

	void Start () {
		start = false;
	}

	void Update () {
		position = Vector2.zero;
		if (disabled)
			return;
		for (int i = 0; i < Input.touchCount; i++)
		{
			Vector2 touch = Input.GetTouch(i).position;
			if (touchZone.Contains(touch))
			{
				start = true;
				position.x = Mathf.Clamp((touch.x - touchZone.x) / (touchZone.width * 0.5f) - 1, -1, 1);
				position.y = Mathf.Clamp((touch.y - touchZone.y) / (touchZone.height * 0.5f) - 1, -1, 1);
				return;
			}
		}
	}

	/// <summary>
	/// The stick reads (0, 0) from now on and takes no more touches.
	/// </summary>
	public void Disable () {
		position = Vector2.zero;
		disabled = true;
	}
}
