// Stand-in for the Unity engine: the 2D physics types that the scripts set. No simulation:
// contacts are reported by the start, and Physics2D only remembers which ones to leave out.
using System.Collections.Generic;

namespace UnityEngine {
    public struct JointMotor2D {
        public float motorSpeed;
    }

    public class HingeJoint2D : Behaviour {
        public JointMotor2D motor;
    }

    public enum RigidbodyConstraints2D {
        None = 0,
        FreezeAll = 7
    }

    public class Rigidbody2D : Component {
        public RigidbodyConstraints2D constraints;
    }

    public class Collider2D : Behaviour {
        public bool isTrigger;
    }

    // The other object's side of a contact.
    public class Collision2D {
        public Collider2D collider;

        public Collision2D(Collider2D collider) {
            this.collider = collider;
        }

        public GameObject gameObject {
            get { return collider.gameObject; }
        }
    }

    public static class Physics2D {
        static readonly HashSet<(Collider2D, Collider2D)> ignoredColliders = new HashSet<(Collider2D, Collider2D)>();
        static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        /// <summary>
        /// There is no third argument, so a pair once left out stays out; Unity's ignore false
        /// restores it.
        /// </summary>
        public static void IgnoreCollision(Collider2D collider1, Collider2D collider2) {
            ignoredColliders.Add((collider1, collider2));
            ignoredColliders.Add((collider2, collider1));
        }

        public static bool GetIgnoreCollision(Collider2D collider1, Collider2D collider2) {
            return ignoredColliders.Contains((collider1, collider2));
        }

        public static void IgnoreLayerCollision(int layer1, int layer2) {
            ignoredLayers.Add((layer1, layer2));
            ignoredLayers.Add((layer2, layer1));
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) {
            return ignoredLayers.Contains((layer1, layer2));
        }
    }
}
