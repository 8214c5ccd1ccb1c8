using System;

internal unsafe partial class Module1
{
	internal static void GetFullVersionChocChocPop()
	{
		throw new NotImplementedException();
	}

	internal static void GetFullVersioniFighter()
	{
		throw new NotImplementedException();
	}

	internal static void GetLiteVersionChocChocPop()
	{
		throw new NotImplementedException();
	}

	internal static void GetLiteVersioniFighter()
	{
		throw new NotImplementedException();
	}
}
