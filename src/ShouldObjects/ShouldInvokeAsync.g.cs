#pragma warning disable
using System;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    [global::ShouldMethodAssertion.DataAnnotations.ShouldExtension(typeof(global::ShouldMethodAssertion.ShouldExtensions.InvokeAsync))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs))]
    [global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow))]
    public readonly struct ShouldInvokeAsync
    {
        private global::ShouldMethodAssertion.ShouldExtensions.InvokeAsync Actual { get; }

        private string ActualExpression { get; }

        public ShouldInvokeAsync(global::ShouldMethodAssertion.ShouldExtensions.InvokeAsync actual, string actualExpression)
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

        public void SameReferenceAs<T>(T expected, [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null)
            where T : class
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldSameReferenceAs(expected);
        }

        public void NotSameReferenceAs<T>(T expected, [CallerArgumentExpression("expected")]string expectedCallerArgumentExpression = null)
            where T : class
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions
            {
                @expected = expectedCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            shouldMethod.ShouldNotSameReferenceAs(expected);
        }

        public async Task<TException> ThrowAsync<
            TException
        >(
            bool includeDerivedType = false,
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None,
            [CallerArgumentExpression("includeDerivedType")] string includeDerivedTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("aggregateExceptionHandling")] string aggregateExceptionHandlingCallerArgumentExpression = null
        )
            where TException: Exception
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow.__ParameterExpressions
            {
                @includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                @aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            return await shouldMethod.ShouldThrowAsync<TException>(includeDerivedType, aggregateExceptionHandling).ConfigureAwait(false);
        }

        public async Task<Exception> ThrowAsync(
            Type expectedExceptionType,
            bool includeDerivedType = false,
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None,
            [CallerArgumentExpression("expectedExceptionType")] string expectedExceptionTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("includeDerivedType")] string includeDerivedTypeCallerArgumentExpression = null,
            [CallerArgumentExpression("aggregateExceptionHandling")] string aggregateExceptionHandlingCallerArgumentExpression = null
        )
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow.__ParameterExpressions
            {
                @expectedExceptionType = expectedExceptionTypeCallerArgumentExpression,
                @includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                @aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            return await shouldMethod.ShouldThrowAsync(expectedExceptionType, includeDerivedType, aggregateExceptionHandling).ConfigureAwait(false);
        }

        public async Task NotThrowAsync()
        {
            var @parameterExpressions = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow.__ParameterExpressions
            {
            };

            var shouldMethod = new global::ShouldMethodAssertion.ShouldMethodDefinitions.InvokeAsyncShouldThrow(this.Actual, this.ActualExpression ?? "Actual", @parameterExpressions);
            await shouldMethod.ShouldNotThrowAsync().ConfigureAwait(false);
        }
    }
}
