using System;

internal unsafe partial class Module1
{
	internal static void* @new(uint size)
	{
		throw new NotImplementedException();
	}

	internal static void delete(void* ptr)
	{
		throw new NotImplementedException();
	}

	internal static void delete(int ptr)
	{
		throw new NotImplementedException();
	}

	internal static void delete(uint ptr)
	{
		throw new NotImplementedException();
	}

	internal static void delete(void* ptr, void* place)
	{
	}

	internal static void memmove_s(void* dest, uint destSize, void* src, uint count)
	{
		throw new NotImplementedException();
	}

	internal static void* realloc(void* memblock, uint size)
	{
		throw new NotImplementedException();
	}

	internal static void _invalid_parameter_noinfo()
	{
		throw new NotImplementedException();
	}

	internal static uint fread(void* buffer, uint size, uint count, uint stream)
	{
		throw new NotImplementedException();
	}

	internal static void fclose(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static uint timeGetTime()
	{
		throw new NotImplementedException();
	}
}
