using System;

namespace ShouldMethodAssertion.DataAnnotations;

/// <summary>
/// Marks a definition struct and the type of actual value it checks. AcceptNullReference says the
/// checks take a null Actual themselves.
/// </summary>
[AttributeUsage(AttributeTargets.Struct, AllowMultiple = true)]
public sealed class ShouldMethodDefinitionAttribute : Attribute
{
    public Type ActualType { get; }

    public bool AcceptNullReference { get; set; }

    public ShouldMethodDefinitionAttribute(Type actualType)
    {
        ActualType = actualType;
    }
}
