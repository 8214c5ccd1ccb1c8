internal partial class Module1
{
	private const int PeerStateConnecting = 1;

	private const int PeerStateAcknowledgingConnect = 2;

	private const int PeerStateDisconnectLater = 6;

	private const int PeerStateDisconnecting = 7;

	private const int PeerStateZombie = 9;

	internal unsafe static int HandleAcknowledge(_ENetHost* host, _ENetEvent* @event, _ENetPeer* peer, ENetProtocol* command)
	{
		uint num = ntohs(*(ushort*)((byte*)command + 6));
		uint num2 = *(uint*)((byte*)host + 40);
		// Rebuild a 32-bit sent time from the 16-bit echo by borrowing the high half of the host's
		// current time.
		num |= num2 & 0xFFFF0000u;
		// If the echo has bit 15 set but now does not, the low half wrapped since sending. For
		// example, now 0x00021000 and echo 0xF000 give 0x0002F000, which becomes 0x0001F000.
		if ((num & 0x8000) > (num2 & 0x8000))
		{
			num -= 65536;
		}
		// A difference this large means the sent time is ahead of now, so the acknowledgement is
		// dropped.
		if (num2 - num >= 86400000)
		{
			return 0;
		}
		*(int*)((byte*)peer + 64) = *(int*)((byte*)host + 40);
		*(int*)((byte*)peer + 72) = 0;
		uint num3 = ((num2 - num >= 86400000) ? (num - num2) : (num2 - num));
		enet_peer_throttle(peer, num3);
		uint num4 = *(uint*)((byte*)peer + 144);
		// Variance first decays by a quarter before the new sample is added.
		uint num5 = num4 - (num4 >> 2);
		*(uint*)((byte*)peer + 144) = num5;
		uint num6 = *(uint*)((byte*)peer + 140);
		uint num16;
		if (num3 < num6)
		{
			// Mean moves one eighth toward the sample, and variance gains a quarter of the
			// deviation. Mean 100 with sample 180 gives 110, plus 17.
			num16 = num6 - ((num6 - num3) >> 3);
			*(uint*)((byte*)peer + 140) = num16;
			*(uint*)((byte*)peer + 144) = ((num16 - num3) >> 2) + num5;
		}
		else
		{
			num16 = num6 + ((num3 - num6) >> 3);
			*(uint*)((byte*)peer + 140) = num16;
			*(uint*)((byte*)peer + 144) = ((num3 - num16) >> 2) + num5;
		}
		// Track the lowest mean and highest variance seen in the current window.
		if (num16 < *(uint*)((byte*)peer + 128))
		{
			*(uint*)((byte*)peer + 128) = num16;
		}
		uint num11 = *(uint*)((byte*)peer + 144);
		if (num11 > *(uint*)((byte*)peer + 136))
		{
			*(uint*)((byte*)peer + 136) = num11;
		}
		uint num12 = *(uint*)((byte*)peer + 108);
		uint num13 = *(uint*)((byte*)host + 40);
		uint num14 = num13 - num12;
		uint num15 = ((num14 >= 86400000) ? (num12 - num13) : num14);
		// With no window started (zero) or the interval at offset 120 elapsed, publish the
		// window's extremes and start a new one.
		if (num12 == 0 || num15 >= *(uint*)((byte*)peer + 120))
		{
			*(int*)((byte*)peer + 124) = *(int*)((byte*)peer + 128);
			*(int*)((byte*)peer + 132) = *(int*)((byte*)peer + 136);
			*(uint*)((byte*)peer + 128) = num16;
			*(uint*)((byte*)peer + 136) = num11;
			*(int*)((byte*)peer + 108) = *(int*)((byte*)host + 40);
		}
		uint num17 = ntohs(*(ushort*)((byte*)command + 4));
		// The returned command kind decides below whether a pending state change may complete.
		ENetProtocolCommand eNetProtocolCommand = enet_protocol_remove_sent_reliable_command(peer, (ushort)num17, *(byte*)((byte*)command + 1));
		switch (*(int*)((byte*)peer + 24))
		{
		// Only an acknowledged verify-connect finishes the handshake; any other command fails with
		// -1.
		case PeerStateAcknowledgingConnect:
			if (eNetProtocolCommand != ENetProtocolCommand.ENET_PROTOCOL_COMMAND_VERIFY_CONNECT)
			{
				return -1;
			}
			enet_protocol_notify_connect(host, peer, @event);
			break;
		case PeerStateDisconnectLater:
		{
			_ENetPeer* ptr = (_ENetPeer*)((byte*)peer + 188);
			_ENetPeer* ptr2 = (_ENetPeer*)((byte*)peer + 196);
			_ENetPeer* ptr3 = (_ENetPeer*)((byte*)peer + 172);
			// Each list head pointing to itself means that list is empty; only then is the
			// deferred disconnect sent.
			if (*(_ENetPeer**)ptr == ptr && *(_ENetPeer**)ptr2 == ptr2 && *(_ENetPeer**)ptr3 == ptr3)
			{
				enet_peer_disconnect(peer, *(uint*)((byte*)peer + 336));
			}
			break;
		}
		case PeerStateDisconnecting:
			if (eNetProtocolCommand != ENetProtocolCommand.ENET_PROTOCOL_COMMAND_DISCONNECT)
			{
				return -1;
			}
			enet_protocol_notify_disconnect(host, peer, @event);
			break;
		}
		return 0;
	}

	internal unsafe static int HandleVerifyConnect(_ENetHost* host, _ENetEvent* @event, _ENetPeer* peer, ENetProtocol* command)
	{
		// Outside the connecting state this is ignored with 0 rather than treated as an error.
		if (*(int*)((byte*)peer + 24) != PeerStateConnecting)
		{
			return 0;
		}
		// All four echoed values must equal what this peer holds; any mismatch makes the peer a
		// zombie.
		if ((int)ntohl((uint)(*(int*)((byte*)command + 12))) == *(int*)((byte*)peer + 32) && (int)ntohl((uint)(*(int*)((byte*)command + 24))) == *(int*)((byte*)peer + 120) && (int)ntohl((uint)(*(int*)((byte*)command + 28))) == *(int*)((byte*)peer + 112) && (int)ntohl((uint)(*(int*)((byte*)command + 32))) == *(int*)((byte*)peer + 116))
		{
			enet_protocol_remove_sent_reliable_command(peer, 1, 255);
			*(ushort*)((byte*)peer + 4) = ntohs(*(ushort*)((byte*)command + 4));
			ushort num = ntohs(*(ushort*)((byte*)command + 6));
			// MTU is clamped to 576..4096 and may only lower the peer's current value.
			if (num < 576)
			{
				num = 576;
			}
			else if (num > 4096)
			{
				num = 4096;
			}
			if (num < *(ushort*)((byte*)peer + 148))
			{
				*(ushort*)((byte*)peer + 148) = num;
			}
			uint num2 = ntohl((uint)(*(int*)((byte*)command + 8)));
			// Window size is clamped to 4096..32768 and likewise may only shrink.
			if (num2 < 4096)
			{
				num2 = 4096;
			}
			else if (num2 > 32768)
			{
				num2 = 32768;
			}
			if (num2 < *(uint*)((byte*)peer + 152))
			{
				*(int*)((byte*)peer + 152) = (int)num2;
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

	internal unsafe static int About(HWND__* hDlg, uint message, uint wParam, int lParam)
	{
		// 272 is WM_INITDIALOG, which returns 1; 273 is WM_COMMAND; any other message is left
		// unhandled.
		if (message != 272)
		{
			if (message != 273)
			{
				return 0;
			}
			ushort num = (ushort)wParam;
			switch (num)
			{
			// OK (1) or Cancel (2) closes the dialog, with the button id as the result.
			case 1:
			case 2:
				EndDialog(hDlg, num);
				return 1;
			default:
				return 0;
			}
		}
		return 1;
	}

	internal unsafe static SWButton* ElementAt(std.SWButtonVector* list, uint _Pos)
	{
		// Elements are 20 bytes between begin (offset 12) and end (offset 16). A 100-byte span
		// allows indices 0 to 4.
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
		SWButton* ptr = *(SWButton**)((byte*)list + 12);
		*(int*)iterator = 0;
		// Begin must not lie past end, or the invalid-parameter handler runs.
		if (!(ptr <= *(SWButton**)((byte*)list + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)list;
		*(SWButton**)((byte*)iterator + 4) = ptr;
		return iterator;
	}

	internal unsafe static std.SWButtonVectorIterator* EndIterator(std.SWButtonVector* list, std.SWButtonVectorIterator* iterator)
	{
		SWButton* ptr = *(SWButton**)((byte*)list + 16);
		*(int*)iterator = 0;
		if (!(*(SWButton**)((byte*)list + 12) <= ptr))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)iterator = *(int*)list;
		*(SWButton**)((byte*)iterator + 4) = ptr;
		return iterator;
	}

	internal unsafe static void Deallocate(std.SWButtonAllocator* allocator, SWButton* _Ptr, uint count)
	{
		delete(_Ptr);
	}
}
