/*
 * Spins this object about the world Y axis at 12 degrees per second.
 */
using UnityEngine;

public class NightWitch : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(Vector3.up * 12 * Time.deltaTime, Space.World);
    }
}
