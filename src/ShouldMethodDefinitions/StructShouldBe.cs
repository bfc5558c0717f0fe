/*
 * Asserts equality or inequality of a value-type value with an expected value of the same type. It
 * uses the given comparer, or EqualityComparer<T>.Default when none is passed. The values are
 * passed as object only when a failure message is built from them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(System.ValueType))]
public partial struct StructShouldBe<T>
    where T : struct
{
    public T Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public StructShouldBe(T actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBe(T expected, IEqualityComparer<T> comparer = null)
    {
        // The default comparer uses IEquatable<T> when T implements it, and Equals(object)
        // otherwise. A custom comparer decides alone: in the tests, one treats numbers of the same
        // parity as equal.
        if (!(comparer ?? EqualityComparer<T>.Default).Equals(Actual, expected))
            throw AssertExceptionUtil.CreateBasicShouldBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    public void ShouldNotBe(T expected, IEqualityComparer<T> comparer = null)
    {
        if ((comparer ?? EqualityComparer<T>.Default).Equals(Actual, expected))
            throw AssertExceptionUtil.CreateBasicShouldNotBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
        public NullableValueExpression comparer { get; init; }
    }
}
