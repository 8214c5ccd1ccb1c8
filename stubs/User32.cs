/// <summary>
/// Stands in for user32's MessageBoxW and EndDialog. Nothing is shown: the stand-in keeps what was
/// asked (text, caption, style; the dialog that was ended and its result) so callers can be checked,
/// and MessageBoxW answers IDOK (1).
/// </summary>
internal unsafe partial class Module1
{
	internal static string MessageBoxText;

	internal static string MessageBoxCaption;

	internal static uint MessageBoxType;

	internal static HWND__* EndedDialog;

	internal static int EndedDialogResult;

	internal static int MessageBoxW(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		MessageBoxText = lpText == null ? null : new string(lpText);
		MessageBoxCaption = lpCaption == null ? null : new string(lpCaption);
		MessageBoxType = uType;
		return 1;
	}

	internal static void EndDialog(HWND__* hDlg, ushort nResult)
	{
		EndedDialog = hDlg;
		EndedDialogResult = nResult;
	}
}
