internal partial class Module1
{
	/// <summary>
	/// Peer state codes, compared with the int held at peer offset 24 by the two protocol handlers
	/// below.
	/// </summary>
	private const int PeerStateConnecting = 1;

	private const int PeerStateAcknowledgingConnect = 2;

	private const int PeerStateDisconnectLater = 6;

	private const int PeerStateDisconnecting = 7;

	private const int PeerStateZombie = 9;

	/// <summary>
	/// Handles an acknowledge command. It rebuilds the full sent time from the 16 bits echoed in
	/// the packet and updates the peer's round-trip statistics. It then removes the matching sent
	/// reliable command and lets that command's type drive the peer state. Returns 0 normally, and
	/// -1 when a connecting or disconnecting peer gets an acknowledgement for the wrong command.
	/// </summary>
	internal unsafe static int HandleAcknowledge(_ENetHost* host, _ENetEvent* @event, _ENetPeer* peer, ENetProtocol* command)
	{
		// The packet carries only the low 16 bits of the sent time, so the high half is borrowed
		// from the host's service time at offset 40.
		uint receivedSentTime = ntohs(*(ushort*)((byte*)command + 6));
		uint serviceTime = *(uint*)((byte*)host + 40);
		receivedSentTime |= serviceTime & 0xFFFF0000u;
		// If the echoed low half has bit 15 set but the service time does not, the sample was sent
		// before the service time's low half wrapped. Example: service 0x00030010 and echo 0xFFF0
		// give 0x0003FFF0, which becomes 0x0002FFF0, a gap of 32 ms.
		if ((receivedSentTime & 0x8000) > (serviceTime & 0x8000))
		{
			receivedSentTime -= 65536;
		}
		// An unsigned gap of 86400000 or more means the sent time lies ahead of the service time,
		// so the acknowledgement is ignored.
		if (serviceTime - receivedSentTime >= 86400000)
		{
			return 0;
		}
		*(int*)((byte*)peer + 64) = *(int*)((byte*)host + 40);
		*(int*)((byte*)peer + 72) = 0;
		// The check above has already returned for the large-gap case, so this always yields
		// serviceTime minus receivedSentTime.
		uint roundTripTime = ((serviceTime - receivedSentTime >= 86400000) ? (receivedSentTime - serviceTime) : (serviceTime - receivedSentTime));
		enet_peer_throttle(peer, roundTripTime);
		uint variance = *(uint*)((byte*)peer + 144);
		// The stored variance first decays to three quarters before the new deviation is added.
		uint decayedVariance = variance - (variance >> 2);
		*(uint*)((byte*)peer + 144) = decayedVariance;
		uint meanRoundTripTime = *(uint*)((byte*)peer + 140);
		uint newRoundTripTime;
		// The mean moves one eighth of the way toward the sample, and the variance gains one
		// quarter of the deviation from the new mean. Example: mean 100, sample 60 gives 95, and
		// variance 20 becomes 15 + 8 = 23.
		if (roundTripTime < meanRoundTripTime)
		{
			newRoundTripTime = meanRoundTripTime - ((meanRoundTripTime - roundTripTime) >> 3);
			*(uint*)((byte*)peer + 140) = newRoundTripTime;
			*(uint*)((byte*)peer + 144) = ((newRoundTripTime - roundTripTime) >> 2) + decayedVariance;
		}
		else
		{
			newRoundTripTime = meanRoundTripTime + ((roundTripTime - meanRoundTripTime) >> 3);
			*(uint*)((byte*)peer + 140) = newRoundTripTime;
			*(uint*)((byte*)peer + 144) = ((roundTripTime - newRoundTripTime) >> 2) + decayedVariance;
		}
		// Offsets 128 and 136 keep the lowest mean and the highest variance seen in the current
		// window.
		if (newRoundTripTime < *(uint*)((byte*)peer + 128))
		{
			*(uint*)((byte*)peer + 128) = newRoundTripTime;
		}
		uint roundTripTimeVariance = *(uint*)((byte*)peer + 144);
		if (roundTripTimeVariance > *(uint*)((byte*)peer + 136))
		{
			*(uint*)((byte*)peer + 136) = roundTripTimeVariance;
		}
		uint windowStart = *(uint*)((byte*)peer + 108);
		uint currentServiceTime = *(uint*)((byte*)host + 40);
		uint difference = currentServiceTime - windowStart;
		uint elapsed = ((difference >= 86400000) ? (windowStart - currentServiceTime) : difference);
		// A new window starts when none has started yet (0) or when the interval at peer offset
		// 120 has elapsed. The finished window's extremes are saved at offsets 124 and 132.
		if (windowStart == 0 || elapsed >= *(uint*)((byte*)peer + 120))
		{
			*(int*)((byte*)peer + 124) = *(int*)((byte*)peer + 128);
			*(int*)((byte*)peer + 132) = *(int*)((byte*)peer + 136);
			*(uint*)((byte*)peer + 128) = newRoundTripTime;
			*(uint*)((byte*)peer + 136) = roundTripTimeVariance;
			*(int*)((byte*)peer + 108) = *(int*)((byte*)host + 40);
		}
		uint reliableSequenceNumber = ntohs(*(ushort*)((byte*)command + 4));
		// The sequence number and the channel byte at command offset 1 pick the sent command to
		// remove, and its type is returned.
		ENetProtocolCommand acknowledgedCommand = enet_protocol_remove_sent_reliable_command(peer, (ushort)reliableSequenceNumber, *(byte*)((byte*)command + 1));
		switch (*(int*)((byte*)peer + 24))
		{
		case PeerStateAcknowledgingConnect:
			if (acknowledgedCommand != ENetProtocolCommand.ENET_PROTOCOL_COMMAND_VERIFY_CONNECT)
			{
				return -1;
			}
			enet_protocol_notify_connect(host, peer, @event);
			break;
		case PeerStateDisconnectLater:
		{
			_ENetPeer* outgoingReliableCommands = (_ENetPeer*)((byte*)peer + 188);
			_ENetPeer* outgoingUnreliableCommands = (_ENetPeer*)((byte*)peer + 196);
			_ENetPeer* sentReliableCommands = (_ENetPeer*)((byte*)peer + 172);
			// A list header that points to itself is empty, so the deferred disconnect, using the
			// value at offset 336, runs only once all three queues have drained.
			if (*(_ENetPeer**)outgoingReliableCommands == outgoingReliableCommands && *(_ENetPeer**)outgoingUnreliableCommands == outgoingUnreliableCommands && *(_ENetPeer**)sentReliableCommands == sentReliableCommands)
			{
				enet_peer_disconnect(peer, *(uint*)((byte*)peer + 336));
			}
			break;
		}
		case PeerStateDisconnecting:
			if (acknowledgedCommand != ENetProtocolCommand.ENET_PROTOCOL_COMMAND_DISCONNECT)
			{
				return -1;
			}
			enet_protocol_notify_disconnect(host, peer, @event);
			break;
		}
		return 0;
	}

