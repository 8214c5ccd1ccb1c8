/*
 * Each assignment or append copies the text into a new heap block with a closing 0 and frees the
 * old one; a blockless string reads as a shared empty text.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stands in for the MSVC STL std::string held in the 28-byte std.basic_string. The game's code
/// never reads inside a string, so the stand-in keeps its own layout there: +0 a heap block with
/// the characters and a closing 0 (null while empty), +4 the length. All-zero memory is an empty
/// string.
/// </summary>
internal unsafe partial class Module1
{
	private static readonly sbyte* EmptyString = (sbyte*)@new(1);

	/// <summary>
	/// Every text gets its own block, unlike MSVC's std::string, which keeps short ones inside the
	/// object.
	/// </summary>
	private static void StringSet(std.basic_string* _this, sbyte* text, uint length)
	{
		sbyte* data = (sbyte*)@new(length + 1);
		Buffer.MemoryCopy(text, data, length, length);
		data[length] = 0;
		delete(*(void**)_this);
		*(sbyte**)_this = data;
		*((uint*)_this + 1) = length;
	}

	internal static void StringAssign(std.basic_string* _this, std.basic_string* right)
	{
		if (_this != right)
		{
			StringSet(_this, StringCStr(right), StringLength(right));
		}
	}

	internal static void StringAssign(std.basic_string* _this, sbyte* text)
	{
		uint length = 0;
		while (text[length] != 0)
		{
			length++;
		}
		StringSet(_this, text, length);
	}

	internal static void StringCopyConstruct(std.basic_string* _this, std.basic_string* right)
	{
		*(int*)_this = 0;
		*((uint*)_this + 1) = 0;
		StringAssign(_this, right);
	}

	internal static void StringDestruct(std.basic_string* _this)
	{
		delete(*(void**)_this);
		*(int*)_this = 0;
		*((uint*)_this + 1) = 0;
	}

	internal static sbyte* StringCStr(std.basic_string* _this)
	{
		sbyte* data = *(sbyte**)_this;
		return data != null ? data : EmptyString;
	}

	internal static void StringAppend(std.basic_string* _this, sbyte* text)
	{
		uint length = 0;
		while (text[length] != 0)
		{
			length++;
		}
		uint oldLength = StringLength(_this);
		sbyte* data = (sbyte*)@new(oldLength + length + 1);
		Buffer.MemoryCopy(StringCStr(_this), data, oldLength, oldLength);
		Buffer.MemoryCopy(text, data + oldLength, length, length);
		StringSet(_this, data, oldLength + length);
		delete(data);
	}

	internal static uint StringLength(std.basic_string* _this)
	{
		return *((uint*)_this + 1);
	}

	private static int StringCompare(std.basic_string* left, std.basic_string* right)
	{
		uint leftLength = StringLength(left);
		uint rightLength = StringLength(right);
		byte* a = (byte*)StringCStr(left);
		byte* b = (byte*)StringCStr(right);
		for (uint i = 0; i < leftLength && i < rightLength; i++)
		{
			if (a[i] != b[i])
			{
				return a[i] - b[i];
			}
		}
		return leftLength.CompareTo(rightLength);
	}

	internal static bool StringLess(std.basic_string* left, std.basic_string* right)
	{
		return StringCompare(left, right) < 0;
	}

	internal static void StringCopyAssign(std.basic_string* _this, std.basic_string* right)
	{
		StringAssign(_this, right);
	}

	internal static bool StringEquals(std.basic_string* left, std.basic_string* right)
	{
		return StringCompare(left, right) == 0;
	}
}
