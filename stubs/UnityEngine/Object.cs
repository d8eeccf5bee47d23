// Stand-in for the Unity engine (UnityEngine): game objects, components and their lifecycle
// messages as plain C#, so the game's scripts run without Unity. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool mDestroyed;

        /// <summary>
        /// Clones a GameObject with its children and components. Fields that point at objects inside
        /// the original, and callbacks bound to them, are pointed at the copies.
        /// </summary>
        public static Object Instantiate(Object original)
        {
            var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            // Only GameObjects are accepted here, so passing a component throws
            // InvalidCastException; Unity instead clones the component's whole GameObject and
            // returns the copied component.
            GameObject copy = CopyTree((GameObject)original, copies);
            foreach (object item in copies.Values)
            {
                if (!(item is Component) || item is Transform)
                    continue;
                for (Type t = item.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        field.SetValue(item, Relink(field.GetValue(item), copies));
                }
            }
            bool active = copy.mActiveSelf;
            copy.mActiveSelf = false;
            copy.SetActive(active);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> copies)
        {
            // The copy keeps the source name in this stub, while Unity appends "(Clone)" to the
            // name of the cloned root.
            var copy = new GameObject(source.name);
            copy.mActiveSelf = source.mActiveSelf;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.eulerAngles = source.transform.eulerAngles;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            foreach (Component component in source.mComponents)
            {
                if (component is Transform)
                    continue;
                // Every field is copied here, private unmarked ones too, whereas Unity carries
                // only serialized fields (public, or marked SerializeField) into a clone.
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.mComponents.Add(clone);
                (clone as MonoBehaviour)?.Born();
                copies[component] = clone;
            }
            foreach (Transform child in source.transform.mChildren)
            {
                Transform childCopy = CopyTree(child.gameObject, copies).transform;
                childCopy.mParent = copy.transform;
                copy.transform.mChildren.Add(childCopy);
            }
            return copy;
        }

        static object Relink(object value, Dictionary<object, object> copies)
        {
            if (value is Delegate callback && callback.Target != null && copies.TryGetValue(callback.Target, out object target))
                return Delegate.CreateDelegate(callback.GetType(), target, callback.Method);
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy.SetValue(Relink(array.GetValue(i), copies), i);
                return copy;
            }
            if (value is IList list)
            {
                var copy = (IList)Activator.CreateInstance(list.GetType());
                foreach (object item in list)
                    copy.Add(Relink(item, copies));
                return copy;
            }
            return value != null && copies.TryGetValue(value, out object found) ? found : value;
        }

        /// <summary>Destroys a GameObject (with its children) or a component at once.</summary>
        public static void Destroy(Object obj)
        {
            // The object is unhooked and marked destroyed at once in this stub; Unity destroys it
            // only after the current Update loop, so until then it still compares non-null there.
            if (obj is Component component)
            {
                component.gameObject.mComponents.Remove(component);
                component.Destroyed();
                return;
            }
            var go = (GameObject)obj;
            go.SetActive(false);
            go.transform.parent = null;
            go.DestroyTree();
        }

        /// <summary>A destroyed object compares equal to null, as in Unity.</summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.mDestroyed;
            bool bNull = b is null || b.mDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActiveSelf = true;
        public Transform transform { get; }

        public GameObject(string name = null)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            mComponents.Add(transform);
        }

        public bool activeSelf
        {
            get { return mActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get { return mActiveSelf && !mDestroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            ChangeActive(this, () => mActiveSelf = value);
        }

        /// <summary>
        /// Runs a change and sends Awake/OnEnable or OnDisable to the behaviours of every object
        /// under root whose activeInHierarchy it turned.
        /// </summary>
        internal static void ChangeActive(GameObject root, Action change)
        {
            var before = new List<KeyValuePair<GameObject, bool>>();
            root.Walk(go => before.Add(new KeyValuePair<GameObject, bool>(go, go.activeInHierarchy)));
            change();
            foreach (KeyValuePair<GameObject, bool> pair in before)
            {
                if (pair.Key.activeInHierarchy == pair.Value)
                    continue;
                foreach (Component component in pair.Key.mComponents.ToArray())
                {
                    if (component is MonoBehaviour behaviour)
                        behaviour.Activated(!pair.Value);
                }
            }
        }

        internal void Walk(Action<GameObject> visit)
        {
            visit(this);
            foreach (Transform child in transform.mChildren.ToArray())
                child.gameObject.Walk(visit);
        }

        internal void DestroyTree()
        {
            Walk(go =>
            {
                go.mDestroyed = true;
                foreach (Component component in go.mComponents)
                    component.Destroyed();
            });
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            mComponents.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                behaviour.Born();
                if (activeInHierarchy)
                    behaviour.Activated(true);
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in mComponents)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        /// <summary>This object's and its children's components of type T, skipping inactive objects.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            Walk(go =>
            {
                if (go.activeInHierarchy)
                    found.AddRange(go.mComponents.FindAll(c => c is T).ConvertAll(c => (T)(object)c));
            });
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : default(T);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        internal virtual void Destroyed()
        {
            mDestroyed = true;
        }
    }

    public class Transform : Component
    {
        internal Transform mParent;
        internal readonly List<Transform> mChildren = new List<Transform>();
        private Vector3 mEulerAngles;

        public Vector3 localPosition { get; set; }

        public Transform parent
        {
            get { return mParent; }
            set
            {
                GameObject.ChangeActive(gameObject, () =>
                {
                    mParent?.mChildren.Remove(this);
                    // Only the link changes and localPosition is kept, so the world position
                    // moves; assigning parent in Unity keeps the world position and adjusts the
                    // local one instead.
                    mParent = value;
                    value?.mChildren.Add(this);
                });
            }
        }

        public Transform root
        {
            get { return mParent == null ? this : mParent.root; }
        }

        /// <summary>World position: the parent's position plus localPosition (no rotation or scale).</summary>
        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            return point - position;
        }

        /// <summary>Degrees, each kept in 0..360, so -10 reads 350.</summary>
        public Vector3 eulerAngles
        {
            get { return mEulerAngles; }
            set { mEulerAngles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
        }

        static float Wrap(float angle)
        {
            angle %= 360f;
            return angle < 0f ? angle + 360f : angle;
        }
    }

    public class Behaviour : Component
    {
        private bool mEnabled = true;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value)
                    return;
                mEnabled = value;
                var behaviour = this as MonoBehaviour;
                if (behaviour != null && behaviour.mAwake && gameObject.activeInHierarchy)
                    behaviour.Send(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled
        {
            get { return mEnabled && !mDestroyed && gameObject.activeInHierarchy; }
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Only a flag is set, and it stays true until Stop; Unity also clears isPlaying by
            // itself once a non-looping system finishes.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }
}
