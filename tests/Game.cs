using System;
using System.Diagnostics;
using System.Linq;

/// <summary>
/// Runs the built example in a process of its own, as the engine's state is static, and returns
/// what it printed.
/// </summary>
static class Game
{
    public const string Menu = "wait 5, tap";
    public const string InLevel = Menu + ", click PlayButtonClick, click level_1, wait 0.1";

    /// <summary>Actions are comma separated; prefs are KEY=VALUE ints already saved.</summary>
    public static string Play(string actions, string prefs = "")
    {
        var start = new ProcessStartInfo("dotnet", "Example.dll " + prefs)
        {
            WorkingDirectory = AppContext.BaseDirectory,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        using (var process = Process.Start(start))
        {
            process.StandardInput.Write(actions.Replace(", ", "\n") + "\n");
            process.StandardInput.Close();
            var output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }

    public static string[] Screens(string output)
    {
        return output.Split('\n').Where(l => l.StartsWith("screen ")).ToArray();
    }

    public static int Count(string output, string line)
    {
        return output.Split('\n').Count(l => l.StartsWith(line));
    }
}
