using System;

namespace ShouldMethodAssertion.DataAnnotations;

/// <summary>
/// Names a definition struct whose Should methods a Should object forwards to; TypeArgs closes an
/// open generic definition.
/// </summary>
[AttributeUsage(AttributeTargets.Struct, AllowMultiple = true)]
public sealed class ShouldMethodAttribute : Attribute
{
    public Type DefinitionType { get; }

    public Type[] TypeArgs { get; set; }

    public ShouldMethodAttribute(Type definitionType)
    {
        DefinitionType = definitionType;
    }
}
