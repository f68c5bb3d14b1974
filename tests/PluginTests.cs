/*
 * Runs the plugin against the stubbed game: one test starts example.cs through dotnet run and
 * checks the printed icon texts, and the other expects no icon text after the plugin is unloaded.
 */
using System;
using System.Diagnostics;
using MegingjordWeightDisplay;
using Xunit;

public class PluginTests
{
    [Fact]
    public void StartShowsWeightOnMegingjordIconOnly()
    {
        // Four levels up from the test binaries is where example.cs must sit for dotnet run to
        // find it.
        var start = new ProcessStartInfo("dotnet", "run example.cs -- 151.2 450 Rested BeltStrength")
        { WorkingDirectory = AppContext.BaseDirectory + "../../../..", RedirectStandardOutput = true };
        Assert.EndsWith("Rested: \nBeltStrength: 152/450\n", Process.Start(start).StandardOutput.ReadToEnd());
    }

    [Fact]
    public void UnloadLeavesHudAlone()
    {
        var plugin = new Plugin();
        plugin.SendMessage("Awake");
        plugin.SendMessage("OnDestroy");
        var hud = new Hud();
        hud.UpdateStatusEffects([new() { name = "BeltStrength" }]);
        Assert.Null(hud.m_statusEffects[0].Find("TimeText").GetComponent<TMPro.TMP_Text>().text);
    }
}
