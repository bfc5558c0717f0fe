/*
 * Checks whether an Action throws: ExceptionMatcher.Catch runs the action and gives what it threw,
 * and Match judges that against the expected type, the derived-type switch and the
 * AggregateException handling. The struct only holds the action, its source text and the source
 * texts of the call's arguments.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(Action))]
public partial struct ActionShouldThrow
{
    public Action Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ActionShouldThrow(Action actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Forwards to the Type overload and casts its result, so the caller gets the matched exception
    /// as TException.
    /// </summary>
    public TException ShouldThrow<TException>(bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None)
        where TException : Exception =>
        (TException)ShouldThrow(typeof(TException), includeDerivedType, aggregateExceptionHandling);

    public Exception ShouldThrow(Type expectedExceptionType, bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None) =>
        ExceptionMatcher.Match(ExceptionMatcher.Catch(Actual), expectedExceptionType, includeDerivedType, aggregateExceptionHandling, ActualExpression);

    public void ShouldNotThrow()
    {
        var thrown = ExceptionMatcher.Catch(Actual);
        // A non-null result from Catch means the action threw, and the failure is built around
        // that exception.
        if (thrown is not null)
            throw ExceptionMatcher.CreateThrownFail(thrown, ActualExpression);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expectedExceptionType { get; init; }
        public NullableValueExpression includeDerivedType { get; init; }
        public NullableValueExpression aggregateExceptionHandling { get; init; }
    }
}
