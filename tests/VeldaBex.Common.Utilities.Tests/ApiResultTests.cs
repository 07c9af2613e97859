using System.Collections.Concurrent;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using VeldaBex.Common.Utilities.Base;

namespace VeldaBex.Common.Utilities.Tests;

public class ApiResultTests
{
    private class ListSink : ILogEventSink
    {
        public readonly ConcurrentQueue<LogEvent> Events = new();
        public void Emit(LogEvent logEvent) => Events.Enqueue(logEvent);
    }

    private readonly ListSink sink = new();

    public ApiResultTests()
    {
        Log.Logger = new LoggerConfiguration().WriteTo.Sink(sink).CreateLogger();
    }

    // Other test classes log through the same global logger, so only this test's correlation id counts.
    private Dictionary<string, object> LoggedSlots(string correlationId)
    {
        var logged = Assert.Single(sink.Events, e => e.Properties.TryGetValue("correlationId", out var c) && Equals(((ScalarValue)c).Value, correlationId));
        Assert.Equal(LogEventLevel.Error, logged.Level);
        return logged.Properties.ToDictionary(p => p.Key, p => ((ScalarValue)p.Value).Value);
    }

    [Fact]
    public void FailedWithProperty_SetsTheOnlyErrorAndLogsEachValueInItsOwnSlot()
    {
        var result = ApiResult<string>.Failed(400, "email", "Email is required", "c-2");

        Assert.False(result.Successful);
        Assert.Equal(400, result.StatusCode);
        Assert.Equal("email", result.Property);
        Assert.Equal("Email is required", result.ErrorText);
        Assert.Equal(new Dictionary<string, string> { { "email", "Email is required" } }, result.Errors);
        Assert.Equal(0, result.EventId);
        Assert.Equal("c-2", result.CorrelationId);
        var slots = LoggedSlots("c-2");
        Assert.Equal(400, slots["code"]);
        Assert.Equal("Email is required", slots["errorText"]);
        Assert.Null(slots["eventId"]);
    }
}
