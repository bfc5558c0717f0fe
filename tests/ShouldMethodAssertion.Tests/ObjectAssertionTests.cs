/*
 * Exercises the object-level assertions reached through Should(): null and default checks,
 * equality with optional comparers, membership, reference identity and type checks. Each test
 * first runs passing calls, then wraps failing ones in Failure.Of, which fails unless the
 * library's own exception is thrown, and compares the message where the wording matters. Messages
 * quote the caller's source expression in backticks and add Actual and Expected lines.
 */
using System;
using System.Collections.Generic;
using ShouldMethodAssertion.ShouldExtensions;
using Xunit;

namespace ShouldMethodAssertion.Tests;

public class ObjectAssertionTests
{
    private class Animal { }

    private sealed class Dog : Animal { }

    /// <summary>
    /// Treats two ints as equal when they have the same remainder by 2, so 3 and 5 match but 3 and
    /// 4 do not.
    /// </summary>
    private sealed class Parity : IEqualityComparer<int>
    {
        public bool Equals(int x, int y) => x % 2 == y % 2;

        public int GetHashCode(int value) => value % 2;
    }

    [Fact]
    public void BeNull_and_NotBeNull()
    {
        // Nulls of several static types, since Should() picks a different struct for object,
        // string, Action and Dictionary, and each must support BeNull.
        object nothing = null;
        string text = null;
        Action action = null;
        Dictionary<string, int> dictionary = null;
        nothing.Should().BeNull();
        text.Should().BeNull();
        action.Should().BeNull();
        dictionary.Should().BeNull();
        new object().Should().NotBeNull();

        Assert.Equal("`nothing` is null.", Failure.Of(() => nothing.Should().NotBeNull()));
        Assert.Equal("`\"text\"` is not null.", Failure.Of(() => "text".Should().BeNull()));
        Failure.Of(() => new Action(() => { }).Should().BeNull());
        Failure.Of(() => dictionary.Should().NotBeNull());
    }

    [Fact]
    public void BeDefault_takes_the_default_of_the_runtime_type()
    {
        ((object)0).Should().BeDefault();
        false.Should().BeDefault();
        ((object)null).Should().BeDefault();
        ((object)1).Should().NotBeDefault();
        new object().Should().NotBeDefault();

        // The backticks hold the variable name from the source, while Actual shows the value.
        Assert.Equal("`one` is not default. Actual: 1", Failure.Of(() =>
        {
            object one = 1;
            one.Should().BeDefault();
        }));
        Failure.Of(() => ((object)null).Should().NotBeDefault());
        Failure.Of(() => true.Should().BeDefault());
    }

    [Fact]
    public void Be_compares_with_the_comparer_and_rejects_another_type()
    {
        var list = new List<int>();
        ((object)list).Should().Be(list);
        ((object)null).Should().Be(null);
        "text".Should().Be("te" + "xt");
        "text".Should().Be("TEXT", StringComparer.OrdinalIgnoreCase);
        3.Should().Be(3);
        // Passes under Parity because 3 and 5 are both odd.
        3.Should().Be(5, new Parity());
        3.Should().NotBe(4);
        ((object)3).Should().NotBe(3L);
        ((object)null).Should().NotBe(new object());

        // Newlines are swapped for Environment.NewLine so the expected text matches on any
        // platform's line ending.
        Assert.Equal("`\"a\"` should be `\"b\"`.\nActual: \"a\"\nExpected: \"b\"".Replace("\n", Environment.NewLine),
            Failure.Of(() => "a".Should().Be("b")));
        Assert.Equal("`3` should not be `3`.\nActual: 3\nExpected: 3".Replace("\n", Environment.NewLine),
            Failure.Of(() => 3.Should().NotBe(3)));
        Assert.Contains("Actual: null", Failure.Of(() => ((string)null).Should().Be("b")));
        Failure.Of(() => 3.Should().Be(4, new Parity()));
        // Fails even though both values are 3, since Be rejects an expected value of another type.
        Failure.Of(() => ((object)3).Should().Be(3L));
    }

    [Fact]
    public void BeOneOf_matches_an_item_of_the_same_type()
    {
        ((object)2).Should().BeOneOf([1, 2]);
        "b".Should().BeOneOf(["a", "b"]);
        3.Should().NotBeOneOf([1, 2]);
        ((object)2).Should().NotBeOneOf([2L]);
        ((object)2).Should().NotBeOneOf(ReadOnlySpan<int>.Empty);

        Assert.StartsWith("`\"c\"` should be one of `[\"a\", \"b\"]`.", Failure.Of(() => "c".Should().BeOneOf(["a", "b"])));
        Assert.Contains("Expected: [1, 2]", Failure.Of(() => 2.Should().NotBeOneOf([1, 2])));
        Failure.Of(() => 2.Should().BeOneOf(ReadOnlySpan<int>.Empty));
        // A null subject fails with the plain null message rather than a membership message.
        Assert.Equal("`nothing` is null.", Failure.Of(() =>
        {
            object nothing = null;
            nothing.Should().BeOneOf([1]);
        }));
    }

    [Fact]
    public void SameReferenceAs_is_reference_identity()
    {
        object list = new List<int> { 1 };
        var copy = new List<int> { 1 };
        list.Should().SameReferenceAs(list);
        list.Should().NotSameReferenceAs(copy);

        Assert.StartsWith("`list` should be the same reference as `copy`.", Failure.Of(() => list.Should().SameReferenceAs(copy)));
        // Identical string literals are interned into one instance, so NotSameReferenceAs fails
        // here.
        Failure.Of(() => "text".Should().NotSameReferenceAs("text"));
    }

    [Fact]
    public void BeOfType_wants_the_exact_type_and_returns_the_value()
    {
        object dog = new Dog();
        // BeOfType returns the same instance it checked.
        Assert.Same(dog, dog.Should().BeOfType<Dog>());
        dog.Should().BeOfType(typeof(Dog));
        // The type must match exactly: a Dog is not of type Animal even though it derives from it.
        dog.Should().NotBeOfType<Animal>();
        dog.Should().NotBeOfType(typeof(Animal));

        Assert.Contains("should be of type " + typeof(Animal), Failure.Of(() => dog.Should().BeOfType<Animal>()));
        Failure.Of(() => dog.Should().NotBeOfType(typeof(Dog)));
        Assert.Equal("`nothing` is null.", Failure.Of(() =>
        {
            object nothing = null;
            nothing.Should().BeOfType<Dog>();
        }));
    }

    [Fact]
    public void BeAssignableTo_takes_derived_types_and_a_null_where_T_can_hold_it()
    {
        object dog = new Dog();
        Assert.Same(dog, dog.Should().BeAssignableTo<Animal>());
        dog.Should().BeAssignableTo(typeof(object));
        dog.Should().NotBeAssignableTo<string>();
        ((int?)5).Should().BeAssignableTo<int>();

        object nothing = null;
        // Null passes where the target type can hold it, a class or int?, and the call returns
        // null; it fails for int.
        Assert.Null(nothing.Should().BeAssignableTo<Animal>());
        Assert.Null(nothing.Should().BeAssignableTo<int?>());
        nothing.Should().NotBeAssignableTo<int>();
        ((int?)null).Should().NotBeAssignableTo(typeof(int));

        Assert.Contains("should be assignable to System.Int32, but is null.", Failure.Of(() => nothing.Should().BeAssignableTo<int>()));
        Failure.Of(() => dog.Should().NotBeAssignableTo(typeof(Animal)));
        // A null int? cannot go into int, while a non-null int? can.
        Failure.Of(() => ((int?)null).Should().BeAssignableTo(typeof(int)));
    }
}
