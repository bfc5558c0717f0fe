/*
 * Asserts that a boxed value is, or is not, equal to one item of a span, using an optional
 * comparer. Both public methods share IsOneOf. On failure they copy the span to an array so the
 * message can list every expected item beside its source text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object))]
public partial struct ObjectShouldBeOneOf
{
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldBeOneOf(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeOneOf<T>(ReadOnlySpan<T> expectedList, IEqualityComparer<T> comparer = null)
    {
        // A span cannot be boxed to object, so it is copied to an array; FormatValue then prints
        // the array as a collection in brackets.
        if (!IsOneOf(expectedList, comparer))
            throw AssertExceptionUtil.CreateBasicFailMessage("be one of", Actual, ActualExpression, expectedList.ToArray(), ParamExpressions.expectedList);
    }

    public void ShouldNotBeOneOf<T>(ReadOnlySpan<T> expectedList, IEqualityComparer<T> comparer = null)
    {
        if (IsOneOf(expectedList, comparer))
            throw AssertExceptionUtil.CreateBasicFailMessage("not be one of", Actual, ActualExpression, expectedList.ToArray(), ParamExpressions.expectedList);
    }

    /// <summary>
    /// An actual that is not a T matches no item, and an empty list matches nothing.
    /// </summary>
    private bool IsOneOf<T>(ReadOnlySpan<T> expectedList, IEqualityComparer<T> comparer)
    {
        // The type pattern also rejects null, so a null Actual never matches, even a null item. A
        // boxed int tested against a span of long also fails here before any comparison.
        if (Actual is not T actual)
            return false;

        comparer ??= EqualityComparer<T>.Default;
        foreach (var expected in expectedList)
        {
            if (comparer.Equals(actual, expected))
                return true;
        }
        return false;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expectedList { get; init; }
        public NullableValueExpression comparer { get; init; }
    }
}
