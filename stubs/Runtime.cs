using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stands in for the MSVC C runtime that the game was linked with: operator new and delete on
/// the process heap, memmove_s, realloc, the invalid-parameter handler, timeGetTime, and the
/// C library's fread and fclose, which are handed on to the machine's own libc.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Thrown where the MSVC runtime would end the program through _invalid_parameter_noinfo.
	/// </summary>
	internal sealed class InvalidParameterException : Exception
	{
	}

	internal static void* @new(uint size)
	{
		IntPtr block = Marshal.AllocHGlobal((int)(size == 0 ? 1 : size));
		for (uint i = 0; i < size; i++)
		{
			((byte*)block)[i] = 0;
		}
		return (void*)block;
	}

	internal static void delete(void* ptr)
	{
		if (ptr != null)
		{
			Marshal.FreeHGlobal((IntPtr)ptr);
		}
	}

	internal static void delete(int ptr)
	{
		delete((void*)ptr);
	}

	internal static void delete(uint ptr)
	{
		delete((void*)ptr);
	}

	internal static void delete(void* ptr, void* place)
	{
	}

	internal static void memmove_s(void* dest, uint destSize, void* src, uint count)
	{
		if (count > destSize)
		{
			_invalid_parameter_noinfo();
		}
		// Copied byte by byte in the direction that keeps overlapping ranges intact (Mono's
		// Buffer.MemoryCopy copies forward only).
		byte* d = (byte*)dest, s = (byte*)src;
		if (d > s)
		{
			for (uint i = count; i > 0; i--)
			{
				d[i - 1] = s[i - 1];
			}
		}
		else
		{
			for (uint i = 0; i < count; i++)
			{
				d[i] = s[i];
			}
		}
	}

	internal static void* realloc(void* memblock, uint size)
	{
		if (memblock == null)
		{
			return (void*)Marshal.AllocHGlobal((int)size);
		}
		return (void*)Marshal.ReAllocHGlobal((IntPtr)memblock, (IntPtr)(int)size);
	}

	internal static void _invalid_parameter_noinfo()
	{
		throw new InvalidParameterException();
	}

	[DllImport("libc", EntryPoint = "fread")]
	internal static extern uint fread(void* buffer, uint size, uint count, uint stream);

	[DllImport("libc", EntryPoint = "fclose")]
	internal static extern int fclose(uint stream);

	internal static uint timeGetTime()
	{
		return (uint)Environment.TickCount;
	}
}
