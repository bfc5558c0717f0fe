using System;

namespace ShouldMethodAssertion.DataAnnotations;

/// <summary>
/// Marks a Should object as what <c>Should()</c> returns for <see cref="Type"/>; TypeArgs closes an
/// open generic type with TypeArg1 and TypeArg2.
/// </summary>
[AttributeUsage(AttributeTargets.Struct)]
public sealed class ShouldExtensionAttribute : Attribute
{
    public Type Type { get; }

    public Type[] TypeArgs { get; set; }

    public ShouldExtensionAttribute(Type type)
    {
        Type = type;
    }
}
