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
}
