/*
 * Exposes assertion methods for a Nullable<T> value by holding the value and its source text, then
 * forwarding each call to a newly built definition object. Null checks go to
 * NullableStructShouldBeNull<T>, and assignability checks go to ObjectShouldBeAssignableTo.
 */
using System;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.ShouldExtensions;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

namespace ShouldMethodAssertion.ShouldObjects
{
    [ShouldMethod(typeof(NullableStructShouldBeNull<>), TypeArgs = new[] { typeof(TypeArg1) })]
    [ShouldMethod(typeof(ObjectShouldBeAssignableTo))]
    [ShouldExtension(typeof(Nullable<>))]
    public struct ShouldNullableStruct<T>
    where T : struct
    {
        // Holds the nullable value exactly as it was passed in, whether or not it has a value.
        private Nullable<T> Actual { get; }
        private string ActualExpression { get; }

        public ShouldNullableStruct(Nullable<T> actual, string actualExpression)
        {
            Actual = actual;
            ActualExpression = actualExpression;
        }

        // BeNull and NotBeNull build the same definition object and differ only in which check
        // they call on it.
        public void BeNull() => 
            new NullableStructShouldBeNull<T>(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldBeNull();

        public void NotBeNull() => 
            new NullableStructShouldBeNull<T>(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldNotBeNull();

        // The generic form returns the definition's T1 result, so the checked value can be used
        // directly after the assertion.
        public T1 BeAssignableTo<T1>() => 
            new ObjectShouldBeAssignableTo(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldBeAssignableTo<T1>();

        // The Type overload returns nothing, unlike the generic form. It also captures the
        // caller's source text for type, so a call such as BeAssignableTo(expected) records
        // "expected".
        public void BeAssignableTo(
            Type type, 
            [CallerArgumentExpression("type")] 
            string typeCallerArgumentExpression = null) => 
            new ObjectShouldBeAssignableTo(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new ObjectShouldBeAssignableTo.__ParameterExpressions
                {
                    type = typeCallerArgumentExpression,
                })
            .ShouldBeAssignableTo(type);

        // T1 is only a type argument here, so no parameter expression is passed.
        public void NotBeAssignableTo<T1>() => 
            new ObjectShouldBeAssignableTo(
                Actual, 
                actualExpression: ActualExpression ?? "Actual")
            .ShouldNotBeAssignableTo<T1>();

        public void NotBeAssignableTo(
            Type type, 
            [CallerArgumentExpression("type")] 
            string typeCallerArgumentExpression = null) => 
            new ObjectShouldBeAssignableTo(
                Actual, 
                actualExpression: ActualExpression ?? "Actual",
                new ObjectShouldBeAssignableTo.__ParameterExpressions
                {
                    type = typeCallerArgumentExpression,
                })
            .ShouldNotBeAssignableTo(type);
    }
}
