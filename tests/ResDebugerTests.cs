/*
 * Checks that the resource debugger's pages switch on clicks: a MouseUp on the main page opens the
 * loading-queue page, and a MouseUp on that page's first button goes back. Gui captures what one
 * OnGUI pass prints, which is how the stub GUI shows what was drawn.
 */
using System;
using System.IO;
using UnityEngine;
using com.ixrinia.plugin.res.debuger;
using Xunit;

public class ResDebugerTests
{
    // One OnGUI pass as the example sends it; a MouseUp pass clicks the pages' first button.
    static string Gui(ResDebuger debuger, EventType type)
    {
        TextWriter console = Console.Out;
        StringWriter drawn = new StringWriter();
        // The stub GUI prints each button and label, so standard output is captured and then
        // restored before returning.
        Console.SetOut(drawn);
        Event.current = new Event();
        Event.current.type = type;
        Event.current.mousePosition = new Vector2(150, 60);
        debuger.gameObject.SendMessage("OnGUI");
        Console.SetOut(console);
        return drawn.ToString();
    }

    [Fact]
    public void MainPageOpensTheLoadingQueueAndBackReturns()
    {
        ResDebuger debuger = ResDebuger.GetInstance();
        // GetInstance returns a static singleton that may already be on another page, so the test
        // first resets it to the main page.
        debuger.ShowMain();
        Gui(debuger, EventType.MouseUp);
        string queue = Gui(debuger, EventType.Repaint);
        // Removing carriage returns keeps the comparison the same on Windows line endings.
        Assert.Equal("button Back\nbutton Refresh\nlabel Queue\nlabel Count\n", queue.Replace("\r", ""));
        Gui(debuger, EventType.MouseUp);
        Assert.Equal("button LoadingQueue\n", Gui(debuger, EventType.Repaint).Replace("\r", ""));
    }
}
