/*
 * Compares a read-only dictionary with an expected sequence of pairs as sets of entries, ignoring
 * order. Both checks go through FindDifference, which returns null for a match or a phrase that
 * completes the failure message. ShouldEqual throws when it gets a phrase and ShouldNotEqual when
 * it gets null. Tuple sequences are turned into KeyValuePairs first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IReadOnlyDictionary<,>))]
public partial struct DictionaryShouldEqual<TKey, TValue>
{
    public IReadOnlyDictionary<TKey, TValue> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public DictionaryShouldEqual(IReadOnlyDictionary<TKey, TValue> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldEqual(IEnumerable<(TKey Key, TValue Value)> expected, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldEqual(ToPairs(expected), valueComparer);

    public void ShouldEqual(IEnumerable<KeyValuePair<TKey, TValue>> expected, IEqualityComparer<TValue> valueComparer = null)
    {
        var difference = FindDifference(expected, valueComparer);
        if (difference is not null)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should equal {ParamExpressions.expected.OneLine}, but {difference}.");
    }

    public void ShouldNotEqual(IEnumerable<(TKey Key, TValue Value)> expected, IEqualityComparer<TValue> valueComparer = null) =>
        ShouldNotEqual(ToPairs(expected), valueComparer);

    public void ShouldNotEqual(IEnumerable<KeyValuePair<TKey, TValue>> expected, IEqualityComparer<TValue> valueComparer = null)
    {
        if (FindDifference(expected, valueComparer) is null)
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} should not equal {ParamExpressions.expected.OneLine}, but holds the same entries.");
    }

    /// <summary>
    /// Select is lazy, so the tuples are read only as FindDifference enumerates them, once.
    /// </summary>
    private static IEnumerable<KeyValuePair<TKey, TValue>> ToPairs(IEnumerable<(TKey Key, TValue Value)> pairs) =>
        pairs.Select(pair => new KeyValuePair<TKey, TValue>(pair.Key, pair.Value));

    /// <summary>
    /// Tells the first key that is missing from Actual, holds another value or is extra in it; null
    /// when both hold the same keys, in any order, with equal values.
    /// </summary>
    private string FindDifference(IEnumerable<KeyValuePair<TKey, TValue>> expected, IEqualityComparer<TValue> valueComparer)
    {
        valueComparer ??= EqualityComparer<TValue>.Default;
        var expectedKeys = new HashSet<TKey>();
        // Expected is enumerated once; a duplicate key is checked against Actual each time, so two
        // pairs for one key whose values the comparer finds unequal cannot both match, and the
        // check fails.
        foreach (var pair in expected)
        {
            expectedKeys.Add(pair.Key);
            if (!Actual.TryGetValue(pair.Key, out var actualValue))
                return $"the key {AssertExceptionUtil.FormatValue(pair.Key)} is missing";
            if (!valueComparer.Equals(actualValue, pair.Value))
                return $"the key {AssertExceptionUtil.FormatValue(pair.Key)} holds {AssertExceptionUtil.FormatValue(actualValue)} instead of {AssertExceptionUtil.FormatValue(pair.Value)}";
        }

        // Reached only after every expected pair matched: keys of Actual never seen in expected
        // are extra. Example: Actual {a=1, b=2} and expected [(a, 1)] pass the first loop and fail
        // here on b.
        foreach (var key in Actual.Keys)
        {
            if (!expectedKeys.Contains(key))
                return $"the key {AssertExceptionUtil.FormatValue(key)} is extra";
        }
        // Reached when both loops found nothing, including when both sides are empty.
        return null;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
        public ValueExpression expected { get; init; }
        public NullableValueExpression valueComparer { get; init; }
    }
}
