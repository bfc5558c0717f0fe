using System.Threading.Tasks;

namespace ShouldMethodAssertion.ShouldExtensions;

/// <summary>An asynchronous call under test, as in <c>InvokeAsync call = () => DoAsync();</c>.</summary>
public delegate Task InvokeAsync();

/// <summary>An asynchronous call under test that gives a result.</summary>
public delegate Task<TResult> InvokeAsync<TResult>();
