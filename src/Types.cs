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
internal unsafe struct BackgrndRenderer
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

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BaseGameState
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BattleServerManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BinaryInputStream
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BinaryOutputStream
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BinaryStream
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct Brick
{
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
internal unsafe struct Character
{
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
internal unsafe struct DialogBase
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ENetProtocol
{
}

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
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameResourceManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameStateMenuMain
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameStatePrototype
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HWND__
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct HurtValueItem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JFileSystem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JParticle
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JParticleData
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JParticleEffect
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JParticleEmitter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JParticleSystem
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JQuad
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JRenderer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JResourceManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JSprite
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct JTexture
{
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
internal unsafe struct NetworkManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct Parameter
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PhysicalObject
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct Player
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PlayerInfo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PlayerSyncInfo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct PlayingEffectDefine
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct RCObject
{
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

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct SWButton
{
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
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct SoundManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlAttribute
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlComment
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlDeclaration
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlDocument
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlElement
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlNode
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlText
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlUnknown
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct TiXmlVisitor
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
internal unsafe struct WeaponTestResult
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetEvent
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetHost
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetPacket
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetPeer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct b2Body
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct b2ContactListener
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct b2ContactPoint
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct b2ContactResult
{
}


[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct JTTFont
{
}
