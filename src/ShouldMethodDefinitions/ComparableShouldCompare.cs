/*
 * Orders an IComparable<T> actual against an expected value: each check calls Compare and tests
 * the sign of its result. On failure it throws a message built from the relation phrase, both
 * values and both source texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IComparable<>))]
public partial struct ComparableShouldCompare<T>
{
    public IComparable<T> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ComparableShouldCompare(IComparable<T> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeLessThan(T expected, IComparer<T> comparer = null)
    {
        // Compare returns a sign: with Actual 3 and expected 5, CompareTo gives a negative number,
        // so this passes; with 5 and 5 it gives zero and fails.
        if (!(Compare(expected, comparer) < 0))
            throw Fail("be less than", expected);
    }

    public void ShouldBeLessThanOrEqual(T expected, IComparer<T> comparer = null)
    {
        if (!(Compare(expected, comparer) <= 0))
            throw Fail("be less than or equal to", expected);
    }

    public void ShouldBeGreaterThan(T expected, IComparer<T> comparer = null)
    {
        if (!(Compare(expected, comparer) > 0))
            throw Fail("be greater than", expected);
    }

    public void ShouldBeGreaterThanOrEqual(T expected, IComparer<T> comparer = null)
    {
        if (!(Compare(expected, comparer) >= 0))
            throw Fail("be greater than or equal to", expected);
    }

    /// <summary>
    /// The one value bounds the range on both sides, [expected, expected].
    /// </summary>
    public void ShouldBeInRange(T expected, IComparer<T> comparer = null)
    {
        // Zero is the only passing result, so this is an equality test under the comparer.
        if (Compare(expected, comparer) != 0)
            throw Fail("be in the range of", expected);
    }

    /// <summary>
    /// Without a comparer, Actual orders itself through CompareTo; with one, Actual is cast back to
    /// T, which succeeds when the IComparable&lt;T&gt; is itself a T, as a boxed int is for T of
    /// int.
    /// </summary>
    private int Compare(T expected, IComparer<T> comparer) =>
        comparer is null ? Actual.CompareTo(expected) : comparer.Compare((T)Actual, expected);

    private Exception Fail(string relation, T expected) =>
        AssertExceptionUtil.CreateBasicFailMessage(relation, Actual, ActualExpression, expected, ParamExpressions.expected);

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
        public NullableValueExpression comparer { get; init; }
    }
}
