/*
 * Comparison operators numbered 0 to 8 in declaration order, starting at Equals.
 */
namespace VeldaBex.Common.Utilities.Helpers;

public enum OperationExpression
{
    Equals = 0,
    NotEquals,
    Minor,
    MinorEquals,
    Mayor,
    MayorEquals,
    Like,
    Contains,
    Any
}
