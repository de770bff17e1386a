// The engine stand-in's plain physics step: gravity and velocity for bodies, box overlaps in world
// space (rotation ignored), trigger and collision messages, and bodies resting on solid ground.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class Physics
    {
        const float Gravity = -9.81f;
        // Boxes this close still touch, so a body resting on the board stays in contact.
        const float Skin = 0.001f;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static void Reset()
        {
            touching.Clear();
        }

        internal static void Step()
        {
            var colliders = new List<Collider>();
            foreach (GameObject go in Engine.LiveObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is Rigidbody rb && !rb.isKinematic)
                    {
                        Move(rb);
                    }
                    else if (c is Collider col && col.enabled)
                    {
                        colliders.Add(col);
                    }
                }
            }
            var now = new HashSet<(Collider, Collider)>();
            List<Rigidbody> bodies = colliders.ConvertAll(Body);
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i];
                    Collider b = colliders[j];
                    Rigidbody ra = bodies[i];
                    Rigidbody rb = bodies[j];
                    if (ra == null && rb == null || ra != null && ra == rb || !Overlap(a, b))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        if (a.isTrigger || b.isTrigger)
                        {
                            Send(a, "OnTriggerEnter", b);
                            Send(b, "OnTriggerEnter", a);
                        }
                        else if (Dynamic(ra) || Dynamic(rb))
                        {
                            Send(a, "OnCollisionEnter", new Collision(b));
                            Send(b, "OnCollisionEnter", new Collision(a));
                        }
                    }
                    // Only a dynamic body meeting a non-dynamic one is pushed apart, and only
                    // along y. Two dynamic bodies overlap freely, and side contact is never
                    // resolved; in Unity both cases collide.
                    if (!a.isTrigger && !b.isTrigger && Dynamic(ra) != Dynamic(rb))
                    {
                        Rest(Dynamic(ra) ? a : b, Dynamic(ra) ? ra : rb, Dynamic(ra) ? b : a);
                    }
                }
            }
            // A pair that stops overlapping ends; only a trigger pair whose colliders are both still
            // there is told (as in Unity, a disabled or destroyed collider sends no exit).
            foreach ((Collider a, Collider b) in touching)
            {
                // OnTriggerStay and OnCollisionStay are never sent, and a solid pair that
                // separates sends no OnCollisionExit, unlike Unity.
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && colliders.Contains(a) && colliders.Contains(b))
                {
                    Send(a, "OnTriggerExit", b);
                    Send(b, "OnTriggerExit", a);
                }
            }
            touching = now;
        }

        static void Move(Rigidbody rb)
        {
            Vector3 v = rb.velocity;
            if (rb.useGravity)
            {
                v.y += Gravity * Time.deltaTime;
            }
            v.x = (rb.constraints & RigidbodyConstraints.FreezePositionX) != 0 ? 0 : v.x;
            v.y = (rb.constraints & RigidbodyConstraints.FreezePositionY) != 0 ? 0 : v.y;
            v.z = (rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0 ? 0 : v.z;
            rb.velocity = v;
            rb.transform.position = rb.transform.position + v * Time.deltaTime;
        }

        static Rigidbody Body(Collider c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
            {
                Rigidbody rb = t.gameObject.GetComponent<Rigidbody>();
                if (rb != null)
                {
                    return rb;
                }
            }
            return null;
        }

        static bool Dynamic(Rigidbody rb)
        {
            return rb != null && !rb.isKinematic;
        }

        static void Bounds(Collider c, out Vector3 min, out Vector3 max)
        {
            // Every enabled collider is treated as a BoxCollider, so any other collider type
            // throws InvalidCastException here. Unity also handles spheres, capsules and meshes.
            var box = (BoxCollider)c;
            Vector3 scale = c.transform.lossyScale;
            Vector3 center = c.transform.position + Vector3.Scale(scale, box.center);
            Vector3 half = Vector3.Scale(new Vector3(Math.Abs(scale.x), Math.Abs(scale.y), Math.Abs(scale.z)), box.size) / 2;
            min = center - half;
            max = center + half;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Bounds(a, out Vector3 amin, out Vector3 amax);
            Bounds(b, out Vector3 bmin, out Vector3 bmax);
            return amin.x < bmax.x + Skin && bmin.x < amax.x + Skin
                && amin.y < bmax.y + Skin && bmin.y < amax.y + Skin
                && amin.z < bmax.z + Skin && bmin.z < amax.z + Skin;
        }

        /// <summary>
        /// Puts a falling body back out of solid ground along y and stops it falling into it.
        /// </summary>
        static void Rest(Collider moving, Rigidbody body, Collider ground)
        {
            if ((body.constraints & RigidbodyConstraints.FreezePositionY) != 0)
            {
                return;
            }
            Bounds(moving, out Vector3 min, out Vector3 max);
            Bounds(ground, out Vector3 gmin, out Vector3 gmax);
            bool above = min.y + max.y >= gmin.y + gmax.y;
            float push = above ? gmax.y - min.y : gmin.y - max.y;
            if (above ? push <= 0 : push >= 0)
            {
                return;
            }
            body.transform.position = body.transform.position + new Vector3(0, push, 0);
            Vector3 v = body.velocity;
            v.y = above ? Math.Max(v.y, 0) : Math.Min(v.y, 0);
            body.velocity = v;
        }

        static void Send(Collider target, string message, object argument)
        {
            foreach (Component c in target.gameObject.components.ToArray())
            {
                Engine.Send(c, message, argument);
            }
            Rigidbody body = Body(target);
            if (body != null && body.gameObject != target.gameObject)
            {
                foreach (Component c in body.gameObject.components.ToArray())
                {
                    Engine.Send(c, message, argument);
                }
            }
        }
    }
}
