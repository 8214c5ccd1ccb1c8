using System;

internal unsafe partial class Module1
{
	internal static void closesocket(uint arg0)
	{
		throw new NotImplementedException();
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
