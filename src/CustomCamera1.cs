/*
 * Makes the camera trail a target from behind and above, easing its yaw, height and field of view
 * toward their goals every frame. The static flags SecondaryView and ZoomIn choose between the
 * assigned target and a child object made in Start, and between the two field of view values.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]
public class CustomCamera1 : MonoBehaviour
{
    /// <summary>
    /// Static, so one value drives every instance of this component, and a change takes effect on
    /// the next LateUpdate.
    /// </summary>
    [System.NonSerialized]
    public static bool SecondaryView = false;
    [System.NonSerialized]
    public static bool ZoomIn = false;
    public int AngleDifference = 120;
    public Transform target;
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 0.5f;
    public float zoomDamping = 1f;
    private Transform secondaryViewTarget;
    private Transform primaryViewTarget;
    public float normalFieldOfView = 60;
    public float zoomStateFieldOfView = 50;
    private float CurrentFieldOfView;
    private float DesiredFieldOfView;
    void Start()
    {
        CurrentFieldOfView = normalFieldOfView;
        DesiredFieldOfView = normalFieldOfView;
        primaryViewTarget = target;
        // The child is parented to the target with zero local position, so it moves with the
        // target and differs only in rotation. Following it changes the camera's angle but not the
        // point it looks at.
        secondaryViewTarget = new GameObject("GO").transform;
        secondaryViewTarget.parent = target;
        secondaryViewTarget.localPosition = Vector3.zero;
        secondaryViewTarget.localRotation = Quaternion.Euler(target.forward + new Vector3(0f, AngleDifference, 0));
    }
    /// <summary>
    /// Runs after every Update call, so the camera uses where the target ended up this frame.
    /// </summary>
    void LateUpdate()
    {
        if (SecondaryView)
        {
            target = secondaryViewTarget;
        }
        else
        {
            target = primaryViewTarget;
        }
        // Early out if we don't have a target
        if (!target)
            return;
        CurrentFieldOfView = camera.fieldOfView;
        if (ZoomIn)
        {
            DesiredFieldOfView = zoomStateFieldOfView;
        }
        else
        {
            DesiredFieldOfView = normalFieldOfView;
        }

        // The step is a fraction of the gap, not a fixed amount. With zoomDamping 1 at 50 fps,
        // going from 60 toward 50 moves 2% of the gap, giving 59.8 on the first frame.
        camera.fieldOfView = Mathf.Lerp(CurrentFieldOfView, DesiredFieldOfView, zoomDamping*Time.deltaTime);
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;
        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Backs off along the damped yaw. With yaw 0 and distance 10 the camera sits 10 units
        // toward -Z from the target, and the next line replaces Y with the damped height.
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
        // Always look at the target
        transform.LookAt(target);
    }
}
