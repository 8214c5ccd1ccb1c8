using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// The AI's copy of the playground's bricks: a grid of mColCount x mRowCount cells starting at
/// cell (mMinCol, mMinRow), row after row. A cell holds its brick code (0..33), or 0xFFFF
/// (BrickType.None as a ushort) where there is no brick.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 40)]
internal unsafe struct AIBrickHelper
{
	[FieldOffset(0)]
	internal int mMinCol;
	[FieldOffset(4)]
	internal int mMinRow;
	[FieldOffset(8)]
	internal int mColCount;
	[FieldOffset(12)]
	internal int mRowCount;
	/// <summary>std::vector&lt;unsigned short&gt; (first at +28, last at +32).</summary>
	[FieldOffset(16)]
	internal fixed byte mCells[24];
}

/// <summary>
/// Queued by the AI only (its stream functions write nothing). mAngle in radians above the
/// horizontal towards +x, mPower the launch speed in world units a second.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct ActionAIAdjustTargetByAngleAndPower
{
	[FieldOffset(16)]
	internal float mAngle;
	[FieldOffset(20)]
	internal float mPower;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionAIFire
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct ActionAdjustTarget
{
}

/// <summary>
/// Head of every action (+0 is the C++ vtable slot; this build has none). mTick is the tick the
/// action is due on (ActionBaseIsTickReached).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionBase
{
	[FieldOffset(4)]
	internal ActionType mType;
	[FieldOffset(8)]
	internal BaseGameState* mGameState;
	[FieldOffset(12)]
	internal int mTick;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ActionChooseWeapon
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionClientPlaygroundLoaded
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionClientReady
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 84)]
internal unsafe struct ActionClientVersion
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionExitGame
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal unsafe struct ActionFire
{
}

/// <summary>
/// Derives ActionGeneratorBase at 0. mCharacters is the address of a
/// std::vector&lt;std::vector&lt;CharacterInfo*&gt;&gt;: one list of characters a side, indexed by side id;
/// mSideId is the AI's own side. Generate runs only while mEnabled is set and mPendingTurns is
/// positive; each run plans one turn and counts it down.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 36)]
internal unsafe struct ActionGeneratorAI
{
	[FieldOffset(4)]
	internal BaseGameState* mGameState;
	[FieldOffset(8)]
	internal ActionManager* mActionManager;
	[FieldOffset(16)]
	internal AIBrickHelper* mBrickHelper;
	[FieldOffset(20)]
	internal int mCharacters;
	[FieldOffset(24)]
	internal int mSideId;
	[FieldOffset(28)]
	internal bool mEnabled;
	[FieldOffset(32)]
	internal int mPendingTurns;
}

/// <summary>
/// +0 vtable slot, +4 the state, +8 the action queue the generator fills.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 12)]
internal unsafe struct ActionGeneratorBase
{
	[FieldOffset(4)]
	internal BaseGameState* mGameState;
	[FieldOffset(8)]
	internal ActionManager* mActionManager;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ActionInitTreasureManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionJump
{
}

/// <summary>
/// The action queue: std::vector&lt;ActionBase*&gt; at +8 (first at +20, last at +24, end at +28),
/// in the order the actions run.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct ActionManager
{
	[FieldOffset(8)]
	internal fixed byte mActions[24];
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ActionNotSameVersion
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionPause
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 68)]
internal unsafe struct ActionPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionRefused
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 20)]
internal unsafe struct ActionResendOpponentScore
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionResetTick
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionResultDialogDisplayed
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionResume
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionRetryCurrentPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionServerChooingPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionServerPlaygroundChosen
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 24)]
internal unsafe struct ActionSetExplodePosition
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionSetRemoteFire
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionStop
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionStopJump
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionSwitchToNextPlayer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct ActionSyncAllCharacter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 64)]
internal unsafe struct ActionSyncCurrentCharacter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 44)]
internal unsafe struct ActionWIFIDeviceIdACK
{
	[FieldOffset(16)]
	internal std.basic_string mDeviceId;
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionWIFIDeviceIdREQ
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 80)]
internal unsafe struct ActionWIFIServerReady
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionWalkLeft
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 16)]
internal unsafe struct ActionWalkRight
{
}

/// <summary>
/// One tried shot: angle and power, where the traced path stopped and what it met, the target,
/// how far from the target it stopped and the flight time. RateWeaponTestResult scores +4, +24
/// and +28 (less is better for each).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 32)]
internal unsafe struct WeaponTestResult
{
	[FieldOffset(0)]
	internal float mAngle;
	[FieldOffset(4)]
	internal float mPower;
	[FieldOffset(8)]
	internal float mStopX;
	[FieldOffset(12)]
	internal float mStopY;
	[FieldOffset(16)]
	internal BrickType mHitBrick;
	[FieldOffset(20)]
	internal CharacterInfo* mTarget;
	[FieldOffset(24)]
	internal float mDistance;
	[FieldOffset(28)]
	internal float mFlightTime;
}

/// <summary>
/// Wire values: the order of CreateAction's switch.
/// </summary>
internal enum ActionType
{
	ClientVersion,
	ServerPlaygroundChosen,
	Playground,
	NotSameVersion,
	Refused,
	ClientReady,
	ClientPlaygroundLoaded,
	InitTreasureManager,
	SyncCurrentCharacter,
	SyncAllCharacter,
	WalkLeft,
	WalkRight,
	Jump,
	Stop,
	StopJump,
	ChooseWeapon,
	AdjustTarget,
	Fire,
	SwitchToNextPlayer,
	ResetTick,
	Pause,
	Resume,
	ExitGame,
	ServerChooingPlayground,
	WIFIServerReady,
	RetryCurrentPlayground,
	ResultDialogDisplayed,
	WIFIDeviceIdREQ,
	WIFIDeviceIdACK,
	ResendOpponentScore,
	SetExplodePosition,
	SetRemoteFire,
	/// <summary>The AI's own actions: never sent, so CreateAction makes none of them.</summary>
	AIAdjustTargetByAngleAndPower,
	AIFire,
}
