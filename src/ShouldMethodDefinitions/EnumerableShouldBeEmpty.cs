/*
 * Assertions on a sequence: ShouldBeEmpty collects its leading elements through SequenceHelper and
 * throws a failure listing them, and ShouldNotBeEmpty throws when it has no element. The
 * constructor stores the sequence and its source expression, and the failure messages use that
 * expression.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions;

[ShouldMethodDefinition(typeof(IEnumerable<>))]
public readonly partial struct EnumerableShouldBeEmpty<T>
{
    public void ShouldBeEmpty()
    {
        // The count stays null when the sequence cannot report its size without being enumerated.
        int? count = Polyfills.Polyfill.TryGetNonEnumeratedCount(Actual, out var countRaw) ? countRaw : null;
        var (head, hasMore, totalCount) = SequenceHelper.GetHeadValues(new CommonEnumerator<T>(Actual.GetEnumerator()), count);
        // A null head fails the null-conditional comparison, so it is treated as empty and nothing
        // is thrown.
        if (head?.Count > 0)
        {
            throw AssertExceptionUtil.CreateBasicShouldEmptyFail(head, hasMore, totalCount, ActualExpression);
        }
    }

    public void ShouldNotBeEmpty()
    {
        // Any stops at the first element, so a non-empty sequence is not fully enumerated.
        if (!Actual.Any())
        {
            throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is empty.", null);
        }
    }

    public IEnumerable<T> Actual { get; }
    public ValueExpression ActualExpression { get; }
    private __ParameterExpressions ParamExpressions { get; }

    public EnumerableShouldBeEmpty(
        IEnumerable<T> actual,
        ValueExpression actualExpression,
        __ParameterExpressions parameterExpressions
    )
    {
        Actual = actual;
        ActualExpression = actualExpression;
        ParamExpressions = parameterExpressions;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial struct __ParameterExpressions
    {
    }
}
