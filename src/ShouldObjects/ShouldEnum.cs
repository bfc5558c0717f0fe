/*
 * Wraps one enum value, together with the source text of the expression that produced it, and
 * exposes assertion methods on it. Every method follows one path: it copies its
 * caller-argument-expression strings into the matching definition's __ParameterExpressions, builds
 * that definition from the stored value and label, and calls one of its Should methods. Nothing is
 * mutated after construction, and each call builds a fresh assertion object, so calls can be made
 * in any order or repeated.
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
    /// The five ShouldMethod attributes name exactly the definition types that the methods below
    /// construct and delegate to.
    /// </summary>
    [ShouldExtension(typeof(TypeArg1))]
    [ShouldMethod(typeof(StructShouldBe<>), TypeArgs = new [] { typeof(ActualValueType) })]
    [ShouldMethod(typeof(NullableStructShouldBe<>), TypeArgs = new [] { typeof(ActualValueType) })]
    [ShouldMethod(typeof(ObjectShouldBeDefault))]
    [ShouldMethod(typeof(ObjectShouldBeOneOf))]
    [ShouldMethod(typeof(EnumShouldHaveFlag))]
    public struct ShouldEnum<T>
        where T : struct, Enum
    {
        // Set only in the constructor. It is handed unchanged to every assertion definition.
        private T Actual { get; }

        // May be null, including when the struct is created with default(ShouldEnum<T>). Every
        // method substitutes the label "Actual" in that case.
        private string ActualExpression { get; }

        // Performs no validation; a default-constructed instance still works, with Actual at the
        // enum's zero value and the fallback label.
        public ShouldEnum(T actual, string actualExpression)
        {
            Actual = actual;
            ActualExpression = actualExpression;
        }

        // The compiler fills the two trailing strings with the caller's source text. For example,
        // Be(Color.Red) passes "Color.Red" for expected and null for comparer, since no comparer
        // argument was written.
        public void Be(T expected, IEqualityComparer<T> comparer = null, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new StructShouldBe<T>.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            // The null-coalescing fallback appears in every method so a missing expression never
            // reaches the definition as null.
            var assertion = new StructShouldBe<T>(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldBe(expected, comparer);
        }

        // Same packing as Be, but ends in ShouldNotBe. The comparer, possibly null, is forwarded
        // as given.
        public void NotBe(T expected, IEqualityComparer<T> comparer = null, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new StructShouldBe<T>.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            var assertion = new StructShouldBe<T>(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldNotBe(expected, comparer);
        }

        // Overload resolution picks this only when the argument is not already a T. Be(Color.Red)
        // binds to the T overload through the identity conversion, while Be(null) or a T? variable
        // binds here.
        public void Be(T? expected, IEqualityComparer<T> comparer = null, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new NullableStructShouldBe<T>.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            var assertion = new NullableStructShouldBe<T>(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldBe(expected, comparer);
        }

        // Negated counterpart of the nullable Be. It accepts null or a T? variable the same way.
        public void NotBe(T? expected, IEqualityComparer<T> comparer = null, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new NullableStructShouldBe<T>.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            var assertion = new NullableStructShouldBe<T>(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldNotBe(expected, comparer);
        }

        // Takes no arguments, so the parameter-expression struct stays empty. For an enum, the
        // default is the value whose underlying number is 0, whether or not a member is declared
        // for it.
        public void BeDefault()
        {
            var parameterExpressions = new ObjectShouldBeDefault.__ParameterExpressions();
            var assertion = new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldBeDefault();
        }

        // Uses the same ObjectShouldBeDefault definition as BeDefault and calls its negated
        // method.
        public void NotBeDefault()
        {
            var parameterExpressions = new ObjectShouldBeDefault.__ParameterExpressions();
            var assertion = new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldNotBeDefault();
        }

        // TValue is independent of T, so the element type of the list is not tied to the enum type
        // at compile time. The recorded expression is the source text of the whole list argument.
        public void BeOneOf<TValue>(ReadOnlySpan<TValue> expectedList, IEqualityComparer<TValue> comparer = null, [CallerArgumentExpression(nameof(expectedList))] string expectedListCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new ObjectShouldBeOneOf.__ParameterExpressions()
            {
                expectedList = expectedListCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            var assertion = new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldBeOneOf(expectedList, comparer);
        }

        public void NotBeOneOf<TValue>(ReadOnlySpan<TValue> expectedList, IEqualityComparer<TValue> comparer = null, [CallerArgumentExpression(nameof(expectedList))] string expectedListCallerArgumentExpression = null, [CallerArgumentExpression(nameof(comparer))] string comparerCallerArgumentExpression = null)
        {
            var parameterExpressions = new ObjectShouldBeOneOf.__ParameterExpressions()
            {
                expectedList = expectedListCallerArgumentExpression,
                comparer = comparerCallerArgumentExpression,
            };
            var assertion = new ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldNotBeOneOf(expectedList, comparer);
        }

        // TExpected has its own enum constraint, so a flag of a different enum type compiles here.
        // How a type mismatch is handled is left to EnumShouldHaveFlag. No comparer is involved.
        public void HaveFlag<TExpected>(TExpected expected, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null)
            where TExpected : struct, Enum
        {
            var parameterExpressions = new EnumShouldHaveFlag.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
            };
            var assertion = new EnumShouldHaveFlag(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldHaveFlag(expected);
        }

        // Same packing as HaveFlag, ending in ShouldNotHaveFlag instead.
        public void NotHaveFlag<TExpected>(TExpected expected, [CallerArgumentExpression(nameof(expected))] string expectedCallerArgumentExpression = null)
            where TExpected : struct, Enum
        {
            var parameterExpressions = new EnumShouldHaveFlag.__ParameterExpressions()
            {
                expected = expectedCallerArgumentExpression,
            };
            var assertion = new EnumShouldHaveFlag(Actual, ActualExpression ?? "Actual", parameterExpressions);
            assertion.ShouldNotHaveFlag(expected);
        }
    }
}
