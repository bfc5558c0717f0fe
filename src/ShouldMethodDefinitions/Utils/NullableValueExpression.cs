namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

/// <summary>
/// The caller's source text of an argument that has a default value, so it may be null when the
/// caller leaves the argument out.
/// </summary>
public readonly struct NullableValueExpression
{
    public string Value { get; }

    public NullableValueExpression(string value)
    {
        Value = value;
    }

    public static implicit operator NullableValueExpression(string value) => new(value);
}
