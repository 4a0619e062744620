/*
 * Tests expect BuildInformation to build an Android version code from its version array and build
 * number, to give its fields as JSON from ToString, and to load subclasses from
 * Resources/BuildInformation.json once per type. The last test runs the Example program in a fresh
 * folder and checks that each text component shows the loaded version or the fallback.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Fidelity.VersionInfo.Tests
{
public class VersionInfoTests
{
    public class Extended : BuildInformation
    {
        public string store;
    }

    public class ExtendedMissing : BuildInformation
    {
    }

    private const string Json = "{\"versionString\":\"7.1\",\"store\":\"play\"}";

    [Theory]
    [InlineData(new[] { 5, 9, 3 }, 456, 509000456)]
    [InlineData(new[] { 5 }, 456, 500000456)]
    [InlineData(new int[0], 456, 456)]
    public void GetAndroidVersionCode(int[] versionArray, int buildNumber, int expected)
    {
        var info = new BuildInformation { versionArray = versionArray, buildNumber = buildNumber };
        Assert.Equal(expected, info.GetAndroidVersionCode());
    }

    [Fact]
    public void ToStringGivesFieldsAsJson()
    {
        string json = new BuildInformation { flavor = "production", versionArray = new[] { 5 } }.ToString();
        Assert.Contains("\"flavor\":\"production\"", json);
        Assert.Contains("\"versionArray\":[5]", json);
    }

    [Fact]
    public void GetExtendedInstanceLoadsOncePerType()
    {
        string file = Path.Combine("Resources", "BuildInformation.json");
        Directory.CreateDirectory("Resources");
        File.Delete(file);
        Assert.Null(BuildInformation.GetExtendedInstance<ExtendedMissing>());
        File.WriteAllText(file, Json);
        // Still null after the file appears, so the first missing result stays cached for
        // ExtendedMissing.
        Assert.Null(BuildInformation.GetExtendedInstance<ExtendedMissing>());

        // A different type does its own load, so the new file is read here.
        var info = BuildInformation.GetExtendedInstance<Extended>();
        Assert.Equal("play", info.store);
        Assert.Equal("7.1", info.versionString);
        Assert.Same(info, BuildInformation.GetExtendedInstance<Extended>());
    }

    [Theory]
    [InlineData(true, "7.1")]
    [InlineData(false, "adhoc")]
    public void ExampleShowsVersionOnEveryText(bool withResource, string expected)
    {
        // The run uses this folder as its working directory because Resources.Load looks for
        // Resources under the current folder.
        string folder = Directory.CreateTempSubdirectory().FullName;
        if (withResource)
        {
            Directory.CreateDirectory(Path.Combine(folder, "Resources"));
            File.WriteAllText(Path.Combine(folder, "Resources", "BuildInformation.json"), Json);
        }

        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"))
        {
            WorkingDirectory = folder,
            RedirectStandardOutput = true
        };
        using var process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Directory.Delete(folder, true);

        foreach (string type in new[] { "TextMesh", "Text", "TextMeshPro", "TextMeshProUGUI" })
        {
            // The newline makes the whole shown value match, not just a prefix of it.
            Assert.Contains($"{type}: {expected}" + Environment.NewLine, output);
        }
    }
}
} // namespace Fidelity.VersionInfo.Tests
