/*
 * Stores the object under test and its source expression for the null checks; the parameter
 * expressions struct is empty because neither check takes arguments.
 */
namespace ShouldMethodAssertion.ShouldMethodDefinitions
{
    public partial struct ObjectShouldBeNull
    {
        public object Actual { get; }

        public ShouldMethodAssertion.ShouldMethodDefinitions.Utils.ValueExpression ActualExpression { get; }

        private __ParameterExpressions ParamExpressions { get; }

        /// <summary>
        /// parameterExpressions can be omitted, since there are no argument expressions to carry.
        /// </summary>
        public ObjectShouldBeNull(object actual, global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.ValueExpression actualExpression, in __ParameterExpressions parameterExpressions = default)
        {
            Actual = actual;
            ActualExpression = actualExpression;
            ParamExpressions = parameterExpressions;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public partial struct __ParameterExpressions
        {
        }
    }
}
