// Engine stand-in, not the engine: the built-in components that the scripts in src/ use. They hold
// their state; nothing is simulated or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Camera : Behaviour
    {
    }

    public class Renderer : Behaviour
    {
        public Material material { get; } = new Material();
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Material
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public void SetTextureOffset(string name, Vector2 offset)
        {
            offsets[name] = offset;
        }

        public Vector2 GetTextureOffset(string name)
        {
            return offsets.GetValueOrDefault(name);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Play and Stop here only set isPlaying; in Unity they also start and stop emitting
        /// particles.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
