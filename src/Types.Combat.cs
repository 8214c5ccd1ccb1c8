using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Every Bullet* starts with it: int 16, int 19 b2Body*, floats 21/22, int 25 kind (0 to 18), int 26, floats 27/28, int 31 countdown, byte 132 done, byte 140 silent, int 59 flying, int 67 hit, bytes 336/337 the last flying and hit states, floats 86/87 position, bytes 352 and 354.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 356)]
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

/// <summary>
/// Read by float index: 105, 106, 111, 112.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 452)]
internal unsafe struct Parameter
{
}

/// <summary>
/// Box2D body: short 0 flags (8 asleep), floats 17/18 linear velocity, 19 angular velocity, 20/21 force, 22 torque, 37 sleep time.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 152)]
internal unsafe struct b2Body
{
}

/// <summary>
/// Int 19 b2Body*, float 29 max life, 30 life, bytes 128/129 walk left/right, int 33 weapon kind, floats 34/35 target, byte 144 handle, byte 156 facing left, ints 40/41, float 50 walk speed, ints 52/53, byte 216 devil form, byte 217, int 72 owner, byte 296 fixed power, floats 75 fixed power value and 76.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 308)]
internal unsafe struct Character
{
}

/// <summary>
/// +0 Character*, +4 next state, +8 index of the animation record in AnimationRecords, +12 frame, +16 loop flag.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct CharacterRenderState
{
}

/// <summary>
/// +0 the first of its CharacterRenderState list.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct CharacterRenderer
{
}

/// <summary>
/// +4 int pending music (-1 none), +10 sbyte loop flag of the pending music, +12 float music volume, +16 float sample volume.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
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

/// <summary>
/// A std::string (28 bytes) and an int at 28.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 32)]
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
