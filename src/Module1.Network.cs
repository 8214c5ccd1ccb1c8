using System.Text;

/// <summary>
/// The battle-server lobby client's wire format (little-endian, as the BinaryStream writes it):
/// a request is its 4-byte code, and a create (1101) or join (1102) then carries the room name,
/// password, user name and country code, each written by BinaryStream_WriteString (4-byte length, then the
/// characters); a keep-alive (1201..1204) is its code alone. The server answers a create or join
/// with 8 bytes: the request's code and a result, 0 when the client is in the room.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>Where the lobby server is: a setting, loopback in runs and tests.</summary>
	internal static string BattleServerAddress = "127.0.0.1";

	internal static ushort BattleServerPort = 1236;

	internal static void BattleServerManager_SendRoomRequest(BattleServerManager* manager, int code, sbyte* roomName, sbyte* roomPassword, sbyte* userName, sbyte* countryCode)
	{
		BinaryStream* stream = stackalloc BinaryStream[1];
		std.basic_string* text = stackalloc std.basic_string[1];
		*(int*)text = 0;
		*((int*)text + 1) = 0;
		BattleServerBeginMessage(stream, code);
		sbyte** fields = stackalloc sbyte*[4] { roomName, roomPassword, userName, countryCode };
		for (int i = 0; i < 4; i++)
		{
			StringAssign(text, fields[i]);
			BinaryStream_WriteString(stream, text);
		}
		StringDestruct(text);
		BattleServerSendMessage(manager, stream);
	}

	internal static void BattleServerManager_SendCode(BattleServerManager* manager, int code)
	{
		BinaryStream* stream = stackalloc BinaryStream[1];
		BattleServerBeginMessage(stream, code);
		BattleServerSendMessage(manager, stream);
	}

	/// <summary>
	/// Takes only whole 8-byte replies that are already waiting, so it never blocks. The reply to
	/// the awaited create or join ends the wait and keeps its result at 252; a result of 0 puts
	/// the manager in the room, with the keep-alive counter at 6 so the next Update sends one.
	/// </summary>
	internal static void BattleServerManager_ReceiveReplies(uint managerAddress)
	{
		BattleServerManager* manager = (BattleServerManager*)managerAddress;
		uint socket = (uint)*(int*)((nint)manager + 52);
		uint available = 0;
		int* reply = stackalloc int[2];
		while (socket != uint.MaxValue && ioctlsocket(socket, FIONREAD, &available) == 0 && available >= 8)
		{
			if (recv(socket, (sbyte*)reply, 8, 0) != 8)
			{
				return;
			}
			int request = *(byte*)((nint)manager + 48) != 0 ? 1101 : 1102;
			if (*(byte*)((nint)manager + 248) != 0 && reply[0] == request)
			{
				*(sbyte*)((nint)manager + 248) = 0;
				*(int*)((nint)manager + 252) = reply[1];
				if (reply[1] == 0)
				{
					*(sbyte*)((nint)manager + 236) = 1;
					*(int*)((nint)manager + 240) = 6;
				}
			}
		}
	}

	/// <summary>A stream on a fresh 64-byte buffer holding the message code.</summary>
	private static void BattleServerBeginMessage(BinaryStream* stream, int code)
	{
		*(int*)((nint)stream + 4) = 0;
		*(int*)((nint)stream + 8) = (int)(nint)realloc(null, 64);
		*(int*)((nint)stream + 12) = 64;
		*(int*)((nint)stream + 16) = 4;
		*(int*)((nint)stream + 20) = 0;
		**(int**)((nint)stream + 8) = code;
	}

	/// <summary>
	/// Sends the message on the manager's socket, first connecting to the setting's address when
	/// there is no socket yet (one that cannot connect is closed and none is kept), then frees
	/// the stream's buffer.
	/// </summary>
	private static void BattleServerSendMessage(BattleServerManager* manager, BinaryStream* stream)
	{
		if (*(int*)((nint)manager + 52) == -1)
		{
			uint handle = socket(2, 1, 6);
			byte* address = stackalloc byte[16];
			for (int i = 0; i < 16; i++)
			{
				address[i] = 0;
			}
			*(short*)address = 2;
			*(ushort*)(address + 2) = htons(BattleServerPort);
			fixed (byte* host = Encoding.ASCII.GetBytes(BattleServerAddress + "\0"))
			{
				*(uint*)(address + 4) = inet_addr((sbyte*)host);
			}
			if (handle != uint.MaxValue && connect(handle, address, 16) == 0)
			{
				*(int*)((nint)manager + 52) = (int)handle;
			}
			else
			{
				closesocket(handle);
			}
		}
		if (*(int*)((nint)manager + 52) != -1 && *(byte*)((nint)stream + 4) == 0)
		{
			send((uint)*(int*)((nint)manager + 52), (sbyte*)(*(int*)((nint)stream + 8)), *(int*)((nint)stream + 16), 0);
		}
		delete((void*)(*(int*)((nint)stream + 8)));
	}
}
