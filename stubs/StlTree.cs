using System;

internal unsafe partial class Module1
{
	internal static void fkj(std.ew.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fky(std.el.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fkz(std.em.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fvq(std.gb.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void fvw(std.gb.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gkl(std.jj.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gkm(std.jj.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hfe(std.ly.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hff(std.ly.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void inl(std.pr.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void inm(std.pr.const_iterator* arg0)
	{
		throw new NotImplementedException();
	}
}
