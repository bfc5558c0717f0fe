namespace ShouldMethodAssertion.DataAnnotations;

/// <summary>Stands for the first type argument of the Should object in a TypeArgs list.</summary>
public sealed class TypeArg1 { }

/// <summary>Stands for the second type argument of the Should object in a TypeArgs list.</summary>
public sealed class TypeArg2 { }

/// <summary>Stands for the type of the actual value in a TypeArgs list.</summary>
public sealed class ActualValueType { }
