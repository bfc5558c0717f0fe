/*
 * Asserts an exact runtime type match, unlike assignability: a derived type or an implemented
 * interface does not pass. The generic forms forward to the Type forms, and ShouldBeOfType<T>
 * casts the value only after the check has passed.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(object))]
public partial struct ObjectShouldBeOfType
{
    public object Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public ObjectShouldBeOfType(object actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Passes only when the runtime type is exactly T, and returns the value as T.
    /// </summary>
    public T ShouldBeOfType<T>()
    {
        ShouldBeOfType(typeof(T));
        return (T)Actual;
    }

    public void ShouldBeOfType(Type type)
    {
        // A null Actual gives a null type, which never equals a Type, so null always fails. A
        // string checked against typeof(object) fails too, since GetType returns string.
        if (Actual?.GetType() != type)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should be of type {type}, but is {Actual?.GetType().ToString() ?? "null"}.");
    }

    public void ShouldNotBeOfType<T>() => ShouldNotBeOfType(typeof(T));

    public void ShouldNotBeOfType(Type type)
    {
        // Null passes this negative check, for the same reason it fails the positive one.
        if (Actual?.GetType() == type)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not be of type {type}.");
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression type { get; init; }
    }
}
