/*
 * Holds the state shared by the ShouldBe and ShouldNotBe parts: the value being checked, its
 * source expression, and the argument expressions that failure messages use.
 */
using System.ComponentModel;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions
{
    [ShouldMethodDefinition(typeof(System.Nullable<>))]
    public partial struct NullableStructShouldBe<T>
        where T : struct
    {
        public System.Nullable<T> Actual { get; }

        public ValueExpression ActualExpression { get; }

        private __ParameterExpressions ParamExpressions { get; }

        /// <summary>
        /// When parameterExpressions is omitted, it is a default struct, so the expected and
        /// comparer expressions are left at their default values.
        /// </summary>
        public NullableStructShouldBe(System.Nullable<T> actual, ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
        {
            Actual = actual;
            ActualExpression = actualExpression;
            ParamExpressions = parameterExpressions;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public partial struct __ParameterExpressions
        {
            /// <summary>
            /// The failure paths read this to name the expected argument.
            /// </summary>
            public ValueExpression expected { get; init; }
            public NullableValueExpression comparer { get; init; }
        }
    }
}
