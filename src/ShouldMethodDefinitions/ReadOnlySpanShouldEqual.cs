/*
 * Compares a span item by item, for any item type, using an optional comparer. FindDifference
 * scans once and returns an index that drives both assertions. ShouldEqual turns that index into a
 * message about the lengths or the first differing items. ShouldNotEqual fails only when no
 * difference exists. The type is a ref struct because it holds a span as a property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(ReadOnlySpan<>))]
public ref partial struct ReadOnlySpanShouldEqual<T>
{
    public ReadOnlySpan<T> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ReadOnlySpanShouldEqual(ReadOnlySpan<T> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Passes when both have the same length and equal items in order; the failure gives the
    /// lengths, or the first index that differs with both values.
    /// </summary>
    public void ShouldEqual(ReadOnlySpan<T> expected, IEqualityComparer<T> comparer = null)
    {
        var index = FindDifference(expected, comparer);
        if (index < 0)
            return;

        var builder = new StringBuilder();
        // The length check must come first. When one span is a prefix of the other, the returned
        // index exists in only one of them, so reading both at that index would throw. When the
        // lengths differ, the lengths are reported even if an earlier item also differs.
        if (Actual.Length != expected.Length)
        {
            builder.AppendLine(CultureInfo.InvariantCulture, $"{ActualExpression.OneLine} should equal {ParamExpressions.expected.OneLine}, but their lengths differ.");
            builder.AppendLine(CultureInfo.InvariantCulture, $"Actual length: {Actual.Length}");
            builder.Append(CultureInfo.InvariantCulture, $"Expected length: {expected.Length}");
        }
        else
        {
            builder.AppendLine(CultureInfo.InvariantCulture, $"{ActualExpression.OneLine} should equal {ParamExpressions.expected.OneLine}, but differs at index {index}.");
            builder.AppendLine(CultureInfo.InvariantCulture, $"Actual: {AssertExceptionUtil.FormatValue(Actual[index])}");
            builder.Append(CultureInfo.InvariantCulture, $"Expected: {AssertExceptionUtil.FormatValue(expected[index])}");
        }
        throw AssertExceptionUtil.Create(builder.ToString());
    }

    public void ShouldNotEqual(ReadOnlySpan<T> expected, IEqualityComparer<T> comparer = null)
    {
        // Two empty spans count as equal, so NotEqual fails on them with a count of 0.
        if (FindDifference(expected, comparer) < 0)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not equal {ParamExpressions.expected.OneLine}, but holds the same {Actual.Length} items.");
    }

    /// <summary>
    /// The first index that differs, the shorter length when only the lengths do, or -1.
    /// </summary>
    private int FindDifference(ReadOnlySpan<T> expected, IEqualityComparer<T> comparer)
    {
        comparer ??= EqualityComparer<T>.Default;
        var length = Math.Min(Actual.Length, expected.Length);
        for (var index = 0; index < length; index++)
        {
            if (!comparer.Equals(Actual[index], expected[index]))
                return index;
        }
        // Example: [1, 2, 3] against [1, 2] matches both shared items and returns 2. Equal lengths
        // with no mismatch return -1.
        return Actual.Length == expected.Length ? -1 : length;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
        public NullableValueExpression comparer { get; init; }
    }
}
