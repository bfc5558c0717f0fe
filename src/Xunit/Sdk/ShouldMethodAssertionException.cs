/*
 * A sealed exception type with the usual message, inner-exception and serialization constructors.
 */
using System;
using System.Runtime.CompilerServices;

namespace Xunit.Sdk
{
	internal sealed class ShouldMethodAssertionException : Exception
	{
		public ShouldMethodAssertionException() { }
		public ShouldMethodAssertionException(string message) : base(message) { }
		public ShouldMethodAssertionException(string message, Exception innerException) : base(message, innerException) { }

		/// <summary>
		/// This constructor rebuilds the exception from SerializationInfo and StreamingContext
		/// through the base Exception constructor.
		/// </summary>
		public ShouldMethodAssertionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
	}
}
