#pragma warning disable
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    [global::ShouldMethodAssertion.DataAnnotations.ShouldExtension(typeof(System.Func<global::ShouldMethodAssertion.DataAnnotations.TypeArg1>))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<>), TypeArgs = new System.Type[] { typeof(global::ShouldMethodAssertion.DataAnnotations.TypeArg1) })]
    public readonly struct ShouldFunc<T>
    {
        private System.Func<T> Actual { get; }

        private string ActualExpression { get; }

        public ShouldFunc(System.Func<T> actual, string actualExpression)
        {
            this.@Actual = actual;
            this.@ActualExpression = actualExpression;
        }

        public void BeNull()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldBeNull();
        }

        public void NotBeNull()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotBeNull();
        }

        public void SameReferenceAs<T0>(T0 expected, [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null)
            where T0 : class
        {
            if (this.@Actual == null)
            {
                throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldSameReferenceAs(expected);
        }

        public void NotSameReferenceAs<T0>(T0 expected, [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null)
            where T0 : class
        {
            if (this.@Actual == null)
            {
                throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotSameReferenceAs(expected);
        }

        public TException Throw<
            TException
        >(
            bool includeDerivedType = false,
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None,
            [CallerArgumentExpression("includeDerivedType")] string includeDerivedTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("aggregateExceptionHandling")] string aggregateExceptionHandlingCallerArgumentExpression = null
        )
            where TException: Exception
        {
            if (this.@Actual == null)
            {
                throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>.__ParameterExpressions
            {
                @includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                @aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            return shouldMethod.ShouldThrow<TException>(includeDerivedType, aggregateExceptionHandling);
        }

        public Exception Throw(
            Type expectedExceptionType,
            bool includeDerivedType = false,
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None,
            [CallerArgumentExpression("expectedExceptionType")] string expectedExceptionTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("includeDerivedType")] string includeDerivedTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("aggregateExceptionHandling")] string aggregateExceptionHandlingCallerArgumentExpression = null
        )
        {
            if (this.@Actual == null)
            {
                throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>.__ParameterExpressions
            {
                @expectedExceptionType = expectedExceptionTypeCallerArgumentExpression,
                @includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                @aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            return shouldMethod.ShouldThrow(expectedExceptionType, includeDerivedType, aggregateExceptionHandling);
        }

        public T NotThrow()
        {
            if (this.@Actual == null)
            {
                throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.FuncShouldThrow<T>(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            return shouldMethod.ShouldNotThrow();
        }
    }
}
