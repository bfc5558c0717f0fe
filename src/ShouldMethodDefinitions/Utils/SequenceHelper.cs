using System.Collections.Generic;

namespace ShouldMethodAssertion.ShouldMethodDefinitions.Utils;

public static class SequenceHelper
{
    private const int HeadLength = 10;

    /// <summary>
    /// Reads at most the first ten items. Returns them (null when there are none), whether more
    /// follow, and the count: the one given, else the number read when the sequence ended there,
    /// else null.
    /// </summary>
    public static (List<T> Head, bool HasMore, int? Count) GetHeadValues<T>(CommonEnumerator<T> enumerator, int? count)
    {
        using (enumerator)
        {
            var head = new List<T>();
            while (head.Count < HeadLength && enumerator.MoveNext())
                head.Add(enumerator.Current);

            var hasMore = head.Count == HeadLength && enumerator.MoveNext();
            return (head.Count == 0 ? null : head, hasMore, count ?? (hasMore ? null : head.Count));
        }
    }
}
