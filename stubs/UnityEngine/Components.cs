// Stand-in for the Unity engine: the built-in components the scripts use (legacy Animation, audio,
// camera, character controller, navmesh agent, physics bodies). Nothing is drawn, sounded or simulated.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum WrapMode { Loop = 2 }
    public enum Space { World = 0, Self = 1 }
    public enum RuntimePlatform { WindowsPlayer = 2, Android = 11 }
    public enum KeyCode { Escape = 27 }

    [Flags]
    public enum RigidbodyConstraints
    {
        FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
        FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class AnimationClip : Object
    {
        public WrapMode wrapMode;
    }

    public class AnimationState
    {
        public string name;
        public int layer;
        public float speed = 1;
        public WrapMode wrapMode;
        internal bool playing;
    }

    /// <summary>Legacy animation: keeps which clips play on which layer; no blending or sampling.</summary>
    public class Animation : Behaviour
    {
        private List<AnimationState> states = new List<AnimationState>();

        public AnimationState this[string name]
        {
            get
            {
                AnimationState state = states.FirstOrDefault(s => s.name == name);
                // An unknown name adds a new state here, so this indexer gives no null in this
                // stub, unlike Unity, where a clip the Animation does not hold gives null.
                if (state == null) states.Add(state = new AnimationState { name = name });
                return state;
            }
        }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = this[animation];
            foreach (AnimationState other in states)
                if (mode == PlayMode.StopAll || other.layer == state.layer) other.playing = false;
            state.playing = true;
            return true;
        }

        /// <summary>
        /// fadeLength is ignored and the switch is instant in this stub, unlike Unity, which blends
        /// over fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        public bool IsPlaying(string name) { return states.Any(s => s.name == name && s.playing); }

        /// <summary>The clips that play now (the host prints them).</summary>
        public string[] Playing { get { return states.Where(s => s.playing).Select(s => s.name).ToArray(); } }

        internal override Component Clone()
        {
            Animation copy = (Animation)base.Clone();
            copy.states = new List<AnimationState>();
            return copy;
        }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; Host.Print(name + " plays " + (clip ? clip.name : "its clip")); }
        public void Stop() { isPlaying = false; Host.Print(name + " stops " + (clip ? clip.name : "its clip")); }
        public void PlayOneShot(AudioClip clip) { Host.Print(name + " sound " + clip.name); }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.scene)
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.camera) return go.camera;
                return null;
            }
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    /// <summary>Moves its transform; a flat ground at y = 0 stops downward motion.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            Vector3 p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Rigidbody : Component
    {
        public float mass = 1;
        public bool useGravity = true;
        public bool freezeRotation;
        public RigidbodyConstraints constraints;
    }

    /// <summary>Walks its transform straight to the destination each frame; no navmesh, no pathing.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool updatePosition = true;
        public bool updateRotation = true;
        public bool isStopped { get; private set; } = true;
        public Vector3 destination { get; private set; }

        public bool SetDestination(Vector3 target) { destination = target; isStopped = false; return true; }
        public void Stop() { isStopped = true; }

        internal void Step()
        {
            // updateRotation is ignored and the rotation is left alone, unlike Unity, which turns
            // the agent to face its movement when updateRotation is true.
            if (!isStopped && updatePosition)
                transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
    }
}
