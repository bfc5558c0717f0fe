/*
 * Same checks as for InvokeAsync, for calls that return Task<TResult>. The throw checks ignore the
 * result, while ShouldNotThrowAsync awaits the call itself and returns its result.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldExtensions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(InvokeAsync<>))]
public partial struct InvokeAsyncTShouldThrow<TResult>
{
    public InvokeAsync<TResult> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public InvokeAsyncTShouldThrow(InvokeAsync<TResult> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public async Task<TException> ShouldThrowAsync<TException>(bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None)
        where TException : Exception =>
        (TException)await ShouldThrowAsync(typeof(TException), includeDerivedType, aggregateExceptionHandling).ConfigureAwait(false);

    /// <summary>
    /// new Func&lt;Task&gt;(Actual) accepts the InvokeAsync&lt;TResult&gt; because a
    /// Task&lt;TResult&gt; return converts to Task, so CatchAsync sees the call without its result.
    /// </summary>
    public async Task<Exception> ShouldThrowAsync(Type expectedExceptionType, bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None) =>
        ExceptionMatcher.Match(await ExceptionMatcher.CatchAsync(new Func<Task>(Actual)).ConfigureAwait(false), expectedExceptionType, includeDerivedType, aggregateExceptionHandling, ActualExpression);

    /// <summary>
    /// Returns the awaited result.
    /// </summary>
    public async Task<TResult> ShouldNotThrowAsync()
    {
        try
        {
            // Both a throw from Actual() before it returns a task and a faulted task reach the
            // catch, since the call and the await sit in the same try; awaiting a faulted task
            // rethrows its first inner exception, not an AggregateException.
            return await Actual().ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            throw ExceptionMatcher.CreateThrownFail(exception, ActualExpression);
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expectedExceptionType { get; init; }
        public NullableValueExpression includeDerivedType { get; init; }
        public NullableValueExpression aggregateExceptionHandling { get; init; }
    }
}
