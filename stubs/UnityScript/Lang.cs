// Stand-in for UnityScript's runtime (UnityScript.Lang: Array, UnityBuiltins), which the converted scripts
// call: only the members they use, doing the same work.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	// A list that grows and sorts by value.
	public class Array
	{
		private readonly List<object> items;

		public Array(params object[] items) { this.items = new List<object>(items); }

		public object this[int index] { get { return items[index]; } }

		public void Add(object value) { items.Add(value); }

		public void Sort() { items.Sort(Comparer<object>.Default); }
	}

	public static class UnityBuiltins
	{
		// Reads the leading integer of the text, 0 when there is none.
		public static int parseInt(string value)
		{
			int end = 0;
			string s = value.Trim();
			if (end < s.Length && (s[end] == '-' || s[end] == '+')) end++;
			while (end < s.Length && char.IsDigit(s[end])) end++;
			return int.TryParse(s.Substring(0, end), out int result) ? result : 0;
		}
	}
}
