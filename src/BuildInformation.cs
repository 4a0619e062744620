/*
 * Reads build metadata from a Resources text asset named "BuildInformation" and deserializes it
 * with JsonUtility. Loader<T> caches one result per requested type, so GetExtendedInstance can
 * load a subclass with extra fields. The load is tried once, and a missing asset leaves the
 * default value for every later call. GetAndroidVersionCode packs major, minor and build number
 * into one integer.
 */
using System;
using System.Linq;

using UnityEngine;
using UnityEngine.Serialization;

namespace Fidelity.VersionInfo
{
[System.Serializable]
public class BuildInformation
{
    /// <summary>
    /// Lets serialized data saved under the old name "platform" still fill this field.
    /// </summary>
    [FormerlySerializedAs("platform")]
    public string  flavor;     // was: platform
    
    public string  versionString;

    public int[]   versionArray;

    public int     buildNumber;
    public string  isoTime;

    public bool    release;
    public bool    debug;

    public string  targetDirectory;

    public override string ToString() => JsonUtility.ToJson(this);

    [System.Obsolete("Use \"flavor\" instead of platform")]
    public string  platform => flavor;

    public static BuildInformation GetInstance() => GetExtendedInstance<BuildInformation>();

    public static T GetExtendedInstance<T>() => Loader<T>.GetInstance("BuildInformation");

    /// <summary>
    /// Example: versionArray {5, 9} and buildNumber 456 give 500000000 + 9000000 + 456 = 509000456.
    /// </summary>
    public int GetAndroidVersionCode()
    {
        int baseCode = 0;

        if (versionArray.Length > 0)
        {
            baseCode += versionArray[0] * 100000000; // First number is MAJOR. Eg: 5.9.3 -> 5.000.000.00.
        }
        if (versionArray.Length > 1)
        {
            baseCode += versionArray[1] * 1000000;   // Second number is MINOR.
        }

        baseCode += buildNumber; // Add the actual build number. Eg: 0.000.456.89

        return baseCode;
    }
}

internal static class Loader<T>
{
    private static bool loaded = false;
    private static T    instance;

    public static T GetInstance(string resourceName)
    {
        if (loaded)
        {
            return instance;
        }

        // Set before loading, so a missing asset is not looked up again.
        loaded = true;

        var json = UnityEngine.Resources.Load<TextAsset>(resourceName);

        if (json == null)
        {
            Debug.LogFormat("Asset {0} not found", resourceName);
            return instance;
        }

        Debug.LogFormat("Loading {0} from {1}", typeof(T).Name, json.text);

        instance = JsonUtility.FromJson<T>(json.text);

        return instance;
    }
}

} // namespace Fidelity.VersionInfo
