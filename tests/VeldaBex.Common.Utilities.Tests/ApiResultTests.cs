/*
 * Tests the ApiResult factory methods. Each Failed overload sets the status code, error text,
 * errors map, event id and correlation id, and writes one error-level log event whose properties
 * hold these values under named keys. Successed sets the data and leaves the status code at zero.
 * Each test gets a fresh instance whose constructor points the global Serilog logger at an
 * in-memory sink. LoggedSlots then picks that test's event by its error text and flattens its
 * properties into a dictionary.
 */
using System.Collections.Concurrent;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using VeldaBex.Common.Utilities.Base;

namespace VeldaBex.Common.Utilities.Tests;

public class ApiResultTests
{
    /// <summary>
    /// Uses a concurrent queue because xUnit runs test classes in parallel and they all log through
    /// the one global logger.
    /// </summary>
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

    // Other test classes log through the same global logger, so only this test's own error text counts.
    private Dictionary<string, object> LoggedSlots(string errorText)
    {
        // Assert.Single fails on zero matches or on two, so every test in this class must log a
        // distinct error text.
        var logged = Assert.Single(sink.Events, e => e.Properties.TryGetValue("errorText", out var t) && Equals(((ScalarValue)t).Value, errorText));
        Assert.Equal(LogEventLevel.Error, logged.Level);
        // Every property is cast to ScalarValue, so a structured property value would make this
        // throw.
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
        var slots = LoggedSlots("Email is required");
        Assert.Equal(400, slots["code"]);
        // The result stores a missing event id as 0, but the log slot holds null.
        Assert.Null(slots["eventId"]);
        Assert.Equal("c-2", slots["correlationId"]);
    }

    [Fact]
    public void FailedWithErrors_KeepsErrorsAndStoresAMissingEventIdAsZero()
    {
        var errors = new Dictionary<string, string> { { "name", "Too long" }, { "vat", "Invalid" } };

        var withEvent = ApiResult<int>.Failed(422, "Validation failed", errors, 17, "c-3");
        // This call uses a different text so that LoggedSlots("Validation failed") matches only
        // the first call's event.
        var withoutEvent = ApiResult<int>.Failed(422, "Validation failed again", errors);

        // The dictionary is kept by reference, not copied.
        Assert.Same(errors, withEvent.Errors);
        Assert.Equal(17, withEvent.EventId);
        Assert.Equal("c-3", withEvent.CorrelationId);
        Assert.Equal(0, withoutEvent.EventId);
        Assert.Null(withoutEvent.CorrelationId);
        var slots = LoggedSlots("Validation failed");
        Assert.Equal(422, slots["code"]);
        Assert.Equal(17, slots["eventId"]);
        Assert.Equal("c-3", slots["correlationId"]);
    }

    [Fact]
    public void FailedWithEventId_LeavesErrorsEmptyAndLogsEachValue()
    {
        var result = ApiResult<int>.Failed(500, "Database down", 9, "c-4");

        Assert.False(result.Successful);
        Assert.Empty(result.Errors);
        Assert.Equal(9, result.EventId);
        Assert.Equal("c-4", result.CorrelationId);
        var slots = LoggedSlots("Database down");
        Assert.Equal(500, slots["code"]);
        Assert.Equal(9, slots["eventId"]);
        Assert.Equal("c-4", slots["correlationId"]);
    }

    [Fact]
    public void FailedWithTextOnly_LogsCodeAndText()
    {
        var result = ApiResult<int>.Failed(503, "Try later");

        Assert.False(result.Successful);
        Assert.Equal(503, result.StatusCode);
        Assert.Equal("Try later", result.ErrorText);
        Assert.Empty(result.Errors);
        // This overload logs only these two keys. It has no eventId or correlationId slot, unlike
        // the other overloads.
        Assert.Equal(new[] { "code", "errorText" }, LoggedSlots("Try later").Keys.Order());
    }

    [Fact]
    public void Successed_CarriesDataAndLeavesStatusCodeAtZero()
    {
        var plain = ApiResult<int[]>.Successed(new[] { 1, 2 });
        var withText = ApiResult<string>.Successed("saved", "Saved with warnings");

        Assert.True(plain.Successful);
        Assert.Equal(new[] { 1, 2 }, plain.Data);
        Assert.Equal(0, plain.StatusCode);
        // Without a message, ErrorText is an empty string, not null.
        Assert.Equal(string.Empty, plain.ErrorText);
        Assert.True(withText.Successful);
        Assert.Equal("saved", withText.Data);
        Assert.Equal("Saved with warnings", withText.ErrorText);
    }
}
