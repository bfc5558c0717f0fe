/*
 * Carries a read-only span under test with its source text. Equal and NotEqual are routed to a
 * ReadOnlySpanShouldEqual<T> definition built for each call, together with the caller's argument
 * expressions. Because the type is a readonly ref struct, it can hold the span but can only live
 * on the stack.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects;

[ShouldExtension(typeof(ReadOnlySpan<>))]
[ShouldMethod(typeof(ReadOnlySpanShouldEqual<>), TypeArgs = new []{typeof(TypeArg1)})]
public readonly ref partial struct ShouldReadOnlySpan<T>
{
    // The ref struct declaration is what allows a span to be held here at all.
    private ReadOnlySpan<T> Actual { get; }
    // A null expression is replaced by "Actual" at each call.
    private string ActualExpression { get; }

    public ShouldReadOnlySpan(ReadOnlySpan<T> actual, string actualExpression)
    {
        Actual = actual;
        ActualExpression = actualExpression;
    }

    // No null check applies, since a span cannot be null. The comparer and both captured
    // expressions are null when the caller omits them.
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

    // Mirrors Equal, running the negative check on the same definition type.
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
