/*
 * Spins a rigidbody about its local X axis while Up or Down arrow is held, and passes its spin
 * rate to a material's _MotionAmount value.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    static class Uniforms
    {
        internal static readonly int _MotionAmount  = Shader.PropertyToID("_MotionAmount");
    }

    public float acceleration;
    public Renderer motionVectorRenderer;

    Rigidbody m_Rigidbody;

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        // Raises the spin cap so the wheel can pass 25 rad/s, where the shader value saturates.
        m_Rigidbody.maxAngularVelocity = 100.0f;
    }

    void Update()
    {
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(Vector3.left * acceleration, ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(Vector3.right * acceleration, ForceMode.Acceleration);
        }
        // Divides negated X spin by 100; for example -20 rad/s gives 0.2.
        var rate = (-m_Rigidbody.angularVelocity.x / 100f);
        if (motionVectorRenderer)
        {
            // Clamping keeps the value within ±0.25 at any speed.
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(rate, -0.25f, 0.25f));
        }
    }
}
