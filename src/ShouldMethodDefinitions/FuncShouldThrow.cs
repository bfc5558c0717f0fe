/*
 * Checks whether a Func<T> throws: ShouldThrow runs it through ExceptionMatcher.Catch and Match as
 * the Action check does. ShouldNotThrow calls it directly so it can hand back the result.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(Func<>))]
public partial struct FuncShouldThrow<T>
{
    public Func<T> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public FuncShouldThrow(Func<T> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public TException ShouldThrow<TException>(bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None)
        where TException : Exception =>
        (TException)ShouldThrow(typeof(TException), includeDerivedType, aggregateExceptionHandling);

    public Exception ShouldThrow(Type expectedExceptionType, bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None)
    {
        // A lambda in a struct method cannot capture this, so Actual is copied to a local; the
        // lambda then runs the func and discards its result.
        var actual = Actual;
        return ExceptionMatcher.Match(ExceptionMatcher.Catch(() => actual()), expectedExceptionType, includeDerivedType, aggregateExceptionHandling, ActualExpression);
    }

    /// <summary>
    /// Returns the func's result.
    /// </summary>
    public T ShouldNotThrow()
    {
        try
        {
            return Actual();
        }
        catch (Exception exception)
        {
            // Any exception from the func becomes the failure, built by the same helper as the
            // other not-throw checks.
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
