/*
 * Asserts that a nullable struct differs from an expected nullable value, and throws an assertion
 * exception built from the source expressions when it does not.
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
        public void ShouldNotBe(System.Nullable<T> expected, IEqualityComparer<T> comparer = null)
        {
            // A null comparer falls back to the default equality of T.
            comparer ??= EqualityComparer<T>.Default;

            if (!Actual.HasValue && !expected.HasValue)
            {
                throw AssertExceptionUtil.Create($"Both {ActualExpression.OneLine} and {ParamExpressions.expected.OneLine} are null.");
            }

            // When exactly one side has a value, neither branch throws, so Actual 3 against an
            // expected null passes.
            if (Actual.HasValue && expected.HasValue)
            {

                var actual = Actual.GetValueOrDefault();
                var other = expected.GetValueOrDefault();

                if (comparer.Equals(actual, other))
                {
                    throw AssertExceptionUtil.CreateBasicShouldNotBeFailMessage(Actual, ActualExpression, expected, ParamExpressions.expected);
                }
            }
        }
    }
}
