/*
 * Does the same work as the read-only wrapper for a writable Span<T>. Both checks reuse
 * ReadOnlySpanShouldEqual<T> and hand over the Span as the actual value, so the equality logic is
 * shared. The expected value is always taken as a ReadOnlySpan<T>.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects;

[ShouldExtension(typeof(Span<>))]
[ShouldMethod(typeof(ReadOnlySpanShouldEqual<>), TypeArgs = new []{typeof(TypeArg1)})]
public readonly ref partial struct ShouldSpan<T>
{
    // The span is only read here and is never written through.
    private Span<T> Actual { get; }
    private string ActualExpression { get; }

    public ShouldSpan(Span<T> actual, string actualExpression)
    {
        Actual = actual;
        ActualExpression = actualExpression;
    }

    // Because expected is a ReadOnlySpan<T>, arrays and Span<T> values convert implicitly at the
    // call site.
    public void Equal(
        ReadOnlySpan<T> expected,
        IEqualityComparer<T> comparer = null,
        [CallerArgumentExpression("expected")] string expectedCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string comparerCallerArgumentExpression = null) =>
        new ReadOnlySpanShouldEqual<T>(Actual, ActualExpression ?? "Actual", new()
            {
                expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
            }).
            ShouldEqual(expected, comparer);

    // Uses the same definition as Equal, with its negative check.
    public void NotEqual(
        ReadOnlySpan<T> expected,
        IEqualityComparer<T> comparer = null,
        [CallerArgumentExpression("expected")] string expectedCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string comparerCallerArgumentExpression = null) =>
        new ReadOnlySpanShouldEqual<T>(Actual, ActualExpression ?? "Actual", new()
            {
                expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
            }).
            ShouldNotEqual(expected, comparer);
}
