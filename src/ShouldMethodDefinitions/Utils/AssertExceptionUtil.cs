/*
 * Builds every failure as a ShouldMethodAssertionException with one message layout. It writes the
 * caller's expressions on one line in backticks, then each formatted value on its own line. Lines
 * end with Environment.NewLine through AppendLine, except the last, which uses Append so the
 * message has no trailing break. Values are written in the invariant culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Xunit.Sdk;

namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

/// <summary>
/// Creates every assertion failure of the library, and the common messages.
/// </summary>
internal static class AssertExceptionUtil
{
    /// <summary>
    /// innerException carries the caught exception when a Throw or NotThrow check fails, so a test
    /// can reach the original exception.
    /// </summary>
    public static ShouldMethodAssertionException Create(string message, Exception innerException = null) =>
        new(message, innerException);

    public static ShouldMethodAssertionException CreateBasicShouldBeFailMessage(object actual, ValueExpression actualExpression, object expected, ValueExpression expectedExpression) =>
        CreateBasicFailMessage("be", actual, actualExpression, expected, expectedExpression);

    public static ShouldMethodAssertionException CreateBasicShouldNotBeFailMessage(object actual, ValueExpression actualExpression, object expected, ValueExpression expectedExpression) =>
        CreateBasicFailMessage("not be", actual, actualExpression, expected, expectedExpression);

    /// <summary>
    /// "`actual` should {relation} `expected`." followed by both values.
    /// </summary>
    public static ShouldMethodAssertionException CreateBasicFailMessage(string relation, object actual, ValueExpression actualExpression, object expected, ValueExpression expectedExpression)
    {
        var builder = new StringBuilder();
        // Example: relation "be" with the expressions x and 5 gives "`x` should be `5`.", then
        // "Actual: 4", then "Expected: 5".
        builder.AppendLine(CultureInfo.InvariantCulture, $"{actualExpression.OneLine} should {relation} {expectedExpression.OneLine}.");
        builder.AppendLine(CultureInfo.InvariantCulture, $"Actual: {FormatValue(actual)}");
        builder.Append(CultureInfo.InvariantCulture, $"Expected: {FormatValue(expected)}");
        return Create(builder.ToString());
    }

    public static ShouldMethodAssertionException CreateBasicShouldEmptyFail<T>(IReadOnlyList<T> head, bool hasMore, int? count, ValueExpression actualExpression)
    {
        var builder = new StringBuilder();
        builder.AppendLine(CultureInfo.InvariantCulture, $"{actualExpression.OneLine} is not empty.");
        // Count is written only when it is known. The tests show "Count: 2" for a two-entry
        // dictionary and no Count line for a twenty-item range.
        if (count.HasValue)
            builder.AppendLine(CultureInfo.InvariantCulture, $"Count: {count.Value}");
        // hasMore adds ", ..." after the shown items, as in "[9, 9], ...]" for a twelve-entry
        // dictionary.
        builder.Append(CultureInfo.InvariantCulture, $"Values: [{string.Join(", ", head.Select(item => FormatValue(item)))}{(hasMore ? ", ..." : "")}]");
        return Create(builder.ToString());
    }

    /// <summary>
    /// null as null, a string in quotes, a collection as its items in brackets.
    /// </summary>
    public static string FormatValue(object value) => value switch
    {
        null => "null",
        string text => $"\"{text}\"",
        ICollection items => $"[{string.Join(", ", items.Cast<object>().Select(FormatValue))}]",
        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
    };
}
