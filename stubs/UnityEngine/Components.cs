// Stands in for Unity's built-in components and drawing calls (audio, animation, physics, GUI,
// GUITexture, Gizmos): only what the game's scripts call. Nothing is rendered or heard: each keeps
// the state that the scripts set, GUI and Gizmos record their calls with Host, and Physics casts
// rays against sphere colliders.
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;
        public AudioClip lastPlayed;

        public void Play()
        {
            isPlaying = true;
            lastPlayed = clip;
        }

        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
    }

    public class AnimationClip : Object
    {
    }

    public class Animation : Behaviour
    {
        public string playing;

        public void CrossFade(string animation) => playing = animation;
    }

    public class Rigidbody : Component
    {
    }

    public class Collider : Component
    {
    }

    public class CharacterController : Collider
    {
    }

    /// <summary>Centred on its transform.</summary>
    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;

        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        /// <summary>The nearest sphere that the ray enters within maxDistance; a sphere that
        /// holds the origin is left out.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var dir = direction.normalized;
            foreach (var gameObject in Host.Objects.Where(o => o.activeInHierarchy))
            {
                foreach (var sphere in gameObject.GetComponents<SphereCollider>())
                {
                    var offset = origin - sphere.transform.position;
                    float b = Vector3.Dot(offset, dir), c = Vector3.Dot(offset, offset) - sphere.radius * sphere.radius;
                    float distance = -b - (float)System.Math.Sqrt(b * b - c);
                    if (c > 0 && b * b >= c && distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                    {
                        hitInfo = new RaycastHit { point = origin + dir * distance, distance = distance, collider = sphere };
                    }
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class GUIStyle
    {
        public int fontSize;
        public string name = "";
    }

    public static class GUI
    {
        public static void Box(Rect position, string text, GUIStyle style) => Host.Gui.Add(new GuiCall("Box", position, text, style));
        public static void Label(Rect position, string text, GUIStyle style) => Host.Gui.Add(new GuiCall("Label", position, text, style));

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Host.Gui.Add(new GuiCall("Button", position, text, style));
            return Host.TakeClick(position);
        }
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public static class Gizmos
    {
        public static Color color;

        public static void DrawLine(Vector3 from, Vector3 to) => Host.GizmoCalls.Add($"line {from} {to}");
        public static void DrawWireSphere(Vector3 center, float radius) => Host.GizmoCalls.Add($"sphere {center} {radius}");
    }
}
