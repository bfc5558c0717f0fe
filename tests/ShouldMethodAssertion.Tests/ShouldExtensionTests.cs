/*
 * Checks that Should() resolves to a struct chosen by the compile-time type of its receiver, and
 * that failure messages quote the caller's expression.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ShouldMethodAssertion.ShouldExtensions;
using ShouldMethodAssertion.ShouldObjects;
using Xunit;

namespace ShouldMethodAssertion.Tests;

public class ShouldExtensionTests
{
    private enum Color { Red, Green }

    private sealed class Order
    {
        public int? Total { get; init; }
    }

    [Fact]
    public void Should_picks_the_struct_by_the_static_type()
    {
        // A List<int> and a string cast to object both get ShouldObject, while a string typed as
        // string gets ShouldString.
        Assert.IsType<ShouldObject>(new List<int>().Should());
        Assert.IsType<ShouldObject>(((object)"text").Should());
        Assert.IsType<ShouldString>("text".Should());
        Assert.IsType<ShouldBoolean>(true.Should());
        Assert.IsType<ShouldGuid>(Guid.Empty.Should());
        Assert.IsType<ShouldEnum<Color>>(Color.Red.Should());
        Assert.IsType<ShouldNullableStruct<int>>(((int?)1).Should());
        Assert.IsType<ShouldComparable<int>>(1.Should());
        Assert.IsType<ShouldDictionary<string, int>>(new Dictionary<string, int>().Should());
        Assert.IsType<ShouldAction>(new Action(() => { }).Should());
        Assert.IsType<ShouldFunc<int>>(new Func<int>(() => 1).Should());
        Assert.IsType<ShouldInvokeAsync>(new InvokeAsync(() => Task.CompletedTask).Should());
        Assert.IsType<ShouldInvokeAsync<int>>(new InvokeAsync<int>(() => Task.FromResult(1)).Should());

        // The span results are checked by calling Equal instead of IsType, as span-based values
        // cannot be passed as object.
        Span<int> span = [1, 2];
        span.Should().Equal([1, 2]);
        ReadOnlySpan<int> readOnlySpan = [1, 2];
        readOnlySpan.Should().Equal([1, 2]);
    }

    [Fact]
    public void A_failure_quotes_the_callers_expression_on_one_line()
    {
        var order = new Order();
        Assert.Equal("`order.Total` is null.", Failure.Of(() => order.Total.Should().NotBeNull()));

        // An expression split across lines is quoted as one line: line breaks and their
        // indentation are dropped, giving `order.Total`.
        Assert.Equal("`order\n.Total` is null.".Replace("\n", ""), Failure.Of(() => order
            .Total
            .Should().NotBeNull()));
    }
}
