// Stand-in for the Unity engine (not the engine): 2D bodies, colliders, joints, ray casts and
// contacts as the scripts call them. No physics solver: bodies move by their velocity, and joints
// are data that nothing enforces.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger;

        internal virtual Vector2 halfSize => new Vector2();

        internal bool Overlaps(Collider2D other)
        {
            Vector2 gap = transform.position - other.transform.position;
            Vector2 reach = halfSize + other.halfSize;
            return Math.Abs(gap.x) < reach.x && Math.Abs(gap.y) < reach.y;
        }

        /// <summary>Where the segment from a to b first crosses the box, as a fraction; -1 for nowhere.</summary>
        internal float Cross(Vector2 a, Vector2 b)
        {
            Vector2 centre = transform.position;
            float enter = 0, leave = 1;
            return Slab(a.x, b.x - a.x, centre.x, halfSize.x, ref enter, ref leave)
                && Slab(a.y, b.y - a.y, centre.y, halfSize.y, ref enter, ref leave) ? enter : -1;
        }

        static bool Slab(float start, float travel, float centre, float half, ref float enter, ref float leave)
        {
            if (travel == 0)
            {
                return Math.Abs(start - centre) <= half;
            }
            float near = (centre - half - start) / travel, far = (centre + half - start) / travel;
            enter = Math.Max(enter, Math.Min(near, far));
            leave = Math.Min(leave, Math.Max(near, far));
            return enter <= leave;
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal override Vector2 halfSize => new Vector2(size.x * transform.localScale.x, size.y * transform.localScale.y) / 2;
    }

    public struct Ray2D
    {
        public Vector2 origin, direction;

        public Ray2D(Vector2 origin, Vector2 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Rigidbody2D : Component
    {
        public float mass = 1, drag, angularDrag = 0.05f, gravityScale = 1;
        public Vector2 velocity;

        /// <summary>Changes the velocity by force / mass over one fixed step.</summary>
        public void AddForce(Vector2 force)
        {
            // Velocity changes at once here, unlike Unity, where a force added with the default
            // mode is applied during the next physics step.
            velocity += force / mass * Time.fixedDeltaTime;
        }
    }

    public class HingeJoint2D : Behaviour
    {
        public Rigidbody2D connectedBody;
        public Vector2 anchor, connectedAnchor;
    }

    public static class Physics2D
    {
        internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        /// <summary>The nearest active collider that the segment crosses; no collider where none does.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            Vector2 end = origin + direction.normalized * distance;
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (Collider2D collider in Colliders())
            {
                float at = collider.Cross(origin, end);
                if (at >= 0 && at < nearest)
                {
                    nearest = at;
                    hit.collider = collider;
                }
            }
            return hit;
        }

        static List<Collider2D> Colliders()
        {
            return Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
        }

        /// <summary>One fixed step: bodies move by their velocity, then contacts that begin are sent.</summary>
        internal static void Step()
        {
            foreach (Rigidbody2D body in Engine.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Rigidbody2D>()))
            {
                body.transform.position += (Vector3)(body.velocity * Time.fixedDeltaTime);
            }
            List<Collider2D> colliders = Colliders();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.Overlaps(b))
                    {
                        // Contacts that end send nothing here, and lasting ones send nothing each
                        // step, unlike Unity, which sends Exit and Stay messages.
                        touching.Remove((a, b));
                    }
                    else if (touching.Add((a, b)))
                    {
                        Begin(a, b);
                    }
                }
            }
        }

        static void Begin(Collider2D a, Collider2D b)
        {
            // Sent for any overlapping pair here, even with no Rigidbody2D on either, unlike
            // Unity, which needs a body on at least one.
            if (a.isTrigger || b.isTrigger)
            {
                Engine.SendTo(a.gameObject, "OnTriggerEnter2D", b);
                Engine.SendTo(b.gameObject, "OnTriggerEnter2D", a);
            }
            else
            {
                Engine.SendTo(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
                Engine.SendTo(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject));
            }
        }
    }
}
