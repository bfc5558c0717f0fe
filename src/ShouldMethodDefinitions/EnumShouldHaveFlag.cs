/*
 * Checks an enum value's flags: both checks go through HasFlag. It first requires expected to be
 * of the actual's runtime enum type and then defers to Enum.HasFlag.
 */
using System;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(Enum))]
public partial struct EnumShouldHaveFlag
{
    public Enum Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public EnumShouldHaveFlag(Enum actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Passes when every bit of expected is set in actual.
    /// </summary>
    public void ShouldHaveFlag<TExpected>(TExpected expected) where TExpected : struct, Enum
    {
        if (!HasFlag(expected))
            throw AssertExceptionUtil.CreateBasicFailMessage("have flag", Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    public void ShouldNotHaveFlag<TExpected>(TExpected expected) where TExpected : struct, Enum
    {
        if (HasFlag(expected))
            throw AssertExceptionUtil.CreateBasicFailMessage("not have flag", Actual, ActualExpression, expected, ParamExpressions.expected);
    }

    /// <summary>
    /// Flags of two enum types cannot be compared, so such a pair fails both checks.
    /// </summary>
    private bool HasFlag<TExpected>(TExpected expected) where TExpected : struct, Enum
    {
        // Actual is boxed as Enum, so GetType gives its concrete enum type, which must be exactly
        // TExpected; Enum.HasFlag throws ArgumentException on two types, and checking here lets
        // the message name both.
        if (Actual.GetType() != typeof(TExpected))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is of type {Actual.GetType()}, but {ParamExpressions.expected.OneLine} is of type {typeof(TExpected)}: the flags of two enum types cannot be compared.");

        // HasFlag tests (actual & expected) == expected: Read|Write has Read, and an expected of
        // zero is found in any actual, so ShouldNotHaveFlag with zero always fails.
        return Actual.HasFlag(expected);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
    }
}
