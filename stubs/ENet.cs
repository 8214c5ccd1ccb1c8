using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Stands in for the ENet 1.2 library that was compiled into the game: only the functions the
/// game calls, working on the same _ENetPeer/_ENetHost layouts (see Types.Network.cs).
/// Commands queue on the peer's lists as ENet's do. Sending datagrams is left out: enet_protocol_send_outgoing_commands hands each
/// queued packet to the stand-in host, which keeps a copy of its bytes in enetSentPackets.
/// An outgoing command is ENet's: +0 next, +4 previous, +8 reliable sequence number, +12 sent
/// time, +28 fragment length, +32 its ENetProtocol (40 bytes), +72 packet; 76 bytes.
/// </summary>
internal unsafe partial class Module1
{
	private const int PeerStateDisconnected = 0;

	private const int PeerStateConnectionPending = 3;

	private const int PeerStateConnectionSucceeded = 4;

	private const int PeerStateConnected = 5;

	internal static readonly List<byte[]> enetSentPackets = new List<byte[]>();

	internal static uint ENetTimeBase;

	private static void ENetListInsert(byte* position, byte* node)
	{
		*(byte**)(node + 4) = *(byte**)(position + 4);
		*(byte**)node = position;
		**(byte***)(node + 4) = node;
		*(byte**)(position + 4) = node;
	}

	private static void ENetListRemove(byte* node)
	{
		**(byte***)(node + 4) = *(byte**)node;
		*(byte**)(*(byte**)node + 4) = *(byte**)(node + 4);
	}

	private static void ENetPacketRelease(_ENetPacket* packet)
	{
		if (packet != null && --*(int*)packet == 0)
		{
			delete(*(void**)((byte*)packet + 8));
			delete(packet);
		}
	}

	/// <summary>
	/// enet_peer_queue_outgoing_command: acknowledged commands take the next reliable sequence
	/// number of their channel (0xFF: the peer's own) and go on the outgoing reliable list, the
	/// rest on the outgoing unreliable list.
	/// </summary>
	private static void ENetQueue(_ENetPeer* peer, byte command, byte channelID, _ENetPacket* packet)
	{
		byte* outgoing = (byte*)@new(76);
		*(outgoing + 32) = command;
		*(outgoing + 33) = channelID;
		if ((command & (int)ENetProtocolCommand.ENET_PROTOCOL_COMMAND_FLAG_ACKNOWLEDGE) != 0)
		{
			ushort* sequence = (ushort*)(channelID == 255 ? (byte*)peer + 160 : *(byte**)((byte*)peer + 28) + channelID * 24);
			*(ushort*)(outgoing + 8) = ++*sequence;
			*(ushort*)(outgoing + 34) = ntohs(*sequence);
		}
		if (packet != null)
		{
			*(ushort*)(outgoing + 28) = (ushort)*(uint*)((byte*)packet + 12);
			*(_ENetPacket**)(outgoing + 72) = packet;
			++*(int*)packet;
		}
		ENetListInsert((byte*)peer + ((command & (int)ENetProtocolCommand.ENET_PROTOCOL_COMMAND_FLAG_ACKNOWLEDGE) != 0 ? 188 : 196), outgoing);
	}

	/// <summary>
	/// Under a steady round trip the throttle goes back to its limit; a faster sample raises it by
	/// the acceleration, a sample past mean plus twice the variance lowers it by the deceleration.
	/// </summary>
	internal static void enet_peer_throttle(_ENetPeer* peer, uint rtt)
	{
		uint* throttle = (uint*)((byte*)peer + 96);
		uint limit = *(uint*)((byte*)peer + 100);
		uint lastRoundTripTime = *(uint*)((byte*)peer + 124);
		uint lastVariance = *(uint*)((byte*)peer + 132);
		if (lastRoundTripTime <= lastVariance)
		{
			*throttle = limit;
		}
		else if (rtt < lastRoundTripTime)
		{
			*throttle += *(uint*)((byte*)peer + 112);
			if (*throttle > limit)
			{
				*throttle = limit;
			}
		}
		else if (rtt > lastRoundTripTime + 2 * lastVariance)
		{
			uint deceleration = *(uint*)((byte*)peer + 116);
			*throttle = *throttle > deceleration ? *throttle - deceleration : 0;
		}
	}

