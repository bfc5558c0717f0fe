/*
 * Runs assertions that should pass, then one failing assertion whose exception message it prints.
 */
using System;
using System.Collections.Generic;
using ShouldMethodAssertion.ShouldExtensions;

var total = 3 + 4;
total.Should().Be(7);
total.Should().BeGreaterThan(5);
"order".Should().NotBeNull();

var stock = new Dictionary<string, int> { ["apple"] = 3, ["pear"] = 0 };
stock.Should().ContainKey("apple");

Action divide = () => _ = total / (stock["pear"]);
divide.Should().Throw<DivideByZeroException>();

Console.WriteLine("The passing assertions passed.");

try
{
    // The dictionary holds 0 under "pear", not 5, so this throws and the catch prints why.
    stock.Should().Contain("pear", 5);
}
catch (Exception failure)
{
    Console.WriteLine("A failing assertion says:");
    Console.WriteLine(failure.Message);
}
