/*
 * Tests redirect console output and error into string writers, then check what the static Logger
 * writes through Debug. Because Logger state outlives each test, Dispose turns output back on and
 * restores the saved writers, and every test uses its own category names so switches from one test
 * never affect another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class (partial, see UndefLogTests.cs) so that no two tests share the static logger at once.
public partial class LoggerTests : IDisposable
{
    private readonly TextWriter _out = Console.Out, _error = Console.Error;
    private readonly StringWriter _printed = new StringWriter(), _errors = new StringWriter();

    public LoggerTests()
    {
        Console.SetOut(_printed);
        Console.SetError(_errors);
    }

    public void Dispose()
    {
        Logger.EnableOutput(true);
        Console.SetOut(_out);
        Console.SetError(_error);
    }

    private static string[] Lines(StringWriter writer)
    {
        // RemoveEmptyEntries drops the empty piece after the final newline, so "a\nb\n" gives two
        // lines.
        return writer.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void LogPrefixesTheCategoryOrNone()
    {
        Logger.Log("hello", LogLevel.Normal, "Log1");
        Logger.Log("plain");
        // An uncategorized message is prefixed with NONE.
        Assert.Equal(new[] { "Log1*hello", "NONE*plain" }, Lines(_printed));
    }

    [Fact]
    public void WarningsAndErrorsGoThroughTheirOwnDebugCalls()
    {
        Logger.LogWarning("careful", LogLevel.Normal, "Log2");
        Logger.LogError("broken", LogLevel.High, "Log2");
        Assert.Equal(new[] { "Warning: Log2*careful", "Error: Log2*broken" }, Lines(_errors));
        Assert.Empty(Lines(_printed));
    }

    [Fact]
    public void SwitchedOffCategoryDropsLowLogsWarningsAndErrors()
    {
        Logger.ActivateCategory("Log3", false);
        // The repeat checks that switching off an already-off category changes nothing.
        Logger.ActivateCategory("Log3", false);
        Logger.Log("low", LogLevel.Low, "Log3");
        Logger.Log("normal", LogLevel.Normal, "Log3");
        Logger.Log("high", LogLevel.High, "Log3");
        Logger.LogWarning("warning", LogLevel.Low, "Log3");
        Logger.LogError("error", LogLevel.High, "Log3");
        // With the category off, only Low messages are dropped by Log, while warnings and errors
        // are dropped at every level.
        Assert.Equal(new[] { "Log3*normal", "Log3*high" }, Lines(_printed));
        Assert.Empty(Lines(_errors));

        Logger.ActivateCategory("Log3", true);
        Logger.Log("low", LogLevel.Low, "Log3");
        Logger.LogWarning("warning", LogLevel.Low, "Log3");
        Logger.LogError("error", LogLevel.High, "Log3");
        // Two lines from before plus the Low one make three printed, and the warning and error
        // make two errors.
        Assert.Equal(3, Lines(_printed).Length);
        Assert.Equal(2, Lines(_errors).Length);
    }

    [Fact]
    public void OutputOffStillReportsCategories()
    {
        List<string> detected = new List<string>();
        Action<string> record = detected.Add;
        // The handler is kept in a variable so the same delegate can be removed in finally,
        // keeping it from surviving into other tests.
        Logger.OnCategoryDetected += record;
        try
        {
            Logger.EnableOutput(false);
            Logger.Log("a", LogLevel.High, "Log4a");
            Logger.LogWarning("b", LogLevel.High, "Log4b");
            Logger.LogError("c", LogLevel.High, "Log4c");
            Logger.ActivateCategory("Log4d", true);
            Assert.Empty(Lines(_printed));
            Assert.Empty(Lines(_errors));
            // Categories are still reported while output is off, ActivateCategory included, in
            // call order.
            Assert.Equal(new[] { "Log4a", "Log4b", "Log4c", "Log4d" }, detected);

            Logger.EnableOutput(true);
            Logger.Log("back", LogLevel.Normal, "Log4a");
            Assert.Equal(new[] { "Log4a*back" }, Lines(_printed));
        }
        finally
        {
            Logger.OnCategoryDetected -= record;
        }
    }

    [Fact]
    public void OverlongMessagesAreCut()
    {
        // A message of 10,000,000 characters is kept whole, but one character more is cut to that
        // length and suffixed.
        string longest = new string('x', 10000000), cut = "Log5*" + longest + "**MESSAGE TOO LONG**";
        Logger.Log(longest + "y", LogLevel.Normal, "Log5");
        Logger.Log(longest, LogLevel.Normal, "Log5");
        Logger.LogWarning(longest + "y", LogLevel.Normal, "Log5");
        Logger.LogError(longest + "y", LogLevel.Normal, "Log5");
        Assert.Equal(new[] { cut, "Log5*" + longest }, Lines(_printed));
        Assert.Equal(new[] { "Warning: " + cut, "Error: " + cut }, Lines(_errors));
    }
}
