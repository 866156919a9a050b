// Stands in for the Unity engine: the player loop on a simulated clock (no real time, no
// rendering), scene loading, and the host's side of the player's input for the start and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Host
    {
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal long resumeAt;
        }

        const long FrameMs = 20;

        /// <summary>The build settings' scene list: a builder for each scene index.</summary>
        public static readonly Dictionary<int, Action> Scenes = new Dictionary<int, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static long now;
        internal static int? pendingScene;
        static bool loading;

        /// <summary>The live objects of the loaded scenes, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        internal static long Milliseconds(double seconds) => (long)Math.Round(seconds * 1000);

        /// <summary>One line of what the engine did; the building of a scene is not told.</summary>
        internal static void Log(string line)
        {
            if (!loading)
                Console.WriteLine(line);
        }

        /// <summary>Ends every object, coroutine and preference, so that the next run starts as on a new install.</summary>
        public static void Reset()
        {
            foreach (var obj in objects.ToList())
                obj.Kill();
            doomed.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            pendingScene = null;
            now = 0;
        }

        /// <summary>Unity's messages are found by name, private ones too; an exception is told,
        /// as Unity logs it, and the frame goes on.</summary>
        internal static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                Guard(() => method.Invoke(script, args));
        }

        static bool Guard(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException)
                    e = e.InnerException;
                Console.WriteLine($"{e.GetType().Name}: {e.Message}");
                return false;
            }
        }

        /// <summary>Awake for the scripts of an active object and its active children that have not had it.</summary>
        internal static void Awaken(GameObject obj)
        {
            foreach (var script in obj.components.OfType<MonoBehaviour>().ToList())
            {
                if (!script.awoken && !script.destroyed)
                {
                    script.awoken = true;
                    Send(script, "Awake");
                }
            }
            foreach (var child in obj.transform.children.ToList())
                if (child.gameObject.activeSelf)
                    Awaken(child.gameObject);
        }

        /// <summary>Runs a coroutine to its next yield; it is kept while it has more to do.</summary>
        internal static void Resume(Routine routine)
        {
            routines.Remove(routine);
            var more = false;
            if (!routine.owner.destroyed)
                Guard(() => more = routine.body.MoveNext());
            if (!more)
                return;
            var wait = routine.body.Current is WaitForSeconds w ? Milliseconds(w.seconds) : 0;
            routine.resumeAt = now + Math.Max(wait, 1);
            routines.Add(routine);
        }

        static List<MonoBehaviour> Scripts() =>
            objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        /// <summary>One frame: Start, the input of this frame, Update, the coroutines that are due,
        /// then the end of the frame (Destroy, scene load).</summary>
        public static void Frame(Action input = null)
        {
            foreach (var script in Scripts())
            {
                if (!script.started && !script.destroyed && script.enabled && script.gameObject.activeInHierarchy)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            if (input != null)
                Guard(input);
            foreach (var script in Scripts())
                if (script.started && !script.destroyed && script.enabled && script.gameObject.activeInHierarchy)
                    Send(script, "Update");
            foreach (var routine in routines.ToList())
                if (routine.resumeAt <= now)
                    Resume(routine);
            while (doomed.Count > 0)
            {
                var obj = doomed[0];
                doomed.RemoveAt(0);
                obj.Kill();
            }
            if (pendingScene is int scene)
            {
                pendingScene = null;
                Load(scene);
            }
            Input.key = null;
            Input.mouseUp = false;
            now += FrameMs;
        }

        /// <summary>Every object not handed to DontDestroyOnLoad goes, then the scene is built.</summary>
        static void Load(int scene)
        {
            foreach (var obj in objects.ToList())
                if (!obj.kept && obj.transform.parent == null)
                    obj.Kill();
            Log($"SceneManager.LoadScene({scene})");
            loading = true;
            try
            {
                Scenes[scene]();
            }
            finally
            {
                loading = false;
            }
        }

        public static void Wait(double seconds)
        {
            for (var end = now + Milliseconds(seconds); now < end;)
                Frame();
        }

        /// <summary>A button's On Click: the public method of that name, on the first script of the
        /// loaded scenes that has it, with the number where it takes one.</summary>
        public static void Press(string method, int? number)
        {
            foreach (var script in Scripts())
            {
                var handler = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (handler == null)
                    continue;
                var args = handler.GetParameters().Length == 0 ? null
                    : new object[] { number ?? throw new ArgumentException($"{method} takes a number") };
                Frame(() => handler.Invoke(script, args));
                return;
            }
            throw new ArgumentException($"no script has a method {method}");
        }

        /// <summary>A drag of one object onto another: begin-drag and drag at the target's position,
        /// the trigger between the two where both have an enabled collider, then end-drag in the
        /// next frame.</summary>
        public static void Drag(string itemName, string targetName)
        {
            var item = GameObject.Find(itemName) ?? throw new ArgumentException($"no object {itemName}");
            var target = GameObject.Find(targetName) ?? throw new ArgumentException($"no object {targetName}");
            if (item.GetComponent<IDragHandler>() == null)
            {
                Console.WriteLine($"{itemName} does not move");
                return;
            }
            var pointer = new PointerEventData { position = target.transform.position };
            Frame(() =>
            {
                foreach (var handler in item.components.OfType<IBeginDragHandler>().ToList())
                    handler.OnBeginDrag(pointer);
                foreach (var handler in item.components.OfType<IDragHandler>().ToList())
                    handler.OnDrag(pointer);
                Collider2D itemCollider = item.GetComponent<Collider2D>(), targetCollider = target.GetComponent<Collider2D>();
                if (!itemCollider || !itemCollider.enabled || !targetCollider || !targetCollider.enabled)
                    return;
                var scripts = item.components.OfType<MonoBehaviour>().Select(s => (s, targetCollider))
                    .Concat(target.components.OfType<MonoBehaviour>().Select(s => (s, itemCollider))).ToList();
                foreach (var (script, other) in scripts)
                    Send(script, "OnTriggerEnter2D", other);
            });
            Frame(() =>
            {
                foreach (var handler in item.components.OfType<IEndDragHandler>().ToList())
                    handler.OnEndDrag(pointer);
            });
        }

        public static void Key(KeyCode key) => Frame(() => Input.key = key);

        /// <summary>A tap released at that point.</summary>
        public static void Click(float x, float y) => Frame(() =>
        {
            Input.mouseUp = true;
            Input.mousePosition = new Vector3(x, y, 0);
        });

        /// <summary>Prints one object's state; an inactive one is found too.</summary>
        public static void Look(string name)
        {
            var obj = objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy)
                ?? objects.FirstOrDefault(o => o.name == name)
                ?? throw new ArgumentException($"no object {name}");
            var scripts = string.Join(", ", obj.components.OfType<MonoBehaviour>().Select(s => s.GetType().Name));
            Console.WriteLine($"{name}: active {obj.activeInHierarchy} (self {obj.activeSelf}), tag {obj.tag}, scripts [{scripts}]");
            if (obj.GetComponent<UI.Image>() is UI.Image image)
                Console.WriteLine($"  Image enabled {image.enabled}, sprite {image.sprite?.name}");
            if (obj.GetComponent<UI.Button>() is UI.Button button)
                Console.WriteLine($"  Button interactable {button.interactable}");
            if (obj.GetComponent<AudioSource>() is AudioSource audio)
                Console.WriteLine($"  AudioSource enabled {audio.enabled}, volume {audio.volume}, clip {audio.clip?.name}");
            if (obj.transform.children.Count > 0)
                Console.WriteLine($"  children: {string.Join(", ", obj.transform.children.Select(c => c.gameObject.name))}");
        }
    }
}
