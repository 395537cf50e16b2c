// Stand-in for the engine's collision event data (Collision, Collision2D), an orthographic
// camera's world-to-viewport mapping, and Transform.RotateAround.
namespace UnityEngine
{
    /// <summary>A 3D collision event's data: the other object.</summary>
    public class Collision
    {
        public GameObject gameObject { get; set; }
    }

    /// <summary>A 2D collision event's data: the other object.</summary>
    public class Collision2D
    {
        public GameObject gameObject { get; set; }
    }

    public partial class Camera : Behaviour
    {
        /// <summary>Half the height of the view, in world units.</summary>
        public float orthographicSize = 5f;
        public float aspect = 1f;

        /// <summary>Where the point is in the view, (0,0) bottom left to (1,1) top right; z its distance in front.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(d.x / (2 * orthographicSize * aspect) + 0.5f, d.y / (2 * orthographicSize) + 0.5f, d.z);
        }
    }

    public partial class Transform
    {
        /// <summary>Turns the position round the axis through point by angle degrees; the rotation turns with it.</summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Vector3 k = axis.normalized, v = position - point;
            float a = angle * Mathf.PI / 180, dot = k.x * v.x + k.y * v.y + k.z * v.z;
            var cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            // Rodrigues' rotation formula.
            position = point + v * Mathf.Cos(a) + cross * Mathf.Sin(a) + k * (dot * (1 - Mathf.Cos(a)));
            eulerAngles += k * angle;
        }
    }
}