	/// <summary>
	/// A connected peer (or one waiting to disconnect) queues an acknowledged DISCONNECT on
	/// channel 0xFF and becomes DISCONNECTING; any other live peer is reset to DISCONNECTED.
	/// </summary>
	internal static void enet_peer_disconnect(_ENetPeer* peer, uint data)
	{
		int* state = (int*)((byte*)peer + 24);
		if (*state == PeerStateDisconnecting || *state == PeerStateDisconnected || *state == PeerStateZombie)
		{
			return;
		}
		if (*state == PeerStateConnected || *state == PeerStateDisconnectLater)
		{
			ENetQueue(peer, (byte)(ENetProtocolCommand.ENET_PROTOCOL_COMMAND_DISCONNECT | ENetProtocolCommand.ENET_PROTOCOL_COMMAND_FLAG_ACKNOWLEDGE), 255, null);
			*(uint*)(*(byte**)((byte*)peer + 192) + 36) = ntohl(data);
			*state = PeerStateDisconnecting;
		}
		else
		{
			*state = PeerStateDisconnected;
		}
	}

	/// <summary>
	/// enet_protocol_remove_sent_reliable_command: takes the sent reliable command with this
	/// sequence number and channel off the peer's list and returns its command number, or NONE.
	/// </summary>
	internal static ENetProtocolCommand enet_protocol_remove_sent_reliable_command(_ENetPeer* peer, ushort reliableSequenceNumber, byte channelID)
	{
		byte* list = (byte*)peer + 172;
		for (byte* node = *(byte**)list; node != list; node = *(byte**)node)
		{
			if (*(ushort*)(node + 8) == reliableSequenceNumber && *(node + 33) == channelID)
			{
				ENetProtocolCommand command = (ENetProtocolCommand)(*(node + 32) & (int)ENetProtocolCommand.ENET_PROTOCOL_COMMAND_MASK);
				ENetListRemove(node);
				_ENetPacket* packet = *(_ENetPacket**)(node + 72);
				if (packet != null)
				{
					*(uint*)((byte*)peer + 156) -= *(ushort*)(node + 28);
					ENetPacketRelease(packet);
				}
				delete(node);
				return command;
			}
		}
		return ENetProtocolCommand.ENET_PROTOCOL_COMMAND_NONE;
	}

	/// <summary>enet_protocol_notify_connect: CONNECTED with a connect event, or CONNECTION_PENDING without one.</summary>
	internal static void enet_protocol_notify_connect(_ENetHost* host, _ENetPeer* peer, _ENetEvent* @event)
	{
		*(int*)((byte*)host + 28) = 1;
		if (@event == null)
		{
			*(int*)((byte*)peer + 24) = PeerStateConnectionPending;
			return;
		}
		*(int*)((byte*)peer + 24) = PeerStateConnected;
		*(int*)@event = 1;
		*(_ENetPeer**)((byte*)@event + 4) = peer;
	}

	/// <summary>
	/// enet_protocol_notify_disconnect: a peer that never got connected is just reset; otherwise a
	/// disconnect event is given and the peer reset, or without an event it becomes a zombie.
	/// </summary>
	internal static void enet_protocol_notify_disconnect(_ENetHost* host, _ENetPeer* peer, _ENetEvent* @event)
	{
		int* state = (int*)((byte*)peer + 24);
		if (*state >= PeerStateConnectionPending)
		{
			*(int*)((byte*)host + 28) = 1;
		}
		if (*state != PeerStateConnecting && *state < PeerStateConnectionSucceeded)
		{
			*state = PeerStateDisconnected;
		}
		else if (@event == null)
		{
			*state = PeerStateZombie;
		}
		else
		{
			*(int*)@event = 2;
			*(_ENetPeer**)((byte*)@event + 4) = peer;
			*(int*)((byte*)@event + 12) = 0;
			*state = PeerStateDisconnected;
		}
	}

