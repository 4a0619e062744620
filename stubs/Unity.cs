// Stand-in for the Unity engine, its UI and TextMesh Pro: only the members these scripts call, so
// they build and run on .NET. Resources.Load reads Resources/<path>.json under the current folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
public class GameObject
{
    private readonly List<Component> components = new List<Component>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class TextMesh : Component
{
    public string text;
}

public class TextAsset
{
    public string text;
}

public static class Resources
{
    public static T Load<T>(string path) where T : TextAsset, new()
    {
        string file = Path.Combine("Resources", path + ".json");
        return File.Exists(file) ? new T { text = File.ReadAllText(file) } : null;
    }
}

public static class Debug
{
    public static void LogFormat(string format, params object[] args) => Console.WriteLine(format, args);
}

public static class JsonUtility
{
    private static readonly JsonSerializerOptions options = new JsonSerializerOptions
    {
        IncludeFields = true,
        IgnoreReadOnlyProperties = true
    };

    public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

    public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
}
} // namespace UnityEngine

namespace UnityEngine.Serialization
{
/// <summary>
/// Editor-only in the engine: JsonUtility does not read it at run time.
/// </summary>
public class FormerlySerializedAsAttribute : Attribute
{
    public FormerlySerializedAsAttribute(string oldName)
    {
    }
}
} // namespace UnityEngine.Serialization

namespace UnityEngine.UI
{
public class Text : MonoBehaviour
{
    public string text;
}
} // namespace UnityEngine.UI

namespace TMPro
{
public class TextMeshPro : UnityEngine.MonoBehaviour
{
    public string text;
}

public class TextMeshProUGUI : UnityEngine.MonoBehaviour
{
    public string text;
}
} // namespace TMPro
