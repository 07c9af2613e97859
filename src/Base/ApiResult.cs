/*
 * Wraps an operation's outcome as either data or error details, built only through the static
 * factories because every setter is protected. Each Failed overload writes an Error entry to the
 * global Serilog logger. It then fills StatusCode and ErrorText, plus Errors, Property, EventId or
 * CorrelationId depending on the overload. The Successed factories do not log and leave StatusCode
 * at 0.
 */
using Serilog;

namespace VeldaBex.Common.Utilities.Base;

public class ApiResult<T>
{
  public string Property { get; protected set; } = string.Empty;
  public string ErrorText { get; protected set; } = string.Empty;
  public string CorrelationId { get; protected set; } = string.Empty;

  /// <summary>
  /// Errors starts as an empty dictionary, so results from overloads that never set it still expose
  /// a non-null map.
  /// </summary>
  public ApiResult()
  {
    Errors = new Dictionary<string, string>();
  }

  public T Data { get; protected set; }
  public int StatusCode { get; protected set; }
  public int EventId { get; protected set; }
  public bool Successful { get; protected set; }
  public Dictionary<string, string> Errors { get; protected set; }

  public static ApiResult<T> Failed(int code, string errorText, Dictionary<string, string> errors, int? eventId = null, string? correlationId = null)
  {
    Log.Logger.Error("Code: {@code}, Error Text: {@errorText}, EventId: {@eventId}  CorrelationId: {@correlationId}", code, errorText, eventId, correlationId);
    // A missing eventId is stored as 0, while a missing correlationId replaces the empty-string
    // default with null.
    return new ApiResult<T> { StatusCode = code, ErrorText = errorText, Errors = errors, Successful = false, EventId = eventId ?? 0, CorrelationId = correlationId };
  }

  public static ApiResult<T> Failed(int code, string property, string errorText, string correlationId = null)
  {
    // This overload has no event id, so that slot is logged as null.
    Log.Logger.Error("Code: {@code}, Error Text: {@errorText}, EventId: {@eventId}  CorrelationId: {@correlationId}", code, errorText, null, correlationId);
    // Errors gets exactly one entry, keyed by property and holding the same text as ErrorText.
    return new ApiResult<T> { StatusCode = code, Property = property, ErrorText = errorText, Errors = new Dictionary<string, string>() { { property, errorText } }, Successful = false, CorrelationId = correlationId };
  }

  public static ApiResult<T> Failed(int code, string errorText, int eventId, string? correlationId = null)
  {
    Log.Logger.Error("Code: {@code}, Error Text: {@errorText}, EventId: {@eventId}  CorrelationId: {@correlationId}", code, errorText, eventId, correlationId);
    return new ApiResult<T> { StatusCode = code, ErrorText = errorText, Successful = false, EventId = eventId, CorrelationId = correlationId };
  }

  public static ApiResult<T> Failed(int code, string errorText)
  {
    Log.Logger.Error("Code: {@code}, Error Text: {@errorText} ", code, errorText);
    return new ApiResult<T> { StatusCode = code, ErrorText = errorText, Successful = false };
  }

  public static ApiResult<T> Successed(T data)
  {
    return new ApiResult<T> { Successful = true, Data = data };
  }

  public static ApiResult<T> Successed(T data, string text)
  {
    // The extra text is stored in ErrorText even though Successful is true.
    return new ApiResult<T> { Successful = true, Data = data, ErrorText = text };
  }
}
