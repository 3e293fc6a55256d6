// Stand-in for the UnityScript runtime (Boo.Lang.Runtime, UnityScript.Lang) that compiled
// UnityScript calls: only the members the scripts use. Not the real runtime.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}

namespace UnityScript.Lang
{
	// A JavaScript-style array: setting an index past the end grows it.
	public class Array
	{
		private readonly List<object> items = new List<object>();

		public int length { get { return items.Count; } }

		public object this[int index]
		{
			get { return items[index]; }
			set
			{
				while (items.Count <= index) items.Add(null);
				items[index] = value;
			}
		}
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj)
		{
			return ((IEnumerable)obj).GetEnumerator();
		}

		// Writes a changed value-type loop variable back; the scripts loop over references, so
		// there is nothing to write back.
		public static void Update(IEnumerator enumerator, object newValue)
		{
		}
	}
}
