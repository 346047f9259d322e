// A stand-in for the Unity engine: what src/Controller.cs and the example call. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        bool destroyed;

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

        public static GameObject Instantiate(GameObject original) =>
            Instantiate(original, original.transform.position, Quaternion.identity);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy keeps the original's name, where Unity appends "(Clone)".
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            copy.transform.localPosition = position;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // Takes effect at once; Unity destroys the object after the current frame.
            obj.destroyed = true;
            (obj as GameObject)?.transform.SetParent(null, false);
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
        }

        public T GetComponent<T>() where T : Component => transform as T;

        public void SetActive(bool value) => activeSelf = value;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component, IEnumerable
    {
        Transform parent;
        readonly List<Transform> children = new();
        public Vector3 localPosition;

        public Vector3 position => parent is null ? localPosition : parent.position + localPosition;

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class RectTransform : Transform
    {
    }

    // Rotation is not modelled.
    public struct Quaternion
    {
        public static readonly Quaternion identity;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The code that builds each scene, in build order; the host fills it.
        public static Action[] scenes;

        /// <summary>
        /// Builds the scene at once; Unity loads it in the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => scenes[sceneBuildIndex]();
    }
}
