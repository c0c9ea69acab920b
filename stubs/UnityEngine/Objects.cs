// Stand-in for the Unity engine (4.x API): objects, components and transforms, written from the scripts' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        internal static bool Alive(Object o) => !(o is null) && !o.destroyed;
        public static implicit operator bool(Object o) => Alive(o);
        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || !Alive(a) && !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();
        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // The cast means Instantiate throws here for anything but a GameObject. Unity clones
            // any Object, and Destroy also accepts a single component.
            var copy = Engine.Clone((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.AwakeAll(copy);
            return copy;
        }
        public static void Destroy(Object obj) => Engine.destroyQueue.Add((GameObject)obj);
        public static void DestroyObject(Object obj) => Destroy(obj);
        public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).persistent = true;
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool persistent, prefab;

        public GameObject(string name)
        {
            this.name = name;
            transform = Add(new Transform());
            Engine.all.Add(this);
        }
        internal bool InScene => !destroyed && !transform.Root.gameObject.prefab;
        internal T Add<T>(T c) where T : Component { c.gameObject = this; components.Add(c); return c; }
        public T AddComponent<T>() where T : Component, new() => Add(new T());
        public bool CompareTag(string t) => tag == t;
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public static GameObject Find(string name) => Engine.Live.FirstOrDefault(o => o.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public bool CompareTag(string t) => gameObject.CompareTag(t);
        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public Camera camera => GetComponent<Camera>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool hasAwoken, hasStarted;
        public void Invoke(string methodName, float time) => Engine.waits.Add(new Engine.Wait { owner = this, method = methodName, due = Time.time + time });
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Wait { owner = this, routine = routine });
    }

    public class Transform : Component
    {
        Vector3 offset;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Quaternion rotation = Quaternion.identity;

        internal Transform Root => parentTransform == null ? this : parentTransform.Root;
        public Vector3 position
        {
            // Parent rotation and scale are ignored, and rotation is the same field as
            // localRotation. In Unity, a child's world position and rotation include its parent's
            // rotation and scale.
            get => parentTransform == null ? offset : parentTransform.position + offset;
            set => offset = parentTransform == null ? value : value - parentTransform.position;
        }
        public Quaternion localRotation { get => rotation; set => rotation = value; }
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var keep = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = keep;
            }
        }
        public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
        public void DetachChildren() { foreach (var child in children.ToList()) child.parent = null; }
    }
}
