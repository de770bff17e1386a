/*
 * Vector helpers: per-axis angle smoothing for Euler rotations, and component-wise multiplication.
 */
using UnityEngine;

namespace EZCameraShake
{
	public class CameraUtilities
	{
		/// <summary>
		/// SmoothDampAngle wraps at 360, so 350 toward 10 travels 20 degrees; reuse velocity across
		/// frames.
		/// </summary>
		public static Vector3 SmoothDampEuler(Vector3 current, Vector3 target, ref Vector3 velocity, float smoothTime)
		{

			Vector3 result;
			result.x = Mathf.SmoothDampAngle (current.x, target.x, ref velocity.x, smoothTime);
			result.y = Mathf.SmoothDampAngle (current.y, target.y, ref velocity.y, smoothTime);
			result.z = Mathf.SmoothDampAngle (current.z, target.z, ref velocity.z, smoothTime);
			return result;
		}

		/// <summary>
		/// Component-wise product: (1,2,3) and (4,5,6) give (4,10,18).
		/// </summary>
		public static Vector3 MultiplyVectors(Vector3 v, Vector3 w)
		{
			v.x *= w.x;
			v.y *= w.y;
			v.z *= w.z;
			return v;
		}
	}
}
