/*
 * Tests an object for equality with a typed expected value: ShouldBe and ShouldNotBe both call
 * IsEqual. On failure they throw the matching basic message built from both values and their
 * source texts. The attribute's AcceptNullReference lets Actual be null here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object), AcceptNullReference = true)]
public partial struct ObjectShouldBe<T>
{
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldBe(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBe(T expected, IEqualityComparer<T> comparer = null)
    {
        if (!IsEqual(expected, comparer))
            throw AssertExceptionUtil.CreateBasicShouldBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    public void ShouldNotBe(T expected, IEqualityComparer<T> comparer = null)
    {
        if (IsEqual(expected, comparer))
            throw AssertExceptionUtil.CreateBasicShouldNotBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    /// <summary>
    /// Two nulls are equal; an actual that is a T goes to the comparer, and any other is unequal.
    /// </summary>
    private bool IsEqual(T expected, IEqualityComparer<T> comparer)
    {
        // A null Actual is decided here without the comparer.
        if (Actual is null)
            return expected is null;

        // The type test is exact for boxed values: a boxed int 7 with T of long is not a long, so
        // it is unequal to 7L and ShouldBe fails.
        return Actual is T actual && (comparer ?? EqualityComparer<T>.Default).Equals(actual, expected);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
        public NullableValueExpression comparer { get; init; }
    }
}
