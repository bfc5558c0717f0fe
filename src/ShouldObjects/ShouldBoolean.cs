/*
 * Wraps a bool together with its source expression text, and offers default, equality and
 * true/false assertions. Each method fills a __ParameterExpressions record with the
 * caller-argument texts of its parameters. It then builds the definition (ObjectShouldBeDefault,
 * StructShouldBe<bool>, NullableStructShouldBe<bool> or BooleanShouldBeTrue) from the value and
 * the text, and calls the matching Should method. A missing expression text becomes "Actual" in
 * messages. No method checks for null first, since the wrapped bool can't be null.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.DataAnnotations;

namespace ShouldMethodAssertion.ShouldObjects
{
	[ShouldExtension(typeof(bool))]
	[ShouldMethod(typeof(ObjectShouldBeDefault))]
	[ShouldMethod(typeof(StructShouldBe<> ), TypeArgs = new[] { typeof(ActualValueType) })]
	[ShouldMethod(typeof(NullableStructShouldBe<> ), TypeArgs = new[] { typeof(ActualValueType) })]
	[ShouldMethod(typeof(BooleanShouldBeTrue))]
	public struct ShouldBoolean
	{
		// The bool is held by value, so the assertions see it as it was when the struct was built.
		bool Actual { get; }
		private string ActualExpression { get; }
		
		public ShouldBoolean(bool actual, string actualExpression)
		{
			Actual = actual;
			ActualExpression = actualExpression;
		}

		public void BeDefault()
		{
			var parameterExpressions = default(ObjectShouldBeDefault.__ParameterExpressions);
			new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBeDefault();
		}

		public void NotBeDefault()
		{
			var parameterExpressions = default(ObjectShouldBeDefault.__ParameterExpressions);
			new ObjectShouldBeDefault(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotBeDefault();
		}

		// The comparer may be null. It is handed to StructShouldBe as is, together with its source
		// text.
		public void Be(
			bool expected, IEqualityComparer<bool>? comparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default!, [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = default!)
		{
			var parameterExpressions = new StructShouldBe<bool>.__ParameterExpressions {expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression};
			new StructShouldBe<bool>(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBe(expected, comparer);
		}

		public void NotBe(
			bool expected, IEqualityComparer<bool>? comparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default!, [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = default!)
		{
			var parameterExpressions = new StructShouldBe<bool>.__ParameterExpressions {expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression};
			new StructShouldBe<bool>(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotBe(expected, comparer);
		}

		// Overload resolution picks this form when expected is bool?. For example, Be(null) lands
		// here because null can't convert to bool, while Be(true) picks the bool overload, since
		// that conversion is exact.
		public void Be(
			bool? expected, IEqualityComparer<bool>? comparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default!, [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = default!)
		{
			var parameterExpressions = new NullableStructShouldBe<bool>.__ParameterExpressions {expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression};
			new NullableStructShouldBe<bool>(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBe(expected, comparer);
		}

		public void NotBe(
			bool? expected, IEqualityComparer<bool>? comparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default!, [CallerArgumentExpression("comparer")] string? comparerCallerArgumentExpression = default!)
		{
			// NotBe(null) takes this path through NullableStructShouldBe, as Be(null) does above.
			var parameterExpressions = new NullableStructShouldBe<bool>.__ParameterExpressions {expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression};
			new NullableStructShouldBe<bool>(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotBe(expected, comparer);
		}

		public void BeTrue()
		{
			var parameterExpressions = default(BooleanShouldBeTrue.__ParameterExpressions);
			// BeTrue and BeFalse build the same BooleanShouldBeTrue definition and differ only in
			// which method they call on it.
			new BooleanShouldBeTrue(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBeTrue();
		}

		public void BeFalse()
		{
			var parameterExpressions = default(BooleanShouldBeTrue.__ParameterExpressions);
			new BooleanShouldBeTrue(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBeFalse();
		}
	}
}
