/*
 * Asserts that a nullable struct equals an expected nullable value, meaning both are null or both
 * hold values that the comparer judges equal.
 */
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;
using System.Collections.Generic;

namespace ShouldMethodAssertion.ShouldMethodDefinitions
{
    [ShouldMethodDefinition(typeof(System.Nullable<>))]
    public partial struct NullableStructShouldBe<T>
        where T : struct
    {
        public void ShouldBe(System.Nullable<T> expected, IEqualityComparer<T> comparer = null)
        {
            // Without a comparer, EqualityComparer<T>.Default decides.
            comparer ??= EqualityComparer<T>.Default;

            if (!Actual.HasValue && !expected.HasValue)
            {
                return;
            }

            // Every other case, including one side null, such as Actual 3 against an expected
            // null, falls through to the shared failure throw below.
            if (Actual.HasValue && expected.HasValue)
            {
                var actual = Actual.GetValueOrDefault();
                var other = expected.GetValueOrDefault();

                if (comparer.Equals(actual, other))
                {
                    return;
                }
            }
            throw AssertExceptionUtil.CreateBasicShouldBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
        }
    }
}
