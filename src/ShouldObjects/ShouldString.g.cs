namespace ShouldMethodAssertion.ShouldObjects;

/// <summary>
/// A <see cref="string"/> assertion extension class.
/// </summary>
[global::ShouldMethodAssertion.DataAnnotations.ShouldExtension(typeof(string))]
[global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeNull))]
[global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBe<>), TypeArgs = new global::System.Type[] { typeof(global::ShouldMethodAssertion.DataAnnotations.ActualValueType) })]
[global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeOneOf))]
[global::ShouldMethodAssertion.DataAnnotations.ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldSameReferenceAs))]
public readonly struct ShouldString
{
    private string Actual { get; }
    
    private string ActualExpression { get; }
    
    public ShouldString(string actual, string actualExpression) {
        Actual = actual;
        ActualExpression = actualExpression;
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> is null.
    /// Throws if <see cref="Actual"/> is not null.
    /// </summary>
    public void BeNull() {
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions();
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldBeNull();
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> is not null.
    /// Throws if <see cref="Actual"/> is null.
    /// </summary>
    public void NotBeNull() {
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions();
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeNull(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldNotBeNull();
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> equals to <paramref name="expected"/>.
    /// Throws if <see cref="Actual"/> does not equals to <paramref name="expected"/>.
    /// </summary>
    /// <param name="expected">The value that <see cref="Actual"/> is expected to be equal to.</param>
    /// <param name="comparer">The comparer to be used for equality comparison.</param>
    /// <paramref name="expected"/>
    /// <paramref name="comparer"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If <see cref="Actual"/> does not equals to <paramref name="expected"/>.
    /// </exception>
    public void Be(string expected, global::System.Collections.Generic.IEqualityComparer<string>? comparer = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expected")] string expectedCallerArgumentExpression = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("comparer")] string comparerCallerArgumentExpression = null)
    {
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBe<string>.__ParameterExpressions() { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBe<string>(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldBe(expected, comparer);
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> not equals to <paramref name="expected"/>.
    /// Throws if <see cref="Actual"/> equals to <paramref name="expected"/>.
    /// </summary>
    /// <param name="expected">The value that <see cref="Actual"/> is expected <b>not</b> to be equal to.</param>
    /// <param name="comparer">The comparer to be used for equality comparison.</param>
    /// <paramref name="expected"/>
    /// <paramref name="comparer"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If <see cref="Actual"/> equals to <paramref name="expected"/>.
    /// </exception>
    public void NotBe(string expected, global::System.Collections.Generic.IEqualityComparer<string>? comparer = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expected")] string expectedCallerArgumentExpression = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("comparer")] string comparerCallerArgumentExpression = null)
    {
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBe<string>.__ParameterExpressions() { expected = expectedCallerArgumentExpression, comparer = comparerCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBe<string>(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldNotBe(expected, comparer);
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> is one of <paramref name="expectedList"/>.
    /// Throws if <see cref="Actual"/> is not one of <paramref name="expectedList"/>.
    /// </summary>
    /// <param name="expectedList">The value list that one of its values is expected to equal to <see cref="Actual"/>.</param>
    /// <param name="comparer">The comparer to be used for equality comparison.</param>
    /// <paramref name="expectedList"/>
    /// <paramref name="comparer"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If <see cref="Actual"/> is not one of <paramref name="expectedList"/>.
    /// </exception>
    public void BeOneOf<T>(global::System.ReadOnlySpan<T> expectedList, global::System.Collections.Generic.IEqualityComparer<T>? comparer = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expectedList")] string expectedListCallerArgumentExpression = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("comparer")] string comparerCallerArgumentExpression = null)
    {
        if (Actual is null)
            throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBeOneOf.__ParameterExpressions() { expectedList = expectedListCallerArgumentExpression, comparer = comparerCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldBeOneOf(expectedList, comparer);
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> is not one of <paramref name="expectedList"/>.
    /// Throws if <see cref="Actual"/> is one of <paramref name="expectedList"/>.
    /// </summary>
    /// <param name="expectedList">The value list that <see cref="Actual"/> is expected not to be one of its values.</param>
    /// <param name="comparer">The comparer to be used for equality comparison.</param>
    /// <paramref name="expectedList"/>
    /// <paramref name="comparer"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If <see cref="Actual"/> is one of <paramref name="expectedList"/>.
    /// </exception>
    public void NotBeOneOf<T>(global::System.ReadOnlySpan<T> expectedList, global::System.Collections.Generic.IEqualityComparer<T>? comparer = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expectedList")] string expectedListCallerArgumentExpression = null, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("comparer")] string comparerCallerArgumentExpression = null)
    {
        if (Actual is null)
            throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
        var __parameters = new ShouldMethodDefinitions.ObjectShouldBeOneOf.__ParameterExpressions() { expectedList = expectedListCallerArgumentExpression, comparer = comparerCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldBeOneOf(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldNotBeOneOf(expectedList, comparer);
    }
    
    /// <summary>
    /// Asserts that <see cref="Actual"/> same reference as <paramref name="expected"/>.
    /// Throws if reference of <see cref="Actual"/> not same as reference of <paramref name="expected"/>.
    /// </summary>
    /// <param name="expected">The value that reference of <see cref="Actual"/> are expected to be same as.</param>
    /// <paramref name="expected"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If reference of <see cref="Actual"/> not same as reference of <paramref name="expected"/>.
    /// </exception>
    public void SameReferenceAs<T>(T expected, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expected")] string expectedCallerArgumentExpression = null) where T : class
    {
        if (Actual is null)
            throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
        var __parameters = new ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions() { expected = expectedCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldSameReferenceAs(expected);
    }
    
    /// <summary>
    /// Asserts that reference of <see cref="Actual"/> not same as reference of <paramref name="expected"/>.
    /// Throws if reference of <see cref="Actual"/> same as reference of <paramref name="expected"/>.
    /// </summary>
    /// <param name="expected">The value that reference of <see cref="Actual"/> are expected not to be same as.</param>
    /// <paramref name="expected"/>
    /// <exception cref="global::Xunit.Sdk.ShouldMethodAssertionException">
    /// If reference of <see cref="Actual"/> same as reference of <paramref name="expected"/>.
    /// </exception>
    public void NotSameReferenceAs<T>(T expected, [global::System.Runtime.CompilerServices.CallerArgumentExpressionAttribute("expected")] string expectedCallerArgumentExpression = null) where T : class
    {
        if (Actual is null)
            throw global::ShouldMethodAssertion.ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{ActualExpression ?? "Actual"}` is null.");
        var __parameters = new ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions() { expected = expectedCallerArgumentExpression };
        var assertion = new global::ShouldMethodAssertion.ShouldMethodDefinitions.ObjectShouldSameReferenceAs(Actual, ActualExpression ?? "Actual", __parameters);
        assertion.ShouldNotSameReferenceAs(expected);
    }
}
