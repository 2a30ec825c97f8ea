// Stand-in for the UnityScript and Boo runtimes (UnityScript.Lang, Boo.Lang.Runtime): the helpers
// that the scripts call, doing what those runtimes do.
using System;
using System.Collections;

namespace UnityScript.Lang
{
    public static class UnityRuntimeServices
    {
        /// <summary>A for-in loop's enumerator; over a list it can write an item back (Update).</summary>
        public static IEnumerator GetEnumerator(object obj) =>
            obj is IList list ? new ListUpdateEnumerator(list) : ((IEnumerable)obj).GetEnumerator();

        /// <summary>Writes the loop variable back into the list being walked.</summary>
        public static void Update(IEnumerator enumerator, object newValue)
        {
            if (enumerator is ListUpdateEnumerator e && !ReferenceEquals(e.Current, newValue)) e.list[e.index] = newValue;
        }

        sealed class ListUpdateEnumerator : IEnumerator
        {
            internal readonly IList list;
            internal int index = -1;
            public ListUpdateEnumerator(IList list) { this.list = list; }
            public object Current => list[index];
            public bool MoveNext() => ++index < list.Count;
            public void Reset() => index = -1;
        }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static object Coerce(object value, Type toType) =>
            value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

        /// <summary>Boo's ==: numbers compare by value, everything else by Equals.</summary>
        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == rhs;
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                try { return Convert.ToDouble(lhs) == Convert.ToDouble(rhs); } catch (InvalidCastException) { }
            return lhs.Equals(rhs);
        }

        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
