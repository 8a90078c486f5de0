/*
 * Holds RotationAxes' three mouse-axis choices as a separate enum type.
 */
using UnityEngine;

public enum RotationAxes1 {
	MouseXAndY = 0,
	MouseX = 1,
	MouseY = 2,
}
