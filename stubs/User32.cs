using System;

internal unsafe partial class Module1
{
	internal static int MessageBoxW(HWND__* arg0, char* arg1, char* arg2, uint arg3)
	{
		throw new NotImplementedException();
	}

	internal static void EndDialog(HWND__* arg0, ushort arg1)
	{
		throw new NotImplementedException();
	}
}
