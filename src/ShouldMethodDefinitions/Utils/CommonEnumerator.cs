using System;
using System.Collections.Generic;

namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

/// <summary>
/// Walks a sequence through its enumerator; whoever reads it disposes it.
/// </summary>
public struct CommonEnumerator<T> : IDisposable
{
    private readonly IEnumerator<T> enumerator;

    public CommonEnumerator(IEnumerator<T> enumerator)
    {
        this.enumerator = enumerator;
    }

    public T Current => enumerator.Current;

    public bool MoveNext() => enumerator.MoveNext();

    public void Dispose() => enumerator.Dispose();
}
