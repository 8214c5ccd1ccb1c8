using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// +4 failed byte, +8 buffer, +12 capacity, +16 written length, +20 read position.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct BinaryStream
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct BinaryInputStream
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal unsafe struct BinaryOutputStream
{
}

/// <summary>
/// +48 host byte, +52 SOCKET (-1 none), +60/+88/+116/+144 room, password, user, country strings,
/// +236 in the room (keep-alives on), +237 in battle, +240 keep-alive tick, +248 reply awaited, +252 the reply's result.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 260)]
internal unsafe struct BattleServerManager
{
}

/// <summary>
/// +4 _ENetHost*, +8 _ENetPeer*.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal unsafe struct NetworkManager
{
}

/// <summary>
/// ENet 1.2 command (packed): +0 command, +1 channel, +2 reliable sequence number, then the
/// command's own fields (acknowledge: +4 sequence, +6 sent time; verify connect: +4 peer id, +6 mtu, +8 window,
/// +12 channel count, +16/+20 bandwidths, +24/+28/+32 throttle interval, acceleration, deceleration).
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal unsafe struct ENetProtocol
{
}

/// <summary>
/// +0 type (1 connect, 2 disconnect), +4 peer, +8 channel, +12 data, +16 packet.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct _ENetEvent
{
}

/// <summary>
/// ENet 1.2: +24 state, +28 channels (24 bytes each, +0 reliable sequence), +32 channel count,
/// +64 last receive, +72 earliest timeout, +96..+120 throttle, +124..+144 round trip, +148 mtu, +152 window,
/// +160 reliable sequence of channel 0xFF, lists (sentinel next, previous) +164 acknowledgements,
/// +172 sent reliable, +180 sent unreliable, +188 outgoing reliable, +196 outgoing unreliable; +336 disconnect data.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 340)]
internal unsafe struct _ENetPeer
{
}

/// <summary>
/// ENet 1.2: +28 recalculate bandwidth limits, +32 peers, +36 peer count, +40 service time.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 44)]
internal unsafe struct _ENetHost
{
}

/// <summary>
/// +0 reference count, +4 flags, +8 data, +12 data length, +16 free callback.
/// </summary>
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 20)]
internal unsafe struct _ENetPacket
{
}

internal enum ENetProtocolCommand
{
	ENET_PROTOCOL_COMMAND_NONE,
	ENET_PROTOCOL_COMMAND_ACKNOWLEDGE,
	ENET_PROTOCOL_COMMAND_CONNECT,
	ENET_PROTOCOL_COMMAND_VERIFY_CONNECT,
	ENET_PROTOCOL_COMMAND_DISCONNECT,
	ENET_PROTOCOL_COMMAND_PING,
	ENET_PROTOCOL_COMMAND_SEND_RELIABLE,
	ENET_PROTOCOL_COMMAND_SEND_UNRELIABLE,
	ENET_PROTOCOL_COMMAND_SEND_FRAGMENT,
	ENET_PROTOCOL_COMMAND_SEND_UNSEQUENCED,
	ENET_PROTOCOL_COMMAND_MASK = 15,
	ENET_PROTOCOL_COMMAND_FLAG_UNSEQUENCED = 64,
	ENET_PROTOCOL_COMMAND_FLAG_ACKNOWLEDGE = 128,
}

internal enum ENetPacketFlag
{
	ENET_PACKET_FLAG_RELIABLE = 1,
	ENET_PACKET_FLAG_UNSEQUENCED = 2,
}
