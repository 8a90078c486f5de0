using UnityEngine;

/// <summary>
/// Turns its object by mouse: each axis adds the mouse movement times its sensitivity, held
/// between its minimum and maximum angle.
/// </summary>
public class rotationlimit : MonoBehaviour {

	public RotationAxes axes = RotationAxes.MouseXAndY;
	public float sensitivityX = 15;
	public float sensitivityY = 15;
	public float minimumX = -60;
	public float maximumX = 60;
	public float minimumY = -30;
	public float maximumY = 30;

	private float rotationX;
	private float rotationY;

	void Update () {
		if (axes != RotationAxes.MouseY)
			rotationX = Mathf.Clamp(rotationX + Input.GetAxis("Mouse X") * sensitivityX, minimumX, maximumX);
		if (axes != RotationAxes.MouseX)
			rotationY = Mathf.Clamp(rotationY + Input.GetAxis("Mouse Y") * sensitivityY, minimumY, maximumY);
		transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
	}
}
