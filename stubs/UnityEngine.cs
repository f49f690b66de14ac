// Stand-in for the Unity engine (UnityEngine), not Unity itself: just enough for the plugin to run outside the game.
// A placeholder asset bundle is a text file listing the asset paths that it holds, one a line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class Component : Object
    {
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        public GameObject(string name = "") => this.name = name;

        // As in Unity, the new component's Awake runs at once.
        public Component AddComponent(Type componentType)
        {
            // Unlike Unity, the component stays unattached to this GameObject, and OnEnable is
            // never called.
            var component = (Component)Activator.CreateInstance(componentType);
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
            return component;
        }
    }

    public class AssetBundle : Object
    {
        private HashSet<string> assetPaths;

        public static AssetBundle LoadFromFile(string path) => File.Exists(path)
            ? new AssetBundle { assetPaths = new HashSet<string>(File.ReadAllLines(path)) }
            : null;

        public T LoadAsset<T>(string name) where T : Object, new() =>
            assetPaths.Contains(name) ? new T { name = Path.GetFileNameWithoutExtension(name) } : null;
    }
}
