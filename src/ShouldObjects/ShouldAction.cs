/*
 * Wraps an Action together with the source text of the expression that produced it, and offers
 * null, reference and throw assertions on it. Each method fills a __ParameterExpressions record
 * with the caller-argument text of its own parameters. It then builds the matching definition
 * (ObjectShouldBeNull, ObjectShouldSameReferenceAs or ActionShouldThrow) from the action and that
 * text, and calls the definition's Should method. When no expression text was given, messages use
 * "Actual". Every method except BeNull and NotBeNull first fails on a null action by throwing the
 * result of AssertExceptionUtil.Create.
 */
using System;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;
using Xunit;
using Xunit.Sdk;
using System.Runtime.CompilerServices;

namespace ShouldMethodAssertion.ShouldObjects
{
	/// <summary>
	/// The attributes tie the struct to Action and to the three definition types that its methods
	/// forward to.
	/// </summary>
	[ShouldExtension(typeof(Action))]
	[ShouldMethod(typeof(ObjectShouldBeNull))]
	[ShouldMethod(typeof(ObjectShouldSameReferenceAs))]
	[ShouldMethod(typeof(ActionShouldThrow))]
	public struct ShouldAction
	{
		Action Actual { get; }
		/// <summary>
		/// This may be null when the struct was built without expression text, so each method falls
		/// back to "Actual".
		/// </summary>
		private string ActualExpression { get; }

		public ShouldAction(Action actual, string actualExpression)
		{
			Actual = actual;
			ActualExpression = actualExpression;
		}

		public void BeNull()
		{
			// BeNull has no parameters of its own, so an empty default record is enough.
			var parameterExpressions = default(ObjectShouldBeNull.__ParameterExpressions);
			new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldBeNull();
		}

		public void NotBeNull()
		{
			var parameterExpressions = default(ObjectShouldBeNull.__ParameterExpressions);
			new ObjectShouldBeNull(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotBeNull();
		}

		public void SameReferenceAs<T>(
			T expected, [CallerArgumentExpression("expected")] string expectedCallerArgumentExpression = default!)
			where T : class?
		{
			// A null action stops here, before the definition is reached. For example, with
			// ActualExpression "act" the message is "`act` is null.", and with no expression it is
			// "`Actual` is null.".
			if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
			// The compiler fills expectedCallerArgumentExpression with the source text of the
			// argument, for example "other" for SameReferenceAs(other), so a failure message can
			// quote it.
			var parameterExpressions = new ObjectShouldSameReferenceAs.__ParameterExpressions {expected = expectedCallerArgumentExpression};
			new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldSameReferenceAs<T>(expected);
		}

		public void NotSameReferenceAs<T>(
			T expected, [CallerArgumentExpression("expected")] string expectedCallerArgumentExpression = default!)
			where T : class?
		{
			if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
			var parameterExpressions = new ObjectShouldSameReferenceAs.__ParameterExpressions {expected = expectedCallerArgumentExpression};
			new ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotSameReferenceAs<T>(expected);
		}

		/// <summary>
		/// The method returns whatever ShouldThrow&lt;TException&gt; returns. includeDerivedType
		/// and aggregateExceptionHandling are passed through unchanged, and only their source texts
		/// go into the record.
		/// </summary>
		public TException Throw<TException>(bool includeDerivedType = false, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None, [CallerArgumentExpression("includeDerivedType")] string? includeDerivedTypeCallerArgumentExpression = default!, [CallerArgumentExpression("aggregateExceptionHandling")] string? aggregateExceptionHandlingCallerArgumentExpression = default!)
				where TException : Exception
		{
			if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
			var parameterExpressions = new ActionShouldThrow.__ParameterExpressions {includeDerivedType = includeDerivedTypeCallerArgumentExpression, aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression};
			return new ActionShouldThrow(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldThrow<TException>(includeDerivedType, aggregateExceptionHandling);
		}

		/// <summary>
		/// This form takes the exception type at run time and returns it as a plain Exception
		/// instead of a typed one.
		/// </summary>
		public Exception Throw(
			Type expectedExceptionType, bool includeDerivedType = default, AggregateExceptionHandling aggregateExceptionHandling = AggregateExceptionHandling.None, [CallerArgumentExpression("expectedExceptionType")] string? expectedExceptionTypeCallerArgumentExpression = default!, [CallerArgumentExpression("includeDerivedType")] string? includeDerivedTypeCallerArgumentExpression = default!, [CallerArgumentExpression("aggregateExceptionHandling")] string? aggregateExceptionHandlingCallerArgumentExpression = default!)
		{
			if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
			var parameterExpressions = new ActionShouldThrow.__ParameterExpressions {expectedExceptionType = expectedExceptionTypeCallerArgumentExpression, includeDerivedType = includeDerivedTypeCallerArgumentExpression, aggregateExceptionHandling = aggregateExceptionHandlingCallerArgumentExpression};
			return new ActionShouldThrow(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldThrow(expectedExceptionType, includeDerivedType, aggregateExceptionHandling);
		}

		public void NotThrow()
		{
			if (Actual is null) throw AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
			// NotThrow takes no arguments, so no source texts need recording.
			var parameterExpressions = default(ActionShouldThrow.__ParameterExpressions);
			new ActionShouldThrow(Actual, ActualExpression ?? "Actual", in parameterExpressions).ShouldNotThrow();
		}
	}
}
