// Stand-in for Unity's GameObject: a named holder of components in the transform hierarchy.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool active = true;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            bool ui = Array.IndexOf(components, typeof(RectTransform)) >= 0;
            Attach(ui ? new RectTransform() : new Transform());
            Engine.objects.Add(this);
            foreach (Type t in components)
            {
                if (t != typeof(RectTransform) && t != typeof(Transform))
                {
                    AddComponent(t);
                }
            }
        }

        public Transform transform
        {
            get
            {
                if (destroyed)
                {
                    throw new MissingReferenceException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
                }
                return (Transform)components[0];
            }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = ((Transform)components[0]).parent;
                return active && (parent == null || parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// Live means in the scene: not destroyed and not part of a prefab template.
        /// </summary>
        internal bool IsLive()
        {
            Transform t = (Transform)components[0];
            while (t.parent != null)
            {
                t = t.parent;
            }
            return !destroyed && !t.gameObject.isPrefab;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found && !c.destroyed)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            Attach(c);
            if (IsLive() && activeInHierarchy)
            {
                Engine.Send(c, "Awake");
            }
            return c;
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }
    }
}
