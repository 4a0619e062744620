using UnityEngine;

namespace Fidelity.VersionInfo
{
/// <summary>
/// Simple version display: Attach to a Text or TextMesh (Pro or non-Pro) object to display the version.
/// </summary>
public class VersionDisplay : MonoBehaviour
{

	/// <summary>
	/// Runs once, so the text is not refreshed later. Every text component found on the object is
	/// filled, not just the first one.
	/// </summary>
	void Start()
	{
        string version = VersionInformation.Version;

        var    textMesh = GetComponent<TextMesh>();

        if ( textMesh != null )
        {
            textMesh.text = version;
        }

        var    text = GetComponent<UnityEngine.UI.Text>();
        if ( text != null )
        {
            text.text = version;
        }

        var    textMeshPro = GetComponent<TMPro.TextMeshPro>();
        if ( textMeshPro != null )
        {
            textMeshPro.text = version;
        }

        var    textMeshProUGUI = GetComponent<TMPro.TextMeshProUGUI>();
        if ( textMeshProUGUI != null )
        {
            textMeshProUGUI.text = version;
        }
    }
}
} // namespace Fidelity.VersionInfo
