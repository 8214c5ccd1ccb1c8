using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// +48 int, +52 ViewBase* view on screen, +80/+84 server/client port (-1 default), +88 first visible,
/// +92 last index, +96 selected (-1 none), +100 vector of std::string names, +124 playground name,
/// +152 room name, +180 byte, +184 password, +212 GameType, +216/+217 bytes, +220 level, +224 last opened
/// index, +228 byte, +232 remote user, +260 country, +288 joining (client) byte, +289 byte, +292/+296 counts.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 300)]
internal unsafe struct GameStateMenuMain
{
}

/// <summary>
/// Derives ViewBase at 0; +40 battle server manager.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct MenuBattleServer
{
}

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct MenuBattleServerRoomName
{
}

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct MenuBattleServerRoomPassword
{
}

/// <summary>
/// Derives ViewBase at 0; +64 thumbnail, +76 vector of std::string names, +100 total, +104 count on
/// the page, +108 page size, +112 page, +116 selected (-1 none).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 120)]
internal unsafe struct MenuChoosePlaygroundByThumbnail
{
}

/// <summary>
/// Derives ViewBase at 0; +36/+37 bytes, +40 int.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct MenuClient
{
}

/// <summary>
/// Derives MenuScrollView at 0. MenuCreditView_GetLineCount..MenuCreditView_GetEndOffset are its overrides of MenuScrollView_GetLineCount..MenuScrollView_GetEndOffset; its update (MenuCreditView_Update) hands the
/// scroll view its line height (MenuCreditView_GetLineHeight) as the speed, a line a second, and its end (MenuCreditView_GetEndOffset).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct MenuCreditView
{
}

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct MenuFileName
{
}

/// <summary>
/// Derives ViewBase at 0; +36 page (0..17), +40 JQuad* of the help sheet.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct MenuHelpView
{
}

/// <summary>
/// Derives ViewBase at 0; +36 game chosen, +40/+44 quads, +48 countdown.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 52)]
internal unsafe struct MenuMoreGames
{
}

/// <summary>
/// Derives ViewBase at 0; +36 slider JQuad*.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct MenuOption
{
}

/// <summary>
/// Derives ViewBase at 0; +36 std::string name.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal unsafe struct MenuPlayerName
{
}

/// <summary>
/// Derives ViewBase at 0; +36 float text offset, +40 float speed, +44 float end offset.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal unsafe struct MenuScrollView
{
}

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct MenuWIFIClient
{
}

/// <summary>
/// Derives ViewBase at 0; +40 texture.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct MenuWinView
{
}

/// <summary>
/// +0 vtable, +4 reference count.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal unsafe struct RCObject
{
}

/// <summary>
/// +0 vtable, +4 view type, +8 ViewItem* table (ends with type -1), +20 int, +32 refreshable item count.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal unsafe struct ViewBase
{
}

/// <summary>
/// +0 type (3 refreshed from the value table, -1 ends a table), +4 key, +8 value, +12/+16 float x/y,
/// +20 ButtonCommand (0 none), +24 JQuad*.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 28)]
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

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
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
