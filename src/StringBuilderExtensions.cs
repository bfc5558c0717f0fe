/*
 * Adds Append and AppendLine overloads that take a format provider, ignore it, and append the text
 * unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace ShouldMethodAssertion
{
	static class StringBuilderExtensions
	{
		// As .NET Framework doesn't have this signature.

		public static StringBuilder Append(this StringBuilder stringBuilder, IFormatProvider formatProvider, string text)
		{
			return stringBuilder.Append(text);
		}
		public static StringBuilder AppendLine(this StringBuilder stringBuilder, IFormatProvider formatProvider, string text)
		{
			return stringBuilder.AppendLine(text);
		}
	}
}
