/*
 * Asserts reference identity between the value and an expected object of a reference type, and
 * formats both values when the check fails. The class constraint limits expected to reference
 * types.
 */
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object))]
public partial struct ObjectShouldSameReferenceAs
{
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldSameReferenceAs(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldSameReferenceAs<T>(T expected) where T : class
    {
        // ReferenceEquals ignores any Equals override, so two equal but distinct string instances
        // fail, while two nulls pass.
        if (!ReferenceEquals(Actual, expected))
            throw AssertExceptionUtil.CreateBasicFailMessage("be the same reference as", Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    public void ShouldNotSameReferenceAs<T>(T expected) where T : class
    {
        if (ReferenceEquals(Actual, expected))
            throw AssertExceptionUtil.CreateBasicFailMessage("not be the same reference as", Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
    }
}
