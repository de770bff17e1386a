// Stand-in for Unity's Mathf.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            t = t < 0 ? 0 : t > 1 ? 1 : t;
            return a + (b - a) * t;
        }

        public static float Abs(float f)
        {
            return Math.Abs(f);
        }

        public static float Min(params float[] values)
        {
            float min = values.Length == 0 ? 0 : values[0];
            foreach (float v in values)
            {
                min = v < min ? v : min;
            }
            return min;
        }

        /// <summary>
        /// Eases an angle toward a target along the shorter way round, as a critically damped
        /// spring that reaches it in about smoothTime seconds.
        /// </summary>
        public static float SmoothDampAngle(float current, float target, ref float currentVelocity, float smoothTime)
        {
            // A target exactly half a turn away gives a delta of -180 here, so the angle turns the
            // negative way, where Unity's DeltaAngle gives +180.
            float delta = ((target - current) % 360f + 540f) % 360f - 180f;
            target = current + delta;
            smoothTime = Math.Max(0.0001f, smoothTime);
            float omega = 2f / smoothTime;
            float k = omega * Time.deltaTime;
            float decay = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
            float change = current - target;
            float temp = (currentVelocity + omega * change) * Time.deltaTime;
            currentVelocity = (currentVelocity - omega * temp) * decay;
            float result = target + (change + temp) * decay;
            if ((target - current > 0f) == (result > target))
            {
                currentVelocity = 0f;
                result = target;
            }
            return result;
        }
    }
}
