/*
 * Keeps one component per derived type T: the first to wake becomes Instance and runs Initialize,
 * while later copies destroy their GameObject.
 */
using UnityEngine;

namespace Util.Singleton
{
    public abstract partial class SingletonMonoBehaviour<T>: MonoBehaviour
        where T: SingletonMonoBehaviour<T>
    {
        public static T Instance { get; private set; }

        /// <summary>
        /// Defaults to true, and a subclass clears it before Awake to keep the object bound to its
        /// scene.
        /// </summary>
        protected bool ShouldDontDestroy;

        protected SingletonMonoBehaviour()
        {
            ShouldDontDestroy = true;
        }

        protected virtual void Awake()
        {
            if (Instance == null)
            {
                Instance = (T)this;
                if (ShouldDontDestroy)
                    DontDestroyOnLoad(this.gameObject);
                Initialize();
            }
            else if (Instance != this)
                Destroy(this.gameObject);
        }

        protected virtual void OnDestroy()
        {
            // Only the registered instance resets Instance, so a destroyed duplicate leaves the
            // live one in place.
            if (Instance == this)
            {
                Instance = null;
                DestroyEvent();
            }
        }

        protected virtual void Initialize()
        { }

        protected virtual void DestroyEvent()
        { }
    }
}
