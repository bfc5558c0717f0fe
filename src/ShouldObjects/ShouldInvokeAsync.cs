/*
 * Exposes assertion methods for an InvokeAsync<TResult> value by holding the value and the source
 * text that produced it, then handing both to a newly built definition object for each call. Null
 * and reference checks go to ObjectShouldBeNull and ObjectShouldSameReferenceAs. Exception checks
 * go to InvokeAsyncTShouldThrow<TResult>, and their results are awaited and returned. The
 * attributes on the struct name the same definition types that the methods construct.
 */
using System;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.ShouldExtensions;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    [ShouldMethod(typeof(ObjectShouldBeNull))]
    [ShouldMethod(typeof(ObjectShouldSameReferenceAs))]
    [ShouldMethod(typeof(InvokeAsyncTShouldThrow<>), TypeArgs = new[] { typeof(TypeArg1) })]
    [ShouldExtension(typeof(InvokeAsync<TypeArg1>))]
    public struct ShouldInvokeAsync<TResult>
    {
        // Set only by the constructor and read by every assertion method, so each definition
        // object receives the same value.
        private InvokeAsync<TResult> Actual { get; }
        private string ActualExpression { get; }

        // Either argument may be null; every method substitutes "Actual" when actualExpression is
        // null, so messages always have a name to show.
        public ShouldInvokeAsync(InvokeAsync<TResult> actual, string actualExpression)
        {
            Actual = actual;
            ActualExpression = actualExpression;
        }

        // BeNull and NotBeNull build identical ObjectShouldBeNull instances and differ only in
        // which check they call on it.
        public void BeNull() => 
            new ObjectShouldBeNull(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldBeNull();

        public void NotBeNull() => 
            new ObjectShouldBeNull(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldNotBeNull();

        // The T : class constraint limits expected to reference types. CallerArgumentExpression
        // fills the last parameter with the caller's source text, so SameReferenceAs(cached)
        // passes "cached" unless the caller supplies a string explicitly.
        public void SameReferenceAs<T>(
            T expected, 
            [CallerArgumentExpression("expected")] 
            string expectedCallerArgumentExpression = null) 
        where T : class => 
            new ObjectShouldSameReferenceAs(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new ObjectShouldSameReferenceAs.__ParameterExpressions
                {
                    // This is the only parameter expression this definition is given; the actual
                    // side travels separately as actualExpression.
                    expected = expectedCallerArgumentExpression,
                })
            .ShouldSameReferenceAs(expected);

        public void NotSameReferenceAs<T>(
            T expected, 
            [CallerArgumentExpression("expected")] 
            string expectedCallerArgumentExpression = null) 
        where T : class => 
            new ObjectShouldSameReferenceAs(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new ObjectShouldSameReferenceAs.__ParameterExpressions
                {
                    expected = expectedCallerArgumentExpression,
                })
            .ShouldNotSameReferenceAs(expected);

        // Defaults mean an exact-type match with AggregateExceptionHandling.None. Each option's
        // source text is captured so messages can show how it was written. ConfigureAwait(false)
        // lets the continuation run without returning to the caller's synchronization context.
        public async Task<TException> ThrowAsync<TException>(
            bool includeDerivedType = false, 
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None, 
            [CallerArgumentExpression("includeDerivedType")] 
            string includeDerivedTypeCallerArgumentExpression = null, 
            [CallerArgumentExpression("aggregateExceptionHandling")] 
            string aggregateExceptionHandlingCallerArgumentExpression = null)
        where TException : Exception => 
            await new InvokeAsyncTShouldThrow<TResult>(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new InvokeAsyncTShouldThrow<TResult>.__ParameterExpressions
                {
                    includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                    aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
                })
            .ShouldThrowAsync<TException>(includeDerivedType, aggregateExceptionHandling).ConfigureAwait(false);

        // This overload takes the expected type at run time instead of as a type argument, so it
        // returns the exception as Exception. It also records the source text of
        // expectedExceptionType.
        public async Task<Exception> ThrowAsync(
            Type expectedExceptionType, 
            bool includeDerivedType = false, 
            AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None, 
            [CallerArgumentExpression("expectedExceptionType")] 
            string expectedExceptionTypeCallerArgumentExpression = null, 
            [CallerArgumentExpression("includeDerivedType")] 
            string includeDerivedTypeCallerArgumentExpression = null, 
            [CallerArgumentExpression("aggregateExceptionHandling")] 
            string aggregateExceptionHandlingCallerArgumentExpression = null) => 
            await new InvokeAsyncTShouldThrow<TResult>(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new InvokeAsyncTShouldThrow<TResult>.__ParameterExpressions
                {
                    expectedExceptionType = expectedExceptionTypeCallerArgumentExpression,
                    includeDerivedType = includeDerivedTypeCallerArgumentExpression,
                    aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression,
                })
            .ShouldThrowAsync(expectedExceptionType, includeDerivedType, aggregateExceptionHandling).ConfigureAwait(false);

        // No __ParameterExpressions object is passed here because the method takes no arguments.
        // The awaited TResult from the definition is returned to the caller.
        public async Task<TResult> NotThrowAsync() => 
            await new InvokeAsyncTShouldThrow<TResult>(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldNotThrowAsync().ConfigureAwait(false);
    }
}