	internal static _ENetPacket* enet_packet_create(void* data, uint dataLength, uint flags)
	{
		_ENetPacket* packet = (_ENetPacket*)@new(20);
		byte* copy = (byte*)@new(dataLength);
		if (data != null)
		{
			Buffer.MemoryCopy(data, copy, dataLength, dataLength);
		}
		*(uint*)((byte*)packet + 4) = flags;
		*(byte**)((byte*)packet + 8) = copy;
		*(uint*)((byte*)packet + 12) = dataLength;
		return packet;
	}

	/// <summary>
	/// Queues the packet on a connected peer's channel: reliable packets as SEND_RELIABLE with
	/// acknowledgement, unsequenced ones as SEND_UNSEQUENCED, the rest as SEND_UNRELIABLE.
	/// Fragmenting packets past the MTU is left out.
	/// </summary>
	internal static void enet_peer_send(_ENetPeer* peer, int channelID, _ENetPacket* packet)
	{
		if (*(int*)((byte*)peer + 24) != PeerStateConnected || (uint)channelID >= *(uint*)((byte*)peer + 32))
		{
			return;
		}
		uint flags = *(uint*)((byte*)packet + 4);
		ENetProtocolCommand command = (flags & (uint)ENetPacketFlag.ENET_PACKET_FLAG_RELIABLE) != 0
			? ENetProtocolCommand.ENET_PROTOCOL_COMMAND_SEND_RELIABLE | ENetProtocolCommand.ENET_PROTOCOL_COMMAND_FLAG_ACKNOWLEDGE
			: (flags & (uint)ENetPacketFlag.ENET_PACKET_FLAG_UNSEQUENCED) != 0
			? ENetProtocolCommand.ENET_PROTOCOL_COMMAND_SEND_UNSEQUENCED | ENetProtocolCommand.ENET_PROTOCOL_COMMAND_FLAG_UNSEQUENCED
			: ENetProtocolCommand.ENET_PROTOCOL_COMMAND_SEND_UNRELIABLE;
		ENetQueue(peer, (byte)command, (byte)channelID, packet);
	}

	/// <summary>
	/// enet_protocol_send_outgoing_commands, without the datagrams: for every live peer of the
	/// host, each outgoing command's packet goes to the stand-in host; reliable commands then wait
	/// on the sent reliable list (stamped with the service time) for their acknowledgement, the
	/// others are done with.
	/// </summary>
	internal static int enet_protocol_send_outgoing_commands(_ENetHost* host, int @event, int checkForTimeouts)
	{
		byte* peers = *(byte**)((byte*)host + 32);
		for (uint i = 0; i < *(uint*)((byte*)host + 36); i++)
		{
			byte* peer = peers + i * 340;
			if (*(int*)(peer + 24) == PeerStateDisconnected || *(int*)(peer + 24) == PeerStateZombie)
			{
				continue;
			}
			for (int list = 188; list <= 196; list += 8)
			{
				while (*(byte**)(peer + list) != peer + list)
				{
					byte* node = *(byte**)(peer + list);
					ENetListRemove(node);
					_ENetPacket* packet = *(_ENetPacket**)(node + 72);
					if (packet != null)
					{
						byte[] bytes = new byte[*(uint*)((byte*)packet + 12)];
						Marshal.Copy((System.IntPtr)(*(byte**)((byte*)packet + 8)), bytes, 0, bytes.Length);
						enetSentPackets.Add(bytes);
					}
					if (list == 188)
					{
						*(uint*)(node + 12) = *(uint*)((byte*)host + 40);
						*(uint*)(peer + 156) += *(ushort*)(node + 28);
						ENetListInsert(peer + 172, node);
					}
					else
					{
						ENetPacketRelease(packet);
						delete(node);
					}
				}
			}
		}
		return 0;
	}
}
