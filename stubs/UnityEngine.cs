// Stands in for the Unity engine: only what Util.Singleton calls.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static void DontDestroyOnLoad(GameObject target)
        {
            target.KeptOnLoad = true;
        }

        public static void Destroy(GameObject target)
        {
            // Destroy runs OnDestroy at once here, while Unity delays destruction until the end of
            // the frame.
            target.Destroyed = true;
            target.Component.Send("OnDestroy");
        }
    }

    public class MonoBehaviour: Object
    {
        public GameObject gameObject;

        // Unity calls messages by name.
        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
        }
    }

    public class GameObject: Object
    {
        public bool KeptOnLoad, Destroyed;
        internal MonoBehaviour Component;

        public T AddComponent<T>() where T: MonoBehaviour, new()
        {
            Component = new T { gameObject = this };
            Component.Send("Awake");
            return (T)Component;
        }
    }
}
