// Stands in for the Unity engine: its objects, components and their life cycle, as far as the
// game's scripts use them. Nothing is rendered; Host runs the frames on a simulated clock.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>The `if (obj)` test: false for null and for a destroyed object.</summary>
        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

        /// <summary>Carried out at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
                Host.doomed.Add(obj);
        }

        public static void DestroyImmediate(Object obj) => obj?.Kill();

        public static void DontDestroyOnLoad(Object target) =>
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        /// <summary>
        /// Only a GameObject can be copied here: any other original throws a
        /// NullReferenceException, where Unity also clones a component together with its object.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var copy = (original as GameObject).Clone();
            copy.transform.position = position;
            Host.Log($"Instantiate({original.name}) at {position}");
            return copy as T;
        }

        internal virtual void Kill() => destroyed = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Host.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Only an object that is active, with its parents, and not destroyed.</summary>
        public static GameObject Find(string name) =>
            Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Host.Log($"{name}: SetActive({value})");
            if (activeInHierarchy)
                Host.Awaken(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy)
                Host.Awaken(this);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        internal GameObject Clone()
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, activeSelf = activeSelf };
            copy.transform.position = transform.position;
            foreach (var component in components)
                copy.components.Add(component.CloneTo(copy));
            foreach (var child in transform.children.ToList())
                child.gameObject.Clone().transform.parent = copy.transform;
            if (copy.activeInHierarchy)
                Host.Awaken(copy);
            return copy;
        }

        /// <summary>Takes the components and the children with it.</summary>
        internal override void Kill()
        {
            if (destroyed)
                return;
            base.Kill();
            foreach (var component in components.ToList())
                component.Kill();
            foreach (var child in transform.children.ToList())
                child.gameObject.Kill();
            transform.parent = null;
            Host.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CloneTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            if (copy is MonoBehaviour script)
                script.awoken = script.started = false;
            return copy;
        }

        internal override void Kill()
        {
            if (destroyed)
                return;
            base.Kill();
            gameObject.components.Remove(this);
            if (this is MonoBehaviour script && script.awoken)
                Host.Send(script, "OnDestroy");
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Setting this sends no OnEnable or OnDisable in this stub, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs to the first yield at once; the rest is resumed by the frames.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Routine { owner = this, body = routine });
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        /// <summary>
        /// A single world position with no link to the parent: moving a parent leaves its children
        /// where they are in this stub, unlike Unity.
        /// </summary>
        public Vector3 position { get; set; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index) => children[index];
    }
}
