/*
 * Builds ApiResult<T> responses from a LogEntry. The success path ignores the entry. The failure
 * overloads copy the entry's AppEventId (0 when it is unset) and its CorrelationId, take the
 * message from the entry or from the caller, and can add a map of field errors.
 */
using VeldaBex.Common.Logging;
using VeldaBex.Common.Utilities.Base;

namespace VeldaBex.Common.Utilities.Extensions
{

    public static class LogEntryExtensions
    {
        public static ApiResult<T> CreateSucceededResult<T>(this LogEntry logEntry, T data)
        {
            return ApiResult<T>.Successed(data);
        }

        public static ApiResult<T> CreateFailedResult<T>(this LogEntry logEntry, int resultCode)
        {
            // This overload uses the log entry's own Message as the error message.
            return ApiResult<T>.Failed(resultCode, logEntry.Message, logEntry.AppEventId.GetValueOrDefault(), logEntry.CorrelationId);
        }
        public static ApiResult<T> CreateFailedResult<T>(this LogEntry logEntry, int resultCode, string errorMessage)
        {
            return ApiResult<T>.Failed(resultCode, errorMessage, logEntry.AppEventId.GetValueOrDefault(), logEntry.CorrelationId);
        }

        public static ApiResult<T> CreateFailedResult<T>(this LogEntry logEntry, int resultCode, string errorMessage, Dictionary<string, string> errors)
        {
            return ApiResult<T>.Failed(resultCode, errorMessage, errors, logEntry.AppEventId.GetValueOrDefault(), logEntry.CorrelationId);
        }
    }
}
