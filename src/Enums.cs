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

/// <summary>
/// Handled (-1) means the input was eaten; the other names are spellings the files used for the same two values.
/// </summary>
internal enum HandleResultType
{
	NotHandled = 0,
	Handled = -1,
	HANDLE_NONE = NotHandled,
	HANDLE_EAT = Handled,
	HandleResult_NotHandled = NotHandled,
	HandleResult_Fail = Handled,
	NoHandle = NotHandled,
	NoResult = Handled,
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

internal enum CameraFollowTargetType
{
	None,
	BallAndFlag,
}

internal enum CharacterType
{
	CHARACTER_REMOVABLE,
	CHARACTER_EXPLOSIVE,
}

internal enum EditMode
{
	kEM_PAN,
	kEM_SELECT,
	kEM_ERASE,
}

internal enum ENetProtocolCommand
{
	ENET_PROTOCOL_COMMAND_NONE,
	ENET_PROTOCOL_COMMAND_ACKNOWLEDGE,
	ENET_PROTOCOL_COMMAND_CONNECT,
	ENET_PROTOCOL_COMMAND_VERIFY_CONNECT,
	ENET_PROTOCOL_COMMAND_DISCONNECT,
}

internal enum ENetPacketFlag
{
	ENET_PACKET_FLAG_RELIABLE = 1,
	ENET_PACKET_FLAG_UNSEQUENCED = 2,
}

internal enum ScrollMode
{
	SM_VERTICAL,
	SM_HORIZONTAL,
}

internal enum BulletType
{
	None,
}

internal enum DialogType
{
	None = -1,
}

internal enum GameType
{
	None,
}

internal enum MusicType
{
	None = -1,
}

internal enum AimType
{
	None,
}

internal enum EffectAnimType
{
	None,
}
