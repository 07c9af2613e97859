/*
 * Tests the extensions that turn a LogEntry into an ApiResult. The failed form takes the entry's
 * message unless a text is given, copies the entry's correlation id, and maps a missing AppEventId
 * to 0. The succeeded form wraps the given data.
 */
using VeldaBex.Common.Logging;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class LogEntryExtensionsTests
{
    [Fact]
    public void CreateFailedResult_CarriesMessageEventIdAndCorrelationId()
    {
        var entry = new LogEntry { Message = "Order not found", AppEventId = 7, CorrelationId = "c-1" };

        var result = entry.CreateFailedResult<int>(404);

        Assert.False(result.Successful);
        Assert.Equal(404, result.StatusCode);
        Assert.Equal("Order not found", result.ErrorText);
        Assert.Equal(7, result.EventId);
        Assert.Equal("c-1", result.CorrelationId);
    }

    [Fact]
    public void CreateFailedResult_WithMessageAndErrors_UsesThemAndAMissingEventIdGivesZero()
    {
        // The message is overridden by the texts passed below, and AppEventId is left unset to
        // show it becomes 0.
        var entry = new LogEntry { Message = "ignored", CorrelationId = "c-5" };
        var errors = new Dictionary<string, string> { { "email", "Taken" } };

        var withMessage = entry.CreateFailedResult<int>(409, "Conflict");
        var withErrors = entry.CreateFailedResult<int>(422, "Invalid", errors);

        Assert.Equal("Conflict", withMessage.ErrorText);
        Assert.Equal(0, withMessage.EventId);
        Assert.Equal("c-5", withMessage.CorrelationId);
        Assert.Equal("Invalid", withErrors.ErrorText);
        // The errors map is passed through by reference, not copied.
        Assert.Same(errors, withErrors.Errors);
        Assert.Equal(0, withErrors.EventId);
        Assert.Equal("c-5", withErrors.CorrelationId);
    }

    [Fact]
    public void CreateSucceededResult_CarriesTheData()
    {
        var result = new LogEntry { Message = "done" }.CreateSucceededResult(new[] { "a", "b" });

        Assert.True(result.Successful);
        Assert.Equal(new[] { "a", "b" }, result.Data);
    }
}
