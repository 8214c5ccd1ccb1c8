using System;

internal unsafe partial class Module1
{
	internal static void glViewport(int arg0, int arg1, int arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static void glScissor(int arg0, int arg1, int arg2, int arg3)
	{
		throw new NotImplementedException();
	}

	internal static void glMatrixMode(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glLoadIdentity()
	{
		throw new NotImplementedException();
	}

	internal static void glHint(uint arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static void glShadeModel(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glEnable(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glDisable(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glClearColor(float arg0, float arg1, float arg2, float arg3)
	{
		throw new NotImplementedException();
	}

	internal static void glEnableClientState(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glDisableClientState(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static void glBlendFunc(uint arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static void glFrustumf(float arg0, float arg1, float arg2, float arg3, float arg4, float arg5)
	{
		throw new NotImplementedException();
	}

	internal static void glOrthof(float left, float right, float bottom, float top, float zNear, float zFar)
	{
		throw new NotImplementedException();
	}

	internal static void glTranslatef(float arg0, float arg1, float arg2)
	{
		throw new NotImplementedException();
	}

	internal static void glRotatef(float arg0, float arg1, float arg2, float arg3)
	{
		throw new NotImplementedException();
	}

	internal static void glBindTexture(uint arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static void glTexParameteri(uint arg0, uint arg1, int arg2)
	{
		throw new NotImplementedException();
	}

	internal static void glColor4f(float arg0, float arg1, float arg2, float arg3)
	{
		throw new NotImplementedException();
	}
}
