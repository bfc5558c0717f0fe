using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object), AcceptNullReference = true)]
public partial struct ObjectShouldBeAssignableTo
{
    /// <summary>
    /// Held as object: a Nullable&lt;T&gt; with a value arrives as a boxed T, and one without as
    /// null.
    /// </summary>
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldBeAssignableTo(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Returns the value as T; a null passes when T can hold null, and comes back as default.
    /// </summary>
    public T ShouldBeAssignableTo<T>()
    {
        ShouldBeAssignableTo(typeof(T));
        return (T)Actual;
    }

    public void ShouldBeAssignableTo(Type type)
    {
        if (!IsAssignableTo(type))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should be assignable to {type}, but is {Actual?.GetType().ToString() ?? "null"}.");
    }

    public void ShouldNotBeAssignableTo<T>() => ShouldNotBeAssignableTo(typeof(T));

    public void ShouldNotBeAssignableTo(Type type)
    {
        if (IsAssignableTo(type))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not be assignable to {type}, but is {Actual?.GetType().ToString() ?? "null"}.");
    }

    private bool IsAssignableTo(Type type)
    {
        if (Actual is null)
            return !type.IsValueType || Nullable.GetUnderlyingType(type) is not null;

        return type.IsInstanceOfType(Actual);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression type { get; init; }
    }
}
