/*
 * Asserts that a value is, or is not, the default of its runtime type. Null always counts as
 * default. A non-null value counts only when it is a boxed value type equal to a new instance of
 * that same type. Both checks share IsDefault and throw through AssertExceptionUtil with the value
 * formatted.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object), AcceptNullReference = true)]
public partial struct ObjectShouldBeDefault
{
    /// <summary>
    /// Held as object, so a value type arrives boxed and is compared with the default of its own
    /// runtime type.
    /// </summary>
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldBeDefault(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeDefault()
    {
        if (!IsDefault())
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is not default. Actual: {AssertExceptionUtil.FormatValue(Actual)}");
    }

    public void ShouldNotBeDefault()
    {
        if (IsDefault())
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is default. Actual: {AssertExceptionUtil.FormatValue(Actual)}");
    }

    private bool IsDefault()
    {
        // A null reference, and a Nullable without a value (which boxes to null), are default
        // whatever the static type was.
        if (Actual is null)
            return true;

        var type = Actual.GetType();
        // Activator.CreateInstance on a value type yields its zeroed instance, so a boxed 0
        // matches. Any non-null reference type is never default: an empty string, for example,
        // fails ShouldBeDefault.
        return type.IsValueType && Actual.Equals(Activator.CreateInstance(type));
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
