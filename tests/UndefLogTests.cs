/*
 * With LOG undefined here, Log calls vanish along with their arguments, while LogError still
 * prints.
 */
#undef LOG
using UnityEngine;
using Xunit;

public partial class LoggerTests
{
    [Fact]
    public void LogCallsAreCompiledOutWithoutLog()
    {
        int evaluated = 0;
        Logger.Log(++evaluated, LogLevel.High, "Log6");
        Logger.LogError("still shown", LogLevel.Normal, "Log6");
        Assert.Equal(0, evaluated);
        Assert.Empty(Lines(_printed));
        Assert.Equal(new[] { "Error: Log6*still shown" }, Lines(_errors));
    }
}
