namespace ShouldMethodAssertion;

/// <summary>
/// How Throw treats a thrown AggregateException.
/// </summary>
public enum AggregateExceptionHandling
{
    /// <summary>An AggregateException is judged as itself, like any other exception.</summary>
    None,

    /// <summary>
    /// When an AggregateException is not itself what is expected, the first of its flattened inner
    /// exceptions that is, is the one thrown.
    /// </summary>
    Unwrap,
}
