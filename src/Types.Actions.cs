using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct AIBrickHelper
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionAIAdjustTargetByAngleAndPower
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionAIFire
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionAdjustTarget
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionChooseWeapon
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionClientPlaygroundLoaded
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionClientReady
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionClientVersion
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionExitGame
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionFire
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionGeneratorAI
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionGeneratorBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionInitTreasureManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionJump
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionNotSameVersion
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionPause
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionRefused
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionResendOpponentScore
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionResetTick
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionResultDialogDisplayed
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionResume
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionRetryCurrentPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionServerChooingPlayground
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionServerPlaygroundChosen
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionSetExplodePosition
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionSetRemoteFire
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionStop
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionStopJump
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionSwitchToNextPlayer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionSyncAllCharacter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionSyncCurrentCharacter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionWIFIDeviceIdACK
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionWIFIDeviceIdREQ
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionWIFIServerReady
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionWalkLeft
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ActionWalkRight
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct WeaponTestResult
{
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
}