	/// <summary>
	/// Accepts a verify-connect only while the peer is connecting. The four echoed parameters must
	/// match the peer's own values, or the peer becomes a zombie and -1 is returned.
	/// </summary>
	internal unsafe static int HandleVerifyConnect(_ENetHost* host, _ENetEvent* @event, _ENetPeer* peer, ENetProtocol* command)
	{
		if (*(int*)((byte*)peer + 24) != PeerStateConnecting)
		{
			return 0;
		}
		if ((int)ntohl((uint)(*(int*)((byte*)command + 12))) == *(int*)((byte*)peer + 32) && (int)ntohl((uint)(*(int*)((byte*)command + 24))) == *(int*)((byte*)peer + 120) && (int)ntohl((uint)(*(int*)((byte*)command + 28))) == *(int*)((byte*)peer + 112) && (int)ntohl((uint)(*(int*)((byte*)command + 32))) == *(int*)((byte*)peer + 116))
		{
			// Sequence 1 on channel 255 removes the original connect command from the sent list.
			enet_protocol_remove_sent_reliable_command(peer, 1, 255);
			*(ushort*)((byte*)peer + 4) = ntohs(*(ushort*)((byte*)command + 4));
			ushort mtu = ntohs(*(ushort*)((byte*)command + 6));
			// The MTU is clamped to 576..4096 and can only lower the peer's value. Example: 9000
			// becomes 4096.
			if (mtu < 576)
			{
				mtu = 576;
			}
			else if (mtu > 4096)
			{
				mtu = 4096;
			}
			if (mtu < *(ushort*)((byte*)peer + 148))
			{
				*(ushort*)((byte*)peer + 148) = mtu;
			}
			uint windowSize = ntohl((uint)(*(int*)((byte*)command + 8)));
			// The window size is clamped to 4096..32768 and can likewise only shrink the peer's
			// value.
			if (windowSize < 4096)
			{
				windowSize = 4096;
			}
			else if (windowSize > 32768)
			{
				windowSize = 32768;
			}
			if (windowSize < *(uint*)((byte*)peer + 152))
			{
				*(int*)((byte*)peer + 152) = (int)windowSize;
			}
			*(int*)((byte*)peer + 36) = (int)ntohl((uint)(*(int*)((byte*)command + 16)));
			*(int*)((byte*)peer + 40) = (int)ntohl((uint)(*(int*)((byte*)command + 20)));
			enet_protocol_notify_connect(host, peer, @event);
			return 0;
		}
		*(int*)((byte*)peer + 24) = PeerStateZombie;
		return -1;
	}

