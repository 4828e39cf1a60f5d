// Runs the player as the README starts it, with a PlayerPrefs file of its own, and reads what it printed.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game
{
    /// <summary>From the main menu through the garage, level list and objective into level n, dialog closed.</summary>
    public static string ToLevel(int n) =>
        $"click MainMenuScript Play\nclick VehicleSelectionScript Select\nclick LevelSelectionScript SelectLevel {n}\nclick ObjectiveScript ok\nwait 5\nclick gamePlayObjective OnPress\n";

    public readonly string Output;
    public readonly Dictionary<string, int> Prefs;

    /// <summary>Plays the commands; prefs are key=value words saved before the start, as earlier play would have.</summary>
    public Game(string commands, string prefs = "")
    {
        var file = Path.GetTempFileName();
        File.WriteAllLines(file, prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["PLAYERPREFS"] = file;
        using var player = Process.Start(start);
        var log = player.StandardError.ReadToEndAsync();
        player.StandardInput.Write(commands);
        player.StandardInput.Close();
        Output = player.StandardOutput.ReadToEnd();
        player.WaitForExit();
        Assert.DoesNotContain("Exception", log.Result);
        Prefs = File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        File.Delete(file);
    }

    /// <summary>What the nth (from 0) command that starts with these words printed.</summary>
    public string After(string command, int n = 0) =>
        Output.Split("> ").Where(s => s.StartsWith(command)).Select(s => s.Substring(s.IndexOf('\n') + 1)).ElementAtOrDefault(n) ?? "";
}
