// Stand-in for Unity's Rigidbody: a body that falls and moves by its velocity in the physics step;
// spin is recorded, not simulated.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float mass = 1;
        public float angularDrag = 0.05f;
        public bool useGravity = true;
        public bool isKinematic;
        public RigidbodyConstraints constraints;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            velocity += Change(new Vector3(x, y, z), mode, mass);
        }

        public void AddTorque(Vector3 torque, ForceMode mode)
        {
            angularVelocity += Change(torque, mode, mass);
        }

        /// <summary>
        /// The velocity a push gives: VelocityChange at once, whatever the mass; a Force over a frame.
        /// </summary>
        static Vector3 Change(Vector3 v, ForceMode mode, float mass)
        {
            return mode == ForceMode.VelocityChange ? v : v * Time.deltaTime / mass;
        }
    }
}
