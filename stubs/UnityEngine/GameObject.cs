// Stand-in for the Unity engine's GameObject and components. There is no frame loop: a component's
// Awake and Start run when it is added to an active GameObject, or when its GameObject is activated.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything attached to a GameObject.
    /// </summary>
    public class Component
    {
    }

    /// <summary>
    /// Base of the scripts the engine sends Awake and Start to.
    /// </summary>
    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        /// <summary>
        /// Components added while inactive; they wake when the GameObject is activated.
        /// </summary>
        private readonly List<Component> mSleeping = new List<Component>();
        private bool mActive = true;

        public string name;

        public GameObject(string rName)
        {
            name = rName;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T rComponent = new T();
            mSleeping.Add(rComponent);
            if (mActive)
            {
                Wake();
            }
            return rComponent;
        }

        public void SetActive(bool rValue)
        {
            mActive = rValue;
            if (mActive)
            {
                Wake();
            }
        }

        private void Wake()
        {
            foreach (Component rComponent in mSleeping)
            {
                foreach (string rMessage in new[] { "Awake", "Start" })
                {
                    rComponent.GetType().GetMethod(rMessage, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(rComponent, null);
                }
            }
            mSleeping.Clear();
        }
    }
}
