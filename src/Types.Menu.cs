using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameStateMenuMain
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuBattleServer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuBattleServerRoomName
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuBattleServerRoomPassword
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuChoosePlaygroundByThumbnail
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuClient
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuCreditView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuFileName
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuHelpView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuMoreGames
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuOption
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuPlayerName
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuScrollView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuWIFIClient
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct MenuWinView
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct RCObject
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ViewBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ViewItem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct BaseButton
{
	[FieldOffset(4)]
	internal float mX;
	[FieldOffset(8)]
	internal float mY;
	[FieldOffset(12)]
	internal float mWidth;
	[FieldOffset(16)]
	internal float mHeight;
	[FieldOffset(20)]
	internal int mCommand;
	[FieldOffset(24)]
	internal bool isVisible;
	[FieldOffset(28)]
	internal bool mEnabled;
}

/// <summary>
/// Derives BaseButton at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 44)]
internal unsafe struct RadioButton
{
	[FieldOffset(4)]
	internal float mX;
	[FieldOffset(8)]
	internal float mY;
	[FieldOffset(24)]
	internal bool isVisible;
	[FieldOffset(32)]
	internal bool mIsChecked;
	[FieldOffset(36)]
	internal JQuad* mCheckedQuad;
	[FieldOffset(40)]
	internal JQuad* mUncheckedQuad;
}

/// <summary>
/// Derives BaseButton at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct ScrollBar
{
	[FieldOffset(4)]
	internal float mX;
	[FieldOffset(8)]
	internal float mY;
	[FieldOffset(24)]
	internal bool isVisible;
	[FieldOffset(32)]
	internal JQuad* mBar;
	[FieldOffset(36)]
	internal JQuad* mThumb;
	[FieldOffset(40)]
	internal float mValue;
	[FieldOffset(44)]
	internal float mMinValue;
	[FieldOffset(48)]
	internal float mMaxValue;
	[FieldOffset(52)]
	internal float mScrollHeight;
	[FieldOffset(56)]
	internal float mThumbHeight;
	[FieldOffset(60)]
	internal ScrollMode mMode;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 8)]
internal unsafe struct JTouch
{
	[FieldOffset(0)]
	internal float mX;
	[FieldOffset(4)]
	internal float mY;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 48)]
internal unsafe struct WeaponBase
{
	[FieldOffset(4)]
	internal AimType mAimType;
	[FieldOffset(8)]
	internal int mNumBullet;
	[FieldOffset(12)]
	internal float mReloadTime;
	[FieldOffset(16)]
	internal float mWaitTimeAfterAttack;
	[FieldOffset(20)]
	internal float mWaitTimeBeforeRepeat;
	[FieldOffset(24)]
	internal float mRepeatDelay;
	[FieldOffset(28)]
	internal int mFreeMaxAmmo;
	[FieldOffset(32)]
	internal int mFreeInitAmmo;
	[FieldOffset(36)]
	internal SoundType mFireSound;
	[FieldOffset(40)]
	internal SoundType mReloadSound;
	[FieldOffset(44)]
	internal int mTickTime;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct DialogBase
{
}

internal enum ButtonCommand
{
	Scroll = 1,
	ButtonCommand_MenuLeft,
	ButtonCommand_MenuRight,
	ButtonCommand_MenuOK,
	ButtonCommand_MoreGamesFullMore,
	ButtonCommand_MoreGamesLiteMore,
	ButtonCommand_MoreGamesFullGetNow,
	ButtonCommand_MoreGamesLiteGetNow,
}

internal enum GameType
{
	None,
}

internal enum ScrollMode
{
	SM_VERTICAL,
	SM_HORIZONTAL,
}

/// <summary>
/// Handled (-1) means the input was eaten, NotHandled (0) that it goes on to the next handler.
/// </summary>
internal enum HandleResultType
{
	NotHandled = 0,
	Handled = -1,
}

internal enum AimType
{
	None,
}
