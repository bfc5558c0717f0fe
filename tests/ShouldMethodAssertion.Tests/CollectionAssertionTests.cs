/*
 * Exercises the collection assertions through Should(), checking both passing calls and the exact
 * failure text. Dictionary Equal compares entries by key, in any order, against tuples or another
 * dictionary. BeEmpty lists at most ten items, Contain accepts three forms of input, and spans are
 * compared index by index. The result of Failure.Of is compared with the expected message text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ShouldMethodAssertion.ShouldExtensions;
using ShouldMethodAssertion.ShouldMethodDefinitions;
using Xunit;

namespace ShouldMethodAssertion.Tests;

public class CollectionAssertionTests
{
    /// <summary>
    /// xUnit creates a new test class instance for each test, so every test starts from these two
    /// entries.
    /// </summary>
    private readonly Dictionary<string, int> stock = new() { ["apple"] = 3, ["pear"] = 0 };

    [Fact]
    public void Dictionary_Equal_ignores_order_and_names_the_first_difference()
    {
        stock.Should().Equal([("pear", 0), ("apple", 3)]);
        stock.Should().Equal(new Dictionary<string, int> { ["pear"] = 0, ["apple"] = 3 });
        // The comparer treats values of the same parity as equal, so 5 matches 3 and 2 matches 0.
        stock.Should().Equal([("apple", 5), ("pear", 2)], EqualityComparer<int>.Create((x, y) => x % 2 == y % 2));
        stock.Should().NotEqual([("apple", 3)]);
        // The same keys with one differing value count as not equal.
        stock.Should().NotEqual(new Dictionary<string, int> { ["apple"] = 3, ["pear"] = 1 });

        // The message quotes the argument's source text, here the local name expected, not the
        // collection literal.
        Assert.Equal("`stock` should equal `expected`, but the key \"plum\" is missing.", Failure.Of(() =>
        {
            (string, int)[] expected = [("apple", 3), ("pear", 0), ("plum", 1)];
            stock.Should().Equal(expected);
        }));
        Assert.EndsWith("but the key \"pear\" is extra.", Failure.Of(() => stock.Should().Equal([("apple", 3)])));
        Assert.EndsWith("but the key \"pear\" holds 0 instead of 1.", Failure.Of(() => stock.Should().Equal(new Dictionary<string, int> { ["apple"] = 3, ["pear"] = 1 })));
        Failure.Of(() => stock.Should().NotEqual([("pear", 0), ("apple", 3)]));
        Failure.Of(() => stock.Should().NotEqual(stock.ToList()));
    }

    [Fact]
    public void Dictionary_BeEmpty_lists_the_first_entries()
    {
        new Dictionary<int, int>().Should().BeEmpty();
        stock.Should().NotBeEmpty();

        // The expected text is written with \n and then swapped to Environment.NewLine, since the
        // messages are built with AppendLine.
        Assert.Equal("`stock` is not empty.\nCount: 2\nValues: [[apple, 3], [pear, 0]]".Replace("\n", Environment.NewLine),
            Failure.Of(() => stock.Should().BeEmpty()));
        var many = Enumerable.Range(0, 12).ToDictionary(i => i);
        // With twelve entries, only keys 0 to 9 are shown, followed by ", ...".
        Assert.EndsWith("[9, 9], ...]", Failure.Of(() => many.Should().BeEmpty()));
        Assert.Equal("`empty` is empty.", Failure.Of(() =>
        {
            var empty = new Dictionary<int, int>();
            empty.Should().NotBeEmpty();
        }));
    }

    [Fact]
    public void EnumerableShouldBeEmpty_counts_a_sequence_it_reads()
    {
        // The struct is built directly, with a source text and default parameter expressions,
        // without going through Should().
        new EnumerableShouldBeEmpty<int>(new List<int>(), "list", default).ShouldBeEmpty();
        new EnumerableShouldBeEmpty<int>(Enumerable.Range(1, 3), "range", default).ShouldNotBeEmpty();

        // Select hides the list behind a plain sequence. The Count line still appears because both
        // items were read before the sequence ended.
        Assert.Equal("`list` is not empty.\nCount: 2\nValues: [1, 2]".Replace("\n", Environment.NewLine),
            Failure.Of(() => new EnumerableShouldBeEmpty<int>(Enumerable.Range(1, 2).Select(i => i), "list", default).ShouldBeEmpty()));
        // With twenty items, ten are read and more remain, so no Count line is written.
        Assert.Equal("`range` is not empty.\nValues: [0, 1, 2, 3, 4, 5, 6, 7, 8, 9, ...]".Replace("\n", Environment.NewLine),
            Failure.Of(() => new EnumerableShouldBeEmpty<int>(Enumerable.Range(0, 20).Select(i => i), "range", default).ShouldBeEmpty()));
        Failure.Of(() => new EnumerableShouldBeEmpty<int>([], "list", default).ShouldNotBeEmpty());
    }

    [Fact]
    public void Dictionary_ContainKey_and_NotContainKey()
    {
        stock.Should().ContainKey("apple");
        stock.Should().NotContainKey("plum");

        // For a variable key, the message quotes its source text in backticks and then gives the
        // key's value.
        Assert.Equal("`stock` should contain the key `fruit`, but does not. Key: \"plum\"", Failure.Of(() =>
        {
            var fruit = "plum";
            stock.Should().ContainKey(fruit);
        }));
        Failure.Of(() => stock.Should().NotContainKey("pear"));
    }

    [Fact]
    public void Dictionary_Contain_tells_a_missing_key_from_another_value_in_the_three_forms()
    {
        stock.Should().Contain("apple", 3);
        stock.Should().Contain(("apple", 3));
        stock.Should().Contain(new KeyValuePair<string, int>("apple", 3));
        stock.Should().Contain("apple", 1, EqualityComparer<int>.Create((x, y) => x % 2 == y % 2));
        stock.Should().NotContain("apple", 4);
        stock.Should().NotContain(("plum", 3));
        stock.Should().NotContain(new KeyValuePair<string, int>("pear", 1));

        // A missing key and a present key holding another value produce different messages. The
        // tuple and pair forms say "the key of" and "the value of" around a single expression.
        Assert.Equal("`stock` should contain the key `\"plum\"`, but does not. Key: \"plum\"", Failure.Of(() => stock.Should().Contain("plum", 1)));
        Assert.Equal("`stock` should hold the value `4` under the key `\"apple\"`, but holds 3. Expected: 4", Failure.Of(() => stock.Should().Contain("apple", 4)));
        Assert.Equal("`stock` should contain the key of `(\"plum\", 1)`, but does not. Key: \"plum\"", Failure.Of(() => stock.Should().Contain(("plum", 1))));
        Assert.StartsWith("`stock` should hold the value of `pair` under the key of `pair`, but holds 3.", Failure.Of(() =>
        {
            var pair = new KeyValuePair<string, int>("apple", 4);
            stock.Should().Contain(pair);
        }));
        Assert.StartsWith("`stock` should not hold the value `3` under the key `\"apple\"`, but does.", Failure.Of(() => stock.Should().NotContain("apple", 3)));
        Failure.Of(() => stock.Should().NotContain(("apple", 3)));
        Failure.Of(() => stock.Should().NotContain(new KeyValuePair<string, int>("pear", 0)));
    }

    [Fact]
    public void A_null_dictionary_fails_before_any_check()
    {
        Dictionary<string, int> missing = null;
        // Every check fails with the same "is null" message before comparing anything.
        Assert.Equal("`missing` is null.", Failure.Of(() => missing.Should().Equal([("a", 1)])));
        Assert.Equal("`missing` is null.", Failure.Of(() => missing.Should().BeEmpty()));
        Assert.Equal("`missing` is null.", Failure.Of(() => missing.Should().Contain("a", 1)));
    }

    [Fact]
    public void Span_Equal_and_NotEqual_give_the_length_or_the_first_differing_index()
    {
        new[] { 1, 2, 3 }.AsSpan().Should().Equal([1, 2, 3]);
        new[] { 1, 2, 3 }.AsSpan().Should().NotEqual([1, 2]);
        ((ReadOnlySpan<char>)"abc").Should().Equal("abc");
        ((ReadOnlySpan<char>)"abc").Should().NotEqual("abd");
        ((ReadOnlySpan<char>)"abc").Should().Equal("ABC", EqualityComparer<char>.Create((x, y) => char.ToUpperInvariant(x) == char.ToUpperInvariant(y)));

        // The lengths differ, so the message reports the two lengths rather than an index.
        Assert.Equal("`numbers` should equal `[1, 2]`, but their lengths differ.\nActual length: 3\nExpected length: 2".Replace("\n", Environment.NewLine), Failure.Of(() =>
        {
            Span<int> numbers = [1, 2, 3];
            numbers.Should().Equal([1, 2]);
        }));
        // Chars are written without quotes, because FormatValue quotes only strings.
        Assert.Equal("`text` should equal `\"abd\"`, but differs at index 2.\nActual: c\nExpected: d".Replace("\n", Environment.NewLine), Failure.Of(() =>
        {
            ReadOnlySpan<char> text = "abc";
            text.Should().Equal("abd");
        }));
        Failure.Of(() => new[] { 1, 2 }.AsSpan().Should().NotEqual([1, 2]));
        Failure.Of(() => ((ReadOnlySpan<char>)"ab").Should().NotEqual("ab"));
    }
}
