// Stand-in for UnityEngine.Resources (Unity is not rebuilt): loads the files under Resources/ beside the program.
// A prefab is text: one line per GameObject, two spaces of indent per level, the object's name, then the simple
// type names of its components. Every prefab object carries a RectTransform.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Type> s_ComponentTypes = new Dictionary<string, Type>();

        /// <summary>A GameObject from path.prefab, a TextAsset from path.json, an AudioClip from path.wav; null without the file.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (typeof(T) == typeof(GameObject) && File.Exists(file + ".prefab"))
            {
                return LoadPrefab(File.ReadAllLines(file + ".prefab")) as T;
            }
            if (typeof(T) == typeof(TextAsset) && File.Exists(file + ".json"))
            {
                return new TextAsset(File.ReadAllText(file + ".json")) as T;
            }
            if (typeof(T) == typeof(AudioClip) && File.Exists(file + ".wav"))
            {
                return new AudioClip(Path.GetFileName(path)) as T;
            }
            return null;
        }

        private static GameObject LoadPrefab(string[] lines)
        {
            var parents = new List<Transform>();
            GameObject root = null;
            foreach (string line in lines.Where(l => l.Trim().Length > 0))
            {
                int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var go = new GameObject(words[0], typeof(RectTransform));
                if (depth == 0)
                {
                    root = go;
                }
                else
                {
                    go.transform.SetParent(parents[depth - 1]);
                }
                foreach (string typeName in words.Skip(1))
                {
                    go.AddComponent(GetComponentType(typeName));
                }
                parents.RemoveRange(depth, parents.Count - depth);
                parents.Add(go.transform);
            }
            GameObject.s_Roots.Remove(root);
            return root;
        }

        private static Type GetComponentType(string typeName)
        {
            Type type;
            if (!s_ComponentTypes.TryGetValue(typeName, out type))
            {
                type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(GetTypes)
                    .FirstOrDefault(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t));
                s_ComponentTypes[typeName] = type ?? throw new ArgumentException("No component type " + typeName);
            }
            return type;
        }

        private static IEnumerable<Type> GetTypes(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }
}
