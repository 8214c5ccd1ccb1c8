using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Derives ViewBase at 0. mCameraRatio is the camera's own zoom (mCamera + 48), so the render scale
/// follows Editor_ZoomIn/Editor_ZoomOut and matches the touch-to-grid conversion. Three vectors (24 bytes each: +12 first,
/// +16 last, +20 end) follow the grid points text: BrickInfo records at 212, CharacterInfo records at
/// 236, BaseButton* (one per edit mode) at 260; then the selection rectangle's two corners (screen).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 300)]
internal unsafe struct Editor
{
	[FieldOffset(40)]
	internal Camera mCamera;
	[FieldOffset(88)]
	internal float mCameraRatio;
	[FieldOffset(156)]
	internal bool mDragging;
	[FieldOffset(157)]
	internal bool mSelecting;
	[FieldOffset(158)]
	internal bool mIsMove;
	[FieldOffset(159)]
	internal bool mIsScale;
	[FieldOffset(160)]
	internal BaseButton* mSelectedButton;
	[FieldOffset(164)]
	internal float mInitMoveX;
	[FieldOffset(168)]
	internal float mInitMoveY;
	[FieldOffset(172)]
	internal int mSelectedMode;
	[FieldOffset(176)]
	internal BrickInfo* mMinBrickInfo;
	[FieldOffset(180)]
	internal CharacterInfo* mMinCharInfo;
	[FieldOffset(184)]
	internal std.basic_string mEditGridPoints;
	[FieldOffset(284)]
	internal float mSelectX0;
	[FieldOffset(288)]
	internal float mSelectY0;
	[FieldOffset(292)]
	internal float mSelectX1;
	[FieldOffset(296)]
	internal float mSelectY1;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct BrickInfo
{
	[FieldOffset(0)]
	internal int mCol;
	[FieldOffset(4)]
	internal int mRow;
	[FieldOffset(8)]
	internal int mBrickType;
	[FieldOffset(12)]
	internal int mCheckPointIndex;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe struct CharacterInfo
{
	[FieldOffset(0)]
	internal int mCol;
	[FieldOffset(4)]
	internal int mRow;
	[FieldOffset(8)]
	internal int mCharacterType;
	[FieldOffset(12)]
	internal int mRailBrickIndex;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PlayerInfo
{
}

internal enum EditMode
{
	kEM_PAN,
	kEM_SELECT,
	kEM_ERASE,
}

internal enum CharacterType
{
	CHARACTER_REMOVABLE,
	CHARACTER_EXPLOSIVE,
}

/// <summary>
/// Codes 0, 1, 2 and 4 turn through four orientations (Editor_RotateBrickAt), 3, 5, 18 and 19 have one, and the rail
/// is the first of fourteen pieces 20..33. A solid brick (3) ends a checkpoint's column (Editor_GetCheckPointRowRange), so the
/// checkpoint itself is another code.
/// </summary>
internal enum BrickType
{
	BT_SPIKE,
	BT_HALF,
	BT_SLOPE,
	BT_NORMAL,
	BT_CORNER,
	BT_START,
	BT_CHECKPOINT = 18,
	BT_RELOAD,
	BT_RAIL = 20,
	None = -1,
	OutOfRange = -2,
}
