// Stand-in for the Unity engine: the objects of a scene and their components. No renderer.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        public string name;
    }

    public class Component : Object {
        public GameObject gameObject;

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;

        public static void print(object message) {
            Console.WriteLine(message);
        }

        // Runs the routine at once up to its first yield; the player loop resumes it once a frame after all Updates.
        public void StartCoroutine(IEnumerator routine) {
            if (routine.MoveNext()) {
                PlayerLoop.coroutines.Add(routine);
            }
        }
    }

    public class WaitForEndOfFrame {
    }

    public class GameObject : Object {
        public string tag = "Untagged";
        public int layer;
        public Transform transform;
        internal readonly List<Component> components = new List<Component>();

        // A new object joins the loaded scene.
        public GameObject(string name) {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() {
            foreach (Component component in components) {
                if (component is T found) {
                    return found;
                }
            }
            return default(T);
        }

        // Calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null) {
            // A name that no component has does nothing here; Unity by default logs an error that
            // the message has no receiver.
            foreach (Component component in components.ToArray()) {
                PlayerLoop.Call(component, methodName, value);
            }
        }

        public static GameObject Find(string name) {
            return PlayerLoop.objects.Find(found => found.name == name);
        }
    }

    public class Transform : Component {
        public Vector3 position;
        public Vector3 eulerAngles;

        /// <summary>
        /// The angles are added straight onto eulerAngles with no wrapping, so they can pass 360.
        /// Unity composes a rotation in local space and reports eulerAngles within 0 to 360.
        /// </summary>
        public void Rotate(Vector3 eulers) {
            eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
        }

        public void Rotate(Vector3 axis, float angle) {
            Rotate(axis * angle);
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 right {
            get { return new Vector3(1, 0, 0); }
        }

        public static Vector3 operator *(Vector3 a, float d) {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public record struct Color(float r, float g, float b, float a) {
        public static Color red {
            get { return new Color(1, 0, 0, 1); }
        }

        public static Color green {
            get { return new Color(0, 1, 0, 1); }
        }

        public static Color grey {
            get { return new Color(0.5f, 0.5f, 0.5f, 1); }
        }

        public static Color white {
            get { return new Color(1, 1, 1, 1); }
        }
    }
}

namespace UnityEngine.UI {
    public class Image : Behaviour {
        public Color color = Color.white;
    }
}
