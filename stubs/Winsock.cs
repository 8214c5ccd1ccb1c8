using System;

internal unsafe partial class Module1
{
	internal static void closesocket(uint arg0)
	{
		throw new NotImplementedException();
	}

	internal static ushort ntohs(ushort netshort)
	{
		throw new NotImplementedException();
	}

	internal static uint ntohl(uint netlong)
	{
		throw new NotImplementedException();
	}
}
