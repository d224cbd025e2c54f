/*
 * Drives the static TaurusUnity, Debugger, Logger and NetManager from the test thread and checks
 * them through the captured console text, ordering init, update and destroy calls to test each
 * phase of their lifecycle.
 */
using System;
using System.IO;
using System.Threading;
using taurus.client;
using taurus.unity;
using Xunit;

/// <summary>
/// State is static: each test starts destroyed, with nothing queued, and the console captured.
/// </summary>
public class TaurusUnityTests
{
    private readonly StringWriter _console = new StringWriter();

    public TaurusUnityTests()
    {
        TaurusUnity.init();
        TaurusUnity.destroy();
        // Output is captured only after the reset, so only lines written by the test body are
        // compared.
        Console.SetOut(_console);
    }

    [Fact]
    public void debuggerFormatsAtItsLevel()
    {
        TaurusUnity.init();
        Debugger.Log("a");
        Debugger.Log("b {0} {1} {2}", 1, 2, 3);
        Debugger.LogWarning("c {0}", 4);
        Debugger.LogError("d {0} {1}", 5, 6);
        Assert.Equal("a\nb 1 2 3\nWarning: c 4\nError: d 5 6\n", _console.ToString());
    }

    [Fact]
    public void initRoutesLevelsOnce()
    {
        TaurusUnity.init();
        Logger.loggerPrint(LoggerLevel.Debug, "d");
        Logger.loggerPrint(LoggerLevel.Trace, "t");
        // The value 9 matches no named level, and the expected text has no line for it.
        Logger.loggerPrint((LoggerLevel)9, "x");
        Assert.Equal("d\nt\n", _console.ToString());
        Action<LoggerLevel, string> other = (lev, msg) => { };
        Logger.loggerPrint = other;
        // A second init leaves the replacement handler in place rather than setting its own again.
        TaurusUnity.init();
        Assert.Same(other, Logger.loggerPrint);
    }

    [Fact]
    public void updateRunsEventsOnItsThreadWhileInitialized()
    {
        string ran = "";
        int thread = 0;
        var network = new Thread(() => NetManager.addEvent(() => { ran += 1; thread = Environment.CurrentManagedThreadId; }));
        network.Start();
        network.Join();
        // Events run in queue order: 1 from the joined network thread, then 2, and the update
        // before init runs neither.
        NetManager.addEvent(() => ran += 2);
        TaurusUnity.update();
        TaurusUnity.init();
        TaurusUnity.update();
        // The second update finds the queue empty, which is why the result is "12" and not "1212".
        TaurusUnity.update();
        TaurusUnity.destroy();
        NetManager.addEvent(() => ran += 3);
        TaurusUnity.update();
        Assert.Equal("12", ran);
        // The first event ran on the thread that called update, not on the thread that queued it.
        Assert.Equal(Environment.CurrentManagedThreadId, thread);
    }

    [Fact]
    public void destroyClosesConnectionsAndDropsEventsOnce()
    {
        TaurusUnity.init();
        var first = new MemoryStream();
        NetManager.addConnection(first);
        NetManager.addEvent(() => Debugger.Log("dropped"));
        TaurusUnity.destroy();
        var second = new MemoryStream();
        NetManager.addConnection(second);
        // A second destroy without an init in between leaves the second stream open.
        TaurusUnity.destroy();
        Assert.False(first.CanRead);
        Assert.True(second.CanRead);
        TaurusUnity.init();
        // The dropped event stays gone, so only the warning line is printed.
        TaurusUnity.update();
        Debugger.LogWarning("again");
        Assert.Equal("Warning: again\n", _console.ToString());
    }

    [Fact]
    public void nullFormatOrObjectThrowsAndLogsNothing()
    {
        TaurusUnity.init();
        Assert.Throws<ArgumentNullException>(() => Debugger.Log(null, 1));
        Assert.Throws<NullReferenceException>(() => Debugger.LogWarning(null));
        Assert.Throws<NullReferenceException>(() => Debugger.LogError(null));
        // Each call throws before any text is written.
        Assert.Equal("", _console.ToString());
    }
}
