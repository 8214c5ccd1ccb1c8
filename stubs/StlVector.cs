using System;

internal unsafe partial class Module1
{
	internal static void idn(std.oa* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ies()
	{
		throw new NotImplementedException();
	}

	internal static BulletBase** iet(std.oe* arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gld(std.jt* arg0, std.BufferHandle* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void grv(std.jt* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gqc(RefCountedHandle* _First, RefCountedHandle* _Last, std.kn* _Al, std._Nonscalar_ptr_iterator_tag tag)
	{
		throw new NotImplementedException();
	}
}
