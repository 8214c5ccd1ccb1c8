using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// +12 the background texture (0 none).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal unsafe struct BackgrndRenderer
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BaseGameState
{
}

/// <summary>
/// +100 column, +104 row, +108 kind (3 stops a checkpoint column), +112 checkpoint index.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 116)]
internal unsafe struct Brick
{
}

/// <summary>
/// +0 owning state, +4 context, +16 started, +20 notice pending, +48 session name (std::string), +76 NetworkManager*, +84 owned block.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 224)]
internal unsafe struct GameManager
{
}

/// <summary>
/// Derives BaseGameState at 0; a second base sits at +36 (the `statePart` form, offsets 36 less). +16 effect owner, +44 ActionManager, +48 bullet holder, +52 effect player (44-byte records at its +4), +56 GameManager*, +60 ActionGeneratorAI*, +172 Camera, +184 game time, +188 phase (3 game over), +264..+276 physics bounds (min x, max x, min y, max y), +320 Player*[16], +384 count, +388 current, +408..+410 busy, +412 bricks (vector of Brick*, sorted by row then column), +816 counter, +832 chosen WeaponType, +836 weapon panel folded, +840 BackgrndRenderer*, +844 stage, +884 dialog shown, +888 pending dialog text, +916 pending DialogType, +920/+924 shown dialog type and text, +962 pending, +963 focus set, +964/+968 focus.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 972)]
internal unsafe struct GameStatePrototype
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

/// <summary>
/// +8 phase (0/1 battle, 2 ready, 3 out), +40 Character*[16], +104 count, +108 current, +112 sync int and +116 14 ammunition counts (bullet types 20..33), copied from a PlayerSyncInfo.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 172)]
internal unsafe struct Player
{
}

/// <summary>
/// One int, then the 14 ammunition counts.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal unsafe struct PlayerSyncInfo
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct GameResourceManager
{
}

internal enum DialogType
{
	None = -1,
}
