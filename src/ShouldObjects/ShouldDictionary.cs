/*
 * Wraps a read-only dictionary together with the source text of the expression that produced it,
 * and forwards each assertion to a matching definition object in ShouldMethodDefinitions. Every
 * method builds a fresh definition object and passes it three things: the dictionary, the
 * expression text (or "Actual" when that text is null), and a parameter-expressions object. That
 * object holds the caller's argument text captured through CallerArgumentExpression. The method
 * then calls the definition's Should or ShouldNot method. Most methods first throw an assertion
 * error from AssertExceptionUtil.Create when the dictionary is null. The null, default and
 * assignable-to checks skip that guard and hand null on to their definitions.
 */
using System;
using System.Collections.Generic;
using ShouldMethodAssertion.DataAnnotations;
using ShouldMethodAssertion.ShouldMethodDefinitions.Utils;
using System.Runtime.CompilerServices;

namespace ShouldMethodAssertion.ShouldObjects
{
    /// <summary>
    /// The nine ShouldMethod attributes name exactly the nine definition types the methods below
    /// instantiate. The generic ones are given TypeArg1 and TypeArg2, which occupy the positions
    /// that TKey and TValue fill in those calls, such as DictionaryShouldEqual&lt;TKey, TValue&gt;.
    /// Adding a method backed by another definition type means adding its attribute here as well.
    /// </summary>
    [ShouldExtension(typeof(IReadOnlyDictionary<,>), TypeArgs = new[] { typeof(TypeArg1), typeof(TypeArg2) })]
    [ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeNull))]
    [ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeDefault))]
    [ShouldMethod(typeof(ShouldMethodDefinitions.DictionaryShouldEqual<,>), TypeArgs = new[] { typeof(TypeArg1), typeof(TypeArg2) })]
    [ShouldMethod(typeof(ShouldMethodDefinitions.DictionaryShouldBeEmpty<,>), TypeArgs = new[] { typeof(TypeArg1), typeof(TypeArg2) })]
    [ShouldMethod(typeof(ShouldMethodDefinitions.DictionaryShouldContainKey<,>), TypeArgs = new[] { typeof(TypeArg1), typeof(TypeArg2) })]
    [ShouldMethod(typeof(ShouldMethodDefinitions.DictionaryShouldContain<,>), TypeArgs = new[] { typeof(TypeArg1), typeof(TypeArg2) })]
    [ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldSameReferenceAs))]
    [ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeOfType))]
    [ShouldMethod(typeof(ShouldMethodDefinitions.ObjectShouldBeAssignableTo))]
    public struct ShouldDictionary<TKey, TValue>
    {
        // Neither argument is checked here, so the struct can hold a null dictionary and a null
        // expression text. Each method deals with both later: the expression text falls back to
        // "Actual", and most methods reject a null dictionary.
        public ShouldDictionary(IReadOnlyDictionary<TKey, TValue> actual, string actualExpression)
        {
            this.Actual = actual;
            this.ActualExpression = actualExpression;
        }

        // Private and get-only, so the wrapped dictionary is set once by the constructor and read
        // only by the assertion methods below.
        private IReadOnlyDictionary<TKey, TValue> Actual { get; }

        // May be null, for example when the struct is created through its default value. Every use
        // therefore applies ?? "Actual" so that failure messages always name something.
        private string ActualExpression { get; }

        // Has no null guard because a null dictionary is the outcome this check expects. The
        // parameter-expressions object is left empty because the method takes no arguments whose
        // text could be captured.
        public void BeNull()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeNull(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions());
            shouldClass.ShouldBeNull();
        }

        // Uses the same definition type as BeNull and differs only in calling the negated method.
        // A null dictionary still reaches the definition rather than being rejected here.
        public void NotBeNull()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeNull(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeNull.__ParameterExpressions());
            shouldClass.ShouldNotBeNull();
        }

        // Has no null guard because the default of a reference type such as this dictionary
        // interface is null, so a null value has to reach the definition to be judged.
        public void BeDefault()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeDefault(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeDefault.__ParameterExpressions());
            shouldClass.ShouldBeDefault();
        }

        public void NotBeDefault()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeDefault(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeDefault.__ParameterExpressions());
            shouldClass.ShouldNotBeDefault();
        }

        // Compares against a sequence of named tuples. If ActualExpression is "dict" and the
        // dictionary is null, the call fails before any comparison with the message "`dict` is
        // null.". A call such as Equal(pairs) records the text "pairs" for failure messages. The
        // valueComparer argument, null by default, is passed on unchanged.
        public void Equal(IEnumerable<(TKey Key, TValue Value)> expected, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            // The initializer copies both captured argument texts into the fields of the same
            // name, so the definition can quote how the caller wrote expected and valueComparer.
            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>.__ParameterExpressions(){expected = expectedCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldEqual(expected, valueComparer);
        }

        // Same path as the tuple overload. Only the element type of expected differs, and the
        // matching ShouldEqual overload on the definition handles it.
        public void Equal(IEnumerable<KeyValuePair<TKey, TValue>> expected, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>.__ParameterExpressions(){expected = expectedCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldEqual(expected, valueComparer);
        }

        // The null guard runs before the definition is created, so a null dictionary fails here
        // instead of counting as "not equal" to the expected pairs.
        public void NotEqual(IEnumerable<(TKey Key, TValue Value)> expected, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>.__ParameterExpressions(){expected = expectedCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldNotEqual(expected, valueComparer);
        }

        // KeyValuePair counterpart of the tuple NotEqual. It captures the same two argument texts
        // and calls the negated comparison.
        public void NotEqual(IEnumerable<KeyValuePair<TKey, TValue>> expected, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldEqual<TKey, TValue>.__ParameterExpressions(){expected = expectedCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldNotEqual(expected, valueComparer);
        }

        // The guard makes a null dictionary an assertion failure rather than something that could
        // pass as empty. No argument text is captured because the method takes no arguments.
        public void BeEmpty()
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldBeEmpty<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldBeEmpty<TKey, TValue>.__ParameterExpressions());
            shouldClass.ShouldBeEmpty();
        }

        // A null dictionary fails the guard here too, so NotBeEmpty never passes for null even
        // though null holds no entries.
        public void NotBeEmpty()
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldBeEmpty<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldBeEmpty<TKey, TValue>.__ParameterExpressions());
            shouldClass.ShouldNotBeEmpty();
        }

        // The caller's key expression, for instance "id" in ContainKey(id), is recorded under key
        // so the failure message can show it next to the dictionary's expression text.
        public void ContainKey(TKey key, [CallerArgumentExpression("key")] string? keyCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContainKey<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContainKey<TKey, TValue>.__ParameterExpressions(){key = keyCallerArgumentExpression});
            shouldClass.ShouldContainKey(key);
        }

        // Same construction as ContainKey, differing only in calling the negated check on the
        // definition.
        public void NotContainKey(TKey key, [CallerArgumentExpression("key")] string? keyCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContainKey<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContainKey<TKey, TValue>.__ParameterExpressions(){key = keyCallerArgumentExpression});
            shouldClass.ShouldNotContainKey(key);
        }

        // Checks a key together with its value. All three argument texts (key, value and
        // valueComparer) are captured. The comparer, when null, is passed through as null, and the
        // definition decides how values are compared.
        public void Contain(TKey key, TValue value, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("key")] string? keyCallerArgumentExpression = default, [CallerArgumentExpression("value")] string? valueCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){key = keyCallerArgumentExpression, value = valueCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldContain(key, value, valueComparer);
        }

        // The tuple form fills only keyValuePair and valueComparer in the parameter-expressions
        // object. The key and value fields keep their defaults because the caller wrote one
        // expression for the pair, not two.
        public void Contain((TKey Key, TValue Value) keyValuePair, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("keyValuePair")] string? keyValuePairCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){keyValuePair = keyValuePairCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldContain(keyValuePair, valueComparer);
        }

        // Same as the tuple overload, but takes the framework's KeyValuePair type. It relies on a
        // separate ShouldContain overload on the definition.
        public void Contain(KeyValuePair<TKey, TValue> keyValuePair, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("keyValuePair")] string? keyValuePairCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){keyValuePair = keyValuePairCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldContain(keyValuePair, valueComparer);
        }

        // Negated form of the key-and-value Contain. It fills the same three texts and calls
        // ShouldNotContain with the same arguments in the same order.
        public void NotContain(TKey key, TValue value, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("key")] string? keyCallerArgumentExpression = default, [CallerArgumentExpression("value")] string? valueCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){key = keyCallerArgumentExpression, value = valueCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldNotContain(key, value, valueComparer);
        }

        // Negated tuple form. As in Contain, only keyValuePair and valueComparer texts are
        // recorded.
        public void NotContain((TKey Key, TValue Value) keyValuePair, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("keyValuePair")] string? keyValuePairCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){keyValuePair = keyValuePairCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldNotContain(keyValuePair, valueComparer);
        }

        // Negated KeyValuePair form, mirroring the tuple overload above it.
        public void NotContain(KeyValuePair<TKey, TValue> keyValuePair, IEqualityComparer<TValue>? valueComparer = default, [CallerArgumentExpression("keyValuePair")] string? keyValuePairCallerArgumentExpression = default, [CallerArgumentExpression("valueComparer")] string? valueComparerCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.DictionaryShouldContain<TKey, TValue>.__ParameterExpressions(){keyValuePair = keyValuePairCallerArgumentExpression, valueComparer = valueComparerCallerArgumentExpression});
            shouldClass.ShouldNotContain(keyValuePair, valueComparer);
        }

        // T is limited to reference types. Because the null guard runs first, a null dictionary
        // fails even when expected is also null. For example, SameReferenceAs<object>(null) on a
        // null dictionary throws "`Actual` is null." before any reference comparison takes place.
        public void SameReferenceAs<T>(T expected, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default) where T : class
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions(){expected = expectedCallerArgumentExpression});
            shouldClass.ShouldSameReferenceAs(expected);
        }

        // The guard also applies to the negated check, so a null dictionary fails here even though
        // null differs from any non-null expected reference.
        public void NotSameReferenceAs<T>(T expected, [CallerArgumentExpression("expected")] string? expectedCallerArgumentExpression = default) where T : class
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldSameReferenceAs(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldSameReferenceAs.__ParameterExpressions(){expected = expectedCallerArgumentExpression});
            shouldClass.ShouldNotSameReferenceAs(expected);
        }

        // Returns the value produced by the definition, typed as T, so a caller can keep asserting
        // on it. No argument text is captured because T is a type argument, not an expression.
        public T BeOfType<T>()
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeOfType(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeOfType.__ParameterExpressions());
            return shouldClass.ShouldBeOfType<T>();
        }

        // Runtime-type overload. The text of the type argument, for example
        // "typeof(Dictionary<int, string>)", is recorded under type for failure messages.
        public void BeOfType(Type type, [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeOfType(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeOfType.__ParameterExpressions(){type = typeCallerArgumentExpression});
            shouldClass.ShouldBeOfType(type);
        }

        // Generic negated check. A null dictionary fails the guard rather than trivially not being
        // of type T.
        public void NotBeOfType<T>()
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeOfType(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeOfType.__ParameterExpressions());
            shouldClass.ShouldNotBeOfType<T>();
        }

        // Runtime-type negated check. It records the type expression text like its positive
        // counterpart.
        public void NotBeOfType(Type type, [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = default)
        {
            if (this.Actual is null)
            {
                throw ShouldMethodDefinitions.Utils.AssertExceptionUtil.Create($"`{this.ActualExpression ?? "Actual"}` is null.");
            }

            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeOfType(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeOfType.__ParameterExpressions(){type = typeCallerArgumentExpression});
            shouldClass.ShouldNotBeOfType(type);
        }

        // Unlike BeOfType, this method has no null guard, so a null dictionary is passed to the
        // definition, which decides the result. The definition's return value, typed as T, is
        // returned to the caller.
        public T BeAssignableTo<T>()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeAssignableTo(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeAssignableTo.__ParameterExpressions());
            return shouldClass.ShouldBeAssignableTo<T>();
        }

        // Runtime-type overload without a null guard. The type argument text is captured under
        // type.
        public void BeAssignableTo(Type type, [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = default)
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeAssignableTo(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeAssignableTo.__ParameterExpressions(){type = typeCallerArgumentExpression});
            shouldClass.ShouldBeAssignableTo(type);
        }

        // Generic negated check, also without a null guard. It reuses the same definition type as
        // BeAssignableTo.
        public void NotBeAssignableTo<T>()
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeAssignableTo(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeAssignableTo.__ParameterExpressions());
            shouldClass.ShouldNotBeAssignableTo<T>();
        }

        // Runtime-type negated check without a null guard. It captures the type text and calls
        // ShouldNotBeAssignableTo.
        public void NotBeAssignableTo(Type type, [CallerArgumentExpression("type")] string? typeCallerArgumentExpression = default)
        {
            var shouldClass = new ShouldMethodDefinitions.ObjectShouldBeAssignableTo(this.Actual, this.ActualExpression ?? "Actual", new ShouldMethodDefinitions.ObjectShouldBeAssignableTo.__ParameterExpressions(){type = typeCallerArgumentExpression});
            shouldClass.ShouldNotBeAssignableTo(type);
        }
    }
}
