/*
 * Asserts that a read-only dictionary is empty or not empty, and throws an assertion exception
 * whose message uses the source expression of the actual value. ShouldBeEmpty reads only a head of
 * the entries through SequenceHelper, passing a count when one is known, so a failure can list
 * some entries and the total; ShouldNotBeEmpty just checks for any entry.
 */
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IReadOnlyDictionary<,>))]
public partial struct DictionaryShouldBeEmpty<TKey, TValue>
{
    public IReadOnlyDictionary<TKey, TValue> Actual { get; }

    public ValueExpression ActualExpression { get; }

    private __ParameterExpressions ParamExpressions { get; }

    public DictionaryShouldBeEmpty(IReadOnlyDictionary<TKey, TValue> actual, ValueExpression actualExpression, __ParameterExpressions parameterExpressions) {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    public void ShouldBeEmpty() {
        // The count is taken only if it can be read without enumerating; otherwise it is null.
        int? knownCount = Polyfills.Polyfill.TryGetNonEnumeratedCount(Actual, out var count) ? count : null;
        var (nonEmptyElements, hasMoreElements, actualCount) = SequenceHelper.GetHeadValues(new CommonEnumerator<KeyValuePair<TKey, TValue>>(Actual.GetEnumerator()), knownCount);
        // A null entry list makes this comparison false, so no exception is thrown.
        if (nonEmptyElements?.Count > 0)
            throw AssertExceptionUtil.CreateBasicShouldEmptyFail(nonEmptyElements, hasMoreElements, actualCount, ActualExpression);
    }

    public void ShouldNotBeEmpty() {
        if (!Actual.Any())
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is empty.");
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
