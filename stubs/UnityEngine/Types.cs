// Stand-in for Unity's engine (not rebuilt): components, enums and delegates that the code and LuaBinder only name.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        static readonly Dictionary<string, int> builtIn = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        /// <summary>
        /// Only the five built-in layer names resolve, while Unity also resolves layers defined in
        /// the project's settings; both give -1 for an unknown name.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            int layer;
            return builtIn.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }

    public class Animation : Behaviour
    {
        Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        string playing;

        public void AddClip(AnimationClip clip, string newName)
        {
            clips[newName] = clip;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationClip clip;
            return clips.TryGetValue(name, out clip) ? clip : null;
        }

        public int GetClipCount()
        {
            return clips.Count;
        }

        /// <summary>
        /// Play only records the name, so IsPlaying stays true until another Play, while in Unity
        /// it turns false when a non-looping clip ends.
        /// </summary>
        public bool Play(string animation)
        {
            if (GetClip(animation) == null)
            {
                return false;
            }
            playing = animation;
            return true;
        }

        public bool IsPlaying(string name)
        {
            return playing == name;
        }
    }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class SphereCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class CanvasRenderer : Component
    {
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class ParticleSystemRenderer : Renderer
    {
    }

    public class ParticleSystem : Component
    {
    }

    public class Rigidbody : Component
    {
    }

    public class Light : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
    }

    public class Animator : Behaviour
    {
    }

    public class TrackedReference
    {
    }

    public class AnimationState : TrackedReference
    {
    }

    public class Physics
    {
    }

    public class Screen
    {
    }

    public class Input
    {
    }

    public class QualitySettings : Object
    {
    }

    public class RenderSettings : Object
    {
    }

    public class SleepTimeout
    {
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point
    }

    /// <summary>
    /// Return and Escape are 1 and 2 here, whereas Unity numbers them 13 and 27.
    /// </summary>
    public enum KeyCode
    {
        None,
        Return,
        Escape
    }

    public enum Space
    {
        World,
        Self
    }

    public enum AnimationBlendMode
    {
        Blend,
        Additive
    }

    public enum QueueMode
    {
        CompleteOthers,
        PlayNow
    }

    public enum PlayMode
    {
        StopSameLayer,
        StopAll
    }

    public enum WrapMode
    {
        Default,
        Once,
        Loop
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public enum BlendWeights
    {
        OneBone,
        TwoBones,
        FourBones
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : UnityEngine.EventSystems.UIBehaviour
    {
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
    }
}
