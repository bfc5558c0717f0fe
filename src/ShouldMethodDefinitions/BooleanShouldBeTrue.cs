/*
 * Asserts a bool's value, throwing an exception whose message names the caller's source text of
 * the value on one line.
 */
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(bool))]
public partial struct BooleanShouldBeTrue
{
    public bool Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public BooleanShouldBeTrue(bool actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeTrue()
    {
        // Fails on false; the message can state the actual value outright, since a bool has only
        // two.
        if (!Actual)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should be true, but is false.");
    }

    public void ShouldBeFalse()
    {
        // Mirror of ShouldBeTrue: true is the failing case.
        if (Actual)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should be false, but is true.");
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
