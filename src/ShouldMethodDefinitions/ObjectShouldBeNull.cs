/*
 * Asserts that a value is or is not null, with the attribute allowing a null reference as the
 * checked value; both checks share IsNull and throw a message that names the source expression.
 */
using System;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldMethodDefinitions
{
    [ShouldMethodDefinition(typeof(object), AcceptNullReference = true)]
    public partial struct ObjectShouldBeNull
    {
        public void ShouldBeNull()
        {
            if (IsNull(Actual) == false)
            {
                throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is not null.");
            }
        }

        public void ShouldNotBeNull()
        {
            if (IsNull(Actual))
            {
                throw AssertExceptionUtil.Create($"{ActualExpression.OneLine} is null.");
            }
        }

        private static bool IsNull<T>(T value)
        {
            // A plain null reference returns true before any reflection on the type.
            if (value is null)
            {
                return true;
            }

            var type = value.GetType();
            // Non-null reference types count as non-null, and so do value types that are not
            // generic or whose generic definition is not Nullable<>.
            if (type.IsValueType == false)
            {
                return false;
            }

            if (type.IsGenericType == false)
            {
                return false;
            }

            if (type.GetGenericTypeDefinition() != typeof(Nullable<>))
            {
                return false;
            }

            if ((bool)type.GetProperty("HasValue").GetValue(type))
            {
                return false;
            }

            return true;
        }
    }
}
