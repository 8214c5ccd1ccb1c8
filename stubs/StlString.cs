using System;

internal unsafe partial class Module1
{
	internal static void jcv(std.BufferHandle* _this, std.BufferHandle* right)
	{
		throw new NotImplementedException();
	}

	internal static void jcv(std.BufferHandle* _this, sbyte* text)
	{
		throw new NotImplementedException();
	}

	internal static void jck(std.BufferHandle* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void jcl(std.BufferHandle* arg0)
	{
		throw new NotImplementedException();
	}

	internal static sbyte* jcm(std.BufferHandle* _this)
	{
		throw new NotImplementedException();
	}

	internal static void jcw(std.BufferHandle* arg0, sbyte* arg1)
	{
		throw new NotImplementedException();
	}

	internal static uint jcx(std.BufferHandle* _this)
	{
		throw new NotImplementedException();
	}

	internal static bool jcy(std.BufferHandle* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void jdc(std.BufferHandle* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}

	internal static bool jdd(std.BufferHandle* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}
}
