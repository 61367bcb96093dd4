// Stand-in for the Unity engine, which can't be had here: the object model that the game's scripts use.
// An object destroyed by the engine compares equal to null, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aliveA = !(a is null) && !a.destroyed, aliveB = !(b is null) && !b.destroyed;
            return aliveA || aliveB ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Only components are copied, not children, and the copy starts active whatever the
            // original's state; Unity clones the whole hierarchy with its active state.
            GameObject copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.transform.position = position;
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copy.components.Add(component.CopyTo(copy));
                }
            }
            return copy;
        }

        public static void Destroy(GameObject obj) { Engine.destroying.Add(obj); }

        public static void DontDestroyOnLoad(GameObject target) { target.keep = true; }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        internal bool keep;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes: no OnEnable or OnDisable is called, unlike Unity.
        /// </summary>
        public void SetActive(bool value) { activeSelf = value; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        // Calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no component handles is dropped silently, where Unity by default logs
            // an error for a missing receiver.
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } }
        public string tag { get { return gameObject.tag; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.awoken = copy.started = false;
            return copy;
        }
    }

    // No rotation or scale: position is in world space, and a parent's move leaves its children where they are.
    public class Transform : Component
    {
        public Vector3 position;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (!(parentTransform is null)) parentTransform.children.Remove(this);
                parentTransform = value;
                if (!(value is null)) value.children.Add(this);
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index) { return children[index]; }

        public Vector3 TransformPoint(float x, float y, float z) { return position + new Vector3(x, y, z); }
    }

    public class MonoBehaviour : Component
    {
        public void Invoke(string methodName, float time)
        {
            Engine.waits.Add(new Engine.Wait { owner = this, method = methodName, due = Engine.time + time });
        }

        public void CancelInvoke(string methodName)
        {
            Engine.waits.RemoveAll(w => w.owner == this && w.method == methodName);
        }

        public void StartCoroutine(string methodName)
        {
            Engine.Resume(this, (System.Collections.IEnumerator)Engine.Call(this, methodName, null));
        }
    }
}
