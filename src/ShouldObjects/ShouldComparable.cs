/*
 * Wraps a value seen through IComparable<T1>, together with the source text that produced it, and
 * exposes fluent assertion methods on it. Each method builds a short-lived assertion object from
 * one of the types named in the attributes above the struct, passing the wrapped value, its
 * expression text and the caller-argument texts. It then calls that object's matching Should
 * method. Most methods first reject a null value with their own exception. The struct keeps no
 * state beyond the two values set by its constructor, so calls can be made in any order and
 * repeated.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    /// <summary>
    /// Each attribute names an assertion type whose operations this struct forwards to. The two
    /// ObjectShouldBe entries match the two pairs of Be/NotBe overloads: one works on the
    /// IComparable&lt;T1&gt; view and one on T1 itself. ShouldExtension ties the struct to
    /// IComparable&lt;T1&gt; values.
    /// </summary>
    [ShouldMethod(typeof(ObjectShouldBeNull))]
    [ShouldMethod(typeof(ObjectShouldBeDefault))]
    [ShouldMethod(typeof(ObjectShouldBe<>), TypeArgs = new []{typeof(ActualValueType)})]
    [ShouldMethod(typeof(ObjectShouldBe<>), TypeArgs = new []{typeof(TypeArg1)})]
    [ShouldMethod(typeof(ObjectShouldBeOneOf))]
    [ShouldMethod(typeof(ObjectShouldSameReferenceAs))]
    [ShouldMethod(typeof(ObjectShouldBeOfType))]
    [ShouldMethod(typeof(ObjectShouldBeAssignableTo))]
    [ShouldExtension(typeof(IComparable<>), TypeArgs = new []{typeof(TypeArg1)})]
    [ShouldMethod(typeof(ComparableShouldCompare<>), TypeArgs = new []{typeof(TypeArg1)})]
    public struct ShouldComparable<T1>
    {
        // Null when the wrapped value is null. Also null for a default instance, since a struct
        // can exist without its constructor running.
        private IComparable<T1> Actual { get; }
        // May be null, so every method falls back to the literal text "Actual" when building
        // messages or assertion objects.
        private string ActualExpression { get; }

        // Stores both values unchanged. No check is made here, so null checks happen per method.
        public ShouldComparable(IComparable<T1> actual, string actualExpression)
        {
            Actual = actual;
            ActualExpression = actualExpression;
        }

        // Forwards without the null guard used elsewhere, since null is the very case being
        // tested.
        public void BeNull() =>
            new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual").ShouldBeNull();

        public void NotBeNull() =>
            new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual").ShouldNotBeNull();

        // Has no null guard, because a null wrapped value must reach the default check rather than
        // fail early.
        public void BeDefault() =>
            new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual").ShouldBeDefault();

        public void NotBeDefault() =>
            new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual").ShouldNotBeDefault();

        // Compares through the IComparable<T1> view, so the comparer, when supplied, must work on
        // that interface type. The compiler fills both trailing strings with the caller's source
        // text, and they are passed on for failure messages.
        public void Be(
            IComparable<T1> expected,
            IEqualityComparer<IComparable<T1>>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
            new ObjectShouldBe<IComparable<T1>>(Actual, ActualExpression ?? "Actual", new()
                {
                    expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
                }).
                ShouldBe(expected, comparer);

        // Uses the same interface-typed comparison as the matching Be overload, but calls the
        // negated check.
        public void NotBe(
            IComparable<T1> expected,
            IEqualityComparer<IComparable<T1>>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
            new ObjectShouldBe<IComparable<T1>>(Actual, ActualExpression ?? "Actual", new()
                {
                    expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
                }).
                ShouldNotBe(expected, comparer);

        // T1-typed overload, matching the ObjectShouldBe entry with TypeArg1. A comparer here must
        // work on T1 values.
        public void Be(
            T1 expected,
            IEqualityComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
            new ObjectShouldBe<T1>(Actual, ActualExpression ?? "Actual", new()
                {
                    expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
                }).
                ShouldBe(expected, comparer);

        public void NotBe(
            T1 expected,
            IEqualityComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null) =>
            new ObjectShouldBe<T1>(Actual, ActualExpression ?? "Actual", new()
                {
                    expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression
                }).
                ShouldNotBe(expected, comparer);

        // Generic over the element type of the span, so the candidates need not be T1. The span is
        // passed through directly, with no copy into an array here.
        public void BeOneOf<T>(
            ReadOnlySpan<T> expectedList,
            IEqualityComparer<T>? comparer = null,
            [CallerArgumentExpression("expectedList")] string? expectedListCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            // Null is rejected before the assertion object is built. If ActualExpression is null,
            // the message reads "`Actual` is null.", and the second argument to Create is null.
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", new()
                {
                    expectedList = expectedListCallerArgumentExpression,
                    comparer = comparerCallerArgumentExpression
                }).
                ShouldBeOneOf(expectedList, comparer);
        }

        // Same null guard and argument wiring as BeOneOf, but calls the negated check.
        public void NotBeOneOf<T>(
            ReadOnlySpan<T> expectedList,
            IEqualityComparer<T>? comparer = null,
            [CallerArgumentExpression("expectedList")] string? expectedListCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", new()
                {
                    expectedList = expectedListCallerArgumentExpression,
                    comparer = comparerCallerArgumentExpression
                }).
                ShouldNotBeOneOf(expectedList, comparer);
        }

        // The class constraint limits expected to reference types, so only the null guard on the
        // wrapped value is needed here; expected itself is passed on as given.
        public void SameReferenceAs<T>(
            T expected,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null) where T : class
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression }).
                ShouldSameReferenceAs(expected);
        }

        // Mirrors SameReferenceAs, with the same guard, and calls the negated check.
        public void NotSameReferenceAs<T>(
            T expected,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null) where T : class
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression }).
                ShouldNotSameReferenceAs(expected);
        }

        // Written as a conditional expression so the throw fits in an expression body. It returns
        // whatever ShouldBeOfType<T> yields, which lets a caller keep working with the value typed
        // as T.
        public T BeOfType<T>() =>
            Actual is null
                ? throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null)
                : new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual").ShouldBeOfType<T>();

        // Runtime-Type overload. It records the caller's text for the type argument so the failure
        // message can show it.
        public void BeOfType(
            Type type,
            [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual", new()
                    { type = typeCallerArgumentExpression }).
                ShouldBeOfType(type);
        }

        // No type text is recorded here, because the type arrives as a generic argument rather
        // than a method argument.
        public void NotBeOfType<T>()
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual").ShouldNotBeOfType<T>();
        }

        // Runtime-Type counterpart of NotBeOfType<T>, with the same guard and the caller's type
        // text forwarded.
        public void NotBeOfType(
            Type type,
            [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ObjectShouldBeOfType(Actual, ActualExpression ?? "Actual", new()
                    { type = typeCallerArgumentExpression }).
                ShouldNotBeOfType(type);
        }

        // Unlike the BeOfType methods, the BeAssignableTo methods forward a null value without a
        // guard, leaving its handling to ObjectShouldBeAssignableTo. The T result is returned to
        // the caller.
        public T BeAssignableTo<T>() =>
            new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual").ShouldBeAssignableTo<T>();

        // Forwards the runtime Type and its caller text to ShouldBeAssignableTo.
        public void BeAssignableTo(
            Type type,
            [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null) =>
            new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual", new()
                    { type = typeCallerArgumentExpression }).
                ShouldBeAssignableTo(type);

        // Generic negated check, forwarded without a null guard.
        public void NotBeAssignableTo<T>() =>
            new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual").ShouldNotBeAssignableTo<T>();

        // Runtime-Type negated check, with the caller's type text forwarded.
        public void NotBeAssignableTo(
            Type type,
            [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = null) =>
            new ObjectShouldBeAssignableTo(Actual, ActualExpression ?? "Actual", new()
                    { type = typeCallerArgumentExpression }).
                ShouldNotBeAssignableTo(type);

        // Ordering checks need a non-null value, so null is rejected here. Both the value and the
        // optional comparer go to ComparableShouldCompare<T1>, which decides the result. For
        // example, with the value 3 and expected 5, both numbers are handed to ShouldBeLessThan
        // unchanged.
        public void BeLessThan(
            T1 expected,
            IComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ComparableShouldCompare<T1>(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression }).
                ShouldBeLessThan(expected, comparer);
        }

        // Same guard and wiring as BeLessThan. Only the called check differs.
        public void BeLessThanOrEqual(
            T1 expected,
            IComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ComparableShouldCompare<T1>(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression }).
                ShouldBeLessThanOrEqual(expected, comparer);
        }

        // Same guard and wiring as BeLessThan, calling the greater-than check.
        public void BeGreaterThan(
            T1 expected,
            IComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ComparableShouldCompare<T1>(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression }).
                ShouldBeGreaterThan(expected, comparer);
        }

        // Same guard and wiring as BeLessThan, calling the inclusive greater-than check.
        public void BeGreaterThanOrEqual(
            T1 expected,
            IComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ComparableShouldCompare<T1>(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression }).
                ShouldBeGreaterThanOrEqual(expected, comparer);
        }

        // Takes a single expected value and comparer and forwards them unchanged to
        // ShouldBeInRange, after the same null guard as the other ordering checks.
        public void BeInRange(
            T1 expected,
            IComparer<T1>? comparer = null,
            [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = null)
        {
            if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.", null);
            new ComparableShouldCompare<T1>(Actual, ActualExpression ?? "Actual", new()
                    { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression }).
                ShouldBeInRange(expected, comparer);
        }
    }
}
