/*
 * Runs a lambda that must throw, checks the thrown exception's type by name against
 * ShouldMethodAssertionException, and hands back the exception or its message to the tests.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace ShouldMethodAssertion.Tests;

/// <summary>Runs an assertion that must fail and gives its message.</summary>
internal static class Failure
{
    public static string Of(Action assertion) => Check(Assert.ThrowsAny<Exception>(assertion)).Message;

    public static async Task<Exception> OfAsync(Func<Task> assertion) => Check(await Assert.ThrowsAnyAsync<Exception>(assertion));

    private static Exception Check(Exception exception)
    {
        Assert.Equal("ShouldMethodAssertionException", exception.GetType().Name);
        return exception;
    }
}
