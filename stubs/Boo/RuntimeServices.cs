// Stand-in for Boo's runtime (Boo.Lang.Runtime.RuntimeServices), which the converted scripts call: only
// the members they use, doing the same work.
using System;
using System.Collections.Generic;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo's + on a string: joins the text of the two values.
		public static string op_Addition(object lhs, object rhs)
		{
			return Convert.ToString(lhs, System.Globalization.CultureInfo.InvariantCulture) + Convert.ToString(rhs, System.Globalization.CultureInfo.InvariantCulture);
		}

		// Boo's ==: numbers by value, anything else by Equals.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return lhs.Equals(rhs);
		}

		private static bool IsNumber(object value)
		{
			return value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
				|| value is long || value is ulong || value is float || value is double || value is decimal;
		}

		// Joins the arrays into one array of the given element type.
		public static Array AddArrays(Type elementType, params Array[] arrays)
		{
			var items = new List<object>();
			foreach (Array a in arrays) foreach (object item in a) items.Add(item);
			Array result = Array.CreateInstance(elementType, items.Count);
			for (int i = 0; i < items.Count; i++) result.SetValue(items[i], i);
			return result;
		}
	}
}
