/*
 * Entry points for every assertion: each Should overload pairs the value with the source text the
 * compiler captured for it and returns a Should object chosen by the value's static type. C#
 * overload resolution picks the most specific applicable overload. A string, bool, Guid or enum
 * therefore gets its own Should object rather than the IComparable or object one, and a dictionary
 * gets the dictionary one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ShouldMethodAssertion.ShouldObjects;

namespace ShouldMethodAssertion.ShouldExtensions;

/// <summary>
/// The start of every assertion: <c>x.Should()</c> returns the Should object for the static type
/// of x, with the caller's source text of x for the failure messages.
/// </summary>
public static class ShouldExtension
{
    /// <summary>
    /// CallerArgumentExpression makes the compiler pass the source text of the receiver, such as
    /// total for total.Should(); a caller who passes actualExpression explicitly replaces it.
    /// </summary>
    public static ShouldObject Should(this object actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldString Should(this string actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldBoolean Should(this bool actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldGuid Should(this Guid actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    /// <summary>
    /// For an enum value this exact generic match is preferred over the IComparable and object
    /// overloads, which need a boxing conversion.
    /// </summary>
    public static ShouldEnum<T> Should<T>(this T actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) where T : struct, Enum => new(actual, actualExpression);

    public static ShouldNullableStruct<T> Should<T>(this T? actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) where T : struct => new(actual, actualExpression);

    /// <summary>
    /// An int such as total in total.Should() lands here, not on the object overload, because
    /// IComparable&lt;int&gt; converts to object and so is the more specific target.
    /// </summary>
    public static ShouldComparable<T> Should<T>(this IComparable<T> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldDictionary<TKey, TValue> Should<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    /// <summary>
    /// Span and ReadOnlySpan are ref structs that cannot be boxed to object or an interface, so
    /// only these overloads can take them.
    /// </summary>
    public static ShouldSpan<T> Should<T>(this Span<T> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldReadOnlySpan<T> Should<T>(this ReadOnlySpan<T> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldAction Should(this Action actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldFunc<T> Should<T>(this Func<T> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldInvokeAsync Should(this InvokeAsync actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);

    public static ShouldInvokeAsync<T> Should<T>(this InvokeAsync<T> actual, [CallerArgumentExpression(nameof(actual))] string actualExpression = null) => new(actual, actualExpression);
}
