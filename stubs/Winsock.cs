using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;

/// <summary>
/// Stands in for the Winsock calls the game makes, over real sockets: each SOCKET is a number
/// naming a .NET socket (INVALID_SOCKET is ~0, SOCKET_ERROR -1). Addresses are sockaddr_in
/// (+0 family, +2 port and +4 address in network order).
/// </summary>
internal unsafe partial class Module1
{
	private const int SOCKET_ERROR = -1;

	internal const int FIONREAD = 0x4004667F;

	private static readonly Dictionary<uint, Socket> winsockSockets = new Dictionary<uint, Socket>();

	private static uint winsockNextSocket = 1;

	internal static uint socket(int af, int type, int protocol)
	{
		try
		{
			winsockSockets[winsockNextSocket] = new Socket((AddressFamily)af, (SocketType)type, (ProtocolType)protocol);
		}
		catch (SocketException)
		{
			return uint.MaxValue;
		}
		return winsockNextSocket++;
	}

	internal static int connect(uint s, void* name, int namelen)
	{
		byte[] address = new byte[4];
		Marshal.Copy((IntPtr)((byte*)name + 4), address, 0, 4);
		try
		{
			winsockSockets[s].Connect(new IPEndPoint(new IPAddress(address), ntohs(*(ushort*)((byte*)name + 2))));
		}
		catch (SocketException)
		{
			return SOCKET_ERROR;
		}
		return 0;
	}

	internal static int send(uint s, sbyte* buf, int len, int flags)
	{
		byte[] bytes = new byte[len];
		Marshal.Copy((IntPtr)buf, bytes, 0, len);
		try
		{
			return winsockSockets[s].Send(bytes, 0, len, (SocketFlags)flags);
		}
		catch (Exception e) when (e is SocketException || e is KeyNotFoundException)
		{
			return SOCKET_ERROR;
		}
	}

	internal static int recv(uint s, sbyte* buf, int len, int flags)
	{
		byte[] bytes = new byte[len];
		int count;
		try
		{
			count = winsockSockets[s].Receive(bytes, 0, len, (SocketFlags)flags);
		}
		catch (Exception e) when (e is SocketException || e is KeyNotFoundException)
		{
			return SOCKET_ERROR;
		}
		Marshal.Copy(bytes, 0, (IntPtr)buf, count);
		return count;
	}

	/// <summary>Only FIONREAD is asked for: the count of bytes that recv can take at once.</summary>
	internal static int ioctlsocket(uint s, int cmd, uint* argp)
	{
		if (cmd != FIONREAD || !winsockSockets.TryGetValue(s, out Socket socket))
		{
			return SOCKET_ERROR;
		}
		*argp = (uint)socket.Available;
		return 0;
	}

	internal static void closesocket(uint s)
	{
		if (winsockSockets.TryGetValue(s, out Socket socket))
		{
			socket.Close();
			winsockSockets.Remove(s);
		}
	}

	internal static ushort htons(ushort hostshort)
	{
		return ntohs(hostshort);
	}

	/// <summary>The dotted address as 4 bytes in network order, INADDR_NONE (~0) if it is not one.</summary>
	internal static uint inet_addr(sbyte* cp)
	{
		if (!IPAddress.TryParse(new string(cp), out IPAddress address) || address.AddressFamily != AddressFamily.InterNetwork)
		{
			return uint.MaxValue;
		}
		byte[] bytes = address.GetAddressBytes();
		return BitConverter.ToUInt32(bytes, 0);
	}

	internal static ushort ntohs(ushort netshort)
	{
		return (ushort)((netshort >> 8) | (netshort << 8));
	}

	internal static uint ntohl(uint netlong)
	{
		return (netlong >> 24) | ((netlong >> 8) & 0xFF00) | ((netlong << 8) & 0xFF0000) | (netlong << 24);
	}
}
