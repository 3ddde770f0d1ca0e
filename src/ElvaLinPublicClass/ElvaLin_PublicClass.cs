/*
 * Provides static helpers for a Windows Forms program: a delay that keeps the UI responsive,
 * start-up paths and settings set once from the executable's folder, and array utilities for
 * numeric conversion, difference, nearest-value search, removal and concatenation. The array
 * helpers take object arguments and cast them inside, so callers must pass arrays of the expected
 * element type or the cast throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ElvaLinPublicClass
{
	internal class DateTimePublic
	{
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetTickCount")]
		private static extern uint GetTickCount();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Delay(uint ms)
		{
			uint start = GetTickCount();
			// Unsigned subtraction keeps the elapsed time correct when the 32-bit tick counter
			// wraps around, and DoEvents keeps the form processing messages while it waits.
			while (GetTickCount() - start < ms)
			{
				Application.DoEvents();
			}
		}
	}
	internal class GlobalVariable
	{
		public static object Path_Program;

		public static object Path_Main_Ini;

		public static object Path_TextBook_Directory;

		public static object Path_WordDict_Directory;

		public static object Ver_MainProgram;

		public static DateTime OverdueDateTime;

		public static object MyPass;

		public static object MySplit;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GlobalVariable()
		{
			// Every later path is built on the startup folder, so this assignment must come first.
			GlobalVariable.Path_Program = Application.StartupPath;
			GlobalVariable.Path_Main_Ini = GlobalVariable.Path_Program + "\\obdetia.Ini";
			GlobalVariable.Path_TextBook_Directory = GlobalVariable.Path_Program + "\\Dictationon\\";
			GlobalVariable.Path_WordDict_Directory = GlobalVariable.Path_Program + "\\WordDictionary\\";
			GlobalVariable.Ver_MainProgram = "14";
			GlobalVariable.OverdueDateTime = DateTime.Parse("2024-05-28 00:00:00");
			GlobalVariable.MyPass = "P#8mnh";
			GlobalVariable.MySplit = "&";
		}
	}
	internal class MathClass
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static double ObjToDouble(object obj)
		{
			double d = 0.0;
			if (obj == null)
			{
				return d;
			}
			string text = string.Empty;
			try
			{
				text = obj.ToString();
				if (text.Length < 1)
				{
					return d;
				}
			}
			catch
			{
				return d;
			}
			// This conversion sits outside the try, so non-numeric text such as "abc" throws
			// instead of returning 0.
			d = Convert.ToDouble(text);
			return d;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string[] ArrayCompare_Difference(object arr1, object arr2)
		{
			List<string> list = new List<string>();
			string[] source = (string[])arr1;
			for (int num = 0; num < source.Length; num++)
			{
				string text = source[num];
				// Each element is checked with a linear Contains, and repeated elements of arr1
				// that are missing from arr2 are all kept, e.g. {"a","a","b"} minus {"b"} gives
				// {"a","a"}.
				if (!((IEnumerable<string>)arr2).Contains(text))
				{
					list.Add(text);
				}
			}
			return list.ToArray();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static object ArraySearch_ApproximateNumber(object arr, double TargetObject)
		{
			// OrderBy is stable, so on a tie the earlier element wins: {1,3} with target 2 returns
			// 1. An empty array makes First throw.
			return ((IEnumerable<object>)arr)
				.OrderBy(x => Math.Abs(Convert.ToDouble(x) - TargetObject))
				.First();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static object[][] Array_Remove(object Arr, int index = 0)
		{
			List<object[]> list = ((IEnumerable<object[]>)Arr).ToList();
			// An index outside the list throws instead of being ignored.
			list.RemoveAt(index);
			return list.ToArray();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static T[] Array_MergeOne<T>(object a, object b)
		{
			// When one side is null, the other array itself is returned, not a copy.
			if (a == null)
			{
				return (T[])b;
			}
			if (b == null)
			{
				return (T[])a;
			}
			return ((IEnumerable<T>)a).Concat((IEnumerable<T>)b).ToArray();
		}
	}
}
