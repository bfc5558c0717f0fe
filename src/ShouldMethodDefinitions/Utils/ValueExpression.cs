using System.Text.RegularExpressions;

namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

/// <summary>
/// The caller's source text of a value, as the compiler captured it, quoted in failure messages.
/// </summary>
public readonly struct ValueExpression
{
    private static readonly Regex LineBreak = new(@"\s*[\r\n]\s*");

    public string Value { get; }

    public ValueExpression(string value)
    {
        Value = value;
    }

    /// <summary>
    /// The text on one line in backticks: each line break goes together with the indentation
    /// around it. A null text gives empty backticks.
    /// </summary>
    public string OneLine => $"`{LineBreak.Replace(Value ?? "", "")}`";

    public static implicit operator ValueExpression(string value) => new(value);
}
