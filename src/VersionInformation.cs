using UnityEngine;

namespace Fidelity.VersionInfo
{
/// <summary>
/// Provides version information for runtime Unity
/// </summary>
public static class VersionInformation
{
    public static string Version
    {
        get 
        {
            var buildInfo = BuildInformation.GetInstance();

            // "adhoc" appears only when the asset is missing; a present asset with an empty
            // versionString shows empty text.
            return buildInfo != null ? buildInfo.versionString : "adhoc";
        }
    }
} // class VersionInformation
} // namespace Fidelity.VersionInfo
