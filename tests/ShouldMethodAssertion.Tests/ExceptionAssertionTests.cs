/*
 * Checks the Throw and NotThrow assertions on Action, Func<int>, InvokeAsync and InvokeAsync<int>:
 * which exception passes, what comes back, and what a failure carries. Throw returns the caught
 * exception itself, so the shared Invalid instance is compared by reference. A failed check keeps
 * the thrown exception as its InnerException and names both types in its message.
 */
using System;
using System.Threading.Tasks;
using ShouldMethodAssertion.ShouldExtensions;
using Xunit;

namespace ShouldMethodAssertion.Tests;

public class ExceptionAssertionTests
{
    /// <summary>
    /// A single shared instance lets Assert.Same show that the very object thrown is the one
    /// returned.
    /// </summary>
    private static readonly InvalidOperationException Invalid = new("invalid");

    private sealed class DerivedException : InvalidOperationException { }

    [Fact]
    public void Action_Throw_returns_the_very_exception()
    {
        Action act = () => throw Invalid;
        Assert.Same(Invalid, act.Should().Throw<InvalidOperationException>());
        Assert.Same(Invalid, act.Should().Throw(typeof(InvalidOperationException)));
    }

    [Fact]
    public void A_derived_exception_passes_only_with_includeDerivedType()
    {
        Action act = () => throw new DerivedException();
        // With includeDerivedType, the subtype passes against its base type, and the returned
        // value keeps its own type.
        Assert.IsType<DerivedException>(act.Should().Throw<InvalidOperationException>(includeDerivedType: true));
        act.Should().Throw(typeof(Exception), includeDerivedType: true);

        // Without that flag only the exact type passes, so the derived exception fails.
        Failure.Of(() => act.Should().Throw<InvalidOperationException>());
        Failure.Of(() => act.Should().Throw(typeof(InvalidOperationException)));
    }

    [Fact]
    public void Another_exception_or_none_fails()
    {
        Action act = () => throw Invalid;
        var wrong = Assert.ThrowsAny<Exception>(() => act.Should().Throw<ArgumentException>());
        Assert.Same(Invalid, wrong.InnerException);
        // The message names the expected type, the thrown type and the thrown exception's Message.
        Assert.Equal($"`act` should throw {typeof(ArgumentException)}, but threw {typeof(InvalidOperationException)}: invalid", wrong.Message);

        Action quiet = () => { };
        Assert.Equal($"`quiet` should throw {typeof(ArgumentException)}, but threw nothing.", Failure.Of(() => quiet.Should().Throw<ArgumentException>()));
        quiet.Should().NotThrow();
        var thrown = Assert.ThrowsAny<Exception>(() => act.Should().NotThrow());
        Assert.Same(Invalid, thrown.InnerException);
        Assert.StartsWith("`act` should not throw", thrown.Message);
    }

    [Fact]
    public void An_AggregateException_is_itself_under_None_and_opened_under_Unwrap()
    {
        var inner = new ArgumentException("inner");
        // The ArgumentException sits inside a nested AggregateException, and is reached only
        // because Unwrap flattens every level.
        Action act = () => throw new AggregateException(new InvalidOperationException(), new AggregateException(inner));

        act.Should().Throw<AggregateException>();
        // Under the default handling, the aggregate is matched only as itself, so its inner
        // exception is not found.
        Failure.Of(() => act.Should().Throw<ArgumentException>());
        Assert.Same(inner, act.Should().Throw<ArgumentException>(aggregateExceptionHandling: AggregateExceptionHandling.Unwrap));
        // Unwrap tests the outer exception first, so the aggregate itself matches before any inner
        // one is checked.
        Assert.IsType<AggregateException>(act.Should().Throw<AggregateException>(aggregateExceptionHandling: AggregateExceptionHandling.Unwrap));
        // No exception at any level is a FormatException, so the check fails.
        Failure.Of(() => act.Should().Throw<FormatException>(aggregateExceptionHandling: AggregateExceptionHandling.Unwrap));
    }

    [Fact]
    public void Func_Throw_and_NotThrow_returning_its_value()
    {
        Func<int> answer = () => 42;
        Func<int> broken = () => throw Invalid;
        // NotThrow on a Func returns the function's result.
        Assert.Equal(42, answer.Should().NotThrow());
        Assert.Same(Invalid, broken.Should().Throw<InvalidOperationException>());
        Assert.Same(Invalid, broken.Should().Throw(typeof(Exception), includeDerivedType: true));

        Assert.Same(Invalid, Assert.ThrowsAny<Exception>(() => broken.Should().NotThrow()).InnerException);
        Failure.Of(() => answer.Should().Throw<InvalidOperationException>());
    }

    [Fact]
    public async Task InvokeAsync_ThrowAsync_counts_an_exception_thrown_at_once_or_from_the_task()
    {
        // A delegate that throws before returning a task counts the same as one whose task faults
        // after a yield.
        InvokeAsync atOnce = () => throw Invalid;
        InvokeAsync later = async () =>
        {
            await Task.Yield();
            throw Invalid;
        };
        Assert.Same(Invalid, await atOnce.Should().ThrowAsync<InvalidOperationException>());
        Assert.Same(Invalid, await later.Should().ThrowAsync(typeof(InvalidOperationException)));
        await new InvokeAsync(() => Task.CompletedTask).Should().NotThrowAsync();

        // Failure.OfAsync yields the failure, whose InnerException is the exception the task
        // threw.
        Assert.Same(Invalid, (await Failure.OfAsync(() => later.Should().NotThrowAsync())).InnerException);
        await Failure.OfAsync(() => new InvokeAsync(() => Task.CompletedTask).Should().ThrowAsync<InvalidOperationException>());
    }

    [Fact]
    public async Task InvokeAsyncT_ThrowAsync_and_NotThrowAsync_returning_the_value()
    {
        InvokeAsync<int> atOnce = () => throw Invalid;
        InvokeAsync<int> later = async () =>
        {
            await Task.Yield();
            throw Invalid;
        };
        InvokeAsync<int> answer = async () =>
        {
            await Task.Yield();
            return 42;
        };
        Assert.Same(Invalid, await atOnce.Should().ThrowAsync<InvalidOperationException>());
        Assert.Same(Invalid, await later.Should().ThrowAsync(typeof(InvalidOperationException)));
        Assert.Equal(42, await answer.Should().NotThrowAsync());

        Assert.Same(Invalid, (await Failure.OfAsync(() => atOnce.Should().NotThrowAsync())).InnerException);
        await Failure.OfAsync(() => answer.Should().ThrowAsync<InvalidOperationException>());
    }

    [Fact]
    public void A_null_Action_fails_before_it_is_run()
    {
        Action act = null;
        // A null delegate fails with the same "is null" message before it would run, so no
        // NullReferenceException is caught.
        Assert.Equal("`act` is null.", Failure.Of(() => act.Should().Throw<NullReferenceException>()));
        Assert.Equal("`act` is null.", Failure.Of(() => act.Should().NotThrow()));
    }
}
