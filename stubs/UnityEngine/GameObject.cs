// Stand-in for the Unity engine's UnityEngine.GameObject (the engine is not rebuilt here): only what src/ calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// 场景物体: 组件的容器
    /// </summary>
    public class GameObject : Object
    {
        /// <summary>
        /// The constructor adds only the transform, a RectTransform when that type is listed; any
        /// other type passed is ignored, unlike Unity, which adds every listed component.
        /// </summary>
        private List<Component> m_Components = new List<Component>();

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            activeSelf = true;
            transform = Array.IndexOf(components, typeof(RectTransform)) >= 0 ? new RectTransform() : new Transform();
            Attach(transform);
        }

        /// <summary>
        /// 与引擎一样, 添加后先调用Awake, 物体激活时再调用OnEnable
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                // Awake runs even when the object is inactive, unlike Unity, which defers it until
                // activation.
                behaviour.SendMessage("Awake");
                if (activeSelf)
                {
                    behaviour.SendMessage("OnEnable");
                }
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in m_Components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> result = new List<T>();
            Collect(result, includeInactive);
            return result.ToArray();
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
            {
                return;
            }
            activeSelf = value;
            // Only this object's own behaviours get OnEnable or OnDisable, unlike Unity, which
            // also notifies active children.
            foreach (Component component in m_Components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour != null)
                {
                    behaviour.SendMessage(value ? "OnEnable" : "OnDisable");
                }
            }
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            m_Components.Add(component);
        }

        private void Collect<T>(List<T> result, bool includeInactive) where T : Component
        {
            if (!activeSelf && !includeInactive)
            {
                return;
            }
            foreach (Component component in m_Components)
            {
                if (component is T)
                {
                    result.Add((T)component);
                }
            }
            foreach (Transform child in transform.m_Children)
            {
                child.gameObject.Collect(result, includeInactive);
            }
        }
    }
}
