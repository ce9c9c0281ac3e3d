/*
 * Small static helpers for nullable ints, array iteration, list maximums, random picks, enum name
 * conversion and stripping a file extension.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class CommonUtil
{
	public static int GetValue(int? value)
	{
		return value.HasValue ? value.Value : 0;
	}

	public static void For<T>(T[] array, System.Action<T> method) where T:class
	{
		int length = array.Length;
		for (int i = 0; i < length; i++)
		{
			T val = array[i];
			method(val);
		}
	}

	public static int GetMax(List<int> list)
	{
		// Starting at 0 means an empty or all-negative list returns 0: [-3, -1] gives 0.
		int max = 0;
		int cnt = list.Count;
		for (int i = 0; i < cnt; ++i)
		{
			int elm = list[i];
			if (max < elm)
			{
				max = elm;
			}
		}
		return max;
	}

	public static T GetRandom<T>(List<T> list)
	{
		// Random.Range with ints excludes the upper bound, so any index from 0 to Count - 1 can
		// come out.
		return list[UnityEngine.Random.Range(0, list.Count)];
	}

	public static T GetRandom<T>(T[] array)
	{
		return array[UnityEngine.Random.Range(0, array.Length)];
	}
}

public static class EnumUtil
{
	public static Type GetEnum<Type>(string str)
	{
		// Enum.Parse is case-sensitive here and throws when str names no member.
		return ( Type )Enum.Parse(typeof( Type ), str);
	}
	
	public static string GetEnumString<Type>(Type type)
	{
		return Enum.GetName(typeof( Type ), type);
	}
}

public static class StringUtil
{
	public static string GetPathWithoutExtension(string path)
	{
		string extension = System.IO.Path.GetExtension(path);
		if (string.IsNullOrEmpty(extension))
		{
			// A path with no extension comes back as is; otherwise "dir/file.png" becomes
			// "dir/file".
			return path;
		}
		return path.Replace(extension, string.Empty);
	}
}
