// Stand-in for the engine's collision event data (Collision, Collision2D), the camera's
// world-to-viewport mapping, and Transform.RotateAround.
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

    public partial class Camera
    {
        /// <summary>Where the point is in the view, (0,0) bottom left to (1,1) top right, through
        /// projectionMatrix from the camera's position; z is its distance in front.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Matrix4x4 m = projectionMatrix;
            Vector3 d = position - transform.position;
            float w = m.m30 * d.x + m.m31 * d.y + m.m32 * d.z + m.m33;
            float x = (m.m00 * d.x + m.m01 * d.y + m.m02 * d.z + m.m03) / w;
            float y = (m.m10 * d.x + m.m11 * d.y + m.m12 * d.z + m.m13) / w;
            return new Vector3((x + 1) / 2, (y + 1) / 2, d.z);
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
