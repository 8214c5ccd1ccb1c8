using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct BinaryStream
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
internal unsafe struct BattleServerManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct NetworkManager
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct ENetProtocol
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetEvent
{
}

[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal unsafe struct _ENetPeer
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
