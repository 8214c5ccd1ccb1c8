using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletBloodSucker
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletBrickCreator
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletCannon
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletExchange
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletFood
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletGrenade
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletGun
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletHadouken
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletNail
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletPricklyBall
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletShoryuken
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletStick
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletTreasure
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletWeaponBox
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BulletWeaponBoxTable
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct Parameter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct b2Body
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct Character
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CharacterRenderState
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CharacterRenderer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct SoundManager
{
}

/// <summary>
/// Floats 2/3 screen size, 4/5 screen centre, 6 to 9 world bounds, 10/11 centre, 12 zoom; int 13 follow type; floats 22 to 27 follow range.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Explicit, Size = 112)]
internal unsafe struct Camera
{
	[FieldOffset(16)]
	internal float mRoundedScreenWidth;
	[FieldOffset(20)]
	internal float mRoundedScreenHeight;
	[FieldOffset(40)]
	internal float mOffsetWidth;
	[FieldOffset(44)]
	internal float mOffsetHeight;
	[FieldOffset(48)]
	internal float mRatio;
	[FieldOffset(56)]
	internal int mInited;
	[FieldOffset(60)]
	internal float mMoveWidth;
	[FieldOffset(64)]
	internal float mMoveHeight;
	[FieldOffset(68)]
	internal float mBoundsLeft;
	[FieldOffset(72)]
	internal float mBoundsTop;
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HurtValueItem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PhysicalObject
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PlayingEffectDefine
{
}

/// <summary>
/// Stand animations are 0 to 16 and 92 to 105, the weapon-holding ones 18 to 47 and 77 to 90; each direction family is nine members in a row.
/// </summary>
internal enum CharacterAnimType
{
	Stand = 0,
	WalkAngleToAcrobat = 17,
	AttackShotGun8Again = 18,
	AttackShotGun8,
	AttackShotGun7,
	AttackShotGun6,
	AttackShotGun5,
	AttackShotGun4,
	AttackShotGun3,
	AttackShotGun2,
	AttackShotGun1,
	AttackStick,
	AttackHandSign,
	AttackShotGun8A,
	AttackShotGun8a,
	AttackShotGun7a,
	AttackShotGun6a,
	AttackShotGun5a,
	AttackShotGun4a,
	AttackShotGun3a,
	AttackShotGun2a,
	AttackShotGun1a,
	AttackShotGunA,
	AttackShotGun2A,
	AttackCannon,
	AttackBomb,
	AttackShotGun3A,
	AttackCannonA,
	AttackBombA,
	AttackSlashSword,
	AttackShotGunCross,
	AttackSnakeHand,
	DevilStand = 48,
	WalkDevil,
	WalkAngleToDevil,
	WalkDevilToAngle,
	WalkDevilAngleToNormal,
	CharacterAnimType_RunD,
	CharacterAnimType_RunDR,
	CharacterAnimType_RunR,
	CharacterAnimType_RunUR,
	CharacterAnimType_RunU,
	CharacterAnimType_RunUL,
	CharacterAnimType_RunL,
	CharacterAnimType_RunDL,
	CharacterAnimType_RunD2,
	CharacterAnimType_CarryRunD,
	CharacterAnimType_CarryRunDR,
	CharacterAnimType_CarryRunR,
	CharacterAnimType_CarryRunUR,
	CharacterAnimType_CarryRunU,
	CharacterAnimType_CarryRunUL,
	CharacterAnimType_CarryRunL,
	CharacterAnimType_CarryRunDL,
	CharacterAnimType_CarryRunD2,
	CharacterAnimType_TechD,
	CharacterAnimType_TechDR,
	CharacterAnimType_TechR,
	CharacterAnimType_Sit,
	CharacterAnimType_Pipe,
	EquipStick = 77,
	EquipGun,
	EquipBomb,
	EquipPricklyball,
	EquipExchange,
	EquipNail,
	EquipCannon,
	EquipGrenade,
	EquipTreasure,
	EquipBloodSucker,
	EquipFood,
	EquipHadouken,
	EquipShoryuken,
	EquipBrickCreator,
	StandBundle = 92,
	CharacterAnimType_EvadeD = 106,
	CharacterAnimType_EvadeDR,
	CharacterAnimType_EvadeR,
	CharacterAnimType_EvadeUR,
	CharacterAnimType_EvadeU,
	CharacterAnimType_EvadeUL,
	CharacterAnimType_EvadeL,
	CharacterAnimType_EvadeDL,
	CharacterAnimType_EvadeD2,
	CharacterAnimType_ReviveD,
	CharacterAnimType_ReviveDR,
	CharacterAnimType_ReviveR,
	CharacterAnimType_ReviveUR,
	CharacterAnimType_ReviveU,
	CharacterAnimType_ReviveUL,
	CharacterAnimType_ReviveL,
	CharacterAnimType_ReviveDL,
	CharacterAnimType_ReviveD2,
}

/// <summary>
/// The 14 weapons in the order of RendererEquipWeapon and WeaponBulletTypes.
/// </summary>
internal enum WeaponType
{
	Gun = 0,
	Stick,
	BouncingBomb,
	PricklyBall,
	Exchange,
	Nail,
	Cannon,
	Grenade,
	Treasure,
	BloodSucker,
	Food,
	Hadouken,
	Shoryuken,
	BrickCreator,
	None = -1,
}

internal enum SoundType
{
	BulletFlying,
	BallFlying,
	BombFlying,
	SpikeFlying,
	CannonFlying,
	GrenadeFlying,
	BulletHit,
	BallHit,
	BombHit,
	SpikeHit,
	CannonHit,
	GrenadeHit,
	NailHit,
	StickHit,
	BrickHit,
	TreasureAppear,
	Get,
	BrickDestroy,
}

internal enum CameraFollowTargetType
{
	None,
	BallAndFlag,
}

internal enum BulletType
{
	None,
}

internal enum MusicType
{
	None = -1,
}

internal enum EffectAnimType
{
	None,
}
