/*
 * Tests the value-type assertions: Be and NotBe on bool, enum and Guid, nullable null checks,
 * boolean truth, enum flags, Guid emptiness and ordering. Passing calls run bare; failing ones go
 * through Failure.Of, and exact messages are compared where their wording is fixed.
 */
using System;
using System.Collections.Generic;
using ShouldMethodAssertion.ShouldExtensions;
using Xunit;

namespace ShouldMethodAssertion.Tests;

public class ValueAssertionTests
{
    /// <summary>
    /// ReadWrite is 3, both bits, so it has Read and Write as flags, but Read alone lacks Write.
    /// </summary>
    [Flags]
    private enum Access { None = 0, Read = 1, Write = 2, ReadWrite = Read | Write }

    /// <summary>
    /// A second flags enum, used to show the flag checks failing when the flag comes from another
    /// enum type.
    /// </summary>
    [Flags]
    private enum Other { None = 0, One = 1 }

    /// <summary>
    /// Inverts the order, so under it 3 counts as less than 2.
    /// </summary>
    private sealed class Reverse : IComparer<int>
    {
        public int Compare(int x, int y) => y.CompareTo(x);
    }

    [Fact]
    public void Be_and_NotBe_on_bool_enum_and_Guid_including_a_null_expected()
    {
        var id = Guid.NewGuid();
        true.Should().Be(true);
        true.Should().NotBe(false);
        Access.Read.Should().Be(Access.Read);
        Access.Read.Should().NotBe(Access.Write);
        id.Should().Be(id);
        id.Should().NotBe(Guid.Empty);
        // A null expected value is allowed, and NotBe against null passes here.
        true.Should().NotBe((bool?)null);
        Access.Read.Should().Be((Access?)Access.Read);
        id.Should().NotBe((Guid?)null);

        // The quoted part is the source name, while Actual and Expected print the bool via its
        // ToString, True and False.
        Assert.Equal("`flag` should be `false`.\nActual: True\nExpected: False".Replace("\n", Environment.NewLine), Failure.Of(() =>
        {
            var flag = true;
            flag.Should().Be(false);
        }));
        Assert.Contains("Expected: null", Failure.Of(() => true.Should().Be((bool?)null)));
        Failure.Of(() => Access.Read.Should().NotBe(Access.Read));
        Failure.Of(() => id.Should().NotBe((Guid?)id));
        // The comparer decides equality: one that calls equal values unequal makes Be fail.
        Failure.Of(() => Access.Read.Should().Be(Access.Read, EqualityComparer<Access>.Create((x, y) => x != y)));
    }

    [Fact]
    public void Nullable_BeNull_and_NotBeNull()
    {
        int? none = null;
        int? some = 0;
        none.Should().BeNull();
        some.Should().NotBeNull();

        Assert.Equal("`some` is not null.", Failure.Of(() => some.Should().BeNull()));
        Assert.Equal("`none` is null.", Failure.Of(() => none.Should().NotBeNull()));
    }

    [Fact]
    public void BeTrue_and_BeFalse()
    {
        true.Should().BeTrue();
        false.Should().BeFalse();

        // A literal subject is quoted as written, here `false`.
        Assert.Equal("`false` should be true, but is false.", Failure.Of(() => false.Should().BeTrue()));
        Failure.Of(() => true.Should().BeFalse());
    }

    [Fact]
    public void HaveFlag_wants_every_bit_and_rejects_another_enum_type()
    {
        var access = Access.ReadWrite;
        access.Should().HaveFlag(Access.Read);
        access.Should().HaveFlag(Access.ReadWrite);
        Access.Read.Should().NotHaveFlag(Access.Write);

        // Read (1) lacks the Write bit of ReadWrite (3), so the check fails.
        Assert.StartsWith("`Access.Read` should have flag `Access.ReadWrite`.", Failure.Of(() => Access.Read.Should().HaveFlag(Access.ReadWrite)));
        Failure.Of(() => access.Should().NotHaveFlag(Access.Write));
        // Both HaveFlag and NotHaveFlag fail for a flag of another enum type, even though the bit
        // of One is set in ReadWrite.
        Assert.Contains("of type " + typeof(Other), Failure.Of(() => access.Should().HaveFlag(Other.One)));
        Failure.Of(() => access.Should().NotHaveFlag(Other.One));
    }

    [Fact]
    public void Guid_BeEmpty_and_NotBeEmpty()
    {
        Guid.Empty.Should().BeEmpty();
        Guid.NewGuid().Should().NotBeEmpty();

        Assert.Equal("`Guid.Empty` is empty.", Failure.Of(() => Guid.Empty.Should().NotBeEmpty()));
        Failure.Of(() => Guid.NewGuid().Should().BeEmpty());
    }

    [Fact]
    public void Ordering_checks_hold_at_the_boundary_and_follow_the_comparer()
    {
        2.Should().BeLessThan(3);
        3.Should().BeLessThanOrEqual(3);
        3.Should().BeGreaterThan(2);
        3.Should().BeGreaterThanOrEqual(3);
        // With a single bound of 3, BeInRange accepts 3 and rejects 4.
        3.Should().BeInRange(3);
        3.Should().BeLessThan(2, new Reverse());

        Assert.Equal("`3` should be less than `3`.\nActual: 3\nExpected: 3".Replace("\n", Environment.NewLine), Failure.Of(() => 3.Should().BeLessThan(3)));
        // The strict checks fail at equality, while the OrEqual forms pass at 3.
        Failure.Of(() => 3.Should().BeGreaterThan(3));
        Failure.Of(() => 4.Should().BeLessThanOrEqual(3));
        Failure.Of(() => 2.Should().BeGreaterThanOrEqual(3));
        // Under Reverse, 2 is greater than 3, so BeLessThan(3) fails.
        Failure.Of(() => 2.Should().BeLessThan(3, new Reverse()));
        Failure.Of(() => 4.Should().BeInRange(3));
    }
}
