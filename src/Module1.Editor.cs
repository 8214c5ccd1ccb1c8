using System;

internal unsafe partial class Module1
{
	internal static void glz(Editor* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gmc(Editor* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gma(Editor* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gnn(Editor* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gmw(Editor* arg0, EditMode arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gmb(Editor* arg0, sbyte* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gmg(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gmh(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gnu(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gnv(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gmj(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gmk(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gnr(Editor* arg0, JRenderer* arg1)
	{
		throw new NotImplementedException();
	}

	internal static BaseButton* gml(Editor* arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static void gnq(Editor* arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static void gmz(Editor* arg0, float arg1, float arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static void gna(Editor* arg0, float arg1, float arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static void gmx(Editor* arg0, float arg1, float arg2, BrickType arg3)
	{
		throw new NotImplementedException();
	}

	internal static void gnc(Editor* arg0, float arg1, float arg2, CharacterType arg3)
	{
		throw new NotImplementedException();
	}

	internal static void gng(Editor* arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static BrickInfo* gmy(Editor* arg0, int arg1, int arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static CharacterInfo* gnb(Editor* arg0, int arg1, int arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static int gns(Editor* editor)
	{
		throw new NotImplementedException();
	}
}
