namespace VeldaBex.Common.Logging
{
    /// <summary>
    /// The larger program's log entry, with only the members that LogEntryExtensions reads.
    /// </summary>
    public class LogEntry
    {
        public string Message { get; set; }
        public int? AppEventId { get; set; }
        public string CorrelationId { get; set; }
    }
}
