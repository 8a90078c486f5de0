/*
 * Holds an AnimationClip and a GameObject set in the inspector; Start and Update are empty.
 */
using System;
using UnityEngine;
[Serializable]
public class e : MonoBehaviour
{
    public AnimationClip horsewalkanimation;

    public GameObject horsesaddle;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
