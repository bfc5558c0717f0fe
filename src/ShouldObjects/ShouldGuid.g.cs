#pragma warning disable
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    [global::ShouldMethodAssertion.DataAnnotations.ShouldExtension(typeof(System.Guid))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeDefault))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.StructShouldBe<>), TypeArgs = new System.Type[] { typeof(global::ShouldMethodAssertion.DataAnnotations.ActualValueType) })]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.NullableStructShouldBe<>), TypeArgs = new System.Type[] { typeof(global::ShouldMethodAssertion.DataAnnotations.ActualValueType) })]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.GuidShouldBeEmpty))]
    public readonly struct ShouldGuid
    {
        private System.Guid Actual { get; }

        private string ActualExpression { get; }

        public ShouldGuid(System.Guid actual, string actualExpression)
        {
            this.@Actual = actual;
            this.@ActualExpression = actualExpression;
        }

        public void BeDefault()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeDefault.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeDefault(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBeDefault();
        }

        public void NotBeDefault()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeDefault.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeDefault(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBeDefault();
        }

        public void Be(
            System.Guid expected,
            IEqualityComparer<System.Guid> comparer = null,
            [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.StructShouldBe<System.Guid>.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.StructShouldBe<System.Guid>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBe(expected, comparer);
        }

        public void NotBe(
            System.Guid expected,
            IEqualityComparer<System.Guid> comparer = null,
            [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.StructShouldBe<System.Guid>.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.StructShouldBe<System.Guid>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBe(expected, comparer);
        }

        public void Be(
            System.Guid? expected,
            IEqualityComparer<System.Guid> comparer = null,
            [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.NullableStructShouldBe<System.Guid>.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.NullableStructShouldBe<System.Guid>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBe(expected, comparer);
        }

        public void NotBe(
            System.Guid? expected,
            IEqualityComparer<System.Guid> comparer = null,
            [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.NullableStructShouldBe<System.Guid>.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.NullableStructShouldBe<System.Guid>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBe(expected, comparer);
        }

        public void BeOneOf<T>(
            System.ReadOnlySpan<T> expectedList,
            IEqualityComparer<T> comparer = null,
            [CallerArgumentExpression("expectedList")]string expectedListCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf.__ParameterExpressions
            {
                @expectedList = expectedListCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBeOneOf<T>(expectedList, comparer);
        }

        public void NotBeOneOf<T>(
            System.ReadOnlySpan<T> expectedList,
            IEqualityComparer<T> comparer = null,
            [CallerArgumentExpression("expectedList")]string expectedListCallerArgumentExpression = null,
            [CallerArgumentExpression("comparer")]string comparerCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf.__ParameterExpressions
            {
                @expectedList = expectedListCallerArgumentExpression,
                @comparer = comparerCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBeOneOf<T>(expectedList, comparer);
        }

        public void BeEmpty()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.GuidShouldBeEmpty.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.GuidShouldBeEmpty(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBeEmpty();
        }

        public void NotBeEmpty()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.GuidShouldBeEmpty.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.GuidShouldBeEmpty(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBeEmpty();
        }
    }
}