	internal unsafe static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
	{
		return MessageBoxW(hWnd, lpText, lpCaption, uType);
	}

	/// <summary>
	/// Dialog procedure for the About box: WM_INITDIALOG (272) returns 1. For WM_COMMAND (273),
	/// IDOK or IDCANCEL closes the dialog with that id, and everything else returns 0.
	/// </summary>
	internal unsafe static int About(HWND__* hDlg, uint message, uint wParam, int lParam)
	{
		if (message != 272)
		{
			if (message != 273)
			{
				return 0;
			}
			ushort controlId = (ushort)wParam;
			switch (controlId)
			{
			case 1:
			case 2:
				EndDialog(hDlg, controlId);
				return 1;
			default:
				return 0;
			}
		}
		return 1;
	}

	internal unsafe static SWButton* ElementAt(std.SWButtonVector* list, uint _Pos)
	{
		// Elements are 20 bytes between the begin pointer at offset 12 and the end pointer at
		// offset 16, and an index at or past the count is reported through
		// _invalid_parameter_noinfo.
		if (_Pos >= (uint)((*(int*)((byte*)list + 16) - *(int*)((byte*)list + 12)) / 20))
		{
			_invalid_parameter_noinfo();
		}
		return (SWButton*)(*(byte**)((byte*)list + 12) + _Pos * 20);
	}

	internal unsafe static void FreeBuffer(std.BufferPointer* buffer)
	{
		delete(*(void**)buffer);
	}

	internal unsafe static std.SWButtonVectorIterator* BeginIterator(std.SWButtonVector* list, std.SWButtonVectorIterator* iterator)
	{
		SWButton* first = *(SWButton**)((byte*)list + 12);
		*(int*)iterator = 0;
		if (!(first <= *(SWButton**)((byte*)list + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)list;
		*(SWButton**)((byte*)iterator + 4) = first;
		return iterator;
	}

	internal unsafe static std.SWButtonVectorIterator* EndIterator(std.SWButtonVector* list, std.SWButtonVectorIterator* iterator)
	{
		SWButton* last = *(SWButton**)((byte*)list + 16);
		*(int*)iterator = 0;
		if (!(*(SWButton**)((byte*)list + 12) <= last))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)list;
		*(SWButton**)((byte*)iterator + 4) = last;
		return iterator;
	}

	internal unsafe static void Deallocate(std.SWButtonAllocator* allocator, SWButton* _Ptr, uint count)
	{
		// The count is not used and the whole block is released.
		delete(_Ptr);
	}
}
