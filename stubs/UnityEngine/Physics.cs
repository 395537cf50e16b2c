// Stand-in for the engine's Rigidbody rotation: torque is integrated into angular velocity at
// each FixedUpdate. Orientation is not simulated, so the body's own axes are the world's.
namespace UnityEngine
{
    public enum ForceMode
    {
        Acceleration = 5,
    }

    /// <summary>A Behaviour here so the engine loop runs its FixedUpdate.</summary>
    public class Rigidbody : Behaviour
    {
        /// <summary>Radians per second; the engine's default cap is 7.</summary>
        public float maxAngularVelocity = 7f;
        public Vector3 angularVelocity;
        private Vector3 acceleration;

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            acceleration = acceleration + torque;
        }

        void FixedUpdate()
        {
            angularVelocity = angularVelocity + acceleration * Time.deltaTime;
            acceleration = Vector3.zero;
            if (angularVelocity.magnitude > maxAngularVelocity)
            {
                angularVelocity = angularVelocity.normalized * maxAngularVelocity;
            }
        }
    }
}
