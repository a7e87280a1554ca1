// A plain stand-in for the Unity engine's objects and components, not the engine: only the members the
// scripts use, each new object starting as the engine's does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        /// <summary>Every MonoBehaviour made so far, whose Update Engine.Frame calls.</summary>
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

        public GameObject(string name)
        {
        }

        public T AddComponent<T>() where T : new()
        {
            var component = new T();
            if (component is MonoBehaviour behaviour)
            {
                behaviours.Add(behaviour);
            }
            return component;
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion localRotation = Quaternion.Euler(0, 0, 0);

        /// <summary>localRotation in degrees, turned about z, then x, then y, each angle in [0, 360).</summary>
        public Vector3 localEulerAngles
        {
            get
            {
                var q = localRotation;
                var sinX = 2 * (q.w * q.x - q.y * q.z);
                var x = Math.Asin(Math.Clamp(sinX, -1, 1));
                var y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
                var z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
                return new Vector3(Degrees(x), Degrees(y), Degrees(z));
            }
        }

        static float Degrees(double radians)
        {
            var degrees = (float)(radians * 180 / Math.PI);
            return (degrees % 360 + 360) % 360;
        }
    }

    public class RectTransform : Transform
    {
        public Vector3 anchoredPosition3D;
    }

    public class CanvasGroup
    {
        public float alpha = 1;
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public float fillAmount = 1;
        public Color color = Color.white;
    }
}
