using System;

internal unsafe partial class Module1
{
	internal static bool hgb(ViewBase* view)
	{
		throw new NotImplementedException();
	}

	internal static void hgc(ViewBase* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void hgg(ViewBase* arg0)
	{
		throw new NotImplementedException();
	}

	internal static ViewBase* gst(GameStateMenuMain* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void ibp(GameStatePrototype* arg0)
	{
		throw new NotImplementedException();
	}

	internal static bool gve(GameStateMenuMain* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gqt(std.jt* arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gut(GameStateMenuMain* arg0, int* arg1)
	{
		throw new NotImplementedException();
	}

	internal static int guw(GameStateMenuMain* arg0, int arg1)
	{
		throw new NotImplementedException();
	}

	internal static void gyy(MenuChoosePlaygroundByThumbnail* arg0)
	{
		throw new NotImplementedException();
	}

	internal static void gyw(MenuChoosePlaygroundByThumbnail* arg0, bool arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hcs(MenuScrollView* arg0, float arg1)
	{
		throw new NotImplementedException();
	}

	internal static void hah(MenuHelpView* arg0)
	{
		throw new NotImplementedException();
	}

	internal static int fww()
	{
		throw new NotImplementedException();
	}

	internal static int fxe(int manager, int key, int defaultValue)
	{
		throw new NotImplementedException();
	}

	internal static HandleResultType ffq(BaseButton* button, JTouch* touch)
	{
		throw new NotImplementedException();
	}

	internal static void ghn(ScrollBar* arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static float cfc;

	internal static float cew;

	internal static float cfg;

	internal static float cfi;

	internal static float ceu;

	internal static float ces;

	internal static float cey;

	internal static float cfd;
}
