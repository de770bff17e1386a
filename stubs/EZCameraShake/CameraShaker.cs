// Stand-in for the rest of the EZ Camera Shake asset: the shaker on the camera. Each ShakeOnce
// fades in, then out, moving the camera by a noise offset on top of whatever else moves it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShaker : MonoBehaviour
    {
        public static CameraShaker Instance;
        readonly List<Shake> shakes = new List<Shake>();
        Vector3 applied;

        class Shake
        {
            public float magnitude, roughness, fadeIn, fadeOut, age, seed;
        }

        void Awake()
        {
            Instance = this;
        }

        public void ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            shakes.Add(new Shake { magnitude = magnitude, roughness = roughness, fadeIn = fadeInTime, fadeOut = fadeOutTime, seed = shakes.Count * 17.3f });
        }

        void Update()
        {
            Vector3 offset = Vector3.zero;
            foreach (Shake s in shakes)
            {
                s.age += Time.deltaTime;
                float fade = s.age < s.fadeIn ? s.age / s.fadeIn : Math.Max(0f, 1f - (s.age - s.fadeIn) / Math.Max(s.fadeOut, 0.0001f));
                float tick = s.age * s.roughness + s.seed;
                offset += new Vector3(Noise(tick), Noise(tick + 31.7f), 0) * (s.magnitude * fade * 0.1f);
            }
            shakes.RemoveAll(s => s.age >= s.fadeIn + s.fadeOut);
            transform.position = transform.position - applied + offset;
            applied = offset;
        }

        static float Noise(float t)
        {
            return (float)(Math.Sin(t * 2.3) * 0.6 + Math.Sin(t * 5.1 + 1.3) * 0.4);
        }
    }
}
