// Stand-in for the Unity engine (UnityEngine), which cannot be had here. It holds only the members
// this code calls, plus the few that let a test or the example play the engine's part (setting
// Screen, Time and Camera.main, and sending Start, Update and LateUpdate). Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Destroy here only detaches a component from its object's list, and at once. Unity defers
    /// destruction to the end of the frame, and also destroys a GameObject passed to it; here a
    /// GameObject is ignored.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// Removes a component from its object.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Component component = obj as Component;
            if (component != null)
                component.gameObject.components.Remove(component);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public GameObject()
        {
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return GetComponent<Transform>(); }
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            // Only the flag changes here. Unity also calls OnEnable or OnDisable on the object's
            // components when it is switched.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                    return (T)component;
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name, public or not, on each component, as the engine calls
        /// Start, Update and LateUpdate.
        /// </summary>
        public void SendMessage(string methodName)
        {
            // If no component has the method, this stub does nothing. Unity's default SendMessage
            // logs an error when nothing receives the message.
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                    method.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Camera camera
        {
            get { return gameObject.GetComponent<Camera>(); }
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;

        public Transform parent;

        /// <summary>
        /// The world position: the parent's plus the local one (there is no rotation or scale).
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Camera : Component
    {
        public static Camera main { get; set; }

        public Rect rect;

        public float orthographicSize;

        /// <summary>
        /// With no renderer, a world point maps to the same screen point.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return position;
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }
    }

    public struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public static bool operator ==(Rect a, Rect b)
        {
            return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
        }

        public static bool operator !=(Rect a, Rect b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Rect && this == (Rect)other;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, width, height);
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class Time
    {
        public static float deltaTime { get; set; }
    }

    public static class Debug
    {
        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
