/*
 * Wraps any object together with the source text that produced it. Each assertion call builds a
 * short-lived definition object from that pair and the caller's captured argument expressions,
 * then invokes the matching Should method on it. Nothing is stored between calls, and every call
 * builds its definition anew. BeOneOf, SameReferenceAs, BeOfType and their negations reject a null
 * actual themselves with an assertion exception before any definition is built. The null, default,
 * equality and assignability checks hand null straight through.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects;

[ShouldExtension(typeof(object))]
[ShouldMethod(typeof(ObjectShouldBeNull))]
[ShouldMethod(typeof(ObjectShouldBeDefault))]
[ShouldMethod(typeof(ObjectShouldBe<>), TypeArgs = new []{typeof(object)})]
[ShouldMethod(typeof(ObjectShouldBeOneOf))]
[ShouldMethod(typeof(ObjectShouldSameReferenceAs))]
[ShouldMethod(typeof(ObjectShouldBeOfType))]
[ShouldMethod(typeof(ObjectShouldBeAssignableTo))]
public partial struct ShouldObject
{
    // The value under test. It may be null, and each method below decides whether it accepts that.
    private object Actual { get; }
    // Source text used in failure messages. When it is null, every method substitutes the literal
    // "Actual".
    private string ActualExpression { get; }

    // Stores both values as given without checking them, so a null actual or a null expression is
    // accepted here and handled by each call.
    public ShouldObject(object actual, string actualExpression)
    {
        Actual = actual;
        ActualExpression = actualExpression;
    }
    // No null guard comes first, because null is the very value this check judges; the definition
    // decides the outcome.
    public void BeNull() =>
        new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual").ShouldBeNull();

    public void NotBeNull() =>
        new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual").ShouldNotBeNull();

    // A null actual also reaches the default check unchanged.
    public void BeDefault() =>
        new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual").ShouldBeDefault();

    public void NotBeDefault() =>
        new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual").ShouldNotBeDefault();

    // For x.Be(42), the compiler fills expectedCallerArgumentExpression with "42". An omitted
    // comparer leaves both the comparer and its expression null, and both are passed on unchanged.
    public void Be(
        object expected,
        IEqualityComparer<object>? comparer = null,
        [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
        new ObjectShouldBe<object>(Actual, ActualExpression ?? "Actual", new()
            {
                expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
            }).
            ShouldBe(expected, comparer);

    // Has the same shape as Be but runs the definition's negative check, and a null actual still
    // reaches the comparison.
    public void NotBe(
        object expected,
        IEqualityComparer<object>? comparer = null,
        [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
        new ObjectShouldBe<object>(Actual, ActualExpression ?? "Actual", new()
            {
                expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
            }).
            ShouldNotBe(expected, comparer);

    // The method is generic in T while Actual is object, so the element type comes from the span
    // argument and the comparer must match it.
    public void BeOneOf<T>(
        ReadOnlySpan<T> expectedList,
        IEqualityComparer<T>? comparer = null,
        [CallerArgumentExpression("expectedList")] string? expectedListCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
    {
        // A null actual fails here with a message naming the expression, e.g. "`order` is null.",
        // so the definition in this method is only built with a non-null value.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", new()
            {
                expectedList = expectedListCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression
            }).
            ShouldBeOneOf(expectedList, comparer);
    }

    public void NotBeOneOf<T>(
        ReadOnlySpan<T> expectedList,
        IEqualityComparer<T>? comparer = null,
        [CallerArgumentExpression("expectedList")] string? expectedListCallerArgumentExpression = null,
        [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
    {
        // The same guard runs even for the negative check, so NotBeOneOf on a null actual fails
        // rather than passes.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", new()
            {
                expectedList = expectedListCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression
            }).
            ShouldNotBeOneOf(expectedList, comparer);
    }

    // The class constraint keeps value types out of expected.
    public void SameReferenceAs<T>(
        T expected,
        [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null) where T : class
    {
        // A null actual fails here, so SameReferenceAs(null) on a null actual fails instead of
        // matching.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", new()
                { expected = expectedCallerArgumentExpression }).
            ShouldSameReferenceAs(expected);
    }

    public void NotSameReferenceAs<T>(
        T expected,
        [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null) where T : class
    {
        // The negative reference check also fails on a null actual instead of passing.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", new()
                { expected = expectedCallerArgumentExpression }).
            ShouldNotSameReferenceAs(expected);
    }

    // The throw expression lets the null guard sit inside the expression body. On success, the
    // value returned by the definition's generic check is handed back to the caller.
    public T BeOfType<T>() =>
        Actual is null
            ? throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null)
            : new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual").ShouldBeOfType<T>();

    // This overload returns nothing and also records the source text of the type argument, e.g.
    // "typeof(Foo)".
    public void BeOfType(
        Type type,
        [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null)
    {
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual", new()
                { type = typeCallerArgumentExpression }).
            ShouldBeOfType(type);
    }

    public void NotBeOfType<T>()
    {
        // A null actual fails here even though null is not an instance of T.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual").ShouldNotBeOfType<T>();
    }

    public void NotBeOfType(
        Type type,
        [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null)
    {
        // The Type overload of the negative check has the same null guard.
        if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
        new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual", new()
                { type = typeCallerArgumentExpression }).
            ShouldNotBeOfType(type);
    }

    // As in ShouldComparable, a null actual goes on to ObjectShouldBeAssignableTo, which decides it.
    public T BeAssignableTo<T>() =>
        new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual").ShouldBeAssignableTo<T>();

    // There is no null guard here either, and the captured type expression travels with the call.
    public void BeAssignableTo(
        Type type,
        [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null) =>
        new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual", new()
                { type = typeCallerArgumentExpression }).
            ShouldBeAssignableTo(type);

    // The negative generic check passes a null actual on to the definition as well.
    public void NotBeAssignableTo<T>() =>
        new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual").ShouldNotBeAssignableTo<T>();

    public void NotBeAssignableTo(
        Type type,
        [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null) =>
        new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual", new()
                { type = typeCallerArgumentExpression }).
            ShouldNotBeAssignableTo(type);
}
