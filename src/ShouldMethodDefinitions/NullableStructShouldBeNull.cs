/*
 * Checks a Nullable<T> for null by boxing it to object and passing it, with the same source text,
 * to ObjectShouldBeNull.
 */
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(System.Nullable<>))]
public partial struct NullableStructShouldBeNull<T>
    where T : struct
{
    public System.Nullable<T> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public NullableStructShouldBeNull(System.Nullable<T> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    // A Nullable<T> without a value boxes to null, so ObjectShouldBeNull decides on HasValue.
    public void ShouldBeNull() => new ObjectShouldBeNull(Actual, ActualExpression).ShouldBeNull();

    /// <summary>
    /// A Nullable&lt;T&gt; with a value boxes to the plain T, so a non-null object reaches the
    /// check.
    /// </summary>
    public void ShouldNotBeNull() => new ObjectShouldBeNull(Actual, ActualExpression).ShouldNotBeNull();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
