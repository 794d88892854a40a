// Stand-in for the Unity engine: input, time, scene loading and the player loop, which the
// start drives one frame a call. PlayerLoop is the stand-in's own, not one of Unity's types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public enum KeyCode {
        Space, Tab, Escape, LeftControl, RightControl, LeftShift, RightShift, UpArrow, DownArrow,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Minus, Equals,
        Q, W, E, R, T, A, S, D, F
    }

    public static class Input {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) {
            return held.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key) {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key) {
            return up.Contains(key);
        }

        // The start's: the key goes down or up in this frame.
        public static void SetKey(KeyCode key, bool pressed) {
            if (pressed && held.Add(key)) {
                down.Add(key);
            } else if (!pressed && held.Remove(key)) {
                up.Add(key);
            }
        }

        public static void ResetInputAxes() {
            held.Clear();
            EndFrame();
        }

        internal static void EndFrame() {
            down.Clear();
            up.Clear();
        }
    }

    public static class Time {
        public static float deltaTime {
            // Fixed at 0.02 seconds a frame, unlike Unity, where it varies with the frame's real
            // length.
            get { return 0.02f; }
        }
    }

    public static class Application {
        public static void LoadLevel(int index) {
            SceneManagement.SceneManager.LoadScene(index);
        }

        public static void Quit() {
            PlayerLoop.quit = true;
        }
    }

    public static class PlayerLoop {
        public static Action<int> buildScene;
        public static int scene;
        public static bool quit;
        internal static int nextScene = -1;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<IEnumerator> coroutines = new List<IEnumerator>();

        // The scene's objects go and the start builds scene index; static fields stay.
        public static void Load(int index) {
            nextScene = -1;
            objects.Clear();
            coroutines.Clear();
            scene = index;
            buildScene(index);
        }

        // A scene asked for in the last frame is loaded; then each new behaviour's Start, the input,
        // every Update and the coroutines.
        public static void Frame(Action input) {
            if (nextScene >= 0) {
                Load(nextScene);
            }
            List<MonoBehaviour> behaviours = objects.SelectMany(found => found.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started)) {
                behaviour.started = true;
                Call(behaviour, "Start", null);
            }
            input();
            foreach (MonoBehaviour behaviour in behaviours) {
                Call(behaviour, "Update", null);
            }
            // Every routine resumes once a frame whatever it yielded, unlike Unity, where a wait
            // such as WaitForSeconds delays it.
            foreach (IEnumerator routine in coroutines.ToArray()) {
                if (!routine.MoveNext()) {
                    coroutines.Remove(routine);
                }
            }
            Input.EndFrame();
        }

        // As Unity does, an exception in a script is written out and the frame goes on.
        internal static void Call(Component component, string method, object value) {
            MethodInfo found = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found == null) {
                return;
            }
            try {
                found.Invoke(component, found.GetParameters().Length == 0 ? null : new[] { value });
            } catch (TargetInvocationException e) {
                Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }
    }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        // Scene index is loaded when the current frame is over.
        public static void LoadScene(int sceneBuildIndex) {
            PlayerLoop.nextScene = sceneBuildIndex;
        }
    }
}
