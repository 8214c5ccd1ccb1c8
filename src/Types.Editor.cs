using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Derives ViewBase at 0.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 212)]
internal unsafe struct Editor
{
	[FieldOffset(40)]
	internal Camera mCamera;
	[FieldOffset(152)]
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
	internal std.BufferHandle mEditGridPoints;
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

internal enum BrickType
{
	BT_NORMAL,
	BT_HALF,
	BT_SLOPE,
	BT_CHECKPOINT,
	BT_CORNER,
	BT_START,
	BT_SPIKE = 18,
	BT_RELOAD,
	BT_RAIL = 20,
	None = -1,
	OutOfRange = -2,
}
