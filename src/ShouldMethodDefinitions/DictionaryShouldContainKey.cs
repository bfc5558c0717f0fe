/*
 * Checks whether a read-only dictionary has a key, using its ContainsKey and so its own key
 * comparer. On failure it throws with the caller's source text for the key alongside the key's
 * formatted value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IReadOnlyDictionary<,>))]
public partial struct DictionaryShouldContainKey<TKey, TValue>
{
    public IReadOnlyDictionary<TKey, TValue> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public DictionaryShouldContainKey(IReadOnlyDictionary<TKey, TValue> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldContainKey(TKey key)
    {
        // The message shows both the key's source text and its runtime value, which differ when
        // the key comes from a variable.
        if (!Actual.ContainsKey(key))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should contain the key {ParamExpressions.key.OneLine}, but does not. Key: {AssertExceptionUtil.FormatValue(key)}");
    }

    public void ShouldNotContainKey(TKey key)
    {
        // Fails when the key is present, whatever value it holds.
        if (Actual.ContainsKey(key))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not contain the key {ParamExpressions.key.OneLine}, but does. Key: {AssertExceptionUtil.FormatValue(key)}");
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression key { get; init; }
    }
}
