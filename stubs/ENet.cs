using System;

internal unsafe partial class Module1
{
	internal static void enet_peer_throttle(_ENetPeer* arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static void enet_peer_disconnect(_ENetPeer* arg0, uint arg1)
	{
		throw new NotImplementedException();
	}

	internal static ENetProtocolCommand jas(_ENetPeer* peer, ushort reliableSequenceNumber, byte channelID)
	{
		throw new NotImplementedException();
	}

	internal static void jap(_ENetHost* arg0, _ENetPeer* arg1, _ENetEvent* arg2)
	{
		throw new NotImplementedException();
	}

	internal static void jaq(_ENetHost* arg0, _ENetPeer* arg1, _ENetEvent* arg2)
	{
		throw new NotImplementedException();
	}

	internal static _ENetPacket* enet_packet_create(void* data, uint dataLength, uint flags)
	{
		throw new NotImplementedException();
	}

	internal static void enet_peer_send(_ENetPeer* arg0, int arg1, _ENetPacket* arg2)
	{
		throw new NotImplementedException();
	}

	internal static int jbi(_ENetHost* host, int @event, int checkForTimeouts)
	{
		throw new NotImplementedException();
	}

	internal static uint eue;
}
