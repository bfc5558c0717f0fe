/*
 * Compares a Guid with Guid.Empty and throws a message naming the caller's source text of the
 * value.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(Guid))]
public partial struct GuidShouldBeEmpty
{
    public Guid Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public GuidShouldBeEmpty(Guid actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeEmpty()
    {
        // The failing message shows the actual Guid, since it is the one that differs from
        // Guid.Empty.
        if (Actual != Guid.Empty)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is not empty. Actual: {Actual}");
    }

    public void ShouldNotBeEmpty()
    {
        // Here the failing value is Guid.Empty itself, so the message need not print it.
        if (Actual == Guid.Empty)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is empty.");
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
