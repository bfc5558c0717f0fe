/*
 * Checks that a read-only dictionary holds, or does not hold, a given value under a given key. The
 * tuple and KeyValuePair overloads unpack the pair and call the key-and-value overloads, so all
 * checks share one path. The messages read their source texts from ParamExpressions, naming the
 * pair when the caller set its text and the key and value otherwise. Values are compared with the
 * given comparer or EqualityComparer<TValue>.Default.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IReadOnlyDictionary<,>))]
public partial struct DictionaryShouldContain<TKey, TValue>
{
    public IReadOnlyDictionary<TKey, TValue> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public DictionaryShouldContain(IReadOnlyDictionary<TKey, TValue> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    /// <summary>
    /// Passes when the key is present with an equal value; the failure tells a missing key from
    /// another value.
    /// </summary>
    public void ShouldContain(TKey key, TValue value, IEqualityComparer<TValue> valueComparer = null)
    {
        // TryGetValue does the lookup and the fetch in one step, using the dictionary's own key
        // comparer; valueComparer applies only to values.
        if (!Actual.TryGetValue(key, out var actualValue))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should contain {KeyText}, but does not. Key: {AssertExceptionUtil.FormatValue(key)}");
        // Example: with stock holding 0 under "pear", ShouldContain("pear", 5) finds the key, the
        // default comparer finds 0 and 5 unequal, and this message reports the held 0 next to the
        // expected 5.
        if (!(valueComparer ?? EqualityComparer<TValue>.Default).Equals(actualValue, value))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should hold {ValueText} under {KeyText}, but holds {AssertExceptionUtil.FormatValue(actualValue)}. Expected: {AssertExceptionUtil.FormatValue(value)}");
    }

    /// <summary>
    /// Forwarding keeps ParamExpressions as the caller set them, so the messages name the tuple's
    /// text when keyValuePair was filled.
    /// </summary>
    public void ShouldContain((TKey Key, TValue Value) keyValuePair, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldContain(keyValuePair.Key, keyValuePair.Value, valueComparer);

    public void ShouldContain(KeyValuePair<TKey, TValue> keyValuePair, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldContain(keyValuePair.Key, keyValuePair.Value, valueComparer);

    /// <summary>
    /// Fails only when the key is present with an equal value.
    /// </summary>
    public void ShouldNotContain(TKey key, TValue value, IEqualityComparer<TValue> valueComparer = null)
    {
        // The && skips the value comparison when the key is absent, where actualValue holds only
        // its default.
        if (Actual.TryGetValue(key, out var actualValue) && (valueComparer ?? EqualityComparer<TValue>.Default).Equals(actualValue, value))
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not hold {ValueText} under {KeyText}, but does. Key: {AssertExceptionUtil.FormatValue(key)}, value: {AssertExceptionUtil.FormatValue(actualValue)}");
    }

    public void ShouldNotContain((TKey Key, TValue Value) keyValuePair, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldNotContain(keyValuePair.Key, keyValuePair.Value, valueComparer);

    public void ShouldNotContain(KeyValuePair<TKey, TValue> keyValuePair, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldNotContain(keyValuePair.Key, keyValuePair.Value, valueComparer);

    // The caller sets either the key and value texts or the pair's, so the message names that one.
    private bool NamesPair => ParamExpressions.keyValuePair.Value is not null;

    /// <summary>
    /// Built only when a message is thrown, so the texts cost nothing on passing checks.
    /// </summary>
    private string KeyText => NamesPair ? $"the key of {ParamExpressions.keyValuePair.OneLine}" : $"the key {ParamExpressions.key.OneLine}";

    private string ValueText => NamesPair ? $"the value of {ParamExpressions.keyValuePair.OneLine}" : $"the value {ParamExpressions.value.OneLine}";

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression key { get; init; }
        public ValueExpression value { get; init; }
        public ValueExpression keyValuePair { get; init; }
        public NullableValueExpression valueComparer { get; init; }
    }
}
