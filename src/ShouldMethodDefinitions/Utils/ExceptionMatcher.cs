using System;
using System.Threading.Tasks;
using Xunit.Sdk;

namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

/// <summary>
/// The one rule by which every Throw judges what the call under test threw.
/// </summary>
internal static class ExceptionMatcher
{
    public static Exception Catch(Action action)
    {
        try
        {
            action();
            return null;
        }
        catch (Exception exception)
        {
            return exception;
        }
    }

    /// <summary>
    /// An exception thrown before the task is returned counts the same as one from the task.
    /// </summary>
    public static async Task<Exception> CatchAsync(Func<Task> invoke)
    {
        try
        {
            await invoke().ConfigureAwait(false);
            return null;
        }
        catch (Exception exception)
        {
            return exception;
        }
    }

    /// <summary>
    /// Returns the thrown exception when its type is exactly the expected one, or derives from it
    /// with includeDerivedType; under Unwrap, the first flattened inner exception of an
    /// AggregateException that does. Anything else fails.
    /// </summary>
    public static Exception Match(Exception thrown, Type expectedExceptionType, bool includeDerivedType, AggregateExceptionHandling aggregateExceptionHandling, ValueExpression actualExpression)
    {
        if (thrown is null)
            throw AssertExceptionUtil.Create($"{actualExpression.OneLine} should throw {expectedExceptionType}, but threw nothing.");

        if (IsMatch(thrown))
            return thrown;

        if (aggregateExceptionHandling == AggregateExceptionHandling.Unwrap && thrown is AggregateException aggregate)
        {
            foreach (var inner in aggregate.Flatten().InnerExceptions)
            {
                if (IsMatch(inner))
                    return inner;
            }
        }
        throw AssertExceptionUtil.Create($"{actualExpression.OneLine} should throw {expectedExceptionType}, but threw {thrown.GetType()}: {thrown.Message}", thrown);

        bool IsMatch(Exception exception) =>
            includeDerivedType ? expectedExceptionType.IsInstanceOfType(exception) : exception.GetType() == expectedExceptionType;
    }

    public static ShouldMethodAssertionException CreateThrownFail(Exception thrown, ValueExpression actualExpression) =>
        AssertExceptionUtil.Create($"{actualExpression.OneLine} should not throw, but threw {thrown.GetType()}: {thrown.Message}", thrown);
}
